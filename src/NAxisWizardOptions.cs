/*
 * Holds per-axis settings as plain fields: numeric-scale and visibility flags, title text, font
 * and color, and two integer index selections.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace Xceed.Chart
{
	// not serializable
	[ClassInterface(ClassInterfaceType.AutoDual)]
	internal class NAxisWizardOptions
	{
		internal bool m_bNumericScale;
		internal bool m_bShowAxis;
		internal string m_sAxisTitle;
		internal int m_nLayoutIndex;
		internal int m_nFormattingIndex;

		internal System.Drawing.Font m_TitleFont;
		internal System.Drawing.Color m_TitleColor;
	}
}
