// Stand-in for the chart engine: the real engine is not available. This is a small working
// replacement with only the members that the wizard and designer code call; the 3D renderer is
// not rebuilt. This file holds the series: the common bases in Core, the concrete ones in Standard.

using System;
using System.Collections;
using System.Drawing;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;

namespace Xceed.Chart.Core
{
	//***************************************
	[Serializable]
	public class SeriesCollection : CollectionBase
	{
		private static readonly Color[] m_arrPalette = { Color.CornflowerBlue, Color.PaleGreen, Color.Crimson, Color.Orange, Color.MediumOrchid, Color.Gold };

		public SeriesBase this[int index] { get { return (SeriesBase)List[index]; } }

		// Creates the series class of that type, with a default fill colour picked by its index.
		public SeriesBase Add(SeriesType type)
		{
			SeriesBase series;
			switch (type)
			{
				case SeriesType.Bar: series = new BarSeries(); break;
				case SeriesType.Line: series = new LineSeries(); break;
				case SeriesType.Area: series = new AreaSeries(); break;
				case SeriesType.Pie: series = new PieSeries(); break;
				case SeriesType.Point: series = new PointSeries(); break;
				case SeriesType.Bubble: series = new BubbleSeries(); break;
				case SeriesType.Stock: series = new StockSeries(); break;
				case SeriesType.FloatBar: series = new FloatBarSeries(); break;
				case SeriesType.Polar: series = new PolarSeries(); break;
				case SeriesType.Radar: series = new RadarSeries(); break;
				case SeriesType.GridSurface: series = new GridSurfaceSeries(); break;
				case SeriesType.MeshSurface: series = new MeshSurfaceSeries(); break;
				case SeriesType.Shape: series = new ShapeSeries(); break;
				default: series = new HighLowSeries(); break;
			}
			series.m_FillEffect.Color = m_arrPalette[Count % m_arrPalette.Length];
			List.Add(series);
			return series;
		}
	}

	//***************************************
	[Serializable]
	public abstract class SeriesBase
	{
		// The series' main fill (BarFillEffect, AreaFillEffect, ...); the 2D painter uses its colour.
		internal readonly FillEffect m_FillEffect = new FillEffect();
		private readonly DataLabels m_DataLabels = new DataLabels();
		private readonly SeriesLegend m_Legend = new SeriesLegend();
		private readonly DataSeries m_Values = new DataSeries();

		protected SeriesBase()
		{
			Name = "";
		}

		public string Name { get; set; }
		public DataLabels DataLabels { get { return m_DataLabels; } }
		public SeriesLegend Legend { get { return m_Legend; } }
		public DataSeries Values { get { return m_Values; } }
	}

	//***************************************
	[Serializable]
	public abstract class SurfaceSeriesBase : SeriesBase
	{
		private readonly SurfaceData m_Data = new SurfaceData();

		public SurfaceData Data { get { return m_Data; } }
		public bool SmoothPalette { get; set; }
		public bool DrawFlat { get; set; }
		public SurfaceFrameStyle FrameStyle { get; set; }
		public SurfacePositionMode PositionMode { get; set; }
		public SurfaceFillStyle FillStyle { get; set; }
	}

	//***************************************
	// A SizeX by SizeZ grid of Y values; a mesh also keeps each node's X and Z position.
	[Serializable]
	public class SurfaceData
	{
		private double[,] m_arrValues = new double[0, 0];
		private double[,] m_arrXPositions = new double[0, 0];
		private double[,] m_arrZPositions = new double[0, 0];

		public int SizeX { get { return m_arrValues.GetLength(0); } }
		public int SizeZ { get { return m_arrValues.GetLength(1); } }

		public void SetGridSize(int nSizeX, int nSizeZ)
		{
			m_arrValues = new double[nSizeX, nSizeZ];
			m_arrXPositions = new double[nSizeX, nSizeZ];
			m_arrZPositions = new double[nSizeX, nSizeZ];
		}

		public void SetValue(int nX, int nZ, double dY)
		{
			m_arrValues[nX, nZ] = dY;
		}

		public void SetValue(int nX, int nZ, double dY, double dXPos, double dZPos)
		{
			m_arrValues[nX, nZ] = dY;
			m_arrXPositions[nX, nZ] = dXPos;
			m_arrZPositions[nX, nZ] = dZPos;
		}

		public double GetValue(int nX, int nZ)
		{
			return m_arrValues[nX, nZ];
		}
	}

	//***************************************
	[Serializable]
	public class SeriesLegend
	{
		public SeriesLegend()
		{
			Format = "";
		}

		public SeriesLegendMode Mode { get; set; }
		public string Format { get; set; }
	}

	//***************************************
	[Serializable]
	public class DataLabels
	{
		public DataLabels()
		{
			Format = "";
		}

