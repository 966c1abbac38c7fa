using System;

using Xceed.Chart.Core;

namespace Xceed.Chart
{
	//***************************************
	/// <summary>
	/// A page of the chart wizard. The wizard first points every page at its preview control,
	/// and on Finish at the real control before asking the page to apply itself.
	/// </summary>
	internal interface INWizardPage
	{
		void SetChartControl( ChartControlBase chart, bool bPreview );
		void UpdateChartFromPage();
		void UpdatePageFromChart();
	}

	//***************************************
	/// <summary>
	/// The chart types in the order of the items in NPageChartSelect's type list.
	/// </summary>
	internal enum WizardChartType
	{
		Bar,
		Line,
		Area,
		Pie,
		Point,
		Bubble,
		Stock,
		FloatBar,
		Polar,
		Radar,
		GridSurface,
		MeshSurface,
		Shape,
		HighLow
	}

	//***************************************
	/// <summary>
	/// The bar subtypes in the order of the bar subtype strings in NPageChartSelect.
	/// </summary>
	internal enum BarSubtypes
	{
		StandardBar,
		Bar2D,
		MultiColorBar,
		ClusterBar,
		StackedBar,
		StackedPercentBar,
		HorizontalBar,
		HorizontalCluster,
		HorizontalStacked,
		HorizontalStackedPercent,
		HorizontalZeroAxis,
		Manhattan,
		SmoothEdgeBar,
		Cone,
		Cylinder
	}

	//***************************************
	/// <summary>
	/// What the second item of the legend page's data mode list stands for.
	/// </summary>
	internal enum WizardLegendMode
	{
		SeriesData,
		CustomData
	}
}
