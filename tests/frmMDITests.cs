/*
 * Starts the program as it starts for a user and checks the main window's port menu, then follows
 * a device window's readouts into the chart as that window closes and reopens. The first test
 * invokes the assembly's entry point, which returns only after the main window closes, so a timer
 * on the same thread reads the menu and closes the window. The second subscribes to the static
 * UpdateEvtDict event to see each published dictionary of device windows, and unsubscribes in
 * finally because the handler would otherwise outlive the test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace IOLUserTool.Tests
{
    public class frmMDITests
    {
        /// <summary>
        /// Single fails on a missing or duplicate caption, so every lookup also checks that the
        /// menu holds exactly one such item.
        /// </summary>
        private static ToolStripMenuItem Item(ToolStripItemCollection items, string text) =>
            items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);

        [Fact]
        public void The_start_opens_the_main_window_listing_each_masters_ports()
        {
            Ui.Run(() =>
            {
                string[] masters = null, ports = null;
                // Ticks run inside the message loop that the entry point starts; the first tick
                // that finds a visible main window stops the timer, reads the menu and closes the
                // window.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var mdi = Application.OpenForms.OfType<frmMDI>().FirstOrDefault(f => f.Visible);
                    if (mdi == null)
                        return;
                    timer.Dispose();
                    var items = Item(mdi.MainMenuStrip.Items, "Ports").DropDownItems;
                    masters = items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                    ports = Item(items, "IOLM1").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                    mdi.Close();
                };
                timer.Start();
                // Runs the program's real start on this thread; control comes back only after the
                // timer has closed the main window.
                typeof(frmMDI).Assembly.EntryPoint.Invoke(null, null);
                Assert.Equal(new[] { "IOLM1", "IOLM2" }, masters);
                Assert.Equal(new[] { "Port 1", "Port 2", "Port 3" }, ports);
            });
        }

        [Fact]
        public void A_device_window_publishes_to_the_chart_which_pauses_on_close_and_resumes_on_reopen()
        {
            Ui.Run(() =>
            {
                DictEventArgs last = null;
                EventHandler<DictEventArgs> handler = (s, e) => last = e;
                frmMDI.UpdateEvtDict += handler;
                var mdi = new frmMDI();
                try
                {
                    mdi.Show();
                    var port = Item(Item(Item(mdi.MainMenuStrip.Items, "Ports").DropDownItems, "IOLM1").DropDownItems, "Port 1");
                    port.PerformClick();
                    Assert.True(Ui.WaitFor(() => last != null && last.evtdictionary.Count == 1));
                    var device = last.evtdictionary.Keys.Single();
                    Assert.Same(mdi, device.MdiParent);
                    // The port's menu item stays disabled while its window is open and must be
                    // enabled again after the window closes.
                    Assert.False(port.Enabled);
                    Assert.Contains(last.evtdictionary[device], p => p.Chartlisted);

                    Item(mdi.MainMenuStrip.Items, "Chart").PerformClick();
                    var chartWindow = mdi.MdiChildren.OfType<frmChart>().Single();
                    var chart = (Chart)typeof(frmChart).GetField("chart1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chartWindow);
                    Assert.NotEmpty(chart.Series);
                    Assert.All(chart.Series, s => Assert.StartsWith(device.Text, s.Name));

                    device.Close();
                    Assert.True(Ui.WaitFor(() => last.evtdictionary.Count == 0));
                    Assert.True(port.Enabled);
                    Assert.All(chart.Series, s => Assert.EndsWith(" (paused)", s.Name));
                    // Points counts the buffered points of the first series through the chart
                    // extension.
                    int Points() => MSChartExtension.GetXYBufferAsync(chart.Series[0]).Result.Count;
                    int paused = Points();
                    // Pumps messages for 300 ms; the false result is ignored, and the count must
                    // not grow while the series is paused.
                    Ui.WaitFor(() => false, 300);
                    Assert.Equal(paused, Points());

                    // Reopening the same port must lift the paused mark and let points grow again.
                    port.PerformClick();
                    Assert.True(Ui.WaitFor(() => last.evtdictionary.Count == 1));
                    Assert.All(chart.Series, s => Assert.DoesNotContain("(paused)", s.Name));
                    Assert.True(Ui.WaitFor(() => Points() > paused));
                }
                finally
                {
                    frmMDI.UpdateEvtDict -= handler;
                    mdi.Close();
                }
            });
        }
    }
}
