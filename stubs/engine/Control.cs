// Stand-in for the chart engine: the real engine is not available. This is a small working
// replacement with only the members that the wizard and designer code call; the 3D renderer is
// not rebuilt. This file holds the control, which paints a plain 2D picture, and its collections.

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Chart.Core
{
	//***************************************
	public class ChartControlBase : UserControl
	{
		private readonly ChartCollection m_Charts = new ChartCollection();
		private readonly LegendCollection m_Legends = new LegendCollection();
		private readonly ChartLabelCollection m_Labels = new ChartLabelCollection();
		private readonly ChartSettings m_Settings = new ChartSettings();

		public ChartControlBase()
		{
			ResizeRedraw = true;
			DoubleBuffered = true;
			Clear();
		}

		public ChartCollection Charts { get { return m_Charts; } }
		public LegendCollection Legends { get { return m_Legends; } }
		public ChartLabelCollection Labels { get { return m_Labels; } }
		public ChartSettings Settings { get { return m_Settings; } }

		// Back to one empty chart, one default legend and no labels; the collection objects stay.
		public virtual void Clear()
		{
			((IList)m_Charts).Clear();
			m_Charts.Add(new Chart());
			((IList)m_Legends).Clear();
			m_Legends.Add(new Legend());
			m_Labels.Clear();
			Invalidate();
		}

		// The plain 2D stand-in: labels, the legend's series names and one bar per value.
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(Color.White);
			base.OnPaint(e);
			float fLeft = 4, fTop = 4, fRight = ClientSize.Width - 4, fBottom = ClientSize.Height - 4;
			foreach (ChartLabel label in m_Labels)
			{
				TextProperties props = label.TextProps;
				SizeF size = g.MeasureString(label.Text, props.Font);
				float fX = props.HorizontalAlign == HorizontalAlign.Left ? fLeft : props.HorizontalAlign == HorizontalAlign.Right ? fRight - size.Width : (fLeft + fRight - size.Width) / 2;
				float fY = label.IsFooter ? (fBottom -= size.Height) : (fTop += size.Height) - size.Height;
				using (Brush brush = new SolidBrush(props.Color))
					g.DrawString(label.Text, props.Font, brush, fX, fY);
			}
			if (m_Charts.Count == 0)
				return;
			SeriesCollection series = m_Charts[0].Series;
			if (m_Legends.Count > 0 && m_Legends[0].Mode == LegendMode.Visible)
			{
				ArrayList arrLines = new ArrayList();
				if (m_Legends[0].Header.Text.Length > 0)
					arrLines.Add(m_Legends[0].Header.Text);
				foreach (SeriesBase s in series)
					arrLines.Add(s.Name);
				float fWidth = 0;
				foreach (string sLine in arrLines)
					fWidth = Math.Max(fWidth, g.MeasureString(sLine, Font).Width);
				for (int i = 0; i < arrLines.Count; i++)
					g.DrawString((string)arrLines[i], Font, Brushes.Black, fRight - fWidth, fTop + i * Font.Height);
				fRight -= fWidth + 4;
			}
			int nBars = 0;
			double dMax = 0;
			bool bNegative = false;
			foreach (SeriesBase s in series)
			{
				foreach (object value in s.Values)
				{
					dMax = Math.Max(dMax, Math.Abs(Convert.ToDouble(value)));
					bNegative |= Convert.ToDouble(value) < 0;
					nBars++;
				}
			}
			if (nBars == 0 || dMax == 0 || fRight <= fLeft || fBottom <= fTop)
				return;
			float fZero = bNegative ? (fTop + fBottom) / 2 : fBottom;
			float fScale = (float)((fZero - fTop) / dMax);
			float fBarWidth = (fRight - fLeft) / nBars;
			int nBar = 0;
			foreach (SeriesBase s in series)
			{
				using (Brush brush = new SolidBrush(s.m_FillEffect.PaintColor))
				{
					foreach (object value in s.Values)
					{
						float fHeight = (float)Convert.ToDouble(value) * fScale;
						g.FillRectangle(brush, fLeft + nBar++ * fBarWidth + 1, Math.Min(fZero, fZero - fHeight), Math.Max(fBarWidth - 2, 1), Math.Abs(fHeight));
					}
				}
			}
		}
	}

	//***************************************
	[Serializable]
	public class ChartSettings
	{
		public ChartSettings()
		{
			Scale2DObjects = 1f;
		}

		public float Scale2DObjects { get; set; }
	}

	//***************************************
	[Serializable]
	public class ChartCollection : CollectionBase
	{
		public Chart this[int index] { get { return (Chart)List[index]; } }

		public Chart GetAt(int index)
		{
			return (Chart)List[index];
		}

		public int Add(Chart chart)
		{
			return List.Add(chart);
		}
	}

	//***************************************
	[Serializable]
	public class LegendCollection : CollectionBase
	{
		public Legend this[int index] { get { return (Legend)List[index]; } }

		public int Add(Legend legend)
		{
			return List.Add(legend);
		}
	}

	//***************************************
	[Serializable]
	public class ChartLabelCollection : ArrayList
	{
		public ChartLabel AddHeader(string sText)
		{
			ChartLabel label = new ChartLabel();
			label.Text = sText;
			Add(label);
			return label;
		}

		public ChartLabel AddFooter(string sText)
		{
			ChartLabel label = AddHeader(sText);
			label.IsFooter = true;
			return label;
		}
	}

	//***************************************
	[Serializable]
	public class WatermarkCollection : CollectionBase
	{
	}

	//***************************************
	[Serializable]
	public class InteractivityOperationsCollection : CollectionBase
	{
	}
}
