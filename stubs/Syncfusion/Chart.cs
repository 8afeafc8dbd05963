// Stand-in for the chart control of the Syncfusion Essential Chart library (Syncfusion.Windows.Forms.Chart,
// Syncfusion.Drawing), a paid library that can't be had here. Only the members the trend control
// calls: a UserControl that draws each visible series as lines against its vertical axis and the
// date-time X axis with GDI+, a toolbar of image buttons that raises ItemClick, zoom commands
// (the visible span of the axes divided by their zoom factor) and a print document of the chart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Drawing
{
    public enum PatternStyle { None = 0, Solid = 1 }

    /// <summary>A fill: the chart uses its back colour.</summary>
    public class BrushInfo
    {
        public BrushInfo(PatternStyle style, Color foreColor, Color backColor)
        {
            Style = style;
            ForeColor = foreColor;
            BackColor = backColor;
        }

        public PatternStyle Style { get; private set; }
        public Color ForeColor { get; private set; }
        public Color BackColor { get; private set; }
    }
}

namespace Syncfusion.Windows.Forms.Chart
{
    /// <summary>
    /// Every series is drawn as a line whatever its Type, unlike Syncfusion, which offers many
    /// series types such as column, area and pie.
    /// </summary>
    public enum ChartSeriesType { Line }
    public enum ChartValueType { Double, DateTime }
    public enum ChartOrientation { Horizontal, Vertical }
    public enum ChartAxisRangeType { Auto, Set }
    public enum ChartAxesLayoutMode { Stacking, SideBySide }
    public enum ChartLabelIntersectAction { None, Rotate, MultipleRows }
    public enum ChartDateTimeIntervalType { Auto, Milliseconds, MilliSeconds = Milliseconds, Seconds, Minutes, Hours, Days, Weeks, Months, Years }

    public class ChartDateTimeRange
    {
        public ChartDateTimeRange(DateTime start, DateTime end, double interval, ChartDateTimeIntervalType type)
        {
            Start = start;
            End = end;
            Interval = interval;
            Type = type;
        }

        public DateTime Start { get; private set; }
        public DateTime End { get; private set; }
        public double Interval { get; private set; }
        public ChartDateTimeIntervalType Type { get; private set; }

        /// <summary>The step between labels.</summary>
        internal TimeSpan Step
        {
            get
            {
                double[] seconds = { 0, 0.001, 1, 60, 3600, 86400, 604800, 2592000, 31536000 };
                int index = Type == ChartDateTimeIntervalType.Years ? 8 : (int)Type;
                return TimeSpan.FromSeconds(Math.Max(0, Interval) * seconds[index]);
            }
        }
    }

    public class MinMaxInfo
    {
        private double min, max, interval;

        internal ChartAxis Axis { get; set; }
        public double Min { get { return min; } set { min = value; Axis.Changed(); } }
        public double Max { get { return max; } set { max = value; Axis.Changed(); } }
        public double Interval { get { return interval; } set { interval = value; Axis.Changed(); } }
    }

    public class ChartLineInfo
    {
        public Color ForeColor { get; set; } = Color.Black;
        public DashStyle DashStyle { get; set; }
    }

    public class ChartAxis
    {
        private ChartDateTimeRange dateTimeRange = new ChartDateTimeRange(DateTime.Now.AddMinutes(-1), DateTime.Now, 10, ChartDateTimeIntervalType.Seconds);
        private string title;

        public ChartAxis()
        {
            Range = new MinMaxInfo { Axis = this, Max = 100 };
        }

        /// <summary>The chart the axis belongs to, redrawn when the axis changes.</summary>
        internal ChartControl Chart { get; set; }

        internal void Changed()
        {
            if (Chart != null)
                Chart.Invalidate();
        }

