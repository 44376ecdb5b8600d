// Stands in for the MSChartExtension library: buffered date-time series, pause, cursors and zoom on a Chart.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public delegate void CursorPositionChanged(Chart sender, ChartCursor e);
    public delegate void ZoomChanged(Chart sender);

    public class PointD
    {
        public PointD(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
    }

    public class ChartCursor
    {
        public double X { get; internal set; } = double.NaN;
        public double Y { get; internal set; } = double.NaN;
        public string XFormattedString { get; internal set; } = "";
        public string YFormattedString { get; internal set; } = "";
    }

    public class DefaultTheme
    {
        internal Color MovedCursor = Color.Red, SelectedCursor = Color.Green, Selection = Color.FromArgb(60, Color.SteelBlue);
    }

    public class ChartOption
    {
        public bool ContextMenuAllowToHideSeries { get; set; }
        public int XAxisPrecision { get; set; }
        public int YAxisPrecision { get; set; }
        public DefaultTheme Theme { get; set; } = new DefaultTheme();
        // X is an OLE Automation date, so its format is a date format.
        public string CursorLabelStringFormatX1 { get; set; } = "G";
        public string CursorLabelStringFormatY1 { get; set; } = "F4";
        public string CursorLabelPrefixX1 { get; set; } = "";
        public string CursorLabelPrefixY1 { get; set; } = "";
        public string CursorLabelPostfixY1 { get; set; } = "";
        public bool BufferedMode { get; set; }
        public int DisplayDataSize { get; set; } = 1000;
    }

    public static class MSChartExtension
    {
        private class State
        {
            public ChartOption Option = new ChartOption();
            public bool Paused, Pending;
            public ChartCursor Moved = new ChartCursor(), Selected = new ChartCursor();
            public int DragFrom = -1, DragTo;
        }

        private static readonly ConditionalWeakTable<Chart, State> states = new ConditionalWeakTable<Chart, State>();
        private static readonly ConditionalWeakTable<Series, List<PointD>> buffers = new ConditionalWeakTable<Series, List<PointD>>();

        public static Series AddDateTimeSerie(Chart chart, string name)
        {
            var series = new Series(name) { ChartType = SeriesChartType.Line };
            chart.Series.Add(series);
            return series;
        }

        public static void RemoveDateTimeSerie(Chart chart, Series series)
        {
            chart.Series.Remove(series);
            buffers.Remove(series);
        }

        // Any thread: the point is buffered, and one display update at a time is queued to the UI thread.
        public static void AddXYBufferedAsync(Series series, double x, double y)
        {
            var buffer = buffers.GetOrCreateValue(series);
            lock (buffer)
                buffer.Add(new PointD(x, y));
            var chart = series.Chart;
            if (chart == null)
                return;
            var state = states.GetOrCreateValue(chart);
            lock (state)
            {
                if (state.Paused || state.Pending || !chart.IsHandleCreated)
                    return;
                state.Pending = true;
            }
            chart.BeginInvoke(new Action(() => Display(chart)));
        }

        public static Task<List<PointD>> GetXYBufferAsync(Series series)
        {
            var buffer = buffers.GetOrCreateValue(series);
            return Task.Run(() => { lock (buffer) return buffer.ToList(); });
        }

        // The display stays as it is while the buffers keep filling, until "Resume" in the chart's context menu.
        public static void ChartPause(Chart chart)
        {
            var state = states.GetOrCreateValue(chart);
            lock (state)
                state.Paused = true;
            chart.Redraw();
        }

        // Moved minus selected cursor; NaN until both exist.
        public static ChartCursor CursorsDiff(Chart chart)
        {
            var state = states.GetOrCreateValue(chart);
            return new ChartCursor { X = state.Moved.X - state.Selected.X, Y = state.Moved.Y - state.Selected.Y };
        }

        // Mouse move sets the moved cursor, a click the selected one, a drag across X zooms; double-click or the menu zooms out.
        public static void EnableZoomAndPanControls(Chart chart, CursorPositionChanged selectionChanged, CursorPositionChanged cursorMoved, ZoomChanged zoomChanged, ChartOption option)
        {
            var state = states.GetOrCreateValue(chart);
            state.Option = option;
            var area = chart.ChartAreas[0];
            area.AxisY.Precision = option.YAxisPrecision;
            Action zoomOut = () => { area.AxisX.ScaleView.ZoomReset(); zoomChanged?.Invoke(chart); };

            chart.MouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Left && area.Plot.Contains(e.Location))
                    state.DragFrom = state.DragTo = e.X;
            };
            chart.MouseMove += (s, e) =>
            {
                state.DragTo = (int)Math.Max(area.Plot.Left, Math.Min(area.Plot.Right, e.X));
                if (state.DragFrom >= 0 || area.Plot.Contains(e.Location))
                    chart.Invalidate();
                if (!area.Plot.Contains(e.Location))
                    return;
                SetCursor(state.Moved, area, e.Location, option);
                cursorMoved?.Invoke(chart, state.Moved);
            };
            chart.MouseUp += (s, e) =>
            {
                if (state.DragFrom < 0)
                    return;
                int from = state.DragFrom;
                state.DragFrom = -1;
                if (Math.Abs(state.DragTo - from) > 4)
                {
                    double a = area.AxisX.ToValue(from), b = area.AxisX.ToValue(state.DragTo);
                    area.AxisX.ScaleView.Zoom(Math.Min(a, b), Math.Max(a, b));
                    zoomChanged?.Invoke(chart);
                }
                else
                {
                    SetCursor(state.Selected, area, e.Location, option);
                    selectionChanged?.Invoke(chart, state.Selected);
                }
                chart.Invalidate();
            };
            chart.MouseDoubleClick += (s, e) => zoomOut();

            var menu = new ContextMenuStrip();
            menu.Opening += (s, e) =>
            {
                menu.Items.Clear();
                if (option.ContextMenuAllowToHideSeries)
                    foreach (var series in chart.Series)
                        menu.Items.Add(new ToolStripMenuItem(series.Name.Replace("\r\n", " "), null, (o, a) => series.Enabled = !series.Enabled) { Checked = series.Enabled });
                menu.Items.Add(new ToolStripMenuItem("Zoom out", null, (o, a) => zoomOut()) { Enabled = area.AxisX.ScaleView.IsZoomed });
                menu.Items.Add(new ToolStripMenuItem("Resume", null, (o, a) => Resume(chart)) { Enabled = state.Paused });
                e.Cancel = false;
            };
            chart.ContextMenuStrip = menu;

            chart.Paint += (s, e) =>
            {
                var g = e.Graphics;
                var p = area.Plot;
                var theme = option.Theme ?? new DefaultTheme();
                g.SetClip(p);
                DrawCursor(g, area, state.Selected, theme.SelectedCursor);
                DrawCursor(g, area, state.Moved, theme.MovedCursor);
                if (state.DragFrom >= 0)
                    using (var b = new SolidBrush(theme.Selection))
                        g.FillRectangle(b, Math.Min(state.DragFrom, state.DragTo), p.Top, Math.Abs(state.DragTo - state.DragFrom), p.Height);
                if (state.Paused)
                    g.DrawString("Paused (right-click: Resume)", chart.Font, Brushes.DarkRed, p.Left + 4, p.Top + 4);
                g.ResetClip();
            };
            Display(chart);
        }

        private static void Resume(Chart chart)
        {
            var state = states.GetOrCreateValue(chart);
            lock (state)
                state.Paused = false;
            Display(chart);
            chart.Invalidate();
        }

        // Shows the last DisplayDataSize buffered points of each series.
        private static void Display(Chart chart)
        {
            var state = states.GetOrCreateValue(chart);
            lock (state)
            {
                state.Pending = false;
                if (state.Paused || chart.IsDisposed)
                    return;
            }
            foreach (var series in chart.Series)
            {
                if (!buffers.TryGetValue(series, out var buffer))
                    continue;
                series.Points.SuspendUpdates();
                series.Points.Clear();
                lock (buffer)
                {
                    int n = Math.Min(buffer.Count, state.Option.DisplayDataSize);
                    foreach (var p in buffer.GetRange(buffer.Count - n, n))
                        series.Points.AddXY(p.X, p.Y);
                }
                series.Points.ResumeUpdates();
            }
        }

        private static void SetCursor(ChartCursor cursor, ChartArea area, Point location, ChartOption option)
        {
            cursor.X = area.AxisX.ToValue(location.X);
            cursor.Y = area.AxisY.ToValue(location.Y);
            cursor.XFormattedString = option.CursorLabelPrefixX1 + DateTime.FromOADate(cursor.X).ToString(option.CursorLabelStringFormatX1);
            cursor.YFormattedString = option.CursorLabelPrefixY1 + cursor.Y.ToString(option.CursorLabelStringFormatY1) + option.CursorLabelPostfixY1;
        }

        private static void DrawCursor(Graphics g, ChartArea area, ChartCursor cursor, Color color)
        {
            if (double.IsNaN(cursor.X))
                return;
            using (var pen = new Pen(color))
            {
                float x = area.AxisX.ToPixel(cursor.X), y = area.AxisY.ToPixel(cursor.Y);
                g.DrawLine(pen, x, area.Plot.Top, x, area.Plot.Bottom);
                g.DrawLine(pen, area.Plot.Left, y, area.Plot.Right, y);
            }
        }
    }
}
