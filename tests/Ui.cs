using System;
using System.Windows.Forms;

using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Xceed.Chart.Tests
{
	//***************************************
	/// <summary>
	/// Drives the modal dialogs a test opens: a timer running inside the modal loop hands the
	/// dialog to the test's action once it shows.
	/// </summary>
	internal static class Ui
	{
		private static Exception m_Error;

		/// <summary>
		/// Runs the action on the first visible form of type T, and of the given title if one is
		/// given.
		/// </summary>
		public static void WhenShown<T>( Action<T> action, string sTitle = null ) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach( Form form in Application.OpenForms )
				{
					if( form is T && form.Visible && ( sTitle == null || form.Text == sTitle ) )
					{
						timer.Dispose();
						try
						{
							action( (T)form );
						}
						catch( Exception e )
						{
							m_Error = e;
							form.Close();
						}
						return;
					}
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Rethrows what failed inside a dialog's action.
		/// </summary>
		public static void Check()
		{
			Exception e = m_Error;
			m_Error = null;
			if( e != null )
				throw new Exception( "in a dialog: " + e.Message, e );
		}

		public static T Find<T>( Control parent, string sName ) where T : Control
		{
			return (T)parent.Controls.Find( sName, true )[0];
		}
	}
}
