/*
 * Tests the toolbar buttons editor by opening its dialog through EditValue and driving it from a
 * Ui.WhenShown callback that runs inside the dialog's modal loop. Edit queues the callback before
 * calling EditValue, because EditValue does not return until the dialog closes. It then calls
 * Ui.Check to rethrow anything the callback failed on. The callback also records which items the
 * dialog showed checked when it opened, so a test can see that the dialog reflects the current
 * configuration.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Xunit;

namespace Xceed.Chart.Tests
{
	//***************************************
	/// <summary>
	/// The toolbar buttons editor, as the property grid calls it, and the toolbar it configures.
	/// </summary>
	public class ToolbarTests : IDisposable
	{
		private ChartControl m_Chart = new ChartControl();
		/// <summary>
		/// The indices the dialog showed checked at the last Edit, read before the callback changes
		/// them.
		/// </summary>
		private int[] m_arrShownChecked;

		public void Dispose()
		{
			m_Chart.Dispose();
		}

		private ToolStrip Strip
		{
			// Single throws if the control holds zero or several ToolStrips.
			get { return m_Chart.Controls.OfType<ToolStrip>().Single(); }
		}

		private object Edit( int[] checkedItems, string sButton )
		{
			// This must be registered before EditValue, since EditValue blocks until the callback
			// clicks OK or Cancel.
			Ui.WhenShown<NChartToolbarConfigForm>( form =>
			{
				CheckedListBox list = Ui.Find<CheckedListBox>( form, "m_ButtonsList" );
				m_arrShownChecked = list.CheckedIndices.Cast<int>().ToArray();
				for( int i = 0; i < list.Items.Count; i++ )
					list.SetItemChecked( i, checkedItems.Contains( i ) );
				Ui.Find<Button>( form, sButton ).PerformClick();
			} );
			object result = new NChartToolbarConfigEditor().EditValue( null, null, m_Chart.Toolbar.ButtonsConfig );
			Ui.Check();
			return result;
		}

		//************************************************
		[Fact]
		public void EditorOK_ShowsTheCheckedButtonsAndAButtonRunsItsAction()
		{
			Assert.Empty( Strip.Items );

			object result = Edit( new int[] { 1, 3 }, "m_BtnOK" );

			Assert.Same( m_Chart.Toolbar.ButtonsConfig, result );
			// Checking indices 1 and 3 gives these two names, in list order.
			Assert.Equal( new object[] { "Chart Editor", "Image Export" }, m_Chart.Toolbar.ButtonsConfig.ToArray() );
			Assert.Equal( new string[] { "Chart Editor", "Image Export" }, Strip.Items.Cast<ToolStripItem>().Select( item => item.Text ).ToArray() );

			bool bOpened = false;
			// This is registered before the click so the timer is already running when the editor
			// shows. Closing the editor lets the test go on.
			Ui.WhenShown<NChartEditorForm>( editor => { bOpened = true; editor.Close(); } );
			Strip.Items[0].PerformClick();
			Ui.Check();
			Assert.True( bOpened );
		}

		//************************************************
		[Fact]
		public void EditorCancel_LeavesTheButtonsAsTheyWere()
		{
			Edit( new int[] { 2 }, "m_BtnOK" );
			ChartToolbarButtonsArray before = m_Chart.Toolbar.ButtonsConfig;

			object result = Edit( new int[] { 0, 1, 3 }, "m_BtnCancel" );

			// The second dialog opened with only index 2 checked, which is what the first Edit
			// saved.
			Assert.Equal( new int[] { 2 }, m_arrShownChecked );
			Assert.Same( before, result );
			Assert.Same( before, m_Chart.Toolbar.ButtonsConfig );
			Assert.Equal( new object[] { "Print" }, before.ToArray() );
			Assert.Equal( "Print", Assert.Single( Strip.Items.Cast<ToolStripItem>() ).Text );
		}
	}
}
