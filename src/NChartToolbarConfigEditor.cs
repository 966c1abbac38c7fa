/*
 * Modal property editor for ChartToolbarButtonsArray values that hands the incoming array to a
 * configuration dialog. On any result other than Cancel, it writes the dialog's array to the
 * owning toolbar's ButtonsConfig and returns it; Cancel returns the original unchanged.
 */
using System;

using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Xceed.Chart
{
	internal class NChartToolbarConfigEditor : UITypeEditor
	{
		public NChartToolbarConfigEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override Object EditValue( ITypeDescriptorContext context, IServiceProvider provider, Object inObj)
		{
			
			using( NChartToolbarConfigForm ct = new NChartToolbarConfigForm() )
			{
				ct.m_ButtonConfig = (ChartToolbarButtonsArray) inObj;

				if( ct.ShowDialog() == DialogResult.Cancel)
					return inObj;

				((ChartToolbarButtonsArray)inObj).m_Toolbar.ButtonsConfig = ct.m_ButtonConfig;

				return ct.m_ButtonConfig;
			}
		}
	}
}
