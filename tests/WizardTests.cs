/*
 * Tests the chart wizard by showing it modelessly over a fresh ChartControl and setting its page
 * controls directly, found by name through Ui.Find. Each page change is checked in the wizard's
 * preview chart right away. The Finish and Cancel tests instead check the target control after the
 * button is clicked. SelectChartType fakes a mouse-down on the type list before selecting the
 * item, and SelectChart then picks a subtype from the list that selection fills.
 */
using System;
using System.Windows.Forms;

using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xunit;

namespace Xceed.Chart.Tests
{
	//***************************************
	/// <summary>
	/// The Chart Wizard driven through its pages' controls, as a user would.
	/// </summary>
	public class WizardTests : IDisposable
	{
		/// <summary>
		/// This is the control the wizard edits, created fresh for each test.
		/// </summary>
		private ChartControl        m_Target = new ChartControl();
		private NChartWizardForm    m_Wizard;
		private ChartControl        m_Preview;

		public WizardTests()
		{
			m_Wizard = m_Target.Wizard;
			// Show rather than ShowDialog, so the test keeps running and needs no Ui.WhenShown
			// callback.
			m_Wizard.Show();
			m_Preview = Ui.Find<ChartControl>( m_Wizard, "m_PreviewChart" );
		}

		public void Dispose()
		{
			m_Wizard.Dispose();
			m_Target.Dispose();
		}

		private void SelectChart( int nType, int nSubtype )
		{
			// The type goes first because the subtype list's items depend on the selected type.
			SelectChartType( m_Wizard, nType );
			Ui.Find<ListBox>( m_Wizard, "m_ChartSubTypeList" ).SelectedIndex = nSubtype;
		}

