// Stands in for the Chart control of System.Windows.Forms.DataVisualization.Charting, which Mono leaves unimplemented.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Column, Line }
    public enum AxisEnabled { Auto, True, False }
    [Flags] public enum LabelAutoFitStyles { None = 0, IncreaseFont = 1, DecreaseFont = 2, StaggeredLabels = 4, WordWrap = 8 }
    public enum ChartDashStyle { NotSet, Dot, Solid }
    public enum TextOrientation { Auto, Horizontal }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    public enum ChartColorPalette { None }

    public class ChartNamedElement
    {
        private string name;
        internal Chart Chart;
        public string Name { get => name; set { name = value; Chart?.Redraw(); } }
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;
        internal ChartNamedElementCollection(Chart chart) { this.chart = chart; }
        protected override void InsertItem(int index, T item) { item.Chart = chart; base.InsertItem(index, item); chart.Redraw(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); chart.Redraw(); }
    }

    public class Legend : ChartNamedElement { }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class TickMark : Grid { }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class AxisScaleView
    {
        private readonly Axis axis;
        internal double Start = double.NaN, End;
        internal AxisScaleView(Axis axis) { this.axis = axis; }
        internal bool IsZoomed => !double.IsNaN(Start);
        internal void Zoom(double start, double end) { Start = start; End = end; axis.Area.Chart?.Redraw(); }
        internal void ZoomReset() => Zoom(double.NaN, 0);
        // The visible range: the zoomed one, else the range of the displayed points.
        public double ViewMinimum { get { axis.Area.CalcRanges(); return axis.Min; } }
        public double ViewMaximum { get { axis.Area.CalcRanges(); return axis.Max; } }
    }

    public class Axis
    {
        private double maximum = double.NaN;
        internal readonly ChartArea Area;
        internal double Min, Max = 1, Step = 1;
        internal float P0, P1 = 1;
        internal int Precision;
        internal Axis(ChartArea area) { Area = area; ScaleView = new AxisScaleView(this); }
        /// <summary>
        /// Enabled, IsStartedFromZero, IsLabelAutoFit, LabelAutoFitStyle, MinorGrid, MinorTickMark,
        /// TextOrientation and IntervalAutoMode are only stored here, whereas Chart uses them to
        /// lay out the axis. For example, a line chart's Y axis here starts at the lowest visible
        /// value even though IsStartedFromZero is true, whereas Chart would include zero.
        /// </summary>
        public AxisEnabled Enabled { get; set; }
        public bool IsStartedFromZero { get; set; } = true;
        public bool IsLabelAutoFit { get; set; } = true;
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public Grid MinorGrid { get; } = new Grid();
        public TickMark MinorTickMark { get; } = new TickMark();
        public TextOrientation TextOrientation { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public string Title { get; set; } = "";
        public AxisScaleView ScaleView { get; }
        // NaN means automatic.
        public double Maximum { get => maximum; set { maximum = value; Area.Chart?.Redraw(); } }
        internal float ToPixel(double v) => (float)(P0 + (v - Min) / (Max - Min) * (P1 - P0));
        internal double ToValue(float p) => Min + (p - P0) / (P1 - P0) * (Max - Min);
    }

    public class ChartArea : ChartNamedElement
    {
        private static readonly int[] timeSteps = { 1, 2, 5, 10, 15, 30, 60, 120, 300, 600, 900, 1800, 3600, 7200, 10800, 21600, 43200, 86400 };
        internal RectangleF Plot;
        internal bool Columns;

        public ChartArea() { AxisX = new Axis(this); AxisY = new Axis(this); AxisX2 = new Axis(this); AxisY2 = new Axis(this); }
        public ChartArea(string name) : this() { Name = name; }
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY2 { get; }
        public Color BackColor { get; set; } = Color.White;
        /// <summary>
        /// BorderDashStyle and InnerPlotPosition are stored but not used, whereas Chart draws the
        /// border and places the plot by them.
        /// </summary>
        public ChartDashStyle BorderDashStyle { get; set; }
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();

        private static double Nice(double raw)
        {
            double m = Math.Pow(10, Math.Floor(Math.Log10(raw))), f = raw / m;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * m;
        }

        // Columns sit at their index; lines use X as OLE Automation dates, zoomed or over all displayed points.
        internal void CalcRanges()
        {
            var ser = Chart.Series.Where(s => s.Enabled).ToList();
            Columns = ser.Any(s => s.ChartType == SeriesChartType.Column);
            var pts = ser.SelectMany(s => s.Points).ToList();
            if (Columns)
            {
                // Columns sit at their point index and are labelled with their XValue, whereas
                // Chart places them by XValue unless the X values are indexed.
                AxisX.Min = -0.5;
                AxisX.Max = Math.Max(1, ser.Max(s => s.Points.Count)) - 0.5;
            }
            else if (AxisX.ScaleView.IsZoomed)
            {
                AxisX.Min = AxisX.ScaleView.Start;
                AxisX.Max = AxisX.ScaleView.End;
            }
            else
            {
                AxisX.Min = pts.Count > 0 ? pts.Min(p => p.XValue) : 0;
                AxisX.Max = Math.Max(pts.Count > 0 ? pts.Max(p => p.XValue) : 0, AxisX.Min + 1 / 86400.0);
            }
            double seconds = (AxisX.Max - AxisX.Min) * 86400 / 6;
            AxisX.Step = timeSteps.Where(t => t >= seconds).Select(t => t / 86400.0).DefaultIfEmpty(Nice(seconds / 86400)).First();

            var ys = pts.Where(p => Columns || p.XValue >= AxisX.Min && p.XValue <= AxisX.Max).Select(p => p.YValues[0])
                .Where(y => !double.IsNaN(y) && !double.IsInfinity(y)).DefaultIfEmpty(0).ToList();
            double lo = Columns ? 0 : ys.Min(), hi = double.IsNaN(AxisY.Maximum) ? ys.Max() : AxisY.Maximum;
            if (hi <= lo) hi = lo + 1;
            AxisY.Step = Nice((hi - lo) / 6);
            AxisY.Min = Math.Floor(lo / AxisY.Step) * AxisY.Step;
            AxisY.Max = double.IsNaN(AxisY.Maximum) ? Math.Ceiling(hi / AxisY.Step) * AxisY.Step : AxisY.Maximum;
        }
    }

    public class DataPoint
    {
        public DataPoint(double x, double y) { XValue = x; YValues = new[] { y }; }
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string ToolTip { get; set; } = "";
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;
        private int suspended;
        internal DataPointCollection(Series series) { this.series = series; }
        public int AddXY(double x, double y) { Add(new DataPoint(x, y)); return Count - 1; }
        public void SuspendUpdates() => suspended++;
        public void ResumeUpdates() { if (--suspended == 0) series.Chart?.Redraw(); }
        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); if (suspended == 0) series.Chart?.Redraw(); }
        protected override void ClearItems() { base.ClearItems(); if (suspended == 0) series.Chart?.Redraw(); }
    }

    public class Series : ChartNamedElement
    {
        private bool enabled = true;
        public Series(string name) { Name = name; Points = new DataPointCollection(this); }
        public SeriesChartType ChartType { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; Chart?.Redraw(); } }
        public DataPointCollection Points { get; }
    }

    public class PrintingManager
    {
        private readonly Chart chart;
        public PrintDocument PrintDocument { get; } = new PrintDocument();

        internal PrintingManager(Chart chart)
        {
            this.chart = chart;
            // Drawing on the page moves the pixel mapping, so the screen is drawn again afterwards.
            PrintDocument.PrintPage += (s, e) => { chart.Draw(e.Graphics, e.MarginBounds); chart.Redraw(); };
        }

        public void PageSetup()
        {
            using (var dialog = new PageSetupDialog { Document = PrintDocument })
                dialog.ShowDialog(chart);
        }

        public void Print(bool showPrintDialog)
        {
            if (showPrintDialog)
                using (var dialog = new PrintDialog { Document = PrintDocument })
                    if (dialog.ShowDialog(chart) != DialogResult.OK)
                        return;
            PrintDocument.Print();
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] palette = { Color.RoyalBlue, Color.OrangeRed, Color.ForestGreen, Color.DarkViolet, Color.Goldenrod, Color.Teal, Color.Crimson, Color.SaddleBrown };
        private static readonly StringFormat center = new StringFormat { Alignment = StringAlignment.Center },
            right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
        private ToolTip tip;

        public Chart()
        {
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Legends = new ChartNamedElementCollection<Legend>(this);
            Titles = new ChartNamedElementCollection<Title>(this);
            Series = new ChartNamedElementCollection<Series>(this);
            Printing = new PrintingManager(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Legend> Legends { get; }
        public ChartNamedElementCollection<Title> Titles { get; }
        public ChartNamedElementCollection<Series> Series { get; }
        /// <summary>
        /// Stored only: series colours always come from the fixed list by series index, whereas in
        /// Chart the palette chooses the automatic series colours.
        /// </summary>
        public ChartColorPalette Palette { get; set; }
        public PrintingManager Printing { get; }

        /// <summary>
        /// This only redraws, whereas Chart's DataBind loads points from its data source, which
        /// this stub does not have.
        /// </summary>
        public void DataBind() => Redraw();
        public void BeginInit() { }
        public void EndInit() { }

        // Safe from any thread; nothing to do before the handle exists.
        internal void Redraw()
        {
            if (!IsHandleCreated || IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke(new Action(() => Invalidate()));
            else
                Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, ClientRectangle);
            base.OnPaint(e);
        }

        internal void Draw(Graphics g, Rectangle r)
        {
            using (var b = new SolidBrush(BackColor))
                g.FillRectangle(b, r);
            float top = r.Top + 4, fh = Font.Height;
            using (var tf = new Font(Font.FontFamily, 12, FontStyle.Bold))
                foreach (var t in Titles.Where(t => t.Visible))
                {
                    g.DrawString(t.Text, tf, Brushes.Black, new RectangleF(r.Left, top, r.Width, tf.Height), center);
                    top += tf.Height;
                }
            if (ChartAreas.Count == 0)
                return;
            // Only the first chart area and its primary axes are drawn, whereas Chart draws every
            // area and its secondary axes when series use them.
            var a = ChartAreas[0];
            Axis ax = a.AxisX, ay = a.AxisY;
            a.CalcRanges();
            var ser = Series.Where(s => s.Enabled).ToList();
            float legend = Legends.Count > 0 && ser.Count > 0 ? ser.Max(s => g.MeasureString(s.Name, Font).Width) + 44 : 0;
            var p = a.Plot = RectangleF.FromLTRB(r.Left + 60 + (string.IsNullOrEmpty(ay.Title) ? 0 : fh), top + fh,
                r.Right - 10 - legend, r.Bottom - 2 * fh - (string.IsNullOrEmpty(ax.Title) ? 0 : fh));
            if (p.Width < 20 || p.Height < 20)
                return;
            ax.P0 = p.Left; ax.P1 = p.Right; ay.P0 = p.Bottom; ay.P1 = p.Top;
            using (var b = new SolidBrush(a.BackColor))
                g.FillRectangle(b, p);

            string yf = "F" + Math.Max(ay.Precision, (int)Math.Max(0, -Math.Floor(Math.Log10(ay.Step))));
            for (long k = (long)Math.Ceiling(ay.Min / ay.Step - 1e-6); k * ay.Step <= ay.Max + ay.Step * 1e-6; k++)
            {
                float y = ay.ToPixel(k * ay.Step);
                g.DrawLine(Pens.LightGray, p.Left, y, p.Right, y);
                g.DrawString((k * ay.Step).ToString(yf), Font, Brushes.Black, p.Left - 3, y, right);
            }
            if (a.Columns)
            {
                var pts = ser[0].Points;
                for (int i = 0; i < pts.Count; i += 1 + (int)(pts.Count * 40 / p.Width))
                    g.DrawString(pts[i].XValue.ToString(), Font, Brushes.Black, ax.ToPixel(i), p.Bottom + 3, center);
            }
            else
            {
                // Line X values are always read as OLE Automation dates, whereas Chart formats the
                // labels by the series' X value type.
                string xf = ax.Max - ax.Min < 1 ? "HH:mm:ss" : "dd.MM. HH:mm";
                for (long k = (long)Math.Ceiling(ax.Min / ax.Step); k * ax.Step <= ax.Max; k++)
                {
                    float x = ax.ToPixel(k * ax.Step);
                    g.DrawLine(Pens.LightGray, x, p.Top, x, p.Bottom);
                    g.DrawString(DateTime.FromOADate(k * ax.Step).ToString(xf), Font, Brushes.Black, x, p.Bottom + 3, center);
                }
            }

            g.SetClip(p);
            foreach (var s in ser)
                using (var pen = new Pen(palette[Series.IndexOf(s) % palette.Length], 2))
                using (var b = new SolidBrush(pen.Color))
                {
                    var pts = s.Points;
                    if (s.ChartType == SeriesChartType.Column)
                    {
                        float w = p.Width / Math.Max(1, pts.Count) * 0.7f;
                        for (int i = 0; i < pts.Count; i++)
                        {
                            float y = ay.ToPixel(pts[i].YValues[0]);
                            g.FillRectangle(b, ax.ToPixel(i) - w / 2, y, w, p.Bottom - y);
                        }
                        continue;
                    }
                    // Only the points in view and one beyond each side; NaN breaks the line.
                    int lo = 0, hi = pts.Count - 1;
                    while (lo < hi && pts[lo + 1].XValue < ax.Min) lo++;
                    while (hi > lo && pts[hi - 1].XValue > ax.Max) hi--;
                    var run = new List<PointF>();
                    for (int i = lo; i <= hi + 1; i++)
                    {
                        if (i <= hi && !double.IsNaN(pts[i].YValues[0]))
                        {
                            run.Add(new PointF(ax.ToPixel(pts[i].XValue), ay.ToPixel(pts[i].YValues[0])));
                            continue;
                        }
                        if (run.Count > 1)
                            g.DrawLines(pen, run.ToArray());
                        else if (run.Count == 1)
                            g.FillRectangle(b, run[0].X - 1, run[0].Y - 1, 3, 3);
                        run.Clear();
                    }
                }
            g.ResetClip();
            g.DrawRectangle(Pens.Gray, p.X, p.Y, p.Width, p.Height);

            float ly = p.Top;
            if (legend > 0)
                foreach (var s in ser)
                {
                    using (var pen = new Pen(palette[Series.IndexOf(s) % palette.Length], 3))
                        g.DrawLine(pen, p.Right + 10, ly + fh / 2, p.Right + 30, ly + fh / 2);
                    g.DrawString(s.Name, Font, Brushes.Black, p.Right + 34, ly);
                    ly += g.MeasureString(s.Name, Font).Height + 4;
                }
            if (!string.IsNullOrEmpty(ax.Title))
                g.DrawString(ax.Title, Font, Brushes.Black, new RectangleF(p.Left, p.Bottom + fh + 4, p.Width, fh + 4), center);
            if (!string.IsNullOrEmpty(ay.Title))
            {
                var saved = g.Save();
                g.TranslateTransform(r.Left + 2, p.Top + p.Height / 2);
                g.RotateTransform(-90);
                g.DrawString(ay.Title, Font, Brushes.Black, 0, 0, center);
                g.Restore(saved);
            }
        }

        // A column shows its point's ToolTip.
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Tooltips come only from the first series and only in column mode, whereas Chart
            // shows a point's ToolTip over that point in any chart type.
            if (ChartAreas.Count == 0 || !ChartAreas[0].Columns || Series.Count == 0)
                return;
            int i = (int)Math.Round(ChartAreas[0].AxisX.ToValue(e.X));
            var text = i >= 0 && i < Series[0].Points.Count ? Series[0].Points[i].ToolTip : "";
            if (tip == null)
                tip = new ToolTip();
            if (tip.GetToolTip(this) != text)
                tip.SetToolTip(this, text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                tip?.Dispose();
            base.Dispose(disposing);
        }
    }
}
