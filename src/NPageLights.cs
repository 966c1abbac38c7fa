/*
 * Lets the user pick a predefined light scheme for the first chart of a chart control from a list
 * box. SetChartControl must run before either update method, since both read the stored control.
 * UpdatePageFromChart selects the list item under a guard flag, so the selection handler does not
 * write back; user selections apply the scheme and, in preview mode, refresh the control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;


namespace Xceed.Chart {
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]

	internal class NPageLights : System.Windows.Forms.UserControl, INWizardPage {
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox m_LightsList;
		private ChartControlBase m_ChartCtrl;
		private bool m_bPreview;
		private bool m_bIgnoreUpdate;

		private System.ComponentModel.Container components = null;

		public NPageLights() {
			InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.m_LightsList = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(207, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Predefined Light Scheme:";
			// 
			// m_LightsList
			// 
			this.m_LightsList.Items.AddRange(new object[] {
															  "No Lights",
															  "Soft Top Left",
															  "Soft Frontal",
															  "Soft Top Right",
															  "Shiny Top Left",
															  "Shiny Frontal",
															  "Shiny Top Right",
															  "Metallic Lustre",
															  "Northern Lights"});
			this.m_LightsList.Location = new System.Drawing.Point(7, 23);
			this.m_LightsList.Name = "m_LightsList";
			this.m_LightsList.Size = new System.Drawing.Size(164, 225);
			this.m_LightsList.TabIndex = 1;
			this.m_LightsList.SelectedIndexChanged += new System.EventHandler(this.LightsList_SelectedIndexChanged);
			// 
			// NPageLights
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_LightsList,
																		  this.label1});
			this.Name = "NPageLights";
			this.Size = new System.Drawing.Size(368, 361);
			this.ResumeLayout(false);
		}

		public void SetChartControl(ChartControlBase chart, bool bPreview) {
			m_ChartCtrl = chart;
			m_bPreview = bPreview;
		}

		public void UpdateChartFromPage() {
			Xceed.Chart.Core.Chart chart = m_ChartCtrl.Charts[0];
			// The list index is cast straight to LightScheme, so the item order must match the
			// enum's values.
			chart.LightModel.SetPredefinedScheme((LightScheme)m_LightsList.SelectedIndex);
			// The control is redrawn only when previewing, so edits show at once.
			if(m_bPreview) {
				m_ChartCtrl.Refresh();
			}
		}

		public void UpdatePageFromChart() {
			LightModel lightModel = m_ChartCtrl.Charts[0].LightModel;
			LightScheme lightScheme = LightScheme.No;
			if(lightModel.LightSources.Count > 0) {
				LightSource ls = (LightSource)lightModel.LightSources[0];
				// A first light with positive X (on the right) is taken as Soft Top Right, any other
				// as Soft Top Left; other schemes are never chosen here.
				if(ls.Position.X > 0)
					lightScheme = LightScheme.SoftTopRight;
				else
					lightScheme = LightScheme.SoftTopLeft;
			}
			// Set during the programmatic selection so LightsList_SelectedIndexChanged returns
			// without reapplying the scheme to the chart.
			m_bIgnoreUpdate = true;
			m_LightsList.SelectedIndex = (int)lightScheme;
			m_bIgnoreUpdate = false;
		}

		private void LightsList_SelectedIndexChanged(object sender, System.EventArgs e) {
			if(m_bIgnoreUpdate)
				return;
			this.UpdateChartFromPage();
		}
	}
}