		public string Format { get; set; }
		public DataLabelsMode Mode { get; set; }
		public VerticalAlign VerticalAlign { get; set; }
	}

	//***************************************
	[Serializable]
	public class Markers
	{
		private readonly LineProperties m_Border = new LineProperties();

		public Markers()
		{
			Width = 2f;
			Height = 2f;
		}

		public bool Visible { get; set; }
		public bool AutoDepth { get; set; }
		public PointStyle Style { get; set; }
		public LineProperties Border { get { return m_Border; } }
		public float Width { get; set; }
		public float Height { get; set; }
	}
}

namespace Xceed.Chart.Standard
{
	//***************************************
	[Serializable]
	public class BarSeries : SeriesBase
	{
		private readonly LineProperties m_BarBorder = new LineProperties();
		private readonly Appearance m_Appearance = new Appearance();

		public FillEffect BarFillEffect { get { return m_FillEffect; } }
		public LineProperties BarBorder { get { return m_BarBorder; } }
		public Appearance Appearance { get { return m_Appearance; } }
		public MultiBarMode MultiBarMode { get; set; }
		public BarStyle BarStyle { get; set; }
	}

	//***************************************
	[Serializable]
	public class LineSeries : SeriesBase
	{
		private readonly LineProperties m_LineBorder = new LineProperties();
		private readonly Markers m_Markers = new Markers();

		public LineSeries()
		{
			DepthPercent = 50f;
		}

		public LineProperties LineBorder { get { return m_LineBorder; } }
		public MultiLineMode MultiLineMode { get; set; }
		public LineSeriesStyle LineStyle { get; set; }
		public Markers Markers { get { return m_Markers; } }
		public float DepthPercent { get; set; }
	}

	//***************************************
	[Serializable]
	public class AreaSeries : SeriesBase
	{
		public FillEffect AreaFillEffect { get { return m_FillEffect; } }
		public MultiAreaMode MultiAreaMode { get; set; }
	}

	//***************************************
	[Serializable]
	public class PieSeries : SeriesBase
	{
		private readonly Appearance m_Appearance = new Appearance();
		private readonly LineProperties m_PieBorder = new LineProperties();
		private readonly DataSeries m_Detachments = new DataSeries();
		private readonly ArrayList m_Labels = new ArrayList();

		public PieLabelMode LabelMode { get; set; }
		public Appearance Appearance { get { return m_Appearance; } }
		public LineProperties PieBorder { get { return m_PieBorder; } }
		public PieStyle PieStyle { get; set; }
		public DataSeries Detachments { get { return m_Detachments; } }
		public ArrayList Labels { get { return m_Labels; } }

		public void AddPie(double dValue, double dDetachment, string sLabel)
		{
			Values.Add(dValue);
			m_Detachments.Add(dDetachment);
			m_Labels.Add(sLabel);
		}
	}

	//***************************************
	[Serializable]
	public class PointSeries : SeriesBase
	{
		private readonly DataSeries m_XValues = new DataSeries();
		private readonly DataSeries m_ZValues = new DataSeries();
		private readonly Appearance m_Appearance = new Appearance();

		public DataSeries XValues { get { return m_XValues; } }
		public DataSeries ZValues { get { return m_ZValues; } }
		public FillEffect PointFillEffect { get { return m_FillEffect; } }
		public Appearance Appearance { get { return m_Appearance; } }
		public bool UseXValues { get; set; }
		public bool UseZValues { get; set; }
		public bool InflateMargins { get; set; }
	}

	//***************************************
	[Serializable]
	public class BubbleSeries : SeriesBase
	{
		private readonly DataSeries m_XValues = new DataSeries();
		private readonly DataSeries m_Sizes = new DataSeries();
		private readonly Appearance m_Appearance = new Appearance();

		public DataSeries XValues { get { return m_XValues; } }
		public DataSeries Sizes { get { return m_Sizes; } }
		public FillEffect BubbleFillEffect { get { return m_FillEffect; } }
		public PointStyle BubbleStyle { get; set; }
		public Appearance Appearance { get { return m_Appearance; } }
		public bool UseXValues { get; set; }
		public bool InflateMargins { get; set; }
	}

	//***************************************
	// CloseValues is the series' Values list.
	[Serializable]
	public class StockSeries : SeriesBase
	{
		private readonly DataSeries m_OpenValues = new DataSeries();
		private readonly DataSeries m_HighValues = new DataSeries();
		private readonly DataSeries m_LowValues = new DataSeries();
		private readonly DataSeries m_XValues = new DataSeries();
		private readonly LineProperties m_UpLineProps = new LineProperties();

		public StockSeries()
		{
			ShowOpen = true;
		}

