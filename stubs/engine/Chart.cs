// Stand-in for the chart engine: the real engine is not available. This is a small working
// replacement with only the members that the wizard and designer code call; the 3D renderer is
// not rebuilt. This file holds the chart model: chart, axes, walls, lights, legend, labels, fills.

using System;
using System.Collections;
using System.Drawing;
using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;

namespace Xceed.Chart
{
	//***************************************
	// Declared here, not in Core: there it would clash with System.Windows.Forms.Appearance.
	[Serializable]
	public class Appearance
	{
		private readonly ArrayList m_FillEffects = new ArrayList();

		public AppearanceFillMode FillMode { get; set; }
		public AppearanceLineMode LineMode { get; set; }
		public ArrayList FillEffects { get { return m_FillEffects; } }
	}
}

namespace Xceed.Chart.Core
{
	//***************************************
	[Serializable]
	public class Chart
	{
		private readonly SeriesCollection m_Series = new SeriesCollection();
		private readonly Hashtable m_Axes = new Hashtable();
		private readonly Hashtable m_Walls = new Hashtable();
		private readonly LightModel m_LightModel = new LightModel();
		private readonly Chart3DView m_Chart3DView = new Chart3DView();

		public Chart()
		{
			Width = 50f;
			Height = 50f;
			Depth = 20f;
			m_LightModel.SetPredefinedScheme(LightScheme.SoftTopLeft);
		}

		public SeriesCollection Series { get { return m_Series; } }
		public LightModel LightModel { get { return m_LightModel; } }
		public Chart3DView Chart3DView { get { return m_Chart3DView; } }
		public float Width { get; set; }
		public float Height { get; set; }
		public float Depth { get; set; }
		public PredefinedChartStyle PredefinedChartStyle { get; set; }

		// The same axis object for the same value, created on first use.
		public ChartAxis Axis(StandardAxis axis)
		{
			if (!m_Axes.ContainsKey(axis))
				m_Axes[axis] = new ChartAxis();
			return (ChartAxis)m_Axes[axis];
		}

		// The same wall object for the same value, created on first use.
		public ChartWall Wall(ChartWallType wall)
		{
			if (!m_Walls.ContainsKey(wall))
				m_Walls[wall] = new ChartWall();
			return (ChartWall)m_Walls[wall];
		}
	}

	//***************************************
	[Serializable]
	public class Chart3DView
	{
		public PredefinedProjection Projection { get; private set; }

		public void SetPredefinedProjection(PredefinedProjection projection)
		{
			Projection = projection;
		}
	}

	//***************************************
	[Serializable]
	public class ChartWall
	{
		public ChartWall()
		{
			Visible = true;
			Width = 1f;
		}

		public bool Visible { get; set; }
		public float Width { get; set; }
	}

	//***************************************
	[Serializable]
	public class ChartAxis
	{
		private readonly LineProperties m_MajorGridLine = new LineProperties();
		private readonly ValueFormatting m_ValueFormat = new ValueFormatting();
		private readonly NumericScale m_NumericScale = new NumericScale();
		private readonly DimensionScale m_DimensionScale = new DimensionScale();
		private readonly Hashtable m_MajorShowAtWalls = new Hashtable();
		private PredefinedTextLayout m_TextLayout;
		private int m_nPositionAxis;
		private double m_dPositionValue;
		private bool m_bPositionScale;

		public ChartAxis()
		{
			Visible = true;
		}

		public bool Visible { get; set; }
		public AxisScaleMode ScaleMode { get; set; }
		public LineProperties MajorGridLine { get { return m_MajorGridLine; } }
		public ValueFormatting ValueFormat { get { return m_ValueFormat; } }
		public NumericScale NumericScale { get { return m_NumericScale; } }
		public DimensionScale DimensionScale { get { return m_DimensionScale; } }

		public void SetMajorShowAtWall(ChartWallType wall, bool bShow)
		{
			m_MajorShowAtWalls[wall] = bShow;
		}

		public void SetPredefinedTextLayout(PredefinedTextLayout layout)
		{
			m_TextLayout = layout;
		}

		// nAxis: the axis to cross (the callers pass 0 and 2); dValue: where; bScale: in scale units.
		public void PositionAxis(int nAxis, double dValue, bool bScale)
		{
			m_nPositionAxis = nAxis;
			m_dPositionValue = dValue;
			m_bPositionScale = bScale;
		}
	}

	//***************************************
	[Serializable]
	public class NumericScale
	{
		public NumericScale()
		{
			RoundToTickMax = true;
			RoundToTickMin = true;
		}

		public double Origin { get; set; }
		public double CustomStep { get; set; }
		public MajorTickModeNumeric MajorTickMode { get; set; }
		public bool RoundToTickMax { get; set; }
		public bool RoundToTickMin { get; set; }
	}

	//***************************************
	[Serializable]
	public class DimensionScale
	{
		public DimensionScale()
		{
			DisplayDataPointsBetweenTicks = true;
			NumberOfDataPointsBetweenTicks = 1;
			NumberOfDataPointsBetweenLabels = 1;
		}

		public bool DisplayDataPointsBetweenTicks { get; set; }
		public int NumberOfDataPointsBetweenTicks { get; set; }
		public int NumberOfDataPointsBetweenLabels { get; set; }
	}

	//***************************************
	[Serializable]
	public class LightModel
	{
		private readonly ArrayList m_LightSources = new ArrayList();

		public LightScheme Scheme { get; private set; }
		public ArrayList LightSources { get { return m_LightSources; } }

