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

			// Mono's preview dialog has a ToolBar whose Print button does nothing of itself; there
			// the button prints the document here.
			foreach( Control control in dialog.Controls )
			{
				if( control is ToolBar )
					((ToolBar)control).ButtonClick += new ToolBarButtonClickEventHandler( this.ToolBar_ButtonClick );
			}

			return dialog.ShowDialog();
		}

		//************************************************
		private void ToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if( e.Button.ToolTipText == "Print" )
			{
				// The preview left its own controller on the document; the page goes to the printer.
				m_PrintDocument.PrintController = new StandardPrintController();
				m_PrintDocument.Print();
			}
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
