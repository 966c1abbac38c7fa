/*
 * Edits a header and a footer text label on a chart control through one set of controls, which the
 * title combo switches between. Each title has its own NLabelWizardOptions record in
 * m_LabelsOptions. Control events write into the record for the selected title, and
 * UpdateChartFromPage then rebuilds the chart's labels from both records. UpdatePageFromChart
 * resets the records to defaults and loads the header into the controls; it must run after
 * SetChartControl and before any other update, since record text starts null. m_bIgnoreUpdate
 * stops control events from writing back while the controls are filled in code.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities; 

namespace Xceed.Chart
{
	//***************************************
	internal class NLabelWizardOptions
	{
		/// <summary>
		/// Text of the label; an empty string means UpdateChartFromPage adds no label for this
		/// title.
		/// </summary>
		public string m_sLabelText;
		/// <summary>
		/// Index into the m_BackplaneCombo items, decoded by ApplyLabelOptions: 0 hides the
		/// backplane, and 2 to 4 pick a backplane style.
		/// </summary>
		public int m_nBackplaneStyleIndex;
		/// <summary>
		/// Index into the m_HorzPosCombo items: 0 Center, 1 Left, 2 Right.
		/// </summary>
		public int m_nHorzPositionIndex;

		/// <summary>
		/// Font and text color come from the font dialog, and m_BackplaneColor comes from the color
		/// dialog.
		/// </summary>
		public Font        m_Font;
		public Color       m_Color;
		public Color       m_BackplaneColor;
	}

	//***************************************
	[ClassInterface(ClassInterfaceType.AutoDual)]
	internal class NPageLabels : System.Windows.Forms.UserControl, INWizardPage
	{
		private ComboBox    m_TitleCombo;
		private Label       m_Label1;
		private Label       m_Label2;
		private Label       m_Label3;
		private Label       m_Label4;
		private GroupBox    m_GroupBox1;
		private Button      m_BtnFont;
		private ComboBox    m_BackplaneCombo;
		private ComboBox    m_HorzPosCombo;

		private ChartControlBase    m_ChartCtrl;
		/// <summary>
		/// When set, each chart update ends with a Refresh of the chart control.
		/// </summary>
		private bool                m_bPreview;
		private FontDialog          m_FontDialog;
		private TextBox             m_LabelText;
		/// <summary>
		/// Set while controls are filled in code, so their change handlers return before writing
		/// into a record.
		/// </summary>
		private bool                m_bIgnoreUpdate;

		private ColorDialog         m_ColorDialog;
		private Button              m_BtnBackColor;

		/// <summary>
		/// Two NLabelWizardOptions records, index 0 for the header and 1 for the footer, matching
		/// the items of m_TitleCombo so that its SelectedIndex picks the record.
		/// </summary>
		private ArrayList           m_LabelsOptions;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NPageLabels()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The fields of both records stay unset until UpdatePageFromChart gives them defaults.
			m_LabelsOptions = new ArrayList();
			m_LabelsOptions.Add( new NLabelWizardOptions() );
			m_LabelsOptions.Add( new NLabelWizardOptions() );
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_TitleCombo = new System.Windows.Forms.ComboBox();
			this.m_Label1 = new System.Windows.Forms.Label();
			this.m_BtnFont = new System.Windows.Forms.Button();
			this.m_LabelText = new System.Windows.Forms.TextBox();
			this.m_BackplaneCombo = new System.Windows.Forms.ComboBox();
			this.m_GroupBox1 = new System.Windows.Forms.GroupBox();
			this.m_BtnBackColor = new System.Windows.Forms.Button();
			this.m_Label4 = new System.Windows.Forms.Label();
			this.m_HorzPosCombo = new System.Windows.Forms.ComboBox();
			this.m_Label3 = new System.Windows.Forms.Label();
			this.m_Label2 = new System.Windows.Forms.Label();
			this.m_FontDialog = new System.Windows.Forms.FontDialog();
			this.m_ColorDialog = new System.Windows.Forms.ColorDialog();
			this.m_GroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_TitleCombo
			// 
			this.m_TitleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TitleCombo.Items.AddRange(new object[] {
															  "Header",
															  "Footer"});
			this.m_TitleCombo.Location = new System.Drawing.Point(6, 22);
			this.m_TitleCombo.Name = "m_TitleCombo";
			this.m_TitleCombo.Size = new System.Drawing.Size(135, 21);
			this.m_TitleCombo.TabIndex = 1;
			this.m_TitleCombo.SelectedIndexChanged += new System.EventHandler(this.TitleCombo_SelectedIndexChanged);
			// 
			// m_Label1
			// 
			this.m_Label1.Location = new System.Drawing.Point(5, 5);
			this.m_Label1.Name = "m_Label1";
			this.m_Label1.TabIndex = 0;
			this.m_Label1.Text = "Label:";
			this.m_Label1.Size = new System.Drawing.Size(50, 15);
			// 
			// m_BtnFont
			// 
			this.m_BtnFont.Location = new System.Drawing.Point(208, 31);
			this.m_BtnFont.Name = "m_BtnFont";
			this.m_BtnFont.TabIndex = 2;
			this.m_BtnFont.Text = "Font...";
			this.m_BtnFont.Size = new System.Drawing.Size(113, 22);
			this.m_BtnFont.Click += new System.EventHandler(this.BtnFont_Click);
			// 
			// m_LabelText
			// 
			this.m_LabelText.Location = new System.Drawing.Point(7, 32);
			this.m_LabelText.Name = "m_LabelText";
			this.m_LabelText.TabIndex = 1;
			this.m_LabelText.Text = "";
			this.m_LabelText.Size = new System.Drawing.Size(190, 20);
			this.m_LabelText.TextChanged += new System.EventHandler(this.LabelText_TextChanged);
			// 
			// m_BackplaneCombo
			// 
			this.m_BackplaneCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_BackplaneCombo.Items.AddRange(new object[] {
																  "None",
																  "Rectangle",
																  "Ellipse",
																  "Cut-edge rectangle",
																  "Smooth-edge rectangle"});
			this.m_BackplaneCombo.Location = new System.Drawing.Point(8, 87);
			this.m_BackplaneCombo.Name = "m_BackplaneCombo";
			this.m_BackplaneCombo.Size = new System.Drawing.Size(189, 21);
			this.m_BackplaneCombo.TabIndex = 4;
			this.m_BackplaneCombo.SelectedIndexChanged += new System.EventHandler(this.BackplaneCombo_SelectedIndexChanged);
			// 
			// m_GroupBox1
			// 
			this.m_GroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.m_BtnBackColor,
																					  this.m_Label4,
																					  this.m_HorzPosCombo,
																					  this.m_Label3,
																					  this.m_Label2,
																					  this.m_BackplaneCombo,
																					  this.m_LabelText,
																					  this.m_BtnFont});
			this.m_GroupBox1.Location = new System.Drawing.Point(5, 45);
			this.m_GroupBox1.Name = "m_GroupBox1";
			this.m_GroupBox1.TabIndex = 2;
			this.m_GroupBox1.TabStop = false;
			this.m_GroupBox1.Size = new System.Drawing.Size(330, 260);
			// 
			// m_BtnBackColor
			// 
			this.m_BtnBackColor.Location = new System.Drawing.Point(208, 87);
			this.m_BtnBackColor.Name = "m_BtnBackColor";
			this.m_BtnBackColor.TabIndex = 5;
			this.m_BtnBackColor.Text = "Backplane Color...";
			this.m_BtnBackColor.Size = new System.Drawing.Size(113, 22);
			this.m_BtnBackColor.Click += new System.EventHandler(this.BtnBackColor_Click);
			// 
			// m_Label4
			// 
			this.m_Label4.Location = new System.Drawing.Point(8, 123);
			this.m_Label4.Name = "m_Label4";
			this.m_Label4.TabIndex = 6;
			this.m_Label4.Text = "Horizontal Position:";
			this.m_Label4.Size = new System.Drawing.Size(158, 15);
			// 
			// m_HorzPosCombo
			// 
			this.m_HorzPosCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_HorzPosCombo.Items.AddRange(new object[] {
																"Center",
																"Left",
																"Right"});
			this.m_HorzPosCombo.Location = new System.Drawing.Point(8, 142);
			this.m_HorzPosCombo.Name = "m_HorzPosCombo";
			this.m_HorzPosCombo.Size = new System.Drawing.Size(189, 21);
			this.m_HorzPosCombo.TabIndex = 7;
			this.m_HorzPosCombo.SelectedIndexChanged += new System.EventHandler(this.HorzPosCombo_SelectedIndexChanged);
			// 
			// m_Label3
			// 
			this.m_Label3.Location = new System.Drawing.Point(8, 69);
			this.m_Label3.Name = "m_Label3";
			this.m_Label3.TabIndex = 3;
			this.m_Label3.Text = "Backplane Style:";
			this.m_Label3.Size = new System.Drawing.Size(167, 15);
			// 
			// m_Label2
			// 
			this.m_Label2.Location = new System.Drawing.Point(8, 13);
			this.m_Label2.Name = "m_Label2";
			this.m_Label2.TabIndex = 0;
			this.m_Label2.Text = "Label Text:";
			this.m_Label2.Size = new System.Drawing.Size(162, 14);
			// 
			// NPageLabels
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_GroupBox1,
																		  this.m_Label1,
																		  this.m_TitleCombo});
			this.Name = "NPageLabels";
			this.Size = new System.Drawing.Size(366, 335);
			this.m_GroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Copies a record's settings onto a freshly added label. Backplane index 1 (Rectangle) and
		/// position index 0 (Center) set nothing, so the label keeps what the chart gives a new
		/// header or footer. For example, position index 2 sets a margin of 96 with right
		/// alignment, while index 1 sets a margin of 4 with left alignment.
		/// </summary>
		private void ApplyLabelOptions( NLabelWizardOptions opt, ChartLabel lab )
		{
			lab.TextProps.Font = opt.m_Font;
			lab.TextProps.Color = opt.m_Color;
			lab.TextProps.Backplane.FillEffect.Color = opt.m_BackplaneColor;

			switch( opt.m_nBackplaneStyleIndex )
			{
				case 0:
					lab.TextProps.Backplane.Visible = false;
					break;
				case 2:
					lab.TextProps.Backplane.Style = BackplaneStyle.Ellipse;
					break;
				case 3:
					lab.TextProps.Backplane.Style = BackplaneStyle.CutEdgeRectangle;
					break;
				case 4:
					lab.TextProps.Backplane.Style = BackplaneStyle.SmoothEdgeRectangle;
					break;
			}

			switch( opt.m_nHorzPositionIndex )
			{
				case 1:
					lab.HorizontalMargin = 4;
					lab.TextProps.HorizontalAlign = HorizontalAlign.Left;
					break;
				case 2:
					lab.HorizontalMargin = 96;
					lab.TextProps.HorizontalAlign = HorizontalAlign.Right;
					break;
			}
		}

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
			((ArrayList)m_ChartCtrl.Labels).Clear();

			// The labels list was just emptied, so each call rebuilds it from both records and
			// labels never accumulate; the cast above requires the Labels collection to be an
			// ArrayList.
			ChartLabel lab;

			NLabelWizardOptions headerOptions = (NLabelWizardOptions)m_LabelsOptions[0];
			NLabelWizardOptions footerOptions = (NLabelWizardOptions)m_LabelsOptions[1];

			// A title whose text is empty gets no label, so clearing the text box removes that
			// header or footer from the chart.
			if( headerOptions.m_sLabelText.Length > 0 )
			{
				lab = m_ChartCtrl.Labels.AddHeader( headerOptions.m_sLabelText );
				ApplyLabelOptions( headerOptions, lab );
			}
			if( footerOptions.m_sLabelText.Length > 0 )
			{
				lab = m_ChartCtrl.Labels.AddFooter( footerOptions.m_sLabelText );
				ApplyLabelOptions( footerOptions, lab );
			}

			if( m_bPreview )
				m_ChartCtrl.Refresh();
		}

		//************************************************
		public void UpdatePageFromChart()
		{
			// Both records are reset to the same defaults on every call, and nothing is read back
			// from the chart's existing labels; backplane index 1 and position index 0 select
			// Rectangle and Center.
			foreach( NLabelWizardOptions opt in m_LabelsOptions )
			{
				opt.m_sLabelText = "";
				opt.m_nBackplaneStyleIndex = 1;
				opt.m_nHorzPositionIndex = 0;

				opt.m_Font = new Font( "Arial", 12 );
				opt.m_Color = Color.Black;

				opt.m_BackplaneColor = Color.White;
			}
			// The flag makes the combo's change handler return if this assignment raises the
			// event, so the controls are loaded only once below.
			this.m_bIgnoreUpdate = true;
			m_TitleCombo.SelectedIndex = 0;//header
			this.m_bIgnoreUpdate = false;

			// Called directly because setting SelectedIndex to a value it already holds raises no
			// change event, yet the controls must still be filled from the new defaults.
			TitleCombo_SelectedIndexChanged( null, null );
		}
		#endregion

		//*************************************
		private void TitleCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( this.m_bIgnoreUpdate )
				return;

			// SelectedIndex 0 or 1 picks the header or footer record.
			int i = m_TitleCombo.SelectedIndex;
			NLabelWizardOptions opt = (NLabelWizardOptions)m_LabelsOptions[i];


			// Filling the controls raises their change events; the flag makes those handlers
			// return so they don't copy half-loaded values back into the record.
			this.m_bIgnoreUpdate = true;
			this.m_LabelText.Text = opt.m_sLabelText;
			this.m_BackplaneCombo.SelectedIndex = opt.m_nBackplaneStyleIndex;
			this.m_HorzPosCombo.SelectedIndex = opt.m_nHorzPositionIndex;

			// Preloading the font dialog lets BtnFont_Click open on the selected title's font and
			// color; the backplane color is loaded by BtnBackColor_Click itself.
			m_FontDialog.Font = opt.m_Font;
			m_FontDialog.Color = opt.m_Color;
			this.m_bIgnoreUpdate = false;

			// Rebuilds the chart once after all controls are filled, since their own handlers were
			// suppressed.
			UpdateChartFromPage();
		}

		//**************************************
		private void LabelText_TextChanged(object sender, System.EventArgs e)
		{
			if( m_bIgnoreUpdate )
				return;

			// Edits always go to the record of the title currently selected in m_TitleCombo.
			int i = m_TitleCombo.SelectedIndex;
			NLabelWizardOptions opt = (NLabelWizardOptions)m_LabelsOptions[i];

			// Every keystroke rebuilds the chart labels, and emptying the text removes the label.
			opt.m_sLabelText = m_LabelText.Text;

			UpdateChartFromPage();
		}

		//**************************************
		private void BackplaneCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( m_bIgnoreUpdate )
				return;

			int i = m_TitleCombo.SelectedIndex;
			NLabelWizardOptions opt = (NLabelWizardOptions)m_LabelsOptions[i];

			// Stored as the raw combo index and decoded later by ApplyLabelOptions.
			opt.m_nBackplaneStyleIndex = m_BackplaneCombo.SelectedIndex;

			UpdateChartFromPage();
		}

		//**************************************
		private void HorzPosCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( m_bIgnoreUpdate )
				return;

			int i = m_TitleCombo.SelectedIndex;
			NLabelWizardOptions opt = (NLabelWizardOptions)m_LabelsOptions[i];

			opt.m_nHorzPositionIndex = m_HorzPosCombo.SelectedIndex;

			UpdateChartFromPage();
		}

		//**************************************
		private void BtnFont_Click(object sender, System.EventArgs e)
		{
			int i = m_TitleCombo.SelectedIndex;
			NLabelWizardOptions opt = (NLabelWizardOptions)m_LabelsOptions[i];

			// The dialog opens on the font and color that TitleCombo_SelectedIndexChanged loaded
			// from this record, and whatever it holds afterwards is copied back into the record.
			m_FontDialog.ShowColor = true;
			m_FontDialog.FontMustExist = true;
			m_FontDialog.ShowDialog();

			opt.m_Font = m_FontDialog.Font;
			opt.m_Color = m_FontDialog.Color;

			UpdateChartFromPage();
		}

		//**************************************
		private void BtnBackColor_Click(object sender, System.EventArgs e)
		{
			int i = m_TitleCombo.SelectedIndex;
			NLabelWizardOptions opt = (NLabelWizardOptions)m_LabelsOptions[i];

			// The one color dialog serves both titles, so it is loaded from the selected record
			// before opening.
			this.m_ColorDialog.Color = opt.m_BackplaneColor;

			this.m_ColorDialog.ShowDialog();

			opt.m_BackplaneColor = this.m_ColorDialog.Color;

			UpdateChartFromPage();
		}
	}
}
