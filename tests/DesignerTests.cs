/*
 * Tests the chart designer's verbs the way a designer host runs them. A DesignSurface with a Form
 * root creates the ChartControl, so the control gets a site and a designer, and the surface's view
 * is shown in a real window so that the control actually paints. Each test invokes a verb by its
 * menu text and answers the dialog that the verb opens with a handler passed to Ui.WhenShown
 * before the verb runs. The tests then check the chart's content, the component-change
 * notifications and the paint count that the constructor's handlers record.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xunit;

namespace Xceed.Chart.Tests
{
	//***************************************
	/// <summary>
	/// The designer's verbs, on a ChartControl that a DesignSurface creates, as a designer host
	/// does.
	/// </summary>
	public class DesignerTests : IDisposable
	{
		private DesignSurface   m_Surface = new DesignSurface( typeof(Form) );
		private Form            m_Window = new Form();
		private ChartControl    m_Chart;
		private IDesigner       m_Designer;
		private ArrayList       m_ChangedMembers = new ArrayList();
		private int             m_nPaints;

		public DesignerTests()
		{
			// The chart must come from the host's CreateComponent, not from new, so that it is
			// sited on the surface and GetDesigner can return its designer.
			IDesignerHost host = (IDesignerHost)m_Surface.GetService( typeof(IDesignerHost) );
			m_Chart = (ChartControl)host.CreateComponent( typeof(ChartControl) );
			m_Chart.Size = new Size( 300, 200 );
			((Form)host.RootComponent).Controls.Add( m_Chart );
			m_Designer = host.GetDesigner( m_Chart );

			// Without a visible window the control gets no Paint events, and the repaint tests
			// could never see the count rise.
			Control view = (Control)m_Surface.View;
			view.Dock = DockStyle.Fill;
			m_Window.Size = new Size( 500, 400 );
			m_Window.Controls.Add( view );
			m_Window.Show();
			Application.DoEvents();

			// Subscribed only after setup, so the changes made while building the surface are not
			// recorded. A null member means the whole component changed. The tests expect exactly
			// one entry, "State".
			ChangeService.ComponentChanged += delegate( object sender, ComponentChangedEventArgs e )
			{
				m_ChangedMembers.Add( e.Member == null ? null : e.Member.Name );
			};
			m_Chart.Paint += delegate { m_nPaints++; };
		}

		public void Dispose()
		{
			m_Window.Dispose();
			m_Surface.Dispose();
		}

		private IComponentChangeService ChangeService
		{
			get { return (IComponentChangeService)m_Surface.GetService( typeof(IComponentChangeService) ); }
		}

		/// <summary>
		/// Single throws when no verb, or more than one verb, has this text.
		/// </summary>
		private void InvokeVerb( string sVerb )
		{
			m_Designer.Verbs.Cast<DesignerVerb>().Single( verb => verb.Text == sVerb ).Invoke();
			Ui.Check();
		}

		private void AddBars()
		{
			// Three values (4, 9, 6) give the print and export tests bars to draw.
			BarSeries bars = (BarSeries)m_Chart.Charts[0].Series.Add( SeriesType.Bar );
			bars.Values.AddRange( new object[] { 4.0, 9.0, 6.0 } );
		}

		//************************************************
		[Fact]
		public void WizardVerb_AppliesTheWizardAndReportsTheState()
		{
			Ui.WhenShown<NChartWizardForm>( wizard =>
			{
				WizardTests.SelectChartType( wizard, (int)WizardChartType.Area );
				Ui.Find<Button>( wizard, "m_BtnFinish" ).PerformClick();
			} );
			InvokeVerb( "Show Chart Wizard..." );

			// The wizard's Area choice must leave exactly one series, and it must be an
			// AreaSeries.
			Assert.IsType<AreaSeries>( Assert.Single( m_Chart.Charts[0].Series ) );
			Assert.Equal( new object[] { "State" }, m_ChangedMembers.ToArray() );
		}

		//************************************************
		[Fact]
		public void EditorVerb_EditsTheFirstChartAndRepaints()
		{
			// Pending paints are handled before the baseline is taken, so only a repaint caused by
			// the verb can raise the count.
			Application.DoEvents();
			int nPaints = m_nPaints;
			Ui.WhenShown<NChartEditorForm>( editor =>
			{
				Assert.Same( m_Chart.Charts[0], Ui.Find<PropertyGrid>( editor, "m_PropertyGrid" ).SelectedObject );
				Ui.Find<Button>( editor, "m_BtnOK" ).PerformClick();
			} );
			InvokeVerb( "Show Chart Editor..." );
			Application.DoEvents();

			Assert.True( m_nPaints > nPaints );
			Assert.Equal( new object[] { "State" }, m_ChangedMembers.ToArray() );
		}

		//************************************************
		[Fact]
		public void ClearVerb_EmptiesTheChart()
		{
			AddBars();
			m_Chart.Labels.AddHeader( "Header" );

			InvokeVerb( "Clear Chart Control" );

			Assert.Empty( m_Chart.Charts[0].Series );
			Assert.Empty( m_Chart.Labels );
			Assert.Equal( new object[] { "State" }, m_ChangedMembers.ToArray() );
		}

		//************************************************
		[Fact]
		public void PrintVerb_PreviewsThePageAndPrintsItToThePrinter()
		{
			AddBars();
			// The bar's fill colour is read so that the printed page can be searched for it pixel
			// by pixel.
			Color barColor = ((BarSeries)m_Chart.Charts[0].Series[0]).BarFillEffect.Color;
			string sPdfDir = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.UserProfile ), "PDF" );
			// Counts the PDFs already in the folder, so a new one can be told apart from the old
			// ones. The test expects the default printer to write its output there.
			int nPdfs = Directory.Exists( sPdfDir ) ? Directory.GetFiles( sPdfDir, "*.pdf" ).Length : 0;
			Bitmap page = null;
			Ui.WhenShown<PrintPreviewDialog>( dialog =>
			{
				// Once the preview has painted its page, as a user sees it, its Print button sends the
				// page to the default printer.
				dialog.PrintPreviewControl.Refresh();
				ToolBar toolbar = dialog.Controls.OfType<ToolBar>().Single();
				// OnButtonClick is not public, so reflection raises the click on the toolbar's
				// first button.
				typeof(ToolBar).GetMethod( "OnButtonClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance )
					.Invoke( toolbar, new object[] { new ToolBarButtonClickEventArgs( toolbar.Buttons[0] ) } );

				// A PreviewPrintController keeps the printed pages as images. Printing the
				// document again with it gives a page that the test can read back, and
				// Assert.Single requires that page to be the only one.
				PreviewPrintController controller = new PreviewPrintController();
				dialog.Document.PrintController = controller;
				dialog.Document.Print();
				page = new Bitmap( Assert.Single( controller.GetPreviewPageInfo() ).Image );
				dialog.Close();
			} );
			InvokeVerb( "Print..." );

			Assert.NotNull( page );
			bool bFound = false;
			// Only every second pixel in each direction is checked, which is a quarter of the
			// page. The colour must match exactly, alpha included.
			for( int x = 0; x < page.Width && !bFound; x += 2 )
				for( int y = 0; y < page.Height && !bFound; y += 2 )
					bFound = page.GetPixel( x, y ).ToArgb() == barColor.ToArgb();
			Assert.True( bFound, "no bar on the printed page" );

			// Polls up to 100 times with 200 ms between tries, about 20 seconds in all, until the
			// folder holds more PDFs than before.
			for( int i = 0; i < 100 && !( Directory.Exists( sPdfDir ) && Directory.GetFiles( sPdfDir, "*.pdf" ).Length > nPdfs ); i++ )
				System.Threading.Thread.Sleep( 200 );
			Assert.True( Directory.GetFiles( sPdfDir, "*.pdf" ).Length > nPdfs, "no PDF from the printer" );
		}

		//************************************************
		private void SaveAs( string sPath, int nType )
		{
			Ui.WhenShown<Form>( dialog =>
			{
				// Only controls whose exact type is ComboBox count. Of these, the one with three
				// items is the file-type list and the other is the file-name box.
				ComboBox[] combos = dialog.Controls.OfType<ComboBox>().Where( combo => combo.GetType() == typeof(ComboBox) ).ToArray();
				ComboBox typeCombo = combos.Single( combo => combo.Items.Count == 3 );
				typeCombo.SelectedIndex = nType;
				combos.Single( combo => combo != typeCombo ).Text = sPath;
				// A null path cancels the dialog instead of saving.
				dialog.Controls.OfType<Button>().Single( button => button.Text == ( sPath == null ? "Cancel" : "Save" ) ).PerformClick();
			}, "Save As" );
			InvokeVerb( "Show Image Export Dialog..." );
		}

		[Fact]
		public void ExportVerb_WritesTheChosenFormatAndCancelWritesNothing()
		{
			AddBars();
			// A fresh GUID-named folder makes the count of two files depend only on this test's
			// saves.
			string sDir = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() );
			Directory.CreateDirectory( sDir );

			SaveAs( Path.Combine( sDir, "chart.png" ), 0 );
			SaveAs( Path.Combine( sDir, "chart.jpg" ), 1 );
			SaveAs( null, 2 );

			Assert.Equal( 2, Directory.GetFiles( sDir ).Length );
			using( Image png = Image.FromFile( Path.Combine( sDir, "chart.png" ) ) )
			{
				Assert.Equal( System.Drawing.Imaging.ImageFormat.Png, png.RawFormat );
				// The PNG must be exactly the size of the control.
				Assert.Equal( m_Chart.Size, png.Size );
			}
			using( Image jpeg = Image.FromFile( Path.Combine( sDir, "chart.jpg" ) ) )
				Assert.Equal( System.Drawing.Imaging.ImageFormat.Jpeg, jpeg.RawFormat );
			Directory.Delete( sDir, true );
		}

		//************************************************
		[Fact]
		public void ComponentChange_RepaintsTheChart()
		{
			Application.DoEvents();
			int nPaints = m_nPaints;

			// A change with no member named must still make the chart repaint.
			ChangeService.OnComponentChanged( m_Chart, null, null, null );
			Application.DoEvents();

			Assert.True( m_nPaints > nPaints );
		}

		//************************************************
		[Fact]
		public void State_RestoresChartsLegendsAndLabels()
		{
			AddBars();
			m_Chart.Labels.AddFooter( "Footer" );
			m_Chart.Legends[0].Mode = LegendMode.Invisible;
			byte[] state = m_Chart.State;

			// Clearing in between means the asserted values can only have come back from the saved
			// bytes.
			m_Chart.Clear();
			m_Chart.State = state;

			Assert.Equal( new object[] { 4.0, 9.0, 6.0 }, Assert.IsType<BarSeries>( Assert.Single( m_Chart.Charts[0].Series ) ).Values.ToArray() );
			Assert.Equal( "Footer", ((ChartLabel)Assert.Single( m_Chart.Labels )).Text );
			Assert.Equal( LegendMode.Invisible, m_Chart.Legends[0].Mode );
		}
	}
}
