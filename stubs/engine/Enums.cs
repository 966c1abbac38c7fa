// Stand-in for the chart engine: the real engine is not available. This is a small working
// replacement with only the members that the wizard and designer code call; the 3D renderer is
// not rebuilt. This file holds the engine's enums.

namespace Xceed.Chart.Core
{
	// The order of the 14 names matches the wizard's chart type list.
	public enum SeriesType { Bar, Line, Area, Pie, Point, Bubble, Stock, FloatBar, Polar, Radar, GridSurface, MeshSurface, Shape, HighLow }

	public enum StandardAxis { PrimaryX, PrimaryY, Depth, ValuePolar, ValueRadar }
	public enum AxisScaleMode { Continuous, DateTime }
	public enum ChartWallType { Back, Floor, Left }
	public enum PredefinedTextLayout { DiagonalUp }
	public enum MajorTickModeNumeric { CustomStep }
	public enum PredefinedChartStyle { Vertical, HorizontalLeft }

	public enum DataLabelsMode { Off }
	public enum VerticalAlign { Top }
	public enum AppearanceFillMode { Predefined, MultiColor }
	public enum AppearanceLineMode { Series }
	public enum PointStyle { Ellipse, Sphere }

	public enum SurfaceFrameStyle { Mesh, None }
	public enum SurfacePositionMode { Default }
	public enum SurfaceFillStyle { NoFill }

	public enum LegendMode { Visible, Invisible }
	public enum SeriesLegendMode { SeriesAsOneItem, SeriesDataItemsAsItems, SeriesCustomDataAsItems }
	// Order required: the legend page casts its position list index to this enum.
	public enum PredefinedLegendStyle { Top, Bottom, Left, Right, TopRight, TopLeft }

	// Rectangle is the labels' default style (the labels page keeps it for its "Rectangle" item).
	public enum BackplaneStyle { Rectangle, Ellipse, CutEdgeRectangle, SmoothEdgeRectangle }
	// Center is the labels' default alignment.
	public enum HorizontalAlign { Center, Left, Right }

	// Order required: the first nine follow the lights page's list, whose index is cast to this enum.
	public enum LightScheme { No, SoftTopLeft, SoftFrontal, SoftTopRight, ShinyTopLeft, ShinyFrontal, ShinyTopRight, MetallicLustre, NorthernLights, CoolSoft, Brightest }
}

namespace Xceed.Chart.Standard
{
	public enum MultiBarMode { Series, Clustered, Stacked, StackedPercent }
	public enum MultiLineMode { Overlapped, Stacked, StackedPercent }
	public enum MultiAreaMode { Series, Stacked, StackedPercent }
	public enum BarStyle { Box, SmoothEdge, Cone, Cylinder, Sphere }
	public enum LineSeriesStyle { Tape, Tube }
	public enum PieStyle { Pie, SmoothEdgePie, Torus }
	public enum PieLabelMode { Spider }
	public enum CandleStyle { Bar, Stick }
	public enum PolarStyle { Area }
	public enum RadarStyle { Area }
	public enum MeasurementUnits { RelativeMax }
}

namespace Xceed.Chart.GLCore
{
	public enum PredefinedProjection { FrontRightAboveIso, Perspective, FrontRightTop, FrontRight, Top }
}

namespace Xceed.Chart.Utilities
{
	public enum ValueFormat { General, DateTime }
	public enum LinePattern { Dot }
}
