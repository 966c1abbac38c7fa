using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.Chart
{
	//***************************************
	/// <summary>
	/// The chart editor: a property grid on one chart.
	/// </summary>
	internal class NChartEditorForm : System.Windows.Forms.Form
	{
		private PropertyGrid    m_PropertyGrid;
		private Panel           m_ButtonPanel;
		private Button          m_BtnOK;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NChartEditorForm( Xceed.Chart.Core.Chart chart )
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_PropertyGrid.SelectedObject = chart;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_PropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.m_ButtonPanel = new System.Windows.Forms.Panel();
			this.m_BtnOK = new System.Windows.Forms.Button();
			this.m_ButtonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_PropertyGrid
			// 
			this.m_PropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PropertyGrid.Name = "m_PropertyGrid";
			this.m_PropertyGrid.TabIndex = 0;
			// 
			// m_ButtonPanel
			// 
			this.m_ButtonPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.m_BtnOK});
			this.m_ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_ButtonPanel.Name = "m_ButtonPanel";
			this.m_ButtonPanel.Size = new System.Drawing.Size(340, 36);
			this.m_ButtonPanel.TabIndex = 1;
			// 
			// m_BtnOK
			// 
			this.m_BtnOK.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.m_BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_BtnOK.Location = new System.Drawing.Point(257, 7);
			this.m_BtnOK.Name = "m_BtnOK";
			this.m_BtnOK.Size = new System.Drawing.Size(75, 23);
			this.m_BtnOK.TabIndex = 0;
			this.m_BtnOK.Text = "OK";
			// 
			// NChartEditorForm
			// 
			this.AcceptButton = this.m_BtnOK;
			this.ClientSize = new System.Drawing.Size(340, 440);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_PropertyGrid,
																		  this.m_ButtonPanel});
			this.Name = "NChartEditorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Chart Editor";
			this.m_ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