		// Negative X is the viewer's left: SoftTopLeft's light has X < 0, SoftTopRight's X > 0.
		public void SetPredefinedScheme(LightScheme scheme)
		{
			Scheme = scheme;
			m_LightSources.Clear();
			switch (scheme)
			{
				case LightScheme.No:
					break;
				case LightScheme.SoftTopLeft:
				case LightScheme.ShinyTopLeft:
					AddLight(-10f, 10f, 10f);
					break;
				case LightScheme.SoftTopRight:
				case LightScheme.ShinyTopRight:
					AddLight(10f, 10f, 10f);
					break;
				case LightScheme.MetallicLustre:
					AddLight(0f, 10f, 10f);
					AddLight(-10f, -10f, 10f);
					break;
				case LightScheme.NorthernLights:
					AddLight(10f, 10f, 0f);
					AddLight(-10f, 10f, 0f);
					break;
				case LightScheme.Brightest:
					AddLight(0f, 0f, 20f);
					AddLight(10f, 10f, 10f);
					AddLight(-10f, 10f, 10f);
					break;
				default: // SoftFrontal, ShinyFrontal, CoolSoft
					AddLight(0f, 5f, 20f);
					break;
			}
		}

		private void AddLight(float fX, float fY, float fZ)
		{
			LightSource light = new LightSource();
			light.Position.X = fX;
			light.Position.Y = fY;
			light.Position.Z = fZ;
			m_LightSources.Add(light);
		}
	}

	//***************************************
	[Serializable]
	public class LightSource
	{
		private readonly LightPosition m_Position = new LightPosition();

		public LightPosition Position { get { return m_Position; } }
	}

	//***************************************
	[Serializable]
	public class LightPosition
	{
		public float X { get; set; }
		public float Y { get; set; }
		public float Z { get; set; }
	}

	//***************************************
	[Serializable]
	public class Legend
	{
		private readonly Backplane m_Backplane = new Backplane();
		private readonly LegendHeader m_Header = new LegendHeader();

		public Legend()
		{
			Mode = LegendMode.Visible;
			PredefinedStyle = PredefinedLegendStyle.TopRight;
		}

		public LegendMode Mode { get; set; }
		public Backplane Backplane { get { return m_Backplane; } }
		public LegendHeader Header { get { return m_Header; } }
		public PredefinedLegendStyle PredefinedStyle { get; private set; }

		public void SetPredefinedLegendStyle(PredefinedLegendStyle style)
		{
			PredefinedStyle = style;
		}
	}

	//***************************************
	[Serializable]
	public class LegendHeader
	{
		public LegendHeader()
		{
			Text = "";
		}

		public string Text { get; set; }
	}

	//***************************************
	// Serves both the legend and the labels' TextProps.
	[Serializable]
	public class Backplane
	{
		private readonly FillEffect m_FillEffect = new FillEffect(Color.White);

		public Backplane()
		{
			Visible = true;
		}

		public bool HasShadow { get; set; }
		public bool Visible { get; set; }
		public BackplaneStyle Style { get; set; }
		public FillEffect FillEffect { get { return m_FillEffect; } }
	}

	//***************************************
	[Serializable]
	public class ChartLabel
	{
		private readonly TextProperties m_TextProps = new TextProperties();

		public ChartLabel()
		{
			Text = "";
		}

		public string Text { get; set; }
		// False for a header (drawn at the top), true for a footer (drawn at the bottom).
		public bool IsFooter { get; set; }
		public float HorizontalMargin { get; set; }
		public TextProperties TextProps { get { return m_TextProps; } }
	}

	//***************************************
	[Serializable]
	public class TextProperties
	{
		private readonly Backplane m_Backplane = new Backplane();

		public TextProperties()
		{
			Font = new Font("Arial", 12);
			Color = Color.Black;
		}

		public Font Font { get; set; }
		public Color Color { get; set; }
		public HorizontalAlign HorizontalAlign { get; set; }
		public Backplane Backplane { get { return m_Backplane; } }
	}

	//***************************************
	[Serializable]
	public class FillEffect
	{
		private float m_fTransparencyPercent;

		public FillEffect()
		{
			Color = Color.White;
		}

		public FillEffect(Color color)
		{
			Color = color;
		}

		public Color Color { get; set; }

		public void SetSolidColor(Color color)
		{
			Color = color;
		}

		public void SetTransparencyPercent(float fPercent)
		{
			m_fTransparencyPercent = fPercent;
		}

		// The colour the 2D painter uses: Color with the transparency applied.
		internal Color PaintColor
		{
			get { return Color.FromArgb((int)(255 * (100 - m_fTransparencyPercent) / 100), Color); }
		}
	}

	//***************************************
	[Serializable]
	public class LineProperties
	{
		public LineProperties()
		{
			Color = Color.Black;
			Width = 1;
		}

		public Color Color { get; set; }
		public int Width { get; set; }
		public LinePattern Pattern { get; set; }
	}

	//***************************************
	// The ValueFormat of an axis or a value list.
	[Serializable]
	public class ValueFormatting
	{
		public ValueFormatting()
		{
			CustomFormat = "";
		}

		public ValueFormat Format { get; set; }
		public string CustomFormat { get; set; }
	}

	//***************************************
	// A list of double values (Values, XValues, Sizes, Angles, ...).
	[Serializable]
	public class DataSeries : ArrayList
	{
		private readonly ValueFormatting m_ValueFormat = new ValueFormatting();

		public ValueFormatting ValueFormat { get { return m_ValueFormat; } }
	}
}
