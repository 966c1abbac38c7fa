/*
 * Edits the first legend of a chart control and the legend mode of every series in the control's
 * first chart. UpdatePageFromChart fills the controls under m_bIgnoreUpdate; after that, every
 * control event calls UpdateChartFromPage, which writes the whole page state to the chart at once.
 * The second data-mode item is rebuilt for each chart, since it depends on whether the first
 * series is a surface series. The color dialog doubles as the store for the legend backplane color
 * between calls. SetChartControl must run first, as both update methods read m_ChartCtrl.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Xceed.Chart.Core;
using Xceed.Chart.Utilities; 

namespace Xceed.Chart
{
	//***************************************
	[ClassInterface(ClassInterfaceType.AutoDual)]
	internal class NPageLegend : System.Windows.Forms.UserControl, INWizardPage
	{
		private CheckBox    m_LegendShadowCheck;
		private CheckBox    m_ShowLegendCheck;
		private Label       m_Label1;
		private Label       m_Label2;
		private Label       m_Label4;
		private ComboBox    m_PositionCombo;
		private ComboBox    m_DataModeCombo;
		private TextBox     m_HeaderEdit;

		private ChartControlBase     m_ChartCtrl;
		private bool                m_bPreview;
		/// <summary>
		/// Set while UpdatePageFromChart fills the controls, so the change events they raise don't
		/// write to the chart.
		/// </summary>
		private bool                m_bIgnoreUpdate;

		/// <summary>
		/// Keeps the chosen backplane color; UpdateChartFromPage reads its Color on every update.
		/// </summary>
		private ColorDialog m_ColorDlg;
		private Button m_ColorButton;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NPageLegend()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_Label4 = new System.Windows.Forms.Label();
			this.m_HeaderEdit = new System.Windows.Forms.TextBox();
			this.m_Label1 = new System.Windows.Forms.Label();
			this.m_PositionCombo = new System.Windows.Forms.ComboBox();
			this.m_Label2 = new System.Windows.Forms.Label();
			this.m_DataModeCombo = new System.Windows.Forms.ComboBox();
			this.m_LegendShadowCheck = new System.Windows.Forms.CheckBox();
			this.m_ShowLegendCheck = new System.Windows.Forms.CheckBox();
			this.m_ColorButton = new System.Windows.Forms.Button();
			this.m_ColorDlg = new System.Windows.Forms.ColorDialog();
			this.SuspendLayout();
			// 
			// m_Label4
			// 
			this.m_Label4.Location = new System.Drawing.Point(5, 170);
			this.m_Label4.Name = "m_Label4";
			this.m_Label4.TabIndex = 6;
			this.m_Label4.Text = "Header Text:";
			this.m_Label4.Size = new System.Drawing.Size(269, 16);
			// 
			// m_HeaderEdit
			// 
			this.m_HeaderEdit.Location = new System.Drawing.Point(5, 188);
			this.m_HeaderEdit.Name = "m_HeaderEdit";
			this.m_HeaderEdit.TabIndex = 7;
			this.m_HeaderEdit.Text = "";
			this.m_HeaderEdit.Size = new System.Drawing.Size(180, 20);
			this.m_HeaderEdit.TextChanged += new System.EventHandler(this.HeaderEdit_TextChanged);
			// 
			// m_Label1
			// 
			this.m_Label1.Location = new System.Drawing.Point(5, 59);
			this.m_Label1.Name = "m_Label1";
			this.m_Label1.TabIndex = 2;
			this.m_Label1.Text = "Legend Position:";
			this.m_Label1.Size = new System.Drawing.Size(269, 16);
			// 
			// m_PositionCombo
			// 
			this.m_PositionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_PositionCombo.Items.AddRange(new object[] {
																 "Top",
																 "Bottom",
																 "Left",
																 "Right",
																 "Top-Right",
																 "Top-Left"});
			this.m_PositionCombo.Location = new System.Drawing.Point(5, 78);
			this.m_PositionCombo.Name = "m_PositionCombo";
			this.m_PositionCombo.TabIndex = 3;
			this.m_PositionCombo.Size = new System.Drawing.Size(182, 21);
			this.m_PositionCombo.SelectedIndexChanged += new System.EventHandler(this.PositionCombo_SelectedIndexChanged);
			// 
			// m_Label2
			// 
			this.m_Label2.Location = new System.Drawing.Point(5, 113);
			this.m_Label2.Name = "m_Label2";
			this.m_Label2.TabIndex = 4;
			this.m_Label2.Text = "Legend Data Mode:";
			this.m_Label2.Size = new System.Drawing.Size(269, 16);
			// 
			// m_DataModeCombo
			// 
			this.m_DataModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_DataModeCombo.Location = new System.Drawing.Point(5, 132);
			this.m_DataModeCombo.Name = "m_DataModeCombo";
			this.m_DataModeCombo.TabIndex = 5;
			this.m_DataModeCombo.Size = new System.Drawing.Size(182, 21);
			this.m_DataModeCombo.SelectedIndexChanged += new System.EventHandler(this.DataModeCombo_SelectedIndexChanged);
			// 
			// m_LegendShadowCheck
			// 
			this.m_LegendShadowCheck.Location = new System.Drawing.Point(5, 32);
			this.m_LegendShadowCheck.Name = "m_LegendShadowCheck";
			this.m_LegendShadowCheck.TabIndex = 1;
			this.m_LegendShadowCheck.Text = "Show Legend Shadow";
			this.m_LegendShadowCheck.Size = new System.Drawing.Size(178, 16);
			this.m_LegendShadowCheck.CheckedChanged += new System.EventHandler(this.LegendShadowCheck_CheckedChanged);
			// 
			// m_ShowLegendCheck
			// 
			this.m_ShowLegendCheck.Location = new System.Drawing.Point(5, 6);
			this.m_ShowLegendCheck.Name = "m_ShowLegendCheck";
			this.m_ShowLegendCheck.TabIndex = 0;
			this.m_ShowLegendCheck.Text = "Show Legend";
			this.m_ShowLegendCheck.Size = new System.Drawing.Size(176, 16);
			this.m_ShowLegendCheck.CheckedChanged += new System.EventHandler(this.ShowLegendCheck_CheckedChanged);
			// 
			// m_ColorButton
			// 
			this.m_ColorButton.Location = new System.Drawing.Point(5, 220);
			this.m_ColorButton.Name = "m_ColorButton";
			this.m_ColorButton.TabIndex = 8;
			this.m_ColorButton.Text = "Legend Color...";
			this.m_ColorButton.Size = new System.Drawing.Size(126, 22);
			this.m_ColorButton.Click += new System.EventHandler(this.ColorButton_Click);
			// 
			// NPageLegend
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_ColorButton,
																		  this.m_Label4,
																		  this.m_HeaderEdit,
																		  this.m_Label1,
																		  this.m_PositionCombo,
																		  this.m_Label2,
																		  this.m_DataModeCombo,
																		  this.m_LegendShadowCheck,
																		  this.m_ShowLegendCheck});
			this.Name = "NPageLegend";
			this.Size = new System.Drawing.Size(350, 324);
			this.ResumeLayout(false);

		}
		#endregion

		#region INWizardPage Interface Implemenations
		//************************************************
		public void SetChartControl( ChartControlBase chart, bool bPreview )
		{
			m_ChartCtrl = chart;
			m_bPreview = bPreview;
		}
	
		//************************************************
		public void UpdateChartFromPage()
		{
			// Skips the writes triggered by control events while UpdatePageFromChart is filling
			// the controls.
			if( m_bIgnoreUpdate )
				return;

			Xceed.Chart.Core.Chart chart = m_ChartCtrl.Charts[0];

			Legend legend = m_ChartCtrl.Legends[0];

			legend.Mode = ( m_ShowLegendCheck.Checked ) ? LegendMode.Visible :LegendMode.Invisible;
			
			legend.Backplane.HasShadow = m_LegendShadowCheck.Checked;
			// The combo index is cast straight to PredefinedLegendStyle, so the combo items must
			// stay in the enum's order.
			legend.SetPredefinedLegendStyle( (PredefinedLegendStyle)m_PositionCombo.SelectedIndex );

			legend.Header.Text =  m_HeaderEdit.Text;

			legend.Backplane.FillEffect.Color = m_ColorDlg.Color;

			// Index 0 (Series) keeps one legend item per series, and index 1 lists data items or
			// custom data. For example, when the first series is a SurfaceSeriesBase,
			// GetWizardLegendMode returns CustomData and every series gets
			// SeriesCustomDataAsItems.
			SeriesLegendMode mode = SeriesLegendMode.SeriesAsOneItem;
			if( m_DataModeCombo.SelectedIndex == 1 )
			{
				WizardLegendMode wmode = GetWizardLegendMode( chart ); 
				if( wmode == WizardLegendMode.SeriesData )
					mode = SeriesLegendMode.SeriesDataItemsAsItems;
				else
					mode = SeriesLegendMode.SeriesCustomDataAsItems;
			}

			// The same mode goes to every series in the first chart.
			foreach( SeriesBase series in chart.Series )
				series.Legend.Mode = mode;

			if( m_bPreview )
				m_ChartCtrl.Refresh();
		}

		//************************************************
		public void UpdatePageFromChart()
		{
			Legend legend = m_ChartCtrl.Legends[0];
			Xceed.Chart.Core.Chart chart = m_ChartCtrl.Charts[0];

			WizardLegendMode wmode = GetWizardLegendMode( chart );

			m_bIgnoreUpdate = true;

			// Items are rebuilt on each call so the second entry matches the current chart: Data
			// Items normally, Custom Data when the first series is a surface series.
			m_DataModeCombo.Items.Clear();
			m_DataModeCombo.Items.Add( "Series" );
			if( wmode == WizardLegendMode.SeriesData )
				m_DataModeCombo.Items.Add( "Data Items" );
			else
				m_DataModeCombo.Items.Add( "Custom Data" );
		
			
			// Data mode, legend visibility and position start from fixed values (Series, shown,
			// Top-Right at index 4); only the shadow and color are read from the legend.
			m_DataModeCombo.SelectedIndex = 0;
			m_ShowLegendCheck.Checked = true;
			m_LegendShadowCheck.Checked = legend.Backplane.HasShadow;
			m_PositionCombo.SelectedIndex = 4;

			m_ColorDlg.Color = legend.Backplane.FillEffect.Color;

			// The chart is not written here; it changes on the next control event.
			m_bIgnoreUpdate = false;
		}

		//***********************************************
		private WizardLegendMode GetWizardLegendMode( Xceed.Chart.Core.Chart chart )
		{
			// A chart with no series counts as SeriesData, so the combo offers Data Items.
			if( chart.Series.Count == 0 )
				return WizardLegendMode.SeriesData;

			// Only the first series decides the mode for the whole chart.
			if( chart.Series[0] is SurfaceSeriesBase )
				return WizardLegendMode.CustomData;

			return WizardLegendMode.SeriesData;
		}
		#endregion

		//************************************************
		private void ShowLegendCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			this.UpdateChartFromPage();
		}

		//************************************************
		private void LegendShadowCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			this.UpdateChartFromPage();
		}

		//************************************************
		private void PositionCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.UpdateChartFromPage();
		}

		//************************************************
		private void DataModeCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.UpdateChartFromPage();
		}

		//************************************************
		private void HeaderEdit_TextChanged(object sender, System.EventArgs e)
		{
			this.UpdateChartFromPage();
		}

		//************************************************
		private void ColorButton_Click(object sender, System.EventArgs e)
		{
			// The dialog opens on the color loaded by UpdatePageFromChart or last chosen here, and
			// UpdateChartFromPage then copies its Color to the legend backplane.
			m_ColorDlg.ShowDialog();
			this.UpdateChartFromPage();
		}
	}
}
