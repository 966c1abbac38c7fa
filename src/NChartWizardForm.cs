using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Chart.Core;

namespace Xceed.Chart
{
	//***************************************
	/// <summary>
	/// The Chart Wizard. Its four pages edit a preview control; Finish applies them to the chart
	/// control the wizard was created on, Cancel leaves that control as it was.
	/// </summary>
	public class NChartWizardForm : System.Windows.Forms.Form
	{
		private ChartControl    m_TargetChart;
		private ChartControl    m_PreviewChart;
		private Panel           m_PagePanel;
		private Label           m_StepLabel;
		private Button          m_BtnBack;
		private Button          m_BtnNext;
		private Button          m_BtnFinish;
		private Button          m_BtnCancel;

		private UserControl[]   m_Pages;
		private int             m_nPageIndex;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NChartWizardForm( ChartControl chart )
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_TargetChart = chart;

			// The page order is the wizard's step order.
			m_Pages = new UserControl[] { new NPageChartSelect( this ), new NPageLabels(), new NPageLegend(), new NPageLights() };
			foreach( UserControl page in m_Pages )
			{
				page.Visible = false;
				m_PagePanel.Controls.Add( page );
			}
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
			this.m_PreviewChart = new Xceed.Chart.ChartControl();
			this.m_PagePanel = new System.Windows.Forms.Panel();
			this.m_StepLabel = new System.Windows.Forms.Label();
			this.m_BtnBack = new System.Windows.Forms.Button();
			this.m_BtnNext = new System.Windows.Forms.Button();
			this.m_BtnFinish = new System.Windows.Forms.Button();
			this.m_BtnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_PagePanel
			// 
			this.m_PagePanel.Location = new System.Drawing.Point(8, 8);
			this.m_PagePanel.Name = "m_PagePanel";
			this.m_PagePanel.Size = new System.Drawing.Size(370, 362);
			this.m_PagePanel.TabIndex = 0;
			// 
			// m_PreviewChart
			// 
			this.m_PreviewChart.Location = new System.Drawing.Point(386, 8);
			this.m_PreviewChart.Name = "m_PreviewChart";
			this.m_PreviewChart.Size = new System.Drawing.Size(300, 362);
			this.m_PreviewChart.TabIndex = 1;
			// 
			// m_StepLabel
			// 
			this.m_StepLabel.Location = new System.Drawing.Point(8, 384);
			this.m_StepLabel.Name = "m_StepLabel";
			this.m_StepLabel.Size = new System.Drawing.Size(200, 16);
			this.m_StepLabel.TabIndex = 2;
			// 
			// m_BtnBack
			// 
			this.m_BtnBack.Location = new System.Drawing.Point(362, 380);
			this.m_BtnBack.Name = "m_BtnBack";
			this.m_BtnBack.Size = new System.Drawing.Size(75, 23);
			this.m_BtnBack.TabIndex = 3;
			this.m_BtnBack.Text = "< Back";
			this.m_BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
			// 
			// m_BtnNext
			// 
			this.m_BtnNext.Location = new System.Drawing.Point(443, 380);
			this.m_BtnNext.Name = "m_BtnNext";
			this.m_BtnNext.Size = new System.Drawing.Size(75, 23);
			this.m_BtnNext.TabIndex = 4;
			this.m_BtnNext.Text = "Next >";
			this.m_BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
			// 
			// m_BtnFinish
			// 
			this.m_BtnFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_BtnFinish.Location = new System.Drawing.Point(530, 380);
			this.m_BtnFinish.Name = "m_BtnFinish";
			this.m_BtnFinish.Size = new System.Drawing.Size(75, 23);
			this.m_BtnFinish.TabIndex = 5;
			this.m_BtnFinish.Text = "Finish";
			this.m_BtnFinish.Click += new System.EventHandler(this.BtnFinish_Click);
			// 
			// m_BtnCancel
			// 
			this.m_BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_BtnCancel.Location = new System.Drawing.Point(611, 380);
			this.m_BtnCancel.Name = "m_BtnCancel";
			this.m_BtnCancel.Size = new System.Drawing.Size(75, 23);
			this.m_BtnCancel.TabIndex = 6;
			this.m_BtnCancel.Text = "Cancel";
			// 
			// NChartWizardForm
			// 
			this.AcceptButton = this.m_BtnFinish;
			this.CancelButton = this.m_BtnCancel;
			this.ClientSize = new System.Drawing.Size(694, 412);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_BtnCancel,
																		  this.m_BtnFinish,
																		  this.m_BtnNext,
																		  this.m_BtnBack,
																		  this.m_StepLabel,
																		  this.m_PreviewChart,
																		  this.m_PagePanel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NChartWizardForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Chart Wizard";
			this.Load += new System.EventHandler(this.NChartWizardForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		//************************************************
		/// <summary>
		/// Called by the chart type page after it has built a new chart in the preview, so that
		/// the other pages show that chart.
		/// </summary>
		public void OnNewChartSelected()
		{
			for( int i = 1; i < m_Pages.Length; i++ )
				((INWizardPage)m_Pages[i]).UpdatePageFromChart();
		}

		//************************************************
		private void ShowPage( int nIndex )
		{
			m_nPageIndex = nIndex;

			for( int i = 0; i < m_Pages.Length; i++ )
				m_Pages[i].Visible = ( i == nIndex );

			m_BtnBack.Enabled = ( nIndex > 0 );
			m_BtnNext.Enabled = ( nIndex < m_Pages.Length - 1 );
			m_StepLabel.Text = "Step " + ( nIndex + 1 ) + " of " + m_Pages.Length;
		}

		//************************************************
		private void NChartWizardForm_Load(object sender, System.EventArgs e)
		{
			foreach( INWizardPage page in m_Pages )
				page.SetChartControl( m_PreviewChart, true );

			// This builds the first chart type in the preview and, through OnNewChartSelected,
			// loads the other pages from it.
			((INWizardPage)m_Pages[0]).UpdatePageFromChart();

			ShowPage( 0 );
		}

		//************************************************
		private void BtnBack_Click(object sender, System.EventArgs e)
		{
			ShowPage( m_nPageIndex - 1 );
		}

		//************************************************
		private void BtnNext_Click(object sender, System.EventArgs e)
		{
			ShowPage( m_nPageIndex + 1 );
		}

		//************************************************
		private void BtnFinish_Click(object sender, System.EventArgs e)
		{
			// Each page is redirected to the real control and applies its settings there, in the
			// wizard's order, so the chart type page builds the chart the others then adjust.
			foreach( INWizardPage page in m_Pages )
			{
				page.SetChartControl( m_TargetChart, false );
				page.UpdateChartFromPage();
			}

			m_TargetChart.Refresh();
		}
	}
}