        public ChartOrientation Orientation { get; set; }
        public MinMaxInfo Range { get; private set; }
        public ChartAxisRangeType RangeType { get; set; }
        public string Title { get { return title; } set { title = value; Changed(); } }
        public ChartLineInfo LineType { get; } = new ChartLineInfo();
        public ChartLineInfo GridLineType { get; } = new ChartLineInfo { ForeColor = Color.Gray };
        public bool DrawGrid { get; set; }
        /// <summary>
        /// DesiredIntervals, LabelIntersectAction, LabelRotate, LabelRotateAngle and Font are only
        /// stored here, because Draw never reads them. As a result, labels use the control's Font,
        /// stay unrotated and are spaced by the range's step or interval, unlike Syncfusion, which
        /// applies these settings to the axis labels.
        /// </summary>
        public int DesiredIntervals { get; set; }
        public ChartLabelIntersectAction LabelIntersectAction { get; set; }
        public ChartValueType ValueType { get; set; }
        public ChartDateTimeRange DateTimeRange { get { return dateTimeRange; } set { dateTimeRange = value; Changed(); } }
        public string DateTimeFormat { get; set; } = "HH:mm:ss";
        public bool LabelRotate { get; set; }
        public float LabelRotateAngle { get; set; }
        public Font Font { get; set; }
        /// <summary>The share of the axis range shown: 1 shows all of it, 2 the middle half.</summary>
        public double ZoomFactor { get; set; } = 1;
    }

    public struct ChartPoint
    {
        public ChartPoint(DateTime x, double y)
        {
            X = x;
            Y = y;
        }

        public DateTime X { get; private set; }
        public double Y { get; private set; }
    }

    public class ChartPointIndexer : IEnumerable<ChartPoint>
    {
        private readonly List<ChartPoint> points = new List<ChartPoint>();

        internal ChartSeries Series { get; set; }
        public int Count { get { return points.Count; } }
        public ChartPoint this[int index] { get { return points[index]; } }

        public void Add(DateTime x, double y)
        {
            points.Add(new ChartPoint(x, y));
            Series.Changed();
        }

        public void Clear()
        {
            points.Clear();
            Series.Changed();
        }

        public IEnumerator<ChartPoint> GetEnumerator() { return points.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return points.GetEnumerator(); }
    }

    public class ChartStyleInfo
    {
        public BrushInfo Interior { get; set; } = new BrushInfo(PatternStyle.Solid, Color.Blue, Color.Blue);
    }

    public class ChartSeries
    {
        private ChartAxis yAxis;
        private bool visible = true;

        public ChartSeries(string name) : this(name, ChartSeriesType.Line)
        {
        }

        public ChartSeries(string name, ChartSeriesType type)
        {
            Name = name;
            Type = type;
            Points = new ChartPointIndexer { Series = this };
        }

        public string Name { get; set; }
        public ChartSeriesType Type { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public ChartStyleInfo Style { get; } = new ChartStyleInfo();
        public ChartPointIndexer Points { get; private set; }
        internal ChartControl Chart { get; set; }

        internal void Changed()
        {
            if (Chart != null)
                Chart.Invalidate();
        }

        /// <summary>The series' own vertical axis; the chart's primary Y axis until one is given.</summary>
        public ChartAxis YAxis
        {
            get { return yAxis ?? (Chart == null ? null : Chart.PrimaryYAxis); }
            set
            {
                yAxis = value;
                if (value != null && value.Chart == null)
                    value.Chart = Chart;
                Changed();
            }
        }

        public ChartAxis ActualYAxis { get { return YAxis; } }
    }

    public class ChartSeriesCollection : IEnumerable<ChartSeries>
    {
        private readonly List<ChartSeries> series = new List<ChartSeries>();
        private readonly ChartControl chart;

        internal ChartSeriesCollection(ChartControl chart)
        {
            this.chart = chart;
        }

        public int Count { get { return series.Count; } }
        public ChartSeries this[int index] { get { return series[index]; } }

        public void Add(ChartSeries item)
        {
            item.Chart = chart;
            series.Add(item);
            chart.Invalidate();
        }

        public void Clear()
        {
            series.Clear();
            chart.Invalidate();
        }

        public IEnumerator<ChartSeries> GetEnumerator() { return series.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return series.GetEnumerator(); }
    }

    public class ChartAxisCollection
    {
        private readonly List<ChartAxis> axes = new List<ChartAxis>();
        private readonly ChartControl chart;

        internal ChartAxisCollection(ChartControl chart)
        {
            this.chart = chart;
        }

        public int Count { get { return axes.Count; } }
        public ChartAxis this[int index] { get { return axes[index]; } }

        public int Add(ChartAxis axis)
        {
            axis.Chart = chart;
            axes.Add(axis);
            return axes.Count - 1;
        }

        public void Remove(ChartAxis axis) { axes.Remove(axis); }
        public void RemoveAt(int index) { axes.RemoveAt(index); }
    }

    public class ChartAxisLayout
    {
        public List<ChartAxis> Axes { get; } = new List<ChartAxis>();
    }