		public DataSeries OpenValues { get { return m_OpenValues; } }
		public DataSeries HighValues { get { return m_HighValues; } }
		public DataSeries LowValues { get { return m_LowValues; } }
		public DataSeries CloseValues { get { return Values; } }
		public DataSeries XValues { get { return m_XValues; } }
		public bool UseXValues { get; set; }
		public bool InflateMargins { get; set; }
		public CandleStyle CandleStyle { get; set; }
		public bool ShowOpen { get; set; }
		public LineProperties UpLineProps { get { return m_UpLineProps; } }
	}

	//***************************************
	// EndValues is the series' Values list.
	[Serializable]
	public class FloatBarSeries : SeriesBase
	{
		private readonly DataSeries m_BeginValues = new DataSeries();
		private readonly Appearance m_Appearance = new Appearance();

		public DataSeries BeginValues { get { return m_BeginValues; } }
		public DataSeries EndValues { get { return Values; } }
		public FillEffect FloatBarFillEffect { get { return m_FillEffect; } }
		public Appearance Appearance { get { return m_Appearance; } }
		public bool InflateMargins { get; set; }

		public void AddFloatBar(double dBegin, double dEnd)
		{
			m_BeginValues.Add(dBegin);
			Values.Add(dEnd);
		}
	}

	//***************************************
	[Serializable]
	public class PolarSeries : SeriesBase
	{
		private readonly DataSeries m_Angles = new DataSeries();
		private readonly LineProperties m_PolarBorder = new LineProperties();
		private readonly Markers m_Markers = new Markers();

		public DataSeries Angles { get { return m_Angles; } }
		public LineProperties PolarBorder { get { return m_PolarBorder; } }
		public PolarStyle Style { get; set; }
		public FillEffect PolarFillEffect { get { return m_FillEffect; } }
		public Markers Markers { get { return m_Markers; } }
	}

	//***************************************
	[Serializable]
	public class RadarSeries : SeriesBase
	{
		private readonly LineProperties m_RadarBorder = new LineProperties();
		private readonly Markers m_Markers = new Markers();

		public LineProperties RadarBorder { get { return m_RadarBorder; } }
		public RadarStyle Style { get; set; }
		public FillEffect RadarFillEffect { get { return m_FillEffect; } }
		public Markers Markers { get { return m_Markers; } }
	}

	//***************************************
	[Serializable]
	public class GridSurfaceSeries : SurfaceSeriesBase
	{
	}

	//***************************************
	[Serializable]
	public class MeshSurfaceSeries : SurfaceSeriesBase
	{
	}

	//***************************************
	[Serializable]
	public class ShapeSeries : SeriesBase
	{
		private readonly DataSeries m_XValues = new DataSeries();
		private readonly DataSeries m_ZValues = new DataSeries();
		private readonly DataSeries m_XSizes = new DataSeries();
		private readonly DataSeries m_YSizes = new DataSeries();
		private readonly DataSeries m_ZSizes = new DataSeries();
		private readonly LineProperties m_ShapeBorder = new LineProperties();

		public DataSeries XValues { get { return m_XValues; } }
		public DataSeries ZValues { get { return m_ZValues; } }
		public DataSeries XSizes { get { return m_XSizes; } }
		public DataSeries YSizes { get { return m_YSizes; } }
		public DataSeries ZSizes { get { return m_ZSizes; } }
		public MeasurementUnits XSizesUnits { get; set; }
		public MeasurementUnits YSizesUnits { get; set; }
		public MeasurementUnits ZSizesUnits { get; set; }
		public BarStyle ShapeStyle { get; set; }
		public LineProperties ShapeBorder { get { return m_ShapeBorder; } }
		public FillEffect ShapeFillEffect { get { return m_FillEffect; } }
		public bool UseXValues { get; set; }
		public bool UseZValues { get; set; }
		public bool InflateMargins { get; set; }

		public void AddShape(double dY, double dX, double dZ, double dXSize, double dYSize, double dZSize)
		{
			Values.Add(dY);
			m_XValues.Add(dX);
			m_ZValues.Add(dZ);
			m_XSizes.Add(dXSize);
			m_YSizes.Add(dYSize);
			m_ZSizes.Add(dZSize);
		}
	}

	//***************************************
	// HighValues is the series' Values list; HighFillEffect its main fill.
	[Serializable]
	public class HighLowSeries : SeriesBase
	{
		private readonly DataSeries m_LowValues = new DataSeries();
		private readonly DataSeries m_XValues = new DataSeries();
		private readonly FillEffect m_LowFillEffect = new FillEffect();

		public DataSeries HighValues { get { return Values; } }
		public DataSeries LowValues { get { return m_LowValues; } }
		public DataSeries XValues { get { return m_XValues; } }
		public FillEffect HighFillEffect { get { return m_FillEffect; } }
		public FillEffect LowFillEffect { get { return m_LowFillEffect; } }
		public bool UseXValues { get; set; }
	}
}
