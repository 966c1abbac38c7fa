using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

using Xceed.Chart.Core;

namespace Xceed.Chart
{
	//***************************************
	/// <summary>
	/// The chart control: the engine's control with the wizard, the editor, the image export,
	/// the toolbar and the design-time state.
	/// </summary>
	[Designer(typeof(NChartControlDesigner))]
	public class ChartControl : ChartControlBase
	{
		private ChartToolbar m_Toolbar;

		public ChartControl()
		{
			m_Toolbar = new ChartToolbar( this );
		}

		//************************************************
		/// <summary>
		/// A new wizard each time, starting from the first chart type.
		/// </summary>
		[Browsable(false)]
		public NChartWizardForm Wizard
		{
			get { return new NChartWizardForm( this ); }
		}

		//************************************************
		[Browsable(false)]
		public ImageExportManager ImageExport
		{
			get { return new ImageExportManager( this ); }
		}

		//************************************************
		public ChartToolbar Toolbar
		{
			get { return m_Toolbar; }
		}

		//************************************************
		/// <summary>
		/// A snapshot of the charts, legends and labels. The designer persists it in place of the
		/// collections themselves; setting it restores them.
		/// </summary>
		[Browsable(false)]
		public byte[] State
		{
			get
			{
				MemoryStream stream = new MemoryStream();
				new BinaryFormatter().Serialize( stream, new object[] { Charts, Legends, Labels } );
				return stream.ToArray();
			}
			set
			{
				object[] state = (object[])new BinaryFormatter().Deserialize( new MemoryStream( value ) );
				IList[] collections = new IList[] { Charts, Legends, Labels };

				for( int i = 0; i < collections.Length; i++ )
				{
					collections[i].Clear();
					foreach( object item in (IList)state[i] )
						collections[i].Add( item );
				}

				Refresh();
			}
		}

		//************************************************
		/// <summary>
		/// Shows the chart editor on the first chart and repaints when it closes.
		/// </summary>
		public void ShowEditor()
		{
			NChartEditorForm editor = new NChartEditorForm( Charts[0] );
			editor.ShowDialog();
			editor.Dispose();

			Refresh();
		}

		//************************************************
		/// <summary>
		/// The control drawn into a bitmap, for printing and image export.
		/// </summary>
		internal Bitmap GetImage()
		{
			Bitmap bitmap = new Bitmap( Width, Height );
			DrawToBitmap( bitmap, new Rectangle( 0, 0, Width, Height ) );
			return bitmap;
		}
	}
}
