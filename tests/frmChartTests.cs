/*
 * Drives the chart window through reflection, using device windows that are built without a port
 * and that each carry one Int16 temperature readout registered in their event list. Device builds
 * such a window, Dict maps windows to their event lists in the shape ChartProperties and
 * updatelist take, and Open shows the chart and waits until it has finished opening. Tests push
 * raw process bytes into a readout, then pump the message loop with Ui.WaitFor until the points
 * arrive, because series update asynchronously on the UI thread. The export tests answer the modal
 * save dialog and the message box from a timer, since those dialogs block the click handler that
 * opens them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace IOLUserTool.Tests
{
    public class frmChartTests
    {
        /// <summary>
        /// Reflection flags used by Get and Call to reach private and protected members of the
        /// forms and controls.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Reads an instance field by name, public or not; with a misspelled name GetField returns
        /// null and the read throws.
        /// </summary>
        private static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Any).GetValue(o);

        /// <summary>
        /// Invokes an instance method by name; when the object's own type yields no match, the
        /// lookup is retried on Control so methods declared there can still be called.
        /// </summary>
        private static object Call(object o, string method, params object[] args) =>
            (o.GetType().GetMethod(method, Any) ?? typeof(Control).GetMethod(method, Any)).Invoke(o, args);

        // A device window with one temperature readout, as TPdinLabel registers it.
        private static (frmDevice, TPdinLabel) Device(string text)
        {
            // The window is built without a port; its Text becomes the device part of every series
            // name the chart shows.
            var dev = new frmDevice(null) { Text = text };
            var label = new Label();
            dev.Controls.Add(label);
            return (dev, new TPdinLabel(0, 16, TParameter.EDatatype.Int16, "Temperature", label));
        }

        /// <summary>
        /// Each window maps to its own _devEventList; passing the same window twice would make
        /// ToDictionary throw.
        /// </summary>
        private static Dictionary<frmDevice, List<devicePublish>> Dict(params frmDevice[] devs) => devs.ToDictionary(d => d, d => d._devEventList);

        private static frmChart Open(params frmDevice[] devs)
        {
            var form = new frmChart(new ChartProperties(Dict(devs)));
            form.Show();
            // A non-null context menu is taken as the sign that the chart window has finished
            // opening; the assertion fails after the ten-second default if it never appears.
            Assert.True(Ui.WaitFor(() => Get<Chart>(form, "chart1").ContextMenuStrip != null));
            return form;
        }

        // Answers Export's save dialog with the file and records the text of the message box that follows.
        private static List<string> AnswerDialogs(string file)
        {
            var texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread, also while ShowDialog runs its nested
            // message loop, so it can act on the dialogs that Export opens and waits on.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Each 200 ms tick inspects every modal form; the save dialog is recognised by a
                // file-name box whose text contains _ExportData_.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var controls = All(f).ToList();
                    var name = controls.OfType<ComboBox>().FirstOrDefault(c => c.Text.Contains("_ExportData_"));
                    if (name != null)
                    {
                        name.Text = file;
                        // Ampersands are stripped so a mnemonic caption such as &Save still
                        // matches; clicking Save lets Export go on with the chosen file.
                        controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                        continue;
                    }
                    // Mono's message box keeps its text in msgbox_text.
                    texts.Add((string)f.GetType().GetField("msgbox_text", Any)?.GetValue(f));
                    // Any other modal form is taken as the message box that ends the export;
                    // closing it and disposing the timer stops further ticks after the first tick
                    // that finds one.
                    f.Close();
                    timer.Dispose();
                }
            };
            // The list is returned empty and filled later, while the caller pumps messages in
            // Ui.WaitFor.
            timer.Start();
            return texts;
        }

        /// <summary>
        /// Depth-first walk that lists each control before its descendants, so controls nested in
        /// panels of the dialog are found too.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => All(x).Prepend(x));

        [Fact]
        public void A_published_value_reaches_its_series()
        {
            Ui.Run(() =>
            {
                var (dev, pd) = Device("PK 11 - COM3");
                var form = Open(dev);
                var series = Get<Chart>(form, "chart1").Series.Single();
                var time = new DateTime(2024, 11, 15, 10, 20, 30);
                // 0x01 0x2C is 300 read as a big-endian Int16, and the series is expected to show
                // 30.0, one tenth of the raw value.
                pd.PdInUpdate(time, new byte[] { 0x01, 0x2C });
                Assert.True(Ui.WaitFor(() => series.Points.Count == 1));
                // The series name joins the device window's Text and the readout name with CRLF.
                Assert.Equal("PK 11 - COM3\r\nTemperature", series.Name);
                // The X value is the timestamp as an OLE Automation date, so it must equal the
                // publish time exactly.
                Assert.Equal(time.ToOADate(), series.Points[0].XValue);
                Assert.Equal(30.0, series.Points[0].YValues[0], 6);
                form.Close();
            });
        }

        [Fact]
        public void A_paused_series_resumes_only_for_its_own_device()
        {
            Ui.Run(() =>
            {
                var (dev, _) = Device("PK 1");
                var (other, _) = Device("A PK 1");
                var form = Open(dev, other);
                // Only dev is listed, so the other window's series must be marked paused; calling
                // twice checks that a repeated update leaves the names as they are. The expected
                // names also show that resuming PK 1 leaves A PK 1 paused although that name ends
                // with PK 1.
                Call(form, "updatelist", null, new DictEventArgs(Dict(dev)));
                Call(form, "updatelist", null, new DictEventArgs(Dict(dev)));
                Assert.Equal(new[] { "A PK 1\r\nTemperature (paused)", "PK 1\r\nTemperature" }, Get<Chart>(form, "chart1").Series.Select(s => s.Name).OrderBy(n => n));
                form.Close();
            });
        }

        [Fact]
        public void Cursors_fill_the_status_bar_and_a_drag_zooms_the_view()
        {
            Ui.Run(() =>
            {
                var (dev, pd) = Device("PK 11 - COM3");
                var form = Open(dev);
                var chart = Get<Chart>(form, "chart1");
                var t0 = new DateTime(2024, 11, 15, 10, 0, 0);
                // Raw values 0x0100 + i give 25.6 to 31.6 after the tenths scaling, one point per
                // second over a minute, so 28.0 lies inside the Y range.
                for (int i = 0; i <= 60; i++)
                    pd.PdInUpdate(t0.AddSeconds(i), new byte[] { 0x01, (byte)i });
                Assert.True(Ui.WaitFor(() => chart.Series[0].Points.Count == 61));
                // Repainting lays out the axes for all 61 points before values are turned into
                // pixel positions.
                chart.Refresh();
                var area = chart.ChartAreas[0];
                // Px turns a second offset into the X pixel of that timestamp; y stays at the
                // pixel of 28.0 so every event lands inside the plot.
                int Px(int s) => (int)(float)Call(area.AxisX, "ToPixel", t0.AddSeconds(s).ToOADate());
                int y = (int)(float)Call(area.AxisY, "ToPixel", 28.0);
                MouseEventArgs At(int x) => new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);

                // A click without movement at 10 s sets the selection cursor; the following move
                // to 40 s drives the second cursor, and both times show in the status bar.
                Call(chart, "OnMouseDown", At(Px(10)));
                Call(chart, "OnMouseUp", At(Px(10)));
                Call(chart, "OnMouseMove", At(Px(40)));
                Assert.StartsWith("15.11.24 10:00:", Get<ToolStripStatusLabel>(form, "txtChartSelect").Text);
                Assert.StartsWith("15.11.24 10:00:", Get<ToolStripStatusLabel>(form, "txtChartValue").Text);
                // Moved minus selected: 30 s in days.
                var delta = Get<ToolStripStatusLabel>(form, "txtCursorDelta").Text.Split(',');
                // The first delta field is 30 s expressed in days, 30 / 86400 ≈ 0.000347, parsed
                // with the invariant culture and compared to four decimals.
                Assert.Equal(30 / 86400.0, double.Parse(delta[0], CultureInfo.InvariantCulture), 4);

                // Pressing at 20 s, moving and releasing at 30 s is a drag, which must zoom the X
                // view to exactly that span, checked to the whole second.
                Call(chart, "OnMouseDown", At(Px(20)));
                Call(chart, "OnMouseMove", At(Px(30)));
                Call(chart, "OnMouseUp", At(Px(30)));
                Assert.Equal(20, (DateTime.FromOADate(area.AxisX.ScaleView.ViewMinimum) - t0).TotalSeconds, 0);
                Assert.Equal(30, (DateTime.FromOADate(area.AxisX.ScaleView.ViewMaximum) - t0).TotalSeconds, 0);
                form.Close();
            });
        }

        [Fact]
        public void Export_writes_two_series_as_csv_and_refuses_an_unknown_extension()
        {
            Ui.Run(() =>
            {
                // The culture is set for the export and restored in finally, since the shared UI
                // thread runs every later test.
                var culture = Thread.CurrentThread.CurrentCulture;
                try
                {
                    Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    // PK 2 is registered before PK 1, yet the expected header lists PK 1 first.
                    var (devB, pdB) = Device("PK 2");
                    var (devA, pdA) = Device("PK 1");
                    var form = Open(devB, devA);
                    var time = new DateTime(2024, 11, 15, 10, 20, 30, 250);
                    // 0x3039 is 12345 and 0xFFF6 is -10, which are expected in the file as 1234,5
                    // and -1 after the tenths scaling.
                    pdA.PdInUpdate(time, new byte[] { 0x30, 0x39 });
                    pdB.PdInUpdate(time.AddSeconds(1), new byte[] { 0xFF, 0xF6 });
                    // A new file name in the temp folder on every run keeps runs from colliding.
                    var file = Path.Combine(Path.GetTempPath(), "chart_" + Guid.NewGuid() + ".csv");
                    var texts = AnswerDialogs(file);
                    Call(form, "toolStripButton_ExportAll_Click", null, EventArgs.Empty);
                    Assert.True(Ui.WaitFor(() => texts.Count == 1));
                    Assert.Equal("Export successfully completed", texts[0]);
                    // Even under en-US the file holds a decimal comma and a comma before the
                    // milliseconds; each timestamp gets its own row, and a series with no value at
                    // that time leaves its cell empty. The sep=; line ends with
                    // Environment.NewLine, the rows with CRLF.
                    Assert.Equal("sep=;" + Environment.NewLine + "Name;Timestamp;PK 1 Temperature;PK 2 Temperature\r\n" +
                        "PK 1 Temperature;11/15/2024 10:20:30,250 AM;1234,5;\r\n" +
                        "PK 2 Temperature;11/15/2024 10:20:31,250 AM;;-1\r\n", File.ReadAllText(file));
                    File.Delete(file);

                    // The same data saved under a .txt name must make Export report an error.
                    var unknown = Path.ChangeExtension(file, ".txt");
                    texts = AnswerDialogs(unknown);
                    Call(form, "toolStripButton_ExportAll_Click", null, EventArgs.Empty);
                    Assert.True(Ui.WaitFor(() => texts.Count == 1));
                    Assert.Equal("Error while exporting the measurement series", texts[0]);
                    form.Close();
                }
                finally { Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture; }
            });
        }

        [Fact]
        public void Export_refuses_more_than_65535_rows_for_xls()
        {
            Ui.Run(() =>
            {
                var (dev, _) = Device("PK 11 - COM3");
                var form = Open(dev);
                // Timestamps one millisecond apart, starting a day back, keep all 65536 values
                // distinct, one more than the 65535 rows expected to be allowed for xls.
                var t0 = DateTime.Now.AddDays(-1);
                // Values are published straight through the readout's measure handler, so no
                // process bytes have to be built.
                var publish = dev._devEventList[0].Tmeasure.newMeasureValueHandler;
                for (int i = 0; i < 65536; i++)
                    publish(t0.AddMilliseconds(i), i);
                var file = Path.Combine(Path.GetTempPath(), "chart_" + Guid.NewGuid() + ".xls");
                var texts = AnswerDialogs(file);
                Call(form, "toolStripButton_ExportAll_Click", null, EventArgs.Empty);
                // Thirty seconds are allowed because the export has 65536 points to gather before
                // it refuses.
                Assert.True(Ui.WaitFor(() => texts.Count == 1, 30000));
                Assert.StartsWith("Error during export. Too many data points", texts[0]);
                // The refused export must leave no file behind.
                Assert.False(File.Exists(file));
                form.Close();
            });
        }

        [Fact]
        public void The_chart_prints_in_landscape_without_margins()
        {
            Ui.Run(() =>
            {
                var (dev, pd) = Device("PK 11 - COM3");
                var form = Open(dev);
                // One point is published so the printed chart has content.
                pd.PdInUpdate(DateTime.Now, new byte[] { 0x01, 0x2C });
                var document = Get<Chart>(form, "chart1").Printing.PrintDocument;
                Assert.True(document.DefaultPageSettings.Landscape);
                Assert.Equal(0, document.DefaultPageSettings.Margins.Left);
                // A preview controller renders the page into an image instead of sending it to a
                // printer.
                var preview = new System.Drawing.Printing.PreviewPrintController();
                document.PrintController = preview;
                Get<Chart>(form, "chart1").Printing.Print(false);
                var page = (System.Drawing.Bitmap)preview.GetPreviewPageInfo().Single().Image;
                // Pixels every 8 px along the middle row are compared with the top-left corner; at
                // least one must differ, showing that the chart was drawn on the page.
                Assert.Contains(Enumerable.Range(0, page.Width / 8).Select(x => page.GetPixel(x * 8, page.Height / 2)),
                    c => c.ToArgb() != page.GetPixel(0, 0).ToArgb());
                form.Close();
            });
        }
    }
}
