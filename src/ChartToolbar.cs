/*
 * Puts a toolbar on a chart control: a ToolStrip, hidden until it has items, that is added to the
 * chart's controls and rebuilt from the buttons array each time ButtonsConfig is assigned. Each
 * entry of the array becomes one item titled with the action text. A click maps that text back to
 * its position in Actions and opens the wizard, the editor, a print preview or the image export
 * dialog on the chart, then repaints the chart.
 */
using System;
using System.Collections;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.Chart
{
	//***************************************
	/// <summary>
	/// The buttons configured for a chart toolbar, in order: each entry is one of
	/// ChartToolbar.Actions.
	/// </summary>
	public class ChartToolbarButtonsArray : ArrayList
	{
		internal ChartToolbar m_Toolbar;
	}

	//***************************************
	/// <summary>
	/// The chart control's toolbar: one button per configured action, none by default. A button
	/// runs its action on the control.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ChartToolbar
	{
		/// <summary>
		/// Button_Click matches item texts to this array by position, so reordering it changes
		/// which case each button reaches; the config form lists these same strings.
		/// </summary>
		internal static readonly string[] Actions = new string[] { "Chart Wizard", "Chart Editor", "Print", "Image Export" };

		private ChartControl                m_ChartCtrl;
		private ToolStrip                   m_ToolStrip;
		private ChartToolbarButtonsArray    m_ButtonsConfig;

		public ChartToolbar( ChartControl chart )
		{
			m_ChartCtrl = chart;

			m_ToolStrip = new ToolStrip();
			m_ToolStrip.Visible = false;
			m_ChartCtrl.Controls.Add( m_ToolStrip );

			ButtonsConfig = new ChartToolbarButtonsArray();
		}

		//************************************************
		[Editor(typeof(NChartToolbarConfigEditor), typeof(UITypeEditor))]
		public ChartToolbarButtonsArray ButtonsConfig
		{
			// Adding to the returned array does not rebuild the strip; only assigning
			// ButtonsConfig does.
			get { return m_ButtonsConfig; }
			set
			{
				m_ButtonsConfig = value;
				// Ties the array to this toolbar so that a replacement built from it can carry the
				// same toolbar.
				m_ButtonsConfig.m_Toolbar = this;

				m_ToolStrip.Items.Clear();
				// Entries are cast to string here, so a non-string entry throws
				// InvalidCastException.
				foreach( string sAction in m_ButtonsConfig )
					m_ToolStrip.Items.Add( sAction, null, new EventHandler( this.Button_Click ) );
				m_ToolStrip.Visible = ( m_ToolStrip.Items.Count > 0 );
			}
		}

		//************************************************
		private void Button_Click(object sender, EventArgs e)
		{
			// A text that is not in Actions gives -1, matches no case, and only the refresh below
			// runs.
			switch( Array.IndexOf( Actions, ((ToolStripItem)sender).Text ) )
			{
				case 0:
					// The using block disposes the wizard once its modal dialog closes.
					using( NChartWizardForm wizard = m_ChartCtrl.Wizard )
						wizard.ShowDialog();
					break;
				case 1:
					m_ChartCtrl.ShowEditor();
					break;
				case 2:
					new PrintManager( m_ChartCtrl ).ShowDialog();
					break;
				case 3:
					m_ChartCtrl.ImageExport.ShowDialog();
					break;
			}

			m_ChartCtrl.Refresh();
		}
	}
}
