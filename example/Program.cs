using System;
using System.Drawing;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Xceed.Chart.Example
{
	/// <summary>
	/// Does the forms designer host's part: a design surface holding a chart control,
	/// a menu of the chart designer's verbs and a property grid on the chart.
	/// </summary>
	internal class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();

			Form form = new Form();
			form.Text = "Chart control designer";
			form.Size = new Size(1000, 650);

			// the design surface with a Form root, and the chart created through the host
			DesignSurface surface = new DesignSurface();
			surface.BeginLoad(typeof(Form));
			IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
			Form root = (Form)host.RootComponent;
			root.Size = new Size(500, 400);

			ChartControl chart = (ChartControl)host.CreateComponent(typeof(ChartControl));
			chart.Location = new Point(10, 10);
			chart.Size = new Size(460, 340);
			root.Controls.Add(chart);

			Control view = (Control)surface.View;
			view.Dock = DockStyle.Fill;

			//*****************************************************************
			// the property grid on the chart (Toolbar > ButtonsConfig opens its editor)
			PropertyGrid grid = new PropertyGrid();
			grid.Dock = DockStyle.Right;
			grid.Width = 300;
			grid.SelectedObject = chart;

			//*****************************************************************
			// one menu item per designer verb
			MenuStrip menu = new MenuStrip();
			ToolStripMenuItem verbsMenu = new ToolStripMenuItem("Verbs");
			foreach(DesignerVerb verb in host.GetDesigner(chart).Verbs)
			{
				DesignerVerb v = verb;
				verbsMenu.DropDownItems.Add(v.Text, null, delegate { v.Invoke(); grid.Refresh(); });
			}
			menu.Items.Add(verbsMenu);

			// later controls dock first: menu on top, grid at the right, the view fills the rest
			form.Controls.Add(view);
			form.Controls.Add(grid);
			form.Controls.Add(menu);
			form.MainMenuStrip = menu;

			Application.Run(form);
			surface.Dispose();
		}
	}
}