    public class ChartAxisLayoutCollection
    {
        private readonly List<ChartAxisLayout> layouts = new List<ChartAxisLayout>();

        public int Spacing { get; set; }
        public void Add(ChartAxisLayout layout) { layouts.Add(layout); }
        public void Remove(ChartAxisLayout layout) { layouts.Remove(layout); }
        public int IndexOf(ChartAxisLayout layout) { return layouts.IndexOf(layout); }
    }

    public class ChartArea
    {
        public BrushInfo BackInterior { get; set; }
        /// <summary>
        /// YLayouts and YAxesLayoutMode are only stored here. Draw sets each distinct vertical axis
        /// of a visible series side by side, 55 pixels apart, to the left of the plot, while
        /// Syncfusion arranges the axes by these layouts and stacks them in Stacking mode.
        /// </summary>
        public ChartAxisLayoutCollection YLayouts { get; } = new ChartAxisLayoutCollection();
        public ChartAxesLayoutMode YAxesLayoutMode { get; set; }
    }

    /// <summary>A toolbar button; a click raises the toolbar's ItemClick with the item as sender.</summary>
    public class ChartToolBarItem : ToolStripButton
    {
        public string ToolTip
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }
    }

    public class ChartToolBar : ToolStrip
    {
        public ChartToolBar()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            Dock = DockStyle.None;
        }