		/// <summary>
		/// A click on the type list: the mouse goes down on the item, then the item is selected.
		/// </summary>
		internal static void SelectChartType( Form wizard, int nType )
		{
			ListView list = Ui.Find<ListView>( wizard, "m_ChartTypeList" );
			System.Drawing.Rectangle bounds = list.Items[nType].Bounds;
			// OnMouseDown is protected on Control, so it is reached by reflection. The point sits
			// 2 pixels inside the item's bounds so it lands on the item.
			typeof(Control).GetMethod( "OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance )
				.Invoke( list, new object[] { new MouseEventArgs( MouseButtons.Left, 1, bounds.X + 2, bounds.Y + 2, 0 ) } );
			list.Items[nType].Selected = true;
		}

		private Core.Chart PreviewChart
		{
			get { return m_Preview.Charts[0]; }
		}

		//************************************************
		[Fact]
		public void ChartTypePage_BuildsThePickedSubtypeInThePreview()
		{
			SelectChart( (int)WizardChartType.Pie, 3 );

			Assert.Equal( 1, PreviewChart.Series.Count );
			PieSeries pie = Assert.IsType<PieSeries>( PreviewChart.Series[0] );
			Assert.Equal( new object[] { 35.0, 17.0, 42.0, 28.0, 9.0 }, pie.Values.ToArray() );
			Assert.Equal( new object[] { 0.0, 5.0, 3.25, 5.5, 4.5 }, pie.Detachments.ToArray() );
		}

		//************************************************
		[Fact]
		public void ChartTypePage_EveryTypeAndSubtypeGivesItsSeries()
		{
			// The order follows the type list's indices, 0 to 13.
			Type[] types = { typeof(BarSeries), typeof(LineSeries), typeof(AreaSeries), typeof(PieSeries), typeof(PointSeries),
				typeof(BubbleSeries), typeof(StockSeries), typeof(FloatBarSeries), typeof(PolarSeries), typeof(RadarSeries),
				typeof(GridSurfaceSeries), typeof(MeshSurfaceSeries), typeof(ShapeSeries), typeof(HighLowSeries) };
			// Series per subtype where a subtype adds more than one.
			int[][] counts = { new int[] { 1, 1, 1, 2, 2, 2, 1, 2, 2, 2, 2, 3, 1, 1, 1 }, new int[] { 1, 2, 2, 2, 1, 1, 2, 2, 2 }, new int[] { 1, 2, 2, 2, 1 } };
			ListBox subtypes = Ui.Find<ListBox>( m_Wizard, "m_ChartSubTypeList" );

			for( int nType = 0; nType < types.Length; nType++ )
			{
				SelectChartType( m_Wizard, nType );
				// Items.Count is read again for each type, since selecting a type changes the
				// subtype list.
				for( int nSubtype = 0; nSubtype < subtypes.Items.Count; nSubtype++ )
				{
					subtypes.SelectedIndex = nSubtype;
					string sCase = types[nType].Name + " " + nSubtype;

					// Rows exist only for the first three types (Bar, Line, Area); every later
					// type expects one series. For example, Bar subtype 11 expects 3 series, and
					// Area subtype 4 expects 1.
					Assert.True( ( nType < counts.Length ? counts[nType][nSubtype] : 1 ) == PreviewChart.Series.Count, sCase );
					foreach( SeriesBase series in PreviewChart.Series )
						Assert.True( series.GetType() == types[nType], sCase );
				}
			}
		}

		//************************************************
		[Fact]
		public void ChartTypePage_SurfacesAndStockGetTheirData()
		{
			SelectChart( (int)WizardChartType.MeshSurface, 0 );
			MeshSurfaceSeries mesh = (MeshSurfaceSeries)PreviewChart.Series[0];
			Assert.Equal( 20, mesh.Data.SizeX );
			// The mesh is 20 wide on X and is not filled with one constant value.
			Assert.NotEqual( mesh.Data.GetValue( 0, 0 ), mesh.Data.GetValue( 5, 19 ) );

			SelectChart( (int)WizardChartType.Stock, 0 );
			StockSeries stock = (StockSeries)PreviewChart.Series[0];
			for( int i = 0; i < 10; i++ )
			{
				// Across the first ten points, high stays above both open and close, and low stays
				// below both.
				Assert.True( (double)stock.HighValues[i] > Math.Max( (double)stock.OpenValues[i], (double)stock.CloseValues[i] ) );
				Assert.True( (double)stock.LowValues[i] < Math.Min( (double)stock.OpenValues[i], (double)stock.CloseValues[i] ) );
			}
		}

		//************************************************
		[Fact]
		public void LabelsPage_SetsHeaderAndFooterAndEmptyTextAddsNoLabel()
		{
			TextBox text = Ui.Find<TextBox>( m_Wizard, "m_LabelText" );
			text.Text = "Sales";
			// Index 2 in each combo gives the Ellipse backplane and Right alignment asserted
			// below.
			Ui.Find<ComboBox>( m_Wizard, "m_BackplaneCombo" ).SelectedIndex = 2;
			Ui.Find<ComboBox>( m_Wizard, "m_HorzPosCombo" ).SelectedIndex = 2;

			ChartLabel header = Assert.IsType<ChartLabel>( Assert.Single( m_Preview.Labels ) );
			Assert.Equal( "Sales", header.Text );
			Assert.Equal( BackplaneStyle.Ellipse, header.TextProps.Backplane.Style );
			Assert.Equal( HorizontalAlign.Right, header.TextProps.HorizontalAlign );

			// The footer slot starts empty: still only the header.
			Ui.Find<ComboBox>( m_Wizard, "m_TitleCombo" ).SelectedIndex = 1;
			// Switching to the footer slot shows its own text, which is still empty.
			Assert.Equal( "", text.Text );
			Assert.Single( m_Preview.Labels );

			text.Text = "Q3";
			// Typing into the footer slot adds the second label, after the header.
			Assert.Equal( 2, m_Preview.Labels.Count );
			Assert.True( ((ChartLabel)m_Preview.Labels[1]).IsFooter );

			// A new chart resets both slots, so no label is left.
			SelectChart( (int)WizardChartType.Line, 1 );
			Assert.Empty( m_Preview.Labels );
		}

		//************************************************
		[Fact]
		public void LegendPage_SetsTheLegendAndTheDataModeFollowsTheSeriesType()
		{
			ComboBox dataMode = Ui.Find<ComboBox>( m_Wizard, "m_DataModeCombo" );
			// The second data-mode entry is worded by series type: "Data Items" here, "Custom
			// Data" for the grid surface.
			Assert.Equal( "Data Items", dataMode.Items[1] );
			dataMode.SelectedIndex = 1;
			Assert.Equal( SeriesLegendMode.SeriesDataItemsAsItems, PreviewChart.Series[0].Legend.Mode );

			SelectChart( (int)WizardChartType.GridSurface, 0 );
			Assert.Equal( "Custom Data", dataMode.Items[1] );
			dataMode.SelectedIndex = 1;
			Assert.Equal( SeriesLegendMode.SeriesCustomDataAsItems, PreviewChart.Series[0].Legend.Mode );

			// These three settings go to the preview's first legend.
			Ui.Find<CheckBox>( m_Wizard, "m_ShowLegendCheck" ).Checked = false;
			Ui.Find<ComboBox>( m_Wizard, "m_PositionCombo" ).SelectedIndex = 2;
			Ui.Find<TextBox>( m_Wizard, "m_HeaderEdit" ).Text = "Zones";

			Legend legend = m_Preview.Legends[0];
			Assert.Equal( LegendMode.Invisible, legend.Mode );
			Assert.Equal( PredefinedLegendStyle.Left, legend.PredefinedStyle );
			Assert.Equal( "Zones", legend.Header.Text );
		}

		//************************************************
		[Fact]
		public void LightsPage_SetsTheSchemeAndReadsItBack()
		{
			ListBox lights = Ui.Find<ListBox>( m_Wizard, "m_LightsList" );
			lights.SelectedIndex = (int)LightScheme.MetallicLustre;
			Assert.Equal( LightScheme.MetallicLustre, PreviewChart.LightModel.Scheme );

			// The page is found by control name and cast so the test can call UpdatePageFromChart,
			// which reads the chart into the list rather than writing to it.
			INWizardPage page = (INWizardPage)m_Wizard.Controls.Find( "NPageLights", true )[0];
			PreviewChart.LightModel.SetPredefinedScheme( LightScheme.SoftTopRight );
			page.UpdatePageFromChart();
			Assert.Equal( (int)LightScheme.SoftTopRight, lights.SelectedIndex );

			// A chart whose first light stands on the left (negative X) reads as a left scheme.
			LightSource left = new LightSource();
			left.Position.X = -10f;
			// Inserted at index 0 so it becomes the first light, whose X decides the left reading.
			PreviewChart.LightModel.LightSources.Insert( 0, left );
			page.UpdatePageFromChart();
			Assert.Equal( (int)LightScheme.SoftTopLeft, lights.SelectedIndex );

			PreviewChart.LightModel.SetPredefinedScheme( LightScheme.No );
			page.UpdatePageFromChart();
			Assert.Equal( (int)LightScheme.No, lights.SelectedIndex );
			// Reading back does not write to the chart.
			Assert.Equal( LightScheme.No, PreviewChart.LightModel.Scheme );
		}

		//************************************************
		[Fact]
		public void Finish_AppliesEveryPageToTheControl()
		{
			// Line subtype 2 gives two series, the second of them stacked.
			SelectChart( (int)WizardChartType.Line, 2 );
			Ui.Find<TextBox>( m_Wizard, "m_LabelText" ).Text = "Revenue";
			Ui.Find<TextBox>( m_Wizard, "m_HeaderEdit" ).Text = "Lines";
			Ui.Find<ListBox>( m_Wizard, "m_LightsList" ).SelectedIndex = (int)LightScheme.ShinyFrontal;

			Ui.Find<Button>( m_Wizard, "m_BtnFinish" ).PerformClick();

			Core.Chart chart = m_Target.Charts[0];
			Assert.Equal( 2, chart.Series.Count );
			Assert.Equal( MultiLineMode.Stacked, ((LineSeries)chart.Series[1]).MultiLineMode );
			Assert.Equal( "Revenue", ((ChartLabel)Assert.Single( m_Target.Labels )).Text );
			Assert.Equal( "Lines", m_Target.Legends[0].Header.Text );
			Assert.Equal( LightScheme.ShinyFrontal, chart.LightModel.Scheme );
			// After Finish the target's 2D object scale is 1.
			Assert.Equal( 1f, m_Target.Settings.Scale2DObjects );
		}

		//************************************************
		[Fact]
		public void Cancel_LeavesTheControlAsItWas()
		{
			m_Target.Labels.AddHeader( "Kept" );
			// The target's state is snapshotted as bytes and compared byte for byte after Cancel.
			byte[] before = m_Target.State;

			SelectChart( (int)WizardChartType.Radar, 2 );
			Ui.Find<TextBox>( m_Wizard, "m_LabelText" ).Text = "Dropped";
			Ui.Find<Button>( m_Wizard, "m_BtnCancel" ).PerformClick();

			Assert.Equal( before, m_Target.State );
			// The target starts with no series, and Cancel adds none.
			Assert.Equal( 0, m_Target.Charts[0].Series.Count );
		}
	}
}
