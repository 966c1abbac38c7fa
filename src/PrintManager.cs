using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Xceed.Chart
{
	//***************************************
	/// <summary>
	/// Prints a chart control: a print preview of one page holding the chart's image, from which
	/// the page goes to the default printer.
	/// </summary>
	public class PrintManager
	{
		private ChartControl    m_ChartCtrl;
		private PrintDocument   m_PrintDocument;

		public PrintManager( ChartControl chart )
		{
			m_ChartCtrl = chart;

			m_PrintDocument = new PrintDocument();
			m_PrintDocument.PrintPage += new PrintPageEventHandler( this.PrintDocument_PrintPage );
		}

		//************************************************
		public DialogResult ShowDialog()
		{
			PrintPreviewDialog dialog = new PrintPreviewDialog();
			dialog.Document = m_PrintDocument;
			return dialog.ShowDialog();
		}

		//************************************************
		private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			// The image keeps its proportions and fills the margin bounds as far as it can.
			Bitmap image = m_ChartCtrl.GetImage();
			Rectangle bounds = e.MarginBounds;
			float fScale = Math.Min( (float)bounds.Width / image.Width, (float)bounds.Height / image.Height );

			e.Graphics.DrawImage( image, bounds.X, bounds.Y, image.Width * fScale, image.Height * fScale );
			image.Dispose();
		}
	}
}
