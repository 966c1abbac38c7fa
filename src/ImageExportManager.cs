using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Xceed.Chart
{
	//***************************************
	/// <summary>
	/// Exports a chart control's image: asks for a file and a format, then writes the image there.
	/// </summary>
	public class ImageExportManager
	{
		private static readonly ImageFormat[] m_Formats = new ImageFormat[] { ImageFormat.Png, ImageFormat.Jpeg, ImageFormat.Bmp };

		private ChartControl m_ChartCtrl;

		public ImageExportManager( ChartControl chart )
		{
			m_ChartCtrl = chart;
		}

		//************************************************
		public DialogResult ShowDialog()
		{
			SaveFileDialog dialog = new SaveFileDialog();
			// The filter order matches m_Formats.
			dialog.Filter = "PNG Image (*.png)|*.png|JPEG Image (*.jpg)|*.jpg|Bitmap Image (*.bmp)|*.bmp";

			DialogResult result = dialog.ShowDialog();
			if( result == DialogResult.OK )
			{
				Bitmap image = m_ChartCtrl.GetImage();
				image.Save( dialog.FileName, m_Formats[dialog.FilterIndex - 1] );
				image.Dispose();
			}

			return result;
		}
	}
}
