/*
 * Edits a toolbar's button set as checkboxes, one per entry of ChartToolbar.Actions. The caller
 * sets m_ButtonConfig before showing the form, because Load reads it (a null value throws there)
 * to check the actions it already holds. OK builds a new array from the checked items and stores
 * it in the same field; Cancel leaves the field as it was passed in. The old array is never
 * changed, so the toolbar changes only when the caller assigns the result to ButtonsConfig.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.Chart
{
	//***************************************
	/// <summary>
	/// Lets the user pick the toolbar's buttons. m_ButtonConfig goes in; on OK it is replaced by
	/// the checked actions, for the same toolbar.
	/// </summary>
	internal class NChartToolbarConfigForm : System.Windows.Forms.Form
	{
		public ChartToolbarButtonsArray m_ButtonConfig;

		private Label           m_Label1;
		private CheckedListBox  m_ButtonsList;
		private Button          m_BtnOK;
		private Button          m_BtnCancel;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NChartToolbarConfigForm()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The list follows Actions, so the result of OK is always in Actions order, whatever
			// order the incoming configuration had.
			m_ButtonsList.Items.AddRange( ChartToolbar.Actions );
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
			this.m_Label1 = new System.Windows.Forms.Label();
			this.m_ButtonsList = new System.Windows.Forms.CheckedListBox();
			this.m_BtnOK = new System.Windows.Forms.Button();
			this.m_BtnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_Label1
			// 
			this.m_Label1.Location = new System.Drawing.Point(8, 8);
			this.m_Label1.Name = "m_Label1";
			this.m_Label1.Size = new System.Drawing.Size(200, 16);
			this.m_Label1.TabIndex = 0;
			this.m_Label1.Text = "Toolbar Buttons:";
			// 
			// m_ButtonsList
			// 
			this.m_ButtonsList.CheckOnClick = true;
			this.m_ButtonsList.Location = new System.Drawing.Point(8, 26);
			this.m_ButtonsList.Name = "m_ButtonsList";
			this.m_ButtonsList.Size = new System.Drawing.Size(200, 94);
			this.m_ButtonsList.TabIndex = 1;
			// 
			// m_BtnOK
			// 
			this.m_BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_BtnOK.Location = new System.Drawing.Point(52, 130);
			this.m_BtnOK.Name = "m_BtnOK";
			this.m_BtnOK.Size = new System.Drawing.Size(75, 23);
			this.m_BtnOK.TabIndex = 2;
			this.m_BtnOK.Text = "OK";
			this.m_BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
			// 
			// m_BtnCancel
			// 
			this.m_BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_BtnCancel.Location = new System.Drawing.Point(133, 130);
			this.m_BtnCancel.Name = "m_BtnCancel";
			this.m_BtnCancel.Size = new System.Drawing.Size(75, 23);
			this.m_BtnCancel.TabIndex = 3;
			this.m_BtnCancel.Text = "Cancel";
			// 
			// NChartToolbarConfigForm
			// 
			this.AcceptButton = this.m_BtnOK;
			this.CancelButton = this.m_BtnCancel;
			this.ClientSize = new System.Drawing.Size(216, 162);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_BtnCancel,
																		  this.m_BtnOK,
																		  this.m_ButtonsList,
																		  this.m_Label1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NChartToolbarConfigForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Toolbar Buttons";
			this.Load += new System.EventHandler(this.NChartToolbarConfigForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		//************************************************
		private void NChartToolbarConfigForm_Load(object sender, System.EventArgs e)
		{
			// Contains compares the strings by value, so an entry equal to an action's text checks
			// that item.
			for( int i = 0; i < m_ButtonsList.Items.Count; i++ )
				m_ButtonsList.SetItemChecked( i, m_ButtonConfig.Contains( m_ButtonsList.Items[i] ) );
		}

		//************************************************
		private void BtnOK_Click(object sender, System.EventArgs e)
		{
			ChartToolbarButtonsArray config = new ChartToolbarButtonsArray();
			// The new array inherits the old one's toolbar link, which the ButtonsConfig setter
			// then overwrites with the toolbar it is assigned to.
			config.m_Toolbar = m_ButtonConfig.m_Toolbar;

			foreach( object action in m_ButtonsList.CheckedItems )
				config.Add( action );

			m_ButtonConfig = config;
		}
	}
}