        public event EventHandler ItemClick;

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            e.Item.Click -= RaiseItemClick;
            e.Item.Click += RaiseItemClick;
        }

        private void RaiseItemClick(object sender, EventArgs e)
        {
            if (ItemClick != null)
                ItemClick(sender, e);
        }
    }

    public class ChartCommand
    {
        private readonly Action<ChartControl> action;

        internal ChartCommand(Action<ChartControl> action)
        {
            this.action = action;
        }

        public void Execute(object target, object parameter)
        {
            ChartControl chart = target as ChartControl;
            if (chart == null)
                return;
            action(chart);
            chart.Invalidate();
        }
    }

    /// <summary>Zoom in halves the shown span of the zoomable axes, zoom out doubles it up to the full range, reset shows the full range.</summary>
    public static class ChartCommands
    {
        public static ChartCommand ZoomIn { get { return new ChartCommand(c => c.Zoom(2)); } }
        public static ChartCommand ZoomOut { get { return new ChartCommand(c => c.Zoom(0.5)); } }
        public static ChartCommand ResetZooming { get { return new ChartCommand(c => c.Zoom(0)); } }
    }

    /// <summary>
    /// The chart's print document. Mono's print preview dialog leaves its print button without
    /// effect and its preview controller in the document; while the document is previewed there,
    /// that button prints it to the printer, as on Windows.
    /// </summary>
    public class ChartPrintDocument : PrintDocument
    {
        private readonly ChartControl chart;
        private readonly List<ToolBar> hooked = new List<ToolBar>();

        internal ChartPrintDocument(ChartControl chart)
        {
            this.chart = chart;
            DocumentName = chart.Name;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            PrintPreviewDialog preview = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault(d => d.Document == this);
            ToolBar tools = preview == null ? null : preview.Controls.OfType<ToolBar>().FirstOrDefault();
            if (tools != null && tools.Buttons.Count > 0 && !hooked.Contains(tools))
            {
                hooked.Add(tools);
                tools.ButtonClick += (sender, args) =>
                {
                    if (args.Button != tools.Buttons[0])
                        return;
                    PrintController = new StandardPrintController();
                    Print();
                };
            }
            base.OnBeginPrint(e);
        }

        /// <summary>Prints the chart as drawn on screen, in its proportions, at the top of the page.</summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            Rectangle page = e.MarginBounds;
            Rectangle area = new Rectangle(page.X, page.Y, page.Width, Math.Min(page.Height, page.Width * Math.Max(1, chart.Height) / Math.Max(1, chart.Width)));
            using (Bitmap image = new Bitmap(area.Width, area.Height))
            {
                using (Graphics g = Graphics.FromImage(image))
                    chart.Print(g, new Rectangle(0, 0, area.Width, area.Height));
                e.Graphics.DrawImage(image, area);
            }
        }
    }

    public class ChartControl : UserControl
    {
        private PrintDocument printDocument;

        public ChartControl()
        {
            DoubleBuffered = true;
            Series = new ChartSeriesCollection(this);
            Axes = new ChartAxisCollection(this);
            PrimaryXAxis = new ChartAxis { Orientation = ChartOrientation.Horizontal, ValueType = ChartValueType.DateTime };
            PrimaryYAxis = new ChartAxis { Orientation = ChartOrientation.Vertical };
            Axes.Add(PrimaryXAxis);
            Axes.Add(PrimaryYAxis);
            ToolBar = new ChartToolBar { Name = "ToolBar" };
            Controls.Add(ToolBar);
        }

        public ChartSeriesCollection Series { get; private set; }
        public ChartAxisCollection Axes { get; private set; }
        public ChartAxis PrimaryXAxis { get; private set; }
        public ChartAxis PrimaryYAxis { get; private set; }
        public ChartArea ChartArea { get; } = new ChartArea();
        public ChartToolBar ToolBar { get; private set; }
        public bool ShowLegend { get; set; }
        public bool EnableXZooming { get; set; }
        public bool EnableYZooming { get; set; }
        public BrushInfo BackInterior { get; set; }
        public BrushInfo ChartInterior { get; set; }

        public bool ShowToolbar
        {
            get { return ToolBar.Visible; }
            set { ToolBar.Visible = value; }
        }

        /// <summary>A document that prints the chart on one page.</summary>
        public PrintDocument PrintDocument
        {
            get { return printDocument ?? (printDocument = new ChartPrintDocument(this)); }
        }

        internal void Print(Graphics g, Rectangle bounds)
        {
            Draw(g, bounds, 0);
        }

        public void Redraw(bool forceRedraw)
        {
            Invalidate();
        }

        /// <summary>Multiplies the zoom factor of the zoomable axes (never below 1); 0 resets them to 1.</summary>
        internal void Zoom(double factor)
        {
            IEnumerable<ChartAxis> axes = Series.Select(s => s.YAxis).Where(a => a != null && EnableYZooming);
            foreach (ChartAxis axis in axes.Concat(EnableXZooming ? new[] { PrimaryXAxis } : new ChartAxis[0]).Distinct())
                axis.ZoomFactor = factor == 0 ? 1 : Math.Max(1, axis.ZoomFactor * factor);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle, ToolBar.Visible ? ToolBar.Bottom : 0);
        }

        private static Color Fill(BrushInfo brush, Color fallback)
        {
            return brush == null ? fallback : brush.BackColor;
        }

        /// <summary>The shown part of a range: its middle 1/zoom share.</summary>
        private static void Shown(double min, double max, double zoom, out double from, out double to)
        {
            double middle = (min + max) / 2, half = (max - min) / 2 / Math.Max(1, zoom);
            from = middle - half;
            to = middle + half;
        }

        /// <summary>Draws the chart: the plot area, one vertical axis per visible series, the X axis, the lines and the legend.</summary>
        private void Draw(Graphics g, Rectangle bounds, int top)
        {
            List<ChartSeries> shown = Series.Where(s => s.Visible && s.YAxis != null).ToList();
            List<ChartAxis> yAxes = shown.Select(s => s.YAxis).Distinct().ToList();
            using (Brush back = new SolidBrush(Fill(BackInterior, BackColor)))
                g.FillRectangle(back, bounds);
            Font font = Font;
            int axisWidth = 55;
            Rectangle plot = Rectangle.FromLTRB(bounds.Left + 10 + axisWidth * Math.Max(1, yAxes.Count), bounds.Top + top + 20,
                bounds.Right - (ShowLegend ? 130 : 15), bounds.Bottom - 35);
            if (plot.Width < 10 || plot.Height < 10)
                return;
            using (Brush area = new SolidBrush(Fill(ChartInterior, Color.White)))
                g.FillRectangle(area, plot);
            g.DrawRectangle(Pens.Black, plot);

            double x0, x1;
            ChartDateTimeRange range = PrimaryXAxis.DateTimeRange;
            Shown(range.Start.Ticks, range.End.Ticks, PrimaryXAxis.ZoomFactor, out x0, out x1);
            Func<DateTime, float> X = t => (float)(plot.Left + (t.Ticks - x0) / Math.Max(1, x1 - x0) * plot.Width);
            TimeSpan step = range.Step;
            if (step.Ticks > 0)
            {
                long stepTicks = step.Ticks;
                while ((x1 - x0) / stepTicks > 12)
                    stepTicks *= 2;
                long first = range.Start.Ticks + (long)Math.Ceiling((x0 - range.Start.Ticks) / stepTicks) * stepTicks;
                float right = float.MinValue;
                for (long t = first; t <= x1; t += stepTicks)
                {
                    float x = X(new DateTime(t));
                    g.DrawLine(Pens.Black, x, plot.Bottom, x, plot.Bottom + 4);
                    if (PrimaryXAxis.DrawGrid)
                        using (Pen grid = new Pen(PrimaryXAxis.GridLineType.ForeColor) { DashStyle = PrimaryXAxis.GridLineType.DashStyle })
                            g.DrawLine(grid, x, plot.Top, x, plot.Bottom);
                    string label = new DateTime(t).ToString(PrimaryXAxis.DateTimeFormat, CultureInfo.CurrentCulture);
                    SizeF size = g.MeasureString(label, font);
                    if (x - size.Width / 2 < right + 4)
                        continue;
                    g.DrawString(label, font, Brushes.Black, x - size.Width / 2, plot.Bottom + 6);
                    right = x + size.Width / 2;
                }
            }

            for (int i = 0; i < yAxes.Count; i++)
            {
                ChartAxis axis = yAxes[i];
                double y0, y1;
                YRange(axis, shown, out y0, out y1);
                float left = plot.Left - i * axisWidth;
                using (Pen line = new Pen(axis.LineType.ForeColor, 2))
                    g.DrawLine(line, left, plot.Top, left, plot.Bottom);
                int ticks = axis.Range.Interval > 0 && (y1 - y0) / axis.Range.Interval <= 20 ? (int)Math.Round((y1 - y0) / axis.Range.Interval) : 5;
                for (int k = 0; k <= ticks; k++)
                {
                    double value = y0 + (y1 - y0) * k / Math.Max(1, ticks);
                    float y = plot.Bottom - (float)k / Math.Max(1, ticks) * plot.Height;
                    if (axis.DrawGrid)
                        using (Pen grid = new Pen(axis.GridLineType.ForeColor) { DashStyle = axis.GridLineType.DashStyle })
                            g.DrawLine(grid, plot.Left, y, plot.Right, y);
                    string label = value.ToString("G4", CultureInfo.CurrentCulture);
                    SizeF size = g.MeasureString(label, font);
                    g.DrawString(label, font, Brushes.Black, left - size.Width - 2, y - size.Height / 2);
                }
                if (!string.IsNullOrEmpty(axis.Title))
                    g.DrawString(axis.Title, font, Brushes.Black, left - axisWidth + 5, plot.Top - 18);
            }

            Region clip = g.Clip;
            g.SetClip(plot);
            foreach (ChartSeries series in shown)
            {
                double y0, y1;
                YRange(series.YAxis, shown, out y0, out y1);
                PointF[] points = series.Points.Select(p => new PointF(X(p.X),
                    (float)(plot.Bottom - (p.Y - y0) / (y1 - y0) * plot.Height))).ToArray();
                using (Pen pen = new Pen(series.Style.Interior.BackColor, 2))
                {
                    if (points.Length > 1)
                        g.DrawLines(pen, points);
                    else if (points.Length == 1)
                        g.DrawEllipse(pen, points[0].X - 2, points[0].Y - 2, 4, 4);
                }
            }
            g.Clip = clip;

            if (ShowLegend)
            {
                float y = plot.Top;
                foreach (ChartSeries series in Series)
                {
                    using (Brush swatch = new SolidBrush(series.Style.Interior.BackColor))
                        g.FillRectangle(swatch, plot.Right + 8, y + 3, 12, 8);
                    g.DrawString(series.Name, font, Brushes.Black, plot.Right + 24, y);
                    y += font.GetHeight(g) + 2;
                }
            }
        }

        /// <summary>The shown range of a vertical axis: its set range, or with Auto the span of the points drawn on it.</summary>
        private static void YRange(ChartAxis axis, List<ChartSeries> shown, out double from, out double to)
        {
            double min = axis.Range.Min, max = axis.Range.Max;
            if (axis.RangeType == ChartAxisRangeType.Auto)
            {
                List<double> values = shown.Where(s => s.YAxis == axis).SelectMany(s => s.Points.Select(p => p.Y)).ToList();
                if (values.Count > 0)
                {
                    min = values.Min();
                    max = values.Max();
                }
            }
            if (!(max > min))
            {
                min -= 1;
                max += 1;
            }
            Shown(min, max, axis.ZoomFactor, out from, out to);
        }
    }
}
