/*
 * Builds the first page of a chart wizard: the user picks a chart type from an icon list and a
 * subtype from a second list, and a sample chart is rebuilt to match. The type rows and the
 * subtype name arrays are filled in the same order. A type's row index therefore selects both its
 * subtype strings and, cast to WizardChartType, the Create method that UpdateChartFromPage calls
 * with the subtype row index. Each Create method adds series with sample data from
 * NWizardDataSource, then tunes axes, walls, projection and box size per subtype through the
 * shared helpers Setup2DChart, SetupHorizontalChart and AddAppearanceColors. SetChartControl must
 * be called before any subtype is selected, because every subtype change clears and rebuilds that
 * chart and then notifies the owning wizard form.
 */
namespace Xceed.Chart
{
    using Xceed.Chart.Core;
    using Xceed.Chart.GLCore;
    using Xceed.Chart.Standard;
    using Xceed.Chart.Utilities;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// AutoDual makes COM generate a dual class interface for the public members of this control.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    internal class NPageChartSelect : UserControl, INWizardPage
    {
        /// <summary>
        /// Owning wizard form. OnNewChartSelected is called on it after every rebuild triggered by
        /// the subtype list.
        /// </summary>
        public NChartWizardForm m_WizardForm;
        /// <summary>
        /// Chart that UpdateChartFromPage clears and refills. It is null until SetChartControl is
        /// called, so a rebuild before then fails with a NullReferenceException.
        /// </summary>
        private ChartControlBase m_ChartCtrl;
        /// <summary>
        /// When true, the chart is a live preview: 2D objects are scaled by half and the control is
        /// refreshed after each rebuild.
        /// </summary>
        private bool m_bPreview;
        /// <summary>
        /// One string array per chart type, added in the same order as the rows of m_ChartTypeList,
        /// so element i holds the subtypes of type row i.
        /// </summary>
        private ArrayList m_arrSubtypeArrays;
        /// <summary>
        /// Icons for the type list. The list is created in code rather than held in components, so
        /// Dispose releases it explicitly.
        /// </summary>
        private ImageList m_ImageList;
        /// <summary>
        /// Type row to reselect when a click on empty list space clears the selection; -1 means the
        /// clearing came from a click on an item and is left alone. As an int field it starts at 0,
        /// so a deselection before any mouse press restores the first row.
        /// </summary>
        private int m_nReturnSelIndex;
        private Label m_Label2;
        private Label m_Label1;
        private ListBox m_ChartSubTypeList;
        private ListView m_ChartTypeList;
        private System.ComponentModel.Container components = null;

        public NPageChartSelect(NChartWizardForm form)
        {
            this.m_WizardForm = form;
            // InitializeComponent has to run first, because InitChartTypeList reads the list
            // view's width and adds rows to it.
            this.InitializeComponent();
            this.InitChartTypeList();
            // Both the type rows and the subtype arrays exist before any selection can raise
            // ChartTypeList_SelectedIndexChanged, which indexes these arrays.
            this.InitSubtypeArrays();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The image list is not part of components, so it is released here. It is assigned in
            // the constructor before any icon is added.
            if (disposing)
            {
                this.m_ImageList.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the type list on the left and the subtype list on the right, each under its
        /// label. It also hooks the list events that drive the page: type selection, mouse presses
        /// on the type list and subtype selection. The type list uses details view with no header
        /// and no multiselect, so at most one row is selected. HideSelection is off, so the chosen
        /// type stays highlighted while the subtype list has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ChartSubTypeList = new ListBox();
            this.m_Label2 = new Label();
            this.m_Label1 = new Label();
            this.m_ChartTypeList = new ListView();
            base.SuspendLayout();
            this.m_ChartSubTypeList.Location = new Point(0x99, 0x15);
            this.m_ChartSubTypeList.Name = "m_ChartSubTypeList";
            this.m_ChartSubTypeList.Size = new Size(0xbc, 0x122);
            this.m_ChartSubTypeList.TabIndex = 3;
            this.m_ChartSubTypeList.SelectedIndexChanged += new EventHandler(this.ChartSubTypeList_SelectedIndexChanged);
            this.m_Label2.Location = new Point(0x99, 4);
            this.m_Label2.Name = "m_Label2";
            this.m_Label2.Size = new Size(0xb8, 0x10);
            this.m_Label2.TabIndex = 2;
            this.m_Label2.Text = "Chart Subtype:";
            this.m_Label1.Location = new Point(3, 4);
            this.m_Label1.Name = "m_Label1";
            this.m_Label1.Size = new Size(0x90, 15);
            this.m_Label1.TabIndex = 0;
            this.m_Label1.Text = "Chart Type:";
            this.m_ChartTypeList.FullRowSelect = true;
            this.m_ChartTypeList.HeaderStyle = ColumnHeaderStyle.None;
            this.m_ChartTypeList.HideSelection = false;
            this.m_ChartTypeList.Location = new Point(2, 0x15);
            this.m_ChartTypeList.MultiSelect = false;
            this.m_ChartTypeList.Name = "m_ChartTypeList";
            this.m_ChartTypeList.Size = new Size(0x94, 0x122);
            this.m_ChartTypeList.TabIndex = 1;
            this.m_ChartTypeList.View = View.Details;
            this.m_ChartTypeList.MouseDown += new MouseEventHandler(this.ChartTypeList_MouseDown);
            this.m_ChartTypeList.SelectedIndexChanged += new EventHandler(this.ChartTypeList_SelectedIndexChanged);
            this.Controls.AddRange(new Control[] { this.m_ChartSubTypeList, this.m_Label2, this.m_Label1, this.m_ChartTypeList });
            this.Name = "NPageChartSelect";
            base.Size = new Size(0x16c, 0x150);
            base.Load += new EventHandler(this.NPageChartSelect_Load);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Only stores the chart and the mode; nothing is drawn until UpdateChartFromPage runs.
        /// This call must therefore precede the first subtype change.
        /// </summary>
        public void SetChartControl(ChartControlBase chart, bool bPreview)
        {
            this.m_ChartCtrl = chart;
            this.m_bPreview = bPreview;
        }

        /// <summary>
        /// Rebuilds the whole chart from the two current selections: it clears the control, applies
        /// preview scaling, then dispatches on the type row and passes the subtype row on as an
        /// index. Each Create method adds its base series before switching on the index, so an
        /// index with no case of its own gets just that base setup.
        /// </summary>
        public void UpdateChartFromPage()
        {
            // Clearing first means each rebuild starts from the control's cleared state, not from
            // the previous subtype's series and settings.
            this.m_ChartCtrl.Clear();
            if (this.m_bPreview)
            {
                // Preview mode only, and set again on every rebuild after the Clear.
                this.m_ChartCtrl.Settings.Scale2DObjects = 0.5f;
            }
            // All series go into the control's first chart, and each Create method changes only
            // this chart.
            Xceed.Chart.Core.Chart chart = this.m_ChartCtrl.Charts.GetAt(0);
            // The type row is cast straight to WizardChartType, so the row order in
            // InitChartTypeList must follow that enum. With no row selected, GetSelectedIndex
            // gives -1, which reaches the default branch.
            switch ((WizardChartType) this.GetSelectedIndex())
            {
                case WizardChartType.Bar:
                    // Bar is the only type whose subtype row is cast to an enum, so BarSubtypes
                    // must follow the order of the bar strings in InitSubtypeArrays. For example,
                    // row 3, Cluster Bar, has to arrive as BarSubtypes.ClusterBar.
                    this.CreateBarSeries((BarSubtypes) this.m_ChartSubTypeList.SelectedIndex, chart);
                    break;

                case WizardChartType.Line:
                    // The remaining creators switch on the raw row index, so their case numbers
                    // are positions in the matching subtype array. For example, line row 5 is 3D
                    // Tubes and is handled by case 5 of CreateLineSeries.
                    this.CreateLineSeries(this.m_ChartSubTypeList.SelectedIndex, chart);
                    break;

                case WizardChartType.Area:
                    this.CreateAreaSeries(this.m_ChartSubTypeList.SelectedIndex, chart);
                    break;

                case WizardChartType.Pie:
                    this.CreatePieSeries(this.m_ChartSubTypeList.SelectedIndex, chart);
                    break;

                case WizardChartType.Point:
                    this.CreatePointSeries(this.m_ChartSubTypeList.SelectedIndex, chart);
                    break;

                case WizardChartType.Bubble:
                    this.CreateBubbleSeries(this.m_ChartSubTypeList.SelectedIndex, chart);
                    break;

                case WizardChartType.Stock:
                    this.CreateStockSeries(this.m_ChartSubTypeList.SelectedIndex, chart);
                    break;

                case WizardChartType.FloatBar:
                    this.CreateFloatBarSeries(this.m_ChartSubTypeList.SelectedIndex, chart);
                    break;

                case WizardChartType.Polar:
                    this.CreatePolarSeries(this.m_ChartSubTypeList.SelectedIndex, chart);
                    break;

                case WizardChartType.Radar:
                    this.CreateRadarSeries(this.m_ChartSubTypeList.SelectedIndex, chart);
                    break;

                case WizardChartType.GridSurface:
                    this.CreateGridSurfaceSeries(this.m_ChartSubTypeList.SelectedIndex, chart);
                    break;

                case WizardChartType.MeshSurface:
                    this.CreateMeshSurfaceSeries(this.m_ChartSubTypeList.SelectedIndex, chart);
                    break;

                case WizardChartType.Shape:
                    this.CreateShapeSeries(this.m_ChartSubTypeList.SelectedIndex, chart);
                    break;

                case WizardChartType.HighLow:
                    this.CreateHighLowSeries(this.m_ChartSubTypeList.SelectedIndex, chart);
                    break;

                default:
                    // No type selected: the method returns before the refresh and leaves the chart
                    // as Clear left it.
                    return;
            }
            if (this.m_bPreview)
            {
                // Only the preview is redrawn here; otherwise, showing the chart is left to
                // whoever owns the control.
                this.m_ChartCtrl.Refresh();
            }
        }

        /// <summary>
        /// Selects the first type row, Bar, regardless of what the chart holds. The handler is then
        /// called directly, because selecting a row that is already selected raises no change event
        /// and the subtype list must still be filled. The handler ignores its sender and arguments,
        /// so null is passed for both.
        /// </summary>
        public void UpdatePageFromChart()
        {
            int index = 0;
            this.m_ChartTypeList.Items[index].Selected = true;
            this.ChartTypeList_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Gives the details view one header-less column almost as wide as the list, so each row
        /// shows an icon and a name. Icons are loaded from the assembly's embedded resource set in
        /// the same order the rows use them, so row n has image index n; for example, Stock is row
        /// 6 with image 6.
        /// </summary>
        private void InitChartTypeList()
        {
            ColumnHeader header = new ColumnHeader();
            header.Width = this.m_ChartTypeList.Width - 4;
            this.m_ChartTypeList.Columns.Add(header);
            ResourceManager manager = new ResourceManager("Xceed.Chart.Images", base.GetType().Assembly);
            this.m_ImageList = new ImageList();
            this.m_ImageList.Images.Add((Icon) manager.GetObject("Bar"));
            this.m_ImageList.Images.Add((Icon) manager.GetObject("Line"));
            this.m_ImageList.Images.Add((Icon) manager.GetObject("Area"));
            this.m_ImageList.Images.Add((Icon) manager.GetObject("Pie"));
            this.m_ImageList.Images.Add((Icon) manager.GetObject("Point"));
            this.m_ImageList.Images.Add((Icon) manager.GetObject("Bubble"));
            this.m_ImageList.Images.Add((Icon) manager.GetObject("Stock"));
            this.m_ImageList.Images.Add((Icon) manager.GetObject("FloatBar"));
            this.m_ImageList.Images.Add((Icon) manager.GetObject("Polar"));
            this.m_ImageList.Images.Add((Icon) manager.GetObject("Radar"));
            this.m_ImageList.Images.Add((Icon) manager.GetObject("GridSurface"));
            this.m_ImageList.Images.Add((Icon) manager.GetObject("MeshSurface"));
            this.m_ImageList.Images.Add((Icon) manager.GetObject("Shape"));
            this.m_ImageList.Images.Add((Icon) manager.GetObject("HighLow"));
            this.m_ChartTypeList.SmallImageList = this.m_ImageList;
            // This row order defines the type indexes shared by GetSelectedIndex,
            // m_arrSubtypeArrays and the WizardChartType cast: fourteen rows, Bar at 0 and HighLow
            // at 13.
            this.m_ChartTypeList.Items.Add(new ListViewItem("Bar", 0));
            this.m_ChartTypeList.Items.Add(new ListViewItem("Line", 1));
            this.m_ChartTypeList.Items.Add(new ListViewItem("Area", 2));
            this.m_ChartTypeList.Items.Add(new ListViewItem("Pie", 3));
            this.m_ChartTypeList.Items.Add(new ListViewItem("Point", 4));
            this.m_ChartTypeList.Items.Add(new ListViewItem("Bubble", 5));
            this.m_ChartTypeList.Items.Add(new ListViewItem("Stock", 6));
            this.m_ChartTypeList.Items.Add(new ListViewItem("Float Bar", 7));
            this.m_ChartTypeList.Items.Add(new ListViewItem("Polar", 8));
            this.m_ChartTypeList.Items.Add(new ListViewItem("Radar", 9));
            this.m_ChartTypeList.Items.Add(new ListViewItem("Grid Surface", 10));
            this.m_ChartTypeList.Items.Add(new ListViewItem("Mesh Surface", 11));
            this.m_ChartTypeList.Items.Add(new ListViewItem("Shape", 12));
            this.m_ChartTypeList.Items.Add(new ListViewItem("HighLow", 13));
        }

        /// <summary>
        /// Builds the subtype names for each type. The position of each string in its array is the
        /// subtype index that the matching Create method switches on. Grid and mesh surfaces use
        /// the same four names, and both of their Create methods handle the same four indexes.
        /// </summary>
        private void InitSubtypeArrays()
        {
            this.m_arrSubtypeArrays = new ArrayList();
            string[] strArray = new string[] { "Standard Bar", "2D Standard Bar", "Multi Color Bar", "Cluster Bar", "Stacked Bar", "Stacked Percent Bar", "Horizontal Bar", "Horizontal Cluster", "Horizontal Stacked", "Horizontal Stacked Percent", "Horizontal Zero Axis", "Manhattan", "Smooth Edge Bar", "Cone", "Cylinder" };
            string[] strArray2 = new string[] { "Standard Line", "Overlapped Series", "Stacked Lines", "Stacked Percent Lines", "3D Tape", "3D Tubes", "Overlapped Series (with markers)", "Stacked Lines (with markers)", "Stacked Percent (with markers)" };
            string[] strArray3 = new string[] { "Standard Area", "Stacked Area", "Stacked Percent Area", "Multiseries Area", "2D Standard Area" };
            string[] strArray4 = new string[] { "Standard Pie", "Smooth Edge Pie", "Torus", "Exploaded Pie", "2D Pie" };
            string[] strArray5 = new string[] { "Standard Point", "Multi Color Point", "XY Scatter", "XYZ Scatter", "2D Standard Point", "2D XY Scatter" };
            string[] strArray6 = new string[] { "Bubble", "Bubble Spheres", "Bubble Zero Axes" };
            string[] strArray7 = new string[] { "Candle", "High-Low-Close", "Open-High-Low-Close", "DateTime Candle", "DateTime Stick" };
            string[] strArray8 = new string[] { "Vertical FloatBar", "Horizontal FloatBar", "Simple Gantt" };
            string[] strArray9 = new string[] { "Polar Line", "Polar With Markers", "Filled Area Polar", "Filled Area Polar With Markers" };
            string[] strArray10 = new string[] { "Radar Line", "Radar With Markers", "Filled Area Radar", "Filled Area Radar With Markers", "3D Radar" };
            string[] strArray11 = new string[] { "Zoned Surface", "Smooth Palette Zoned Surface", "Contour Chart", "Wireframe Surface" };
            string[] strArray12 = new string[] { "Zoned Surface", "Smooth Palette Zoned Surface", "Contour Chart", "Wireframe Surface" };
            string[] strArray13 = new string[] { "XY Scatter Bar", "XYZ Scatter Bar", "XYZ Scatter Bubble" };
            string[] strArray14 = new string[] { "Standard High-Low", "XY High-Low" };
            // The adding order must match the type rows: fourteen arrays for fourteen rows, Bar
            // first and HighLow last. Every array is non-empty, which
            // ChartTypeList_SelectedIndexChanged relies on when it selects subtype 0.
            this.m_arrSubtypeArrays.Add(strArray);
            this.m_arrSubtypeArrays.Add(strArray2);
            this.m_arrSubtypeArrays.Add(strArray3);
            this.m_arrSubtypeArrays.Add(strArray4);
            this.m_arrSubtypeArrays.Add(strArray5);
            this.m_arrSubtypeArrays.Add(strArray6);
            this.m_arrSubtypeArrays.Add(strArray7);
            this.m_arrSubtypeArrays.Add(strArray8);
            this.m_arrSubtypeArrays.Add(strArray9);
            this.m_arrSubtypeArrays.Add(strArray10);
            this.m_arrSubtypeArrays.Add(strArray11);
            this.m_arrSubtypeArrays.Add(strArray12);
            this.m_arrSubtypeArrays.Add(strArray13);
            this.m_arrSubtypeArrays.Add(strArray14);
        }

        /// <summary>
        /// Scans for the first selected row; with MultiSelect off there is at most one. It returns
        /// -1 when nothing is selected, which happens between the deselect and select steps of a
        /// selection move and after a click on blank list space.
        /// </summary>
        private int GetSelectedIndex()
        {
            foreach (ListViewItem item in this.m_ChartTypeList.Items)
            {
                if (item.Selected)
                {
                    return item.Index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Runs on every type selection change and when UpdatePageFromChart calls it directly.
        /// </summary>
        private void ChartTypeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = this.GetSelectedIndex();
            // An empty selection has two causes. If it is the middle step of moving from one row
            // to another, m_nReturnSelIndex is -1 and nothing is done. If it comes from a click on
            // blank space, the row saved by ChartTypeList_MouseDown is selected again, so a type
            // stays selected after such a click.
            if (selectedIndex == -1)
            {
                if (this.m_nReturnSelIndex != -1)
                {
                    // Reselecting raises this handler again with a real index, and that second run
                    // refills the subtype list and rebuilds the chart.
                    this.m_ChartTypeList.Items[this.m_nReturnSelIndex].Selected = true;
                }
            }
            else
            {
                // The list is refilled from scratch so that no subtype of the previous type
                // remains.
                this.m_ChartSubTypeList.Items.Clear();
                foreach (string text in (string[]) this.m_arrSubtypeArrays[selectedIndex])
                {
                    this.m_ChartSubTypeList.Items.Add(text);
                }
                // After Clear the list's index is -1, so selecting subtype 0 is always a change.
                // That change raises ChartSubTypeList_SelectedIndexChanged, which rebuilds the
                // chart for the new type.
                this.m_ChartSubTypeList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Runs before the list updates its selection for the press. A press on blank space records
        /// the current row so the selection handler can restore it; a press on an item stores -1 so
        /// the intermediate empty selection is ignored. For example, with Pie selected, a click
        /// below the last row saves 3, the list clears its selection, and the handler reselects row
        /// 3.
        /// </summary>
        private void ChartTypeList_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.m_ChartTypeList.GetItemAt(e.X, e.Y) == null)
            {
                this.m_nReturnSelIndex = this.GetSelectedIndex();
            }
            else
            {
                this.m_nReturnSelIndex = -1;
            }
        }

        /// <summary>
        /// Every subtype change, including the automatic one after a type change, rebuilds the
        /// chart. The wizard form is notified only after the rebuild has finished.
        /// </summary>
        private void ChartSubTypeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateChartFromPage();
            this.m_WizardForm.OnNewChartSelected();
        }

        private void NPageChartSelect_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every bar subtype starts with one blue series labelled with its values and with the
        /// depth axis hidden. The first switch adds a green second series for the cluster, stacked
        /// and stacked percent subtypes, vertical and horizontal alike. The second switch then sets
        /// each subtype's bar mode and layout. series2 stays null for all other subtypes, so any
        /// case that uses it must create it itself, as HorizontalZeroAxis and Manhattan do.
        /// </summary>
        private void CreateBarSeries(BarSubtypes subtype, Xceed.Chart.Core.Chart chart)
        {
            BarSeries member = null;
            BarSeries series2 = null;
            member = (BarSeries) chart.Series.Add(SeriesType.Bar);
            member.Name = "Bar 1";
            member.DataLabels.Format = "<value>";
            member.BarFillEffect.SetSolidColor(Color.CornflowerBlue);
            NWizardDataSource.PositiveIntData(member.Values, 5, 1);
            chart.Axis(StandardAxis.Depth).Visible = false;
            switch (subtype)
            {
                case BarSubtypes.ClusterBar:
                case BarSubtypes.StackedBar:
                case BarSubtypes.StackedPercentBar:
                case BarSubtypes.HorizontalCluster:
                case BarSubtypes.HorizontalStacked:
                case BarSubtypes.HorizontalStackedPercent:
                    series2 = (BarSeries) chart.Series.Add(SeriesType.Bar);
                    series2.DataLabels.Format = "<value>";
                    series2.Name = "Bar 2";
                    series2.BarFillEffect.SetSolidColor(Color.PaleGreen);
                    NWizardDataSource.PositiveIntData(series2.Values, 5, 2);
                    break;
            }
            switch (subtype)
            {
                case BarSubtypes.Bar2D:
                    // Setup2DChart runs first; the border width and colour are then changed on the
                    // series itself, which Setup2DChart does not touch.
                    this.Setup2DChart(chart);
                    member.BarBorder.Width = 0;
                    member.BarFillEffect.SetSolidColor(Color.DarkOrchid);
                    break;

                case BarSubtypes.MultiColorBar:
                    this.AddAppearanceColors(member.Appearance);
                    break;

                case BarSubtypes.ClusterBar:
                    // Only the second series gets a multi-bar mode; the first keeps the default it
                    // was created with.
                    series2.MultiBarMode = MultiBarMode.Clustered;
                    break;

                case BarSubtypes.StackedBar:
                    series2.MultiBarMode = MultiBarMode.Stacked;
                    // In both stacked layouts, labels of both series are aligned to the top.
                    member.DataLabels.VerticalAlign = VerticalAlign.Top;
                    series2.DataLabels.VerticalAlign = VerticalAlign.Top;
                    break;

                case BarSubtypes.StackedPercentBar:
                    series2.MultiBarMode = MultiBarMode.StackedPercent;
                    member.DataLabels.VerticalAlign = VerticalAlign.Top;
                    series2.DataLabels.VerticalAlign = VerticalAlign.Top;
                    break;

                case BarSubtypes.HorizontalBar:
                    // A horizontal bar keeps the single blue series and only changes the chart's
                    // orientation, lights and box size.
                    this.SetupHorizontalChart(chart);
                    break;

                case BarSubtypes.HorizontalCluster:
                    series2.MultiBarMode = MultiBarMode.Clustered;
                    this.SetupHorizontalChart(chart);
                    break;

                case BarSubtypes.HorizontalStacked:
                    series2.MultiBarMode = MultiBarMode.Stacked;
                    member.DataLabels.VerticalAlign = VerticalAlign.Top;
                    series2.DataLabels.VerticalAlign = VerticalAlign.Top;
                    this.SetupHorizontalChart(chart);
                    break;

                case BarSubtypes.HorizontalStackedPercent:
                    series2.MultiBarMode = MultiBarMode.StackedPercent;
                    member.DataLabels.VerticalAlign = VerticalAlign.Top;
                    series2.DataLabels.VerticalAlign = VerticalAlign.Top;
                    this.SetupHorizontalChart(chart);
                    break;

                // Unlike the other two-series subtypes, series2 is created in this switch, stacked
                // on the first series and filled with NegativeIntData rather than positive sample
                // data.
                case BarSubtypes.HorizontalZeroAxis:
                    this.SetupHorizontalChart(chart);
                    series2 = (BarSeries) chart.Series.Add(SeriesType.Bar);
                    series2.MultiBarMode = MultiBarMode.Stacked;
                    series2.DataLabels.Format = "<value>";
                    series2.Name = "Bar 2";
                    series2.BarFillEffect.SetSolidColor(Color.PaleGreen);
                    NWizardDataSource.NegativeIntData(series2.Values, 5, 2);
                    break;

                case BarSubtypes.Manhattan:
                {
                    // Manhattan shows three series in Series mode with labels off. The depth axis
                    // hidden at the start is made visible again, and the box gets near-cube
                    // proportions with an isometric view.
                    member.DataLabels.Mode = DataLabelsMode.Off;
                    series2 = (BarSeries) chart.Series.Add(SeriesType.Bar);
                    series2.MultiBarMode = MultiBarMode.Series;
                    series2.DataLabels.Mode = DataLabelsMode.Off;
                    series2.Name = "Bar 2";
                    series2.BarFillEffect.SetSolidColor(Color.PaleGreen);
                    NWizardDataSource.PositiveIntData(series2.Values, 5, 2);
                    BarSeries series3 = (BarSeries) chart.Series.Add(SeriesType.Bar);
                    series3.MultiBarMode = MultiBarMode.Series;
                    series3.DataLabels.Mode = DataLabelsMode.Off;
                    series3.Name = "Bar 3";
                    series3.BarFillEffect.SetSolidColor(Color.Crimson);
                    NWizardDataSource.PositiveIntData(series3.Values, 5, 0);
                    chart.Width = 55f;
                    chart.Height = 52f;
                    chart.Depth = 55f;
                    chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.FrontRightAboveIso);
                    chart.Axis(StandardAxis.Depth).Visible = true;
                    break;
                }
                case BarSubtypes.SmoothEdgeBar:
                    // Smooth edge, cone and cylinder only change the bar shape of the single
                    // series.
                    member.BarStyle = BarStyle.SmoothEdge;
                    break;

                case BarSubtypes.Cone:
                    member.BarStyle = BarStyle.Cone;
                    break;

                case BarSubtypes.Cylinder:
                    member.BarStyle = BarStyle.Cylinder;
                    break;
            }
        }

        private void CreateLineSeries(int nSubtypeIndex, Xceed.Chart.Core.Chart chart)
        {
            LineSeries member = null;
            LineSeries series2 = null;
            member = (LineSeries) chart.Series.Add(SeriesType.Line);
            member.DataLabels.Format = "<value>";
            member.Name = "Line 1";
            NWizardDataSource.PositiveIntData(member.Values, 5, 2);
            chart.Axis(StandardAxis.Depth).Visible = false;
            switch (nSubtypeIndex)
            {
                case 1:
                case 2:
                case 3:
                case 6:
                case 7:
                case 8:
                    member.LineBorder.Color = Color.MidnightBlue;
                    series2 = (LineSeries) chart.Series.Add(SeriesType.Line);
                    series2.DataLabels.Format = "<value>";
                    series2.Name = "Line 2";
                    series2.LineBorder.Color = Color.MediumSeaGreen;
                    NWizardDataSource.PositiveIntData(series2.Values, 5, 1);
                    break;
            }
            switch (nSubtypeIndex)
            {
                // Only the standard line is flattened with Setup2DChart and given dotted Y grid
                // lines; the other subtypes keep the 3D view with the depth axis hidden.
                case 0:
                    member.LineBorder.Color = Color.OrangeRed;
                    chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = LinePattern.Dot;
                    this.Setup2DChart(chart);
                    break;

                case 1:
                    series2.MultiLineMode = MultiLineMode.Overlapped;
                    break;

                case 2:
                    series2.MultiLineMode = MultiLineMode.Stacked;
                    break;

                case 3:
                    series2.MultiLineMode = MultiLineMode.StackedPercent;
                    break;

                case 4:
                    // The tape subtype keeps a single line and only changes its drawing style,
                    // with markers shown.
                    member.LineStyle = LineSeriesStyle.Tape;
                    member.Markers.Visible = true;
                    break;

                case 5:
                    // Tube style: the series depth percent is cut to 10, and markers become
                    // borderless spheres 4 wide and 4 high with AutoDepth on.
                    member.LineStyle = LineSeriesStyle.Tube;
                    member.LineBorder.Width = 0;
                    member.DepthPercent = 10;
                    member.Markers.Visible = true;
                    member.Markers.Style = PointStyle.Sphere;
                    member.Markers.Border.Width = 0;
                    member.Markers.AutoDepth = true;
                    member.Markers.Width = 4f;
                    member.Markers.Height = 4f;
                    break;

                case 6:
                    member.Markers.Visible = true;
                    series2.MultiLineMode = MultiLineMode.Overlapped;
                    series2.Markers.Visible = true;
                    break;

                case 7:
                    member.Markers.Visible = true;
                    series2.MultiLineMode = MultiLineMode.Stacked;
                    series2.Markers.Visible = true;
                    break;

                case 8:
                    member.Markers.Visible = true;
                    series2.MultiLineMode = MultiLineMode.StackedPercent;
                    series2.Markers.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Draws one blue area plus, for indexes 1 to 3, a green second area. The depth axis is
        /// hidden for the standard and stacked subtypes. It stays visible for Multiseries (index 3,
        /// Series mode), and Setup2DChart hides it for index 4.
        /// </summary>
        private void CreateAreaSeries(int nSubtypeIndex, Xceed.Chart.Core.Chart chart)
        {
            AreaSeries member = null;
            AreaSeries series2 = null;
            member = (AreaSeries) chart.Series.Add(SeriesType.Area);
            member.DataLabels.Format = "<value>";
            member.Name = "Area 1";
            member.AreaFillEffect.SetSolidColor(Color.CornflowerBlue);
            NWizardDataSource.PositiveIntData(member.Values, 5, 2);
            switch (nSubtypeIndex)
            {
                case 1:
                case 2:
                case 3:
                    series2 = (AreaSeries) chart.Series.Add(SeriesType.Area);
                    series2.DataLabels.Format = "<value>";
                    series2.Name = "Area 2";
                    series2.AreaFillEffect.SetSolidColor(Color.PaleGreen);
                    NWizardDataSource.PositiveIntData(series2.Values, 5, 0);
                    break;
            }
            switch (nSubtypeIndex)
            {
                case 0:
                    chart.Axis(StandardAxis.Depth).Visible = false;
                    break;

                case 1:
                    chart.Axis(StandardAxis.Depth).Visible = false;
                    series2.MultiAreaMode = MultiAreaMode.Stacked;
                    // Stacked and stacked percent areas align the labels of both series to the
                    // top.
                    member.DataLabels.VerticalAlign = VerticalAlign.Top;
                    series2.DataLabels.VerticalAlign = VerticalAlign.Top;
                    break;

                case 2:
                    chart.Axis(StandardAxis.Depth).Visible = false;
                    series2.MultiAreaMode = MultiAreaMode.StackedPercent;
                    member.DataLabels.VerticalAlign = VerticalAlign.Top;
                    series2.DataLabels.VerticalAlign = VerticalAlign.Top;
                    break;

                case 3:
                    series2.MultiAreaMode = MultiAreaMode.Series;
                    break;

                case 4:
                    this.Setup2DChart(chart);
                    break;
            }
        }

        /// <summary>
        /// Perspective projection is set first, and only index 4 overrides it with the
        /// FrontRightTop view that the 2D helper also uses. Five slices are always added before the
        /// switch, so the five Detachments entries set for the exploded pie (index 3) exist. Adding
        /// or removing a slice means changing those indexes too.
        /// </summary>
        private void CreatePieSeries(int nSubtypeIndex, Xceed.Chart.Core.Chart chart)
        {
            chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Perspective);
            PieSeries member = (PieSeries) chart.Series.Add(SeriesType.Pie);
            member.Name = "Pie Chart";
            // Spider label mode, with the five colours from AddAppearanceColors, as many colours
            // as there are slices.
            member.LabelMode = PieLabelMode.Spider;
            member.Appearance.LineMode = AppearanceLineMode.Series;
            this.AddAppearanceColors(member.Appearance);
            member.AddPie(35.0, 0.0, "Pie 1");
            member.AddPie(17.0, 0.0, "Pie 2");
            member.AddPie(42.0, 0.0, "Pie 3");
            member.AddPie(28.0, 0.0, "Pie 4");
            member.AddPie(9.0, 0.0, "Pie 5");
            switch (nSubtypeIndex)
            {
                case 0:
                    member.PieBorder.Width = 0;
                    member.PieStyle = PieStyle.Pie;
                    break;

                case 1:
                    member.PieBorder.Width = 0;
                    member.PieStyle = PieStyle.SmoothEdgePie;
                    break;

                case 2:
                    member.PieBorder.Width = 0;
                    member.PieStyle = PieStyle.Torus;
                    break;

                case 3:
                    member.PieBorder.Width = 0;
                    member.PieStyle = PieStyle.Pie;
                    // Exploded pie: slice 0 stays in place while the others are pulled out by
                    // different amounts, slice 3 furthest at 5.5.
                    member.Detachments[0] = 0.0;
                    member.Detachments[1] = 5.0;
                    member.Detachments[2] = 3.25;
                    member.Detachments[3] = 5.5;
                    member.Detachments[4] = 4.5;
                    break;

                case 4:
                    member.PieStyle = PieStyle.Pie;
                    // The 2D pie keeps a light border and drops the perspective set at the top.
                    member.PieBorder.Color = Color.WhiteSmoke;
                    chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.FrontRightTop);
                    break;
            }
        }

        /// <summary>
        /// Creates one orange point series, and the switch decides the axes. The scatter subtypes
        /// switch X, and for index 3 also Z, to continuous scales fed by their own sample data,
        /// with dotted grid lines and X grid lines shown on the back wall. Index 3 keeps the depth
        /// axis and makes the box a 54-unit cube, while the others hide it. Index 5 is index 2 on a
        /// flattened chart.
        /// </summary>
        private void CreatePointSeries(int nSubtypeIndex, Xceed.Chart.Core.Chart chart)
        {
            PointSeries member = (PointSeries) chart.Series.Add(SeriesType.Point);
            member.DataLabels.Format = "<value>";
            member.Name = "Point";
            member.PointFillEffect.SetSolidColor(Color.Orange);
            NWizardDataSource.PositiveIntData(member.Values, 5, 2);
            switch (nSubtypeIndex)
            {
                case 0:
                    chart.Axis(StandardAxis.Depth).Visible = false;
                    break;

                case 1:
                    chart.Axis(StandardAxis.Depth).Visible = false;
                    // Multi Color Point uses the library's predefined colour set rather than the
                    // five colours from AddAppearanceColors.
                    member.Appearance.FillMode = AppearanceFillMode.Predefined;
                    break;

                case 2:
                    // With UseXValues on, the X positions come from the separately filled XValues
                    // instead of the point order.
                    member.UseXValues = true;
                    member.InflateMargins = true;
                    NWizardDataSource.PositiveIntData(member.XValues, 5, 0);
                    chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = LinePattern.Dot;
                    chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = LinePattern.Dot;
                    chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Continuous;
                    chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, true);
                    chart.Axis(StandardAxis.Depth).Visible = false;
                    break;

                case 3:
                    member.UseXValues = true;
                    member.UseZValues = true;
                    member.InflateMargins = true;
                    NWizardDataSource.PositiveIntData(member.XValues, 5, 0);
                    NWizardDataSource.PositiveIntData(member.ZValues, 5, 1);
                    chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = LinePattern.Dot;
                    chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = LinePattern.Dot;
                    chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Continuous;
                    chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, true);
                    chart.Axis(StandardAxis.Depth).MajorGridLine.Pattern = LinePattern.Dot;
                    chart.Axis(StandardAxis.Depth).ScaleMode = AxisScaleMode.Continuous;
                    // For XYZ scatter, depth grid lines are shown on both the floor and the left
                    // wall, so the Z positions can be read from two sides.
                    chart.Axis(StandardAxis.Depth).SetMajorShowAtWall(ChartWallType.Floor, true);
                    chart.Axis(StandardAxis.Depth).SetMajorShowAtWall(ChartWallType.Left, true);
                    chart.Width = 54f;
                    chart.Height = 54f;
                    chart.Depth = 54f;
                    break;

                case 4:
                    this.Setup2DChart(chart);
                    break;

                case 5:
                    this.Setup2DChart(chart);
                    member.UseXValues = true;
                    member.InflateMargins = true;
                    NWizardDataSource.PositiveIntData(member.XValues, 5, 0);
                    chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = LinePattern.Dot;
                    chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = LinePattern.Dot;
                    chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Continuous;
                    chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, true);
                    break;
            }
        }

        /// <summary>
        /// All bubble subtypes are flattened, take their sizes from sample data, draw dotted grids
        /// on both axes and move X grid lines from the floor to the back wall. Indexes 0 and 1 use
        /// positive values along the default X axis. Index 2 uses mixed-sign Y and X values on a
        /// continuous X scale and repositions both axes with PositionAxis.
        /// </summary>
        private void CreateBubbleSeries(int nSubtypeIndex, Xceed.Chart.Core.Chart chart)
        {
            BubbleSeries member = (BubbleSeries) chart.Series.Add(SeriesType.Bubble);
            member.DataLabels.Format = "<value>";
            member.Name = "Bubble";
            member.BubbleFillEffect.SetSolidColor(Color.Crimson);
            NWizardDataSource.PositiveIntData(member.Sizes, 5, 2);
            member.InflateMargins = true;
            this.Setup2DChart(chart);
            chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = LinePattern.Dot;
            chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = LinePattern.Dot;
            chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, true);
            chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Floor, false);
            switch (nSubtypeIndex)
            {
                case 0:
                    member.BubbleStyle = PointStyle.Ellipse;
                    NWizardDataSource.PositiveIntData(member.Values, 5, 0);
                    break;

                case 1:
                    member.BubbleStyle = PointStyle.Sphere;
                    NWizardDataSource.PositiveIntData(member.Values, 5, 0);
                    // The sphere subtype alone adds the five-colour fill; the plain ellipse
                    // subtype keeps the single crimson fill.
                    this.AddAppearanceColors(member.Appearance);
                    break;

                case 2:
                    member.UseXValues = true;
                    member.BubbleStyle = PointStyle.Sphere;
                    NWizardDataSource.PosNegIntData(member.Values, 5, 0);
                    NWizardDataSource.PosNegIntData(member.XValues, 5, 1);
                    chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Continuous;
                    chart.Axis(StandardAxis.PrimaryX).PositionAxis(0, 0.0, true);
                    chart.Axis(StandardAxis.PrimaryY).PositionAxis(2, 0.0, true);
                    this.AddAppearanceColors(member.Appearance);
                    break;
            }
        }

        /// <summary>
        /// Creates one stock series with open, high, low and close sample values, flattened, with a
        /// dotted Y grid. The first switch gives indexes 3 and 4 date X values; the second switch
        /// picks the candle style. Indexes 3 and 4 repeat the styles of 0 and 2 on that date axis,
        /// and High-Low-Close (index 1) hides the open value.
        /// </summary>
        private void CreateStockSeries(int nSubtypeIndex, Xceed.Chart.Core.Chart chart)
        {
            StockSeries member = (StockSeries) chart.Series.Add(SeriesType.Stock);
            member.DataLabels.Mode = DataLabelsMode.Off;
            member.Name = "Stock";
            NWizardDataSource.PositiveFloatData(member.OpenValues, 10, 0);
            NWizardDataSource.PositiveFloatData(member.HighValues, 10, 1);
            NWizardDataSource.PositiveFloatData(member.LowValues, 10, 2);
            NWizardDataSource.PositiveFloatData(member.CloseValues, 10, 3);
            this.Setup2DChart(chart);
            chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = LinePattern.Dot;
            chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Floor, false);
            switch (nSubtypeIndex)
            {
                case 3:
                case 4:
                {
                    // The ten X values are OLE Automation dates, the numeric form the axis scale
                    // works with; the DateTime format set below shows them as dates on the labels.
                    member.UseXValues = true;
                    member.InflateMargins = true;
                    member.XValues.Add(new DateTime(2003, 3, 24).ToOADate());
                    member.XValues.Add(new DateTime(2003, 3, 25).ToOADate());
                    member.XValues.Add(new DateTime(2003, 3, 26).ToOADate());
                    member.XValues.Add(new DateTime(2003, 3, 27).ToOADate());
                    member.XValues.Add(new DateTime(2003, 3, 28).ToOADate());
                    member.XValues.Add(new DateTime(2003, 3, 31).ToOADate());
                    member.XValues.Add(new DateTime(2003, 4, 1).ToOADate());
                    member.XValues.Add(new DateTime(2003, 4, 2).ToOADate());
                    member.XValues.Add(new DateTime(2003, 4, 3).ToOADate());
                    member.XValues.Add(new DateTime(2003, 4, 4).ToOADate());
                    // The custom step is the OLE Automation difference between now and one day
                    // later. OA dates count days, so the step is about 1.0, one major tick per day
                    // counted from the origin set to the first X value.
                    TimeSpan oneDay = new TimeSpan(1, 0, 0, 0);
                    double today = DateTime.Now.ToOADate();
                    double tomorrow = (DateTime.Now + oneDay).ToOADate();
                    chart.Axis(StandardAxis.PrimaryX).ValueFormat.Format = ValueFormat.DateTime;
                    chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, true);
                    chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = LinePattern.Dot;
                    chart.Axis(StandardAxis.PrimaryX).SetPredefinedTextLayout(PredefinedTextLayout.DiagonalUp);
                    chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Continuous;
                    chart.Axis(StandardAxis.PrimaryX).NumericScale.Origin = (double) member.XValues[0];
                    chart.Axis(StandardAxis.PrimaryX).NumericScale.MajorTickMode = MajorTickModeNumeric.CustomStep;
                    chart.Axis(StandardAxis.PrimaryX).NumericScale.CustomStep = tomorrow - today;
                    break;
                }
            }
            switch (nSubtypeIndex)
            {
                case 0:
                    member.CandleStyle = CandleStyle.Bar;
                    break;

                case 1:
                    // High-Low-Close turns off the open value and draws sticks with green up
                    // lines.
                    member.ShowOpen = false;
                    member.CandleStyle = CandleStyle.Stick;
                    member.UpLineProps.Color = Color.ForestGreen;
                    break;

                case 2:
                    member.CandleStyle = CandleStyle.Stick;
                    member.UpLineProps.Color = Color.ForestGreen;
                    break;

                case 3:
                    member.CandleStyle = CandleStyle.Bar;
                    break;

                case 4:
                    member.CandleStyle = CandleStyle.Stick;
                    member.UpLineProps.Color = Color.ForestGreen;
                    break;
            }
        }

        /// <summary>
        /// The legend shows each bar's begin and end values, and the labels show its label text.
        /// Indexes 0 and 1 hold the same sample data, vertically and horizontally, with the
        /// five-colour fill. The Gantt subtype adds five explicit begin and end pairs as OA dates
        /// instead, so both value lists and the Y axis use date formatting, and the Y axis uses a
        /// DateTime scale.
        /// </summary>
        private void CreateFloatBarSeries(int nSubtypeIndex, Xceed.Chart.Core.Chart chart)
        {
            FloatBarSeries member = (FloatBarSeries) chart.Series.Add(SeriesType.FloatBar);
            member.Legend.Format = "<begin> <end>";
            member.DataLabels.Format = "<label>";
            member.Name = "FloatBar";
            chart.Axis(StandardAxis.Depth).Visible = false;
            switch (nSubtypeIndex)
            {
                case 0:
                    NWizardDataSource.PositiveFloatData(member.EndValues, 5, 1);
                    NWizardDataSource.PositiveFloatData(member.BeginValues, 5, 2);
                    this.AddAppearanceColors(member.Appearance);
                    break;

                case 1:
                    this.SetupHorizontalChart(chart);
                    NWizardDataSource.PositiveFloatData(member.EndValues, 5, 1);
                    NWizardDataSource.PositiveFloatData(member.BeginValues, 5, 2);
                    this.AddAppearanceColors(member.Appearance);
                    break;

                case 2:
                    this.SetupHorizontalChart(chart);
                    member.InflateMargins = true;
                    member.FloatBarFillEffect.SetSolidColor(Color.Orange);
                    member.BeginValues.ValueFormat.Format = ValueFormat.DateTime;
                    member.EndValues.ValueFormat.Format = ValueFormat.DateTime;
                    // Each AddFloatBar call gives one task, a begin date and an end date converted
                    // to OA days, matching the DateTime scale on the value axis.
                    member.AddFloatBar(new DateTime(0x7d3, 3, 0x19, 0, 0, 0, 0).ToOADate(), new DateTime(0x7d3, 3, 0x1b, 0, 0, 0, 0).ToOADate());
                    member.AddFloatBar(new DateTime(0x7d3, 3, 0x1c, 0, 0, 0, 0).ToOADate(), new DateTime(0x7d3, 3, 0x1f, 0, 0, 0, 0).ToOADate());
                    member.AddFloatBar(new DateTime(0x7d3, 4, 1, 0, 0, 0, 0).ToOADate(), new DateTime(0x7d3, 4, 4, 0, 0, 0, 0).ToOADate());
                    member.AddFloatBar(new DateTime(0x7d3, 4, 3, 0, 0, 0, 0).ToOADate(), new DateTime(0x7d3, 4, 7, 0, 0, 0, 0).ToOADate());
                    member.AddFloatBar(new DateTime(0x7d3, 4, 7, 0, 0, 0, 0).ToOADate(), new DateTime(0x7d3, 4, 9, 0, 0, 0, 0).ToOADate());
                    chart.Axis(StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.DateTime;
                    chart.Axis(StandardAxis.PrimaryY).ValueFormat.Format = ValueFormat.DateTime;
                    chart.Axis(StandardAxis.PrimaryY).SetPredefinedTextLayout(PredefinedTextLayout.DiagonalUp);
                    chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, true);
                    // Data points are placed on the ticks of the X axis, not between them.
                    chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = false;
                    break;
            }
        }

        /// <summary>
        /// Builds a square 70 by 70 chart viewed from FrontRightTop, with one series whose values
        /// and angles are both produced by NWizardDataSource.Cardioid. The two switches add
        /// independent options: indexes 2 and 3 fill the area in gold, and indexes 1 and 3 show
        /// small borderless markers, so index 3 gets both.
        /// </summary>
        private void CreatePolarSeries(int nSubtypeIndex, Xceed.Chart.Core.Chart chart)
        {
            chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.FrontRightTop);
            chart.Axis(StandardAxis.ValuePolar).MajorGridLine.Pattern = LinePattern.Dot;
            chart.Width = 70f;
            chart.Height = 70f;
            PolarSeries member = (PolarSeries) chart.Series.Add(SeriesType.Polar);
            member.PolarBorder.Color = Color.OrangeRed;
            member.DataLabels.Mode = DataLabelsMode.Off;
            member.Values.ValueFormat.Format = ValueFormat.General;
            // Values are shown with two decimals under the General format.
            member.Values.ValueFormat.CustomFormat = "0.00";
            member.Name = "Polar";
            NWizardDataSource.Cardioid(member.Values, member.Angles, 40);
            switch (nSubtypeIndex)
            {
                case 2:
                case 3:
                    member.Style = PolarStyle.Area;
                    member.PolarFillEffect.SetSolidColor(Color.Gold);
                    break;
            }
            switch (nSubtypeIndex)
            {
                case 1:
                case 3:
                    member.Markers.Visible = true;
                    member.Markers.Border.Width = 0;
                    member.Markers.Width = 1f;
                    member.Markers.Height = 1f;
                    break;
            }
        }

        /// <summary>
        /// Sets the radar up like the polar chart but flat, with depth 0 and five fixed values.
        /// Index 4, 3D Radar, is the filled radar with markers plus 50 percent transparency, a
        /// FrontRight view and depth raised to 20. These override the projection and depth set
        /// before the switch.
        /// </summary>
        private void CreateRadarSeries(int nSubtypeIndex, Xceed.Chart.Core.Chart chart)
        {
            chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.FrontRightTop);
            chart.Axis(StandardAxis.ValueRadar).MajorGridLine.Pattern = LinePattern.Dot;
            chart.Width = 70f;
            chart.Height = 70f;
            chart.Depth = 0f;
            RadarSeries member = (RadarSeries) chart.Series.Add(SeriesType.Radar);
            member.RadarBorder.Color = Color.OrangeRed;
            member.DataLabels.Mode = DataLabelsMode.Off;
            member.Values.ValueFormat.Format = ValueFormat.General;
            member.Values.ValueFormat.CustomFormat = "0.00";
            member.Name = "Radar";
            // Marker size and border are set for every subtype, but markers are shown only by the
            // cases that make them visible.
            member.Markers.Border.Width = 0;
            member.Markers.Width = 2.3f;
            member.Markers.Height = 2.3f;
            member.Values.Add((double) 10.4);
            member.Values.Add((double) 12.0);
            member.Values.Add((double) 11.1);
            member.Values.Add((double) 11.5);
            member.Values.Add((double) 9.8);
            switch (nSubtypeIndex)
            {
                case 1:
                    member.Markers.Visible = true;
                    break;

                case 2:
                    member.Style = RadarStyle.Area;
                    member.RadarFillEffect.SetSolidColor(Color.Gold);
                    break;

                case 3:
                    member.Markers.Visible = true;
                    member.Style = RadarStyle.Area;
                    member.RadarFillEffect.SetSolidColor(Color.Gold);
                    break;

                case 4:
                    member.Markers.Visible = true;
                    member.Style = RadarStyle.Area;
                    member.RadarFillEffect.SetSolidColor(Color.Gold);
                    member.RadarFillEffect.SetTransparencyPercent(50f);
                    chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.FrontRight);
                    chart.Depth = 20f;
                    break;
            }
        }

        /// <summary>
        /// Uses a 20 by 20 grid filled by NWizardDataSource.FillGridSurface, with ticks and labels
        /// on X and depth at every fifth data point. Index 2, the contour, draws the surface flat
        /// from the top, hides the left and back walls and the Y axis, and uses the brightest
        /// lights. The other indexes use an isometric view: index 1 with a smooth palette, no frame
        /// and zone values in the legend, and index 3 as an unfilled mesh frame.
        /// </summary>
        private void CreateGridSurfaceSeries(int nSubtypeIndex, Xceed.Chart.Core.Chart chart)
        {
            chart.Width = 55f;
            chart.Depth = 55f;
            chart.Height = 36f;
            chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks = 5;
            chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 5;
            chart.Axis(StandardAxis.Depth).SetMajorShowAtWall(ChartWallType.Floor, true);
            chart.Axis(StandardAxis.Depth).DimensionScale.NumberOfDataPointsBetweenTicks = 5;
            chart.Axis(StandardAxis.Depth).DimensionScale.NumberOfDataPointsBetweenLabels = 5;
            GridSurfaceSeries member = (GridSurfaceSeries) chart.Series.Add(SeriesType.GridSurface);
            // The grid size is set before FillGridSurface fills the data.
            member.Data.SetGridSize(20, 20);
            NWizardDataSource.FillGridSurface(member);
            switch (nSubtypeIndex)
            {
                case 0:
                    chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.FrontRightAboveIso);
                    break;

                case 1:
                    member.SmoothPalette = true;
                    member.FrameStyle = SurfaceFrameStyle.None;
                    member.Legend.Format = "<zonevalue>";
                    chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.FrontRightAboveIso);
                    break;

                case 2:
                    member.DrawFlat = true;
                    member.PositionMode = SurfacePositionMode.Default;
                    chart.Wall(ChartWallType.Left).Visible = false;
                    chart.Wall(ChartWallType.Back).Visible = false;
                    chart.Axis(StandardAxis.PrimaryY).Visible = false;
                    chart.LightModel.SetPredefinedScheme(LightScheme.Brightest);
                    chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Top);
                    break;

                case 3:
                    member.FillStyle = SurfaceFillStyle.NoFill;
                    member.FrameStyle = SurfaceFrameStyle.Mesh;
                    chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.FrontRightAboveIso);
                    break;
            }
        }

        /// <summary>
        /// Sets the X and depth axes to continuous scales that do not round their range to ticks,
        /// with dotted grids. Indexes 0, 1 and 3 use SpiralMesh data. Index 2 alone sets a 20 by 20
        /// grid and fills it with FillMeshSurface before drawing it flat, like the grid contour.
        /// The display options for each index mirror CreateGridSurfaceSeries, matching the subtype
        /// names the two types share.
        /// </summary>
        private void CreateMeshSurfaceSeries(int nSubtypeIndex, Xceed.Chart.Core.Chart chart)
        {
            chart.Width = 55f;
            chart.Depth = 55f;
            chart.Height = 36f;
            chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Continuous;
            chart.Axis(StandardAxis.PrimaryX).NumericScale.RoundToTickMax = false;
            chart.Axis(StandardAxis.PrimaryX).NumericScale.RoundToTickMin = false;
            chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = LinePattern.Dot;
            chart.Axis(StandardAxis.Depth).ScaleMode = AxisScaleMode.Continuous;
            chart.Axis(StandardAxis.Depth).NumericScale.RoundToTickMax = false;
            chart.Axis(StandardAxis.Depth).NumericScale.RoundToTickMin = false;
            chart.Axis(StandardAxis.Depth).SetMajorShowAtWall(ChartWallType.Floor, true);
            chart.Axis(StandardAxis.Depth).MajorGridLine.Pattern = LinePattern.Dot;
            MeshSurfaceSeries series = (MeshSurfaceSeries) chart.Series.Add(SeriesType.MeshSurface);
            switch (nSubtypeIndex)
            {
                case 0:
                    NWizardDataSource.SpiralMesh(series);
                    chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.FrontRightAboveIso);
                    break;

                case 1:
                    NWizardDataSource.SpiralMesh(series);
                    series.SmoothPalette = true;
                    series.Legend.Format = "<zonevalue>";
                    series.FrameStyle = SurfaceFrameStyle.None;
                    chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.FrontRightAboveIso);
                    break;

                case 2:
                    // The contour case is the only one that sizes the grid itself before filling
                    // it.
                    series.Data.SetGridSize(20, 20);
                    NWizardDataSource.FillMeshSurface(series);
                    series.DrawFlat = true;
                    series.PositionMode = SurfacePositionMode.Default;
                    chart.Wall(ChartWallType.Left).Visible = false;
                    chart.Wall(ChartWallType.Back).Visible = false;
                    chart.Axis(StandardAxis.PrimaryY).Visible = false;
                    chart.LightModel.SetPredefinedScheme(LightScheme.Brightest);
                    chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Top);
                    break;

                case 3:
                    NWizardDataSource.SpiralMesh(series);
                    series.FillStyle = SurfaceFillStyle.NoFill;
                    series.FrameStyle = SurfaceFrameStyle.Mesh;
                    chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.FrontRightAboveIso);
                    break;
            }
        }

        /// <summary>
        /// Every subtype uses continuous X with dotted grids and adds five shapes, with the Y size
        /// shown in both the legend and the labels. Index 0 is a flattened chart of cylinders that
        /// ignores Z values. Index 1 draws boxes and index 2 spheres on a 3D chart with a
        /// continuous depth axis. X and Z sizes, and for spheres Y sizes too, are measured relative
        /// to the maximum.
        /// </summary>
        private void CreateShapeSeries(int nSubtypeIndex, Xceed.Chart.Core.Chart chart)
        {
            chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Continuous;
            chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, true);
            chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = LinePattern.Dot;
            chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = LinePattern.Dot;
            ShapeSeries member = (ShapeSeries) chart.Series.Add(SeriesType.Shape);
            member.Name = "Shape";
            member.Legend.Format = "<ysize>";
            member.DataLabels.Format = "<ysize>";
            member.ShapeFillEffect.SetSolidColor(Color.CornflowerBlue);
            switch (nSubtypeIndex)
            {
                case 0:
                    member.AddShape(2.5, 1.0, 1.0, 5.0, 5.0, 0.4);
                    member.AddShape(3.0, 4.0, 3.2, 5.0, 6.0, 0.4);
                    member.AddShape(4.0, 5.9, 4.1, 5.0, 8.0, 0.4);
                    member.AddShape(2.0, 8.3, 8.2, 5.0, 4.0, 0.4);
                    member.AddShape(4.0, 9.1, 4.7, 5.0, 8.0, 0.4);
                    // Only X sizes are relative here; Z sizes are not used since UseZValues is
                    // off.
                    member.XSizesUnits = MeasurementUnits.RelativeMax;
                    member.InflateMargins = true;
                    member.ShapeBorder.Width = 0;
                    member.ShapeStyle = BarStyle.Cylinder;
                    member.UseXValues = true;
                    member.UseZValues = false;
                    this.Setup2DChart(chart);
                    break;

                case 1:
                    member.AddShape(2.5, 1.0, 1.0, 4.5, 5.0, 4.5);
                    member.AddShape(3.0, 4.0, 3.2, 4.5, 6.0, 4.5);
                    member.AddShape(4.0, 5.9, 4.1, 4.5, 8.0, 4.5);
                    member.AddShape(2.0, 8.3, 8.2, 4.5, 4.0, 4.5);
                    member.AddShape(4.0, 9.1, 4.7, 4.5, 8.0, 4.5);
                    member.ShapeStyle = BarStyle.Box;
                    member.UseXValues = true;
                    member.UseZValues = true;
                    member.XSizesUnits = MeasurementUnits.RelativeMax;
                    member.ZSizesUnits = MeasurementUnits.RelativeMax;
                    member.InflateMargins = true;
                    chart.Width = 55f;
                    chart.Height = 39f;
                    chart.Depth = 55f;
                    // 3D shapes get a near-cube isometric box and depth grid lines on both the
                    // floor and the left wall.
                    chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.FrontRightAboveIso);
                    chart.Axis(StandardAxis.Depth).ScaleMode = AxisScaleMode.Continuous;
                    chart.Axis(StandardAxis.Depth).MajorGridLine.Pattern = LinePattern.Dot;
                    chart.Axis(StandardAxis.Depth).SetMajorShowAtWall(ChartWallType.Floor, true);
                    chart.Axis(StandardAxis.Depth).SetMajorShowAtWall(ChartWallType.Left, true);
                    break;

                case 2:
                    member.AddShape(1.5, 1.0, 1.0, 12.7, 12.7, 12.7);
                    member.AddShape(6.9, 4.0, 3.2, 9.4, 9.4, 9.4);
                    member.AddShape(3.3, 5.9, 4.1, 15.2, 15.2, 15.2);
                    member.AddShape(8.1, 8.3, 8.2, 4.5, 4.5, 4.5);
                    member.AddShape(5.8, 9.1, 4.7, 2.5, 2.5, 2.5);
                    member.ShapeStyle = BarStyle.Sphere;
                    member.UseXValues = true;
                    member.UseZValues = true;
                    member.XSizesUnits = MeasurementUnits.RelativeMax;
                    member.ZSizesUnits = MeasurementUnits.RelativeMax;
                    member.YSizesUnits = MeasurementUnits.RelativeMax;
                    member.InflateMargins = true;
                    chart.Width = 55f;
                    chart.Height = 39f;
                    chart.Depth = 55f;
                    chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.FrontRightAboveIso);
                    chart.Axis(StandardAxis.Depth).ScaleMode = AxisScaleMode.Continuous;
                    chart.Axis(StandardAxis.Depth).ScaleMode = AxisScaleMode.Continuous;
                    chart.Axis(StandardAxis.Depth).MajorGridLine.Pattern = LinePattern.Dot;
                    chart.Axis(StandardAxis.Depth).SetMajorShowAtWall(ChartWallType.Floor, true);
                    chart.Axis(StandardAxis.Depth).SetMajorShowAtWall(ChartWallType.Left, true);
                    break;
            }
        }

        /// <summary>
        /// Creates one high-low series, high in slate blue and low in red, from sample data, with
        /// labels off and the depth axis hidden. Index 1, XY High-Low, adds five increasing X
        /// values on a continuous X axis with dotted grids; index 0 keeps the default X axis.
        /// </summary>
        private void CreateHighLowSeries(int nSubtypeIndex, Xceed.Chart.Core.Chart chart)
        {
            HighLowSeries member = (HighLowSeries) chart.Series.Add(SeriesType.HighLow);
            member.Name = "High-Low";
            member.DataLabels.Mode = DataLabelsMode.Off;
            member.HighFillEffect.SetSolidColor(Color.SlateBlue);
            member.LowFillEffect.SetSolidColor(Color.IndianRed);
            NWizardDataSource.PositiveIntData(member.HighValues, 5, 2);
            NWizardDataSource.PositiveIntData(member.LowValues, 5, 1);
            chart.Axis(StandardAxis.Depth).Visible = false;
            switch (nSubtypeIndex)
            {
                case 1:
                    member.UseXValues = true;
                    member.XValues.Add((double) 11.2);
                    member.XValues.Add((double) 14.6);
                    member.XValues.Add((double) 15.5);
                    member.XValues.Add((double) 19.0);
                    member.XValues.Add((double) 20.1);
                    chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = LinePattern.Dot;
                    chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = LinePattern.Dot;
                    chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Continuous;
                    chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, true);
                    break;
            }
        }

        /// <summary>
        /// Makes the 3D chart look flat: a FrontRightTop view, zero-width back, left and floor
        /// walls, and a hidden depth axis. Callers apply it before their own changes; for example,
        /// the 2D bar sets its border and colour after it.
        /// </summary>
        private void Setup2DChart(Xceed.Chart.Core.Chart chart)
        {
            chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.FrontRightTop);
            chart.Wall(ChartWallType.Back).Width = 0f;
            chart.Wall(ChartWallType.Left).Width = 0f;
            chart.Wall(ChartWallType.Floor).Width = 0f;
            chart.Axis(StandardAxis.Depth).Visible = false;
        }

        private void SetupHorizontalChart(Xceed.Chart.Core.Chart chart)
        {
            // Switches to the horizontal-left predefined style with the CoolSoft light scheme and
            // a tall 55 by 70 box. Horizontal bar subtypes and horizontal float bars share it.
            chart.PredefinedChartStyle = PredefinedChartStyle.HorizontalLeft;
            chart.LightModel.SetPredefinedScheme(LightScheme.CoolSoft);
            chart.Width = 55f;
            chart.Height = 70f;
        }

        private void AddAppearanceColors(Appearance appearance)
        {
            // Sets multi-colour fill with five colours, from red to orchid. Multi-colour bars,
            // pies, sphere and zero-axis bubbles and the plain float bars use it.
            appearance.FillMode = AppearanceFillMode.MultiColor;
            appearance.FillEffects.Add(new FillEffect(Color.Red));
            appearance.FillEffects.Add(new FillEffect(Color.Yellow));
            appearance.FillEffects.Add(new FillEffect(Color.PaleGreen));
            appearance.FillEffects.Add(new FillEffect(Color.CornflowerBlue));
            appearance.FillEffects.Add(new FillEffect(Color.MediumOrchid));
        }
    }
}
