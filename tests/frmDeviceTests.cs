/*
 * Runs device windows against the masters listed by clsUSBIOLMaster.GetMasters and checks both
 * what they show and what reaches the device. WithWindow opens a window on a master and port,
 * waits until it has published its event list, runs the test body and closes the window even when
 * an assertion fails. Row finds a parameter control by group box title and control name, and
 * DeviceValue reads an index back from the port, so a test can edit a control and then wait until
 * the written bytes appear. Checks poll through Ui.WaitFor because parameter reads and writes
 * finish asynchronously on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TMGIOLUSBIF20_DOTNET.clsTMGIOLUSBIF20;
using Xunit;

namespace IOLUserTool.Tests
{
    public class frmDeviceTests
    {
        // Opens the window on a stand-in port, waits for its published list, closes it afterwards.
        private static void WithWindow(string masterName, int port, Action<frmDevice, clsUSBIOLMaster> body)
        {
            Ui.Run(() =>
            {
                // First throws if no master has this name; the port number picks the device under
                // test: on IOLM1, port 1 holds a Q model, port 2 a T model and port 3 an unknown
                // device.
                clsUSBIOLMaster master = clsUSBIOLMaster.GetMasters().First(m => m.Name == masterName);
                PriorityLock lck = null;
                var form = new frmDevice(new TIolCom(master, port, ref lck));
                int notified = 0;
                // Each notification must carry the window's own list; the count shows how often it
                // was published.
                form.NotifyEventlist += (s, list) => { Assert.Same(form._devEventList, list); notified++; };
                try
                {
                    form.Show();
                    Assert.True(Ui.WaitFor(() => notified == 1));
                    body(form, master);
                    // Still one after the body: nothing a test does may publish the list a second
                    // time.
                    Assert.Equal(1, notified);
                }
                finally
                {
                    // Closing in finally runs even when the body fails;
                    // Port_menu_actions_and_closing_reach_the_port relies on the close to find the
                    // port inactive.
                    form.Close();
                }
            });
        }

        private static T Row<T>(frmDevice form, string group, string name) where T : Control
        {
            // Controls.Find with true searches nested controls; First throws when the group or the
            // named control is missing, which fails the test at once.
            return (T)form.flpGroups.Controls.Cast<GroupBox>().First(b => b.Text == group).Controls.Find(name, true).First();
        }

        private static byte[] DeviceValue(clsUSBIOLMaster master, int port, int index)
        {
            byte[] data = null;
            int stat = 0;
            // Reads subindex 0 of the index; the status code is not checked.
            master.Port[port].IOL_ReadReq(index, 0, ref data, ref stat);
            return data;
        }

        private static bool Wait(Func<bool> cond) => Ui.WaitFor(cond);

        [Fact]
        public void A_Q_model_shows_its_title_groups_device_values_and_publishes_its_readouts()
        {
            WithWindow("IOLM1", 1, (form, master) =>
            {
                // The title is the product and its range, then master:port, ending in a space.
                Assert.Equal("PX 40 500..1400 - IOLM1:1 ", form.Text);
                Assert.Equal(new[] { "Lambda1", "Lambda2", "Quotient", "CalLambda1", "CalLambda2", "CalQuotient", "Dout1", "Dout2", "Aout", "Misc" },
                    form.flpGroups.Controls.Cast<GroupBox>().Select(b => b.Text));
                var emissivity = Row<NumericUpDown>(form, "Quotient", "Emissivity [%]");
                // Enabled is awaited together with the value, since the control is filled only
                // once its parameter has been read.
                Assert.True(Wait(() => emissivity.Enabled && emissivity.Value == 100.0m));
                // The device does not hold Aout Function: once read, it shows disabled and empty.
                var unreadable = Row<ComboBox>(form, "Aout", "Function");
                // ReadMarker clears once the read attempt is over, after which the control must be
                // disabled and blank.
                Assert.True(Wait(() => !((TParameter)unreadable.Tag).ReadMarker));
                Assert.False(unreadable.Enabled);
                Assert.Equal("", unreadable.Text);
                // Product and tag are also filled by reads, so they are awaited as well.
                Assert.True(Wait(() => form.lblProduct.Text == "PX 40" && form.txtTag.Text == "Furnace zone 1"));
                // Six readouts belong to this window, picked out by its title, in this order.
                Assert.Equal(new[] { "Temperature L1", "Temperature L2", "Temperature Q", "Product name", "Serial number", "Firmware revision" },
                    form._devEventList.Where(d => d.Devicename == form.Text).Select(d => d.Name));
                // A failed read shows the tag, a label and a check box disabled and empty.
                foreach (var control in new Control[] { form.txtTag, form.lblProduct, Row<CheckBox>(form, "CalLambda1", "Cal Enable") })
                {
                    ((TParameter)control.Tag).ParUpdate(DateTime.Now, null);
                    Assert.False(control.Enabled);
                    Assert.Equal("", control.Text);
                }
            });
        }

        [Fact]
        public void Edited_numeric_combo_and_check_box_values_reach_the_device()
        {
            WithWindow("IOLM1", 1, (form, master) =>
            {
                var unit = Row<ComboBox>(form, "Misc", "Unit");
                // Edits start only after Unit is enabled, that is after its value has been read.
                Assert.True(Wait(() => unit.Enabled));
                // 95.5 % is expected in tenths: 955 is 0x03BB at index 0x40.
                Row<NumericUpDown>(form, "Lambda1", "Emissivity [%]").Value = 95.5m;
                unit.SelectedIndex = 1;
                Row<CheckBox>(form, "CalLambda1", "Cal Enable").Checked = true;
                // The three edits are checked at indices 0x40, 0x98 and 0x54, each read back until
                // it matches.
                Assert.True(Wait(() => DeviceValue(master, 1, 0x40).SequenceEqual(new byte[] { 0x03, 0xBB })));
                Assert.True(Wait(() => DeviceValue(master, 1, 0x98).SequenceEqual(new byte[] { 1 })));
                Assert.True(Wait(() => DeviceValue(master, 1, 0x54).SequenceEqual(new byte[] { 1 })));
            });
        }

        [Fact]
        public void The_memory_combo_shows_and_hides_the_peakhold_and_ATD_fields()
        {
            WithWindow("IOLM1", 1, (form, master) =>
            {
                var memory = Row<ComboBox>(form, "Lambda1", "Memory");
                var peakhold = Row<NumericUpDown>(form, "Lambda1", "Peakhold [s]");
                var atd = Row<NumericUpDown>(form, "Lambda1", "ATD time delay [s]");
                Assert.True(Wait(() => memory.Enabled && peakhold.Visible && !atd.Visible));
                // Choosing index 2 of Memory must hide Peakhold and show ATD time delay.
                memory.SelectedIndex = 2;
                Assert.True(Wait(() => !peakhold.Visible && atd.Visible));
            });
        }

        [Fact]
        public void Command_buttons_skip_zero_values_and_write_their_byte_to_index_2()
        {
            WithWindow("IOLM1", 1, (form, master) =>
            {
                var buttons = form.flpCommands.Controls.Cast<Button>().ToList();
                // Exactly these three buttons in this order; the first carries a background image.
                Assert.Equal(new[] { "Start Simulation", "Stop Simulation", "Factory Reset" }, buttons.Select(b => b.Text));
                Assert.NotNull(buttons[0].BackgroundImage);
                // Stop Simulation must write the single byte 180 to index 2.
                buttons[1].PerformClick();
                Assert.True(Wait(() => DeviceValue(master, 1, 2).SequenceEqual(new byte[] { 180 })));
            });
        }

        [Fact]
        public void Process_data_shows_temperatures_sentinels_and_lamps()
        {
            WithWindow("IOLM1", 1, (form, master) =>
            {
                // The first Q reading must lie within the 500..1400 range named in the title.
                Assert.True(Wait(() => double.TryParse(form.lblTempQ.Text, out double t) && t >= 500 && t <= 1400));
                Assert.True(form.lblTempL2.Visible);
                // L1 = UL, L2 = 30.0, Q = 0; output 1 on, output 2 off.
                byte[] input = { 0x80, 0x09, 0x01, 0x2C, 0, 0, 0, 0, 0, 0x01 };
                // Every label and lamp decodes the same ten-byte input through its own
                // TProcessdata tag.
                foreach (var label in new Control[] { form.lblTempL1, form.lblTempL2, form.picOut1, form.picOut2 })
                    ((TProcessdata)label.Tag).PdInUpdate(DateTime.Now, input);
                Assert.Equal("UL", form.lblTempL1.Text);
                // F1 formats with the current culture, so the expected text is built the same way.
                Assert.Equal(30.0.ToString("F1"), form.lblTempL2.Text);
                // Pixel (8, 8) of each lamp must be red for an active output and white for an
                // inactive one.
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)form.picOut1.Image).GetPixel(8, 8).ToArgb());
                Assert.Equal(Color.White.ToArgb(), ((Bitmap)form.picOut2.Image).GetPixel(8, 8).ToArgb());
            });
        }

        [Fact]
        public void Status_and_event_texts_follow_the_device_and_the_series_bit_layout()
        {
            WithWindow("IOLM1", 1, (form, master) =>
            {
                Assert.True(Wait(() => form.tsslStatus.Text == "Device-OK"));
                // Active event names follow a fixed prefix and are joined with a slash.
                Assert.True(Wait(() => form.tsslEvents.Text == "  Active events:  CALIBRATION  /  SIMULATION"));
                byte[] data = { 0, 0, 0, 0x40 };
                int error = 0;
                // Setting bit 0x40 in the last of four bytes at index 0x100 must replace the
                // active events with OVERVOLTAGE on this device.
                master.Port[1].IOL_WriteReq(0x100, 0, ref data, ref error);
                Assert.True(Wait(() => form.tsslEvents.Text == "  Active events:  OVERVOLTAGE"));
            });
            WithWindow("IOLM2", 1, (form, master) =>
            {
                byte[] data = { 0, 0, 0, 0x40 };
                int error = 0;
                master.Port[1].IOL_WriteReq(0x100, 0, ref data, ref error);
                // The same bit must read as UNDERVOLTAGE on the device behind IOLM2, which lays
                // out its event bits differently.
                Assert.True(Wait(() => form.tsslEvents.Text == "  Active events:  UNDERVOLTAGE"));
            });
        }

        [Fact]
        public void The_histogram_shows_the_28_operating_hour_columns()
        {
            WithWindow("IOLM1", 1, (form, master) =>
            {
                var points = form.chartHours.Series[0].Points;
                // Waiting on column 12 makes sure the histogram has been filled before the other
                // checks run.
                Assert.True(Wait(() => points[12].YValues[0] == 900));
                Assert.Equal(28, points.Count);
                Assert.Equal(3, points[0].YValues[0]);
                // The Y axis tops out at 1080, which is 1.2 times the 900 in column 12.
                Assert.Equal(1080, form.chartHours.ChartAreas[0].AxisY.Maximum, 3);
            });
        }

        [Fact]
        public void A_T_model_shows_one_temperature_and_a_linearization_point_reaches_the_device()
        {
            WithWindow("IOLM1", 2, (form, master) =>
            {
                Assert.Equal("PK 11 0..1000 - IOLM1:2 ", form.Text);
                // A T model has a single temperature, so the second readout is hidden.
                Assert.False(form.lblTempL2.Visible);
                Assert.True(Wait(() => double.TryParse(form.lblTempL1.Text, out double t) && t >= 0 && t <= 1000));
                var linearize = Row<ucParLinearize>(form, "Lambda1", "Linearize points");
                Assert.True(Wait(() => linearize.pointsButton.Enabled));
                linearize.pointsButton.PerformClick();
                // After the button is clicked, the first X value is expected to be 166.7 as read
                // from the device.
                Assert.Equal(166.7m, linearize.pointX[0].Value);
                linearize.pointX[0].Value = 170.0m;
                // 170.0 is expected in tenths: 1700 is 0x06A4, the first two bytes at index 0x9C.
                Assert.True(Wait(() => DeviceValue(master, 2, 0x9C).Take(4).SequenceEqual(new byte[] { 0x06, 0xA4, 0x06, 0x97 })));
            });
        }

        [Fact]
        public void Port_menu_actions_and_closing_reach_the_port()
        {
            // Kept outside the window so its mode can still be checked after WithWindow has closed
            // it.
            clsPort port = null;
            WithWindow("IOLM1", 2, (form, master) =>
            {
                port = master.Port[2];
                form.sioModeToolStripMenuItem.PerformClick();
                Assert.True(Wait(() => port.Mode.ActualMode == eMode.SIO));
                form.ioLinkModeToolStripMenuItem.PerformClick();
                Assert.True(Wait(() => port.Mode.ActualMode == eMode.IOL));
                form.fallbackToolStripMenuItem.PerformClick();
                // Fallback must leave the port in SIO mode.
                Assert.True(Wait(() => port.Mode.ActualMode == eMode.SIO));
            });
            // Closing the window must have switched the port inactive.
            Assert.Equal(eMode.Inactive, port.Mode.ActualMode);
        }

        [Fact]
        public void An_unknown_device_id_gives_the_generic_title_and_no_parameter_boxes()
        {
            WithWindow("IOLM1", 3, (form, master) =>
            {
                // An unknown ID gives the generic title, the product name is still read from the
                // device, and no group or command controls are built.
                Assert.Equal("PX xx generic - IOLM1:3 ", form.Text);
                Assert.True(Wait(() => form.lblProduct.Text == "XY 1"));
                Assert.Empty(form.flpGroups.Controls);
                Assert.Empty(form.flpCommands.Controls);
            });
        }
    }
}
