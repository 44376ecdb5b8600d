/*
 * Tests the tool's rule code apart from any master: big-endian byte conversions, combo mappings,
 * the device factory's model lookup, how the memory combo shows and hides dependent fields, how
 * parameter controls keep a pending user edit and write their bytes, and PriorityLock's ordering.
 * Parameters are built with null first arguments and get their bytes straight through ParUpdate or
 * PdInUpdate. Tests that create Windows Forms controls run their body inside Ui.Run; the
 * conversion, factory and lock tests run on the test thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using TMG_IOL_IF_2_0;
using Xunit;

namespace IOLUserTool.Tests
{
    public class RulesTests
    {
        [Fact]
        public void TConvert_reads_and_writes_big_endian_with_its_limits()
        {
            // Bytes are read most significant first: 1, 2, 3, 4 give 0x01020304.
            Assert.Equal(0x01020304u, TConvert.dataToU32(new byte[] { 1, 2, 3, 4 }));
            Assert.Equal(-2m, TConvert.int16ToDecimal(new byte[] { 0xFF, 0xFE }));
            Assert.Equal(new byte[] { 0xFF, 0xFE }, TConvert.decimalToInt16(-2m));
            // 300 does not fit in a byte; the expected result is 0xFF, so values are clamped at
            // the top of the range rather than wrapped.
            Assert.Equal(new byte[] { 0xFF }, TConvert.decimalToUInt8(300m));
            Assert.Equal(new byte[] { 0x01, 0x23 }, TConvert.rightShift(new byte[] { 0x12, 0x34 }, 4));
            Assert.Empty(TConvert.rightShift(new byte[] { 0x12, 0x34 }, 16));
            // The text ends at the first zero byte, so the space after it is not part of the
            // result.
            Assert.Equal("abc", TConvert.dataToString(new byte[] { 0x61, 0x62, 0x63, 0, 0x20 }));
            // -32760 tenths is expected to come out as the text UL rather than as a number.
            Assert.Equal("UL", TConvert.int16ToTemperaturestring(TConvert.decimalToInt16(-32760m)));
            // 215 tenths gives 21.5; the comma is replaced because the decimal separator depends
            // on the current culture.
            Assert.Equal("21.5", TConvert.int16ToTemperaturestring(TConvert.decimalToInt16(215m)).Replace(',', '.'));
        }

        [Fact]
        public void TComboEntry_maps_index_and_value_and_unknown_values_to_the_first_entry()
        {
            var entry = new TComboEntry(new TComboEntry.TComboItem(4, "a"), new TComboEntry.TComboItem(7, "b"));
            Assert.Equal(7, entry.indexToValue(1));
            Assert.Equal(1, entry.valueToIndex(7));
            Assert.Equal(0, entry.valueToIndex(99));
        }

        [Fact]
        public void The_factory_finds_known_models_and_falls_back_for_unknown_ids_and_vendors()
        {
            // Vendor 832 with device 0x102801 and 10 bytes of process data is expected to be the
            // PX 40, with quotient parameters and a simulation command.
            var (model, _, parameters, commands) = new TDeviceFactory().CreateNewDevicePropSet(832, 0x102801, 10);
            Assert.Equal("PX 40", model.name);
            Assert.Contains(parameters, p => p.Group == TParameter.EGroup.Quotient);
            Assert.Contains(commands, c => c.Bezeichner == "Start Simulation");

            // Both an unknown device ID under the known vendor and the known device ID under
            // another vendor must give the PX xx fallback with no process data, parameters or
            // commands.
            foreach (var (vendor, device) in new[] { (832, 0x7FFF01), (833, 0x102801) })
            {
                var (fallback, pd, pars, cmds) = new TDeviceFactory().CreateNewDevicePropSet(vendor, device, 4);
                Assert.Equal("PX xx", fallback.name);
                Assert.Empty(pd);
                Assert.Empty(pars);
                Assert.Empty(cmds);
            }
        }

        [Fact]
        public void The_memory_combo_shows_peakhold_ATD_and_DTD_fields_by_its_value()
        {
            // Item3 of the factory's tuple holds the parameters; only the Lambda1 group is kept so
            // the Memory entry found is that group's own.
            var parameters = new TDeviceFactory().CreateNewDevicePropSet(832, 0x102801, 10).Item3
                .Where(p => p.Group == TParameter.EGroup.Lambda1).ToList();
            var memory = (TParComboBox)parameters.First(p => p.Bezeichner == "Memory");
            var peakhold = parameters.First(p => p.Bezeichner == "Peakhold [s]");
            var atd = parameters.First(p => p.Bezeichner == "ATD time delay [s]");

            // Setting Shadow stands in for the device's value; checkControlFnc then tells whether
            // each dependent field applies, so peakhold and ATD are enabled by exclusive memory
            // modes.
            memory.Shadow = (int)TPyrometerDevice.EActivation.PEAKHOLD_PEAKHOLD;
            Assert.True(peakhold.checkControlFnc());
            Assert.False(atd.checkControlFnc());
            memory.Shadow = (int)TPyrometerDevice.EActivation.ATD_ATD;
            Assert.False(peakhold.checkControlFnc());
            Assert.True(atd.checkControlFnc());

            // Device 0x204401 is used because the DTD limit is looked for in its quotient group,
            // where OFF must disable it.
            var quotient = new TDeviceFactory().CreateNewDevicePropSet(832, 0x204401, 10).Item3
                .Where(p => p.Group == TParameter.EGroup.Quotient).ToList();
            var qMemory = (TParComboBox)quotient.First(p => p.Bezeichner == "Memory");
            var dtd = quotient.First(p => p.Bezeichner == "DTD-Limit [\u00B0C]");
            qMemory.Shadow = (int)TPyrometerDevice.EActivation.DTD_DTD;
            Assert.True(dtd.checkControlFnc());
            qMemory.Shadow = (int)TPyrometerDevice.EActivation.OFF_OFF;
            Assert.False(dtd.checkControlFnc());
        }

        [Fact]
        public void A_pending_write_is_not_overwritten_by_a_read()
        {
            Ui.Run(() =>
            {
                // An Int16 emissivity with range 10 to 110, step 0.1 and one decimal.
                var par = new TParNumUpDown(null, null, 0x40, 0, TParameter.EDatatype.Int16, "Emissivity [%]", TParameter.EGroup.Lambda1,
                    TParameter.EAccess.RW, TParameter.EDatastorage.DS, 10.0M, 110.0M, 0.1M, 1, 0.0M, 0.1M);
                var control = (System.Windows.Forms.NumericUpDown)par.makeControlSet(null).contr;
                // 0x03E8 is 1000, which at one decimal reads as 100.0.
                par.ParUpdate(DateTime.Now, new byte[] { 0x03, 0xE8 });
                Assert.Equal(100.0M, control.Value);
                // A user edit queues one write request in _parSync.
                control.Value = 95.5M;
                Assert.Equal(1u, par._parSync.Requests);
                // A device read that arrives while that write is pending must not replace the
                // user's 95.5 with the device's 100.0.
                par.ParUpdate(DateTime.Now, new byte[] { 0x03, 0xE8 });
                Assert.Equal(95.5M, control.Value);

                var lin = new TParLinearize05(null, null, 0x9C, 0, TParameter.EDatatype.Int16, "Linearize points", TParameter.EGroup.Lambda1,
                    TParameter.EAccess.RW, TParameter.EDatastorage.DS, 0.0M, 1000.0M, 0.1M, 1, 0.0M, 0.1M);
                var curve = (ucParLinearize)lin.makeControlSet(null).contr;
                // A 20-byte reading with only byte 1 set is fed before and after the edit; the
                // edited first X point, 12, must still be there after the second read.
                var device = new byte[20];
                device[1] = 100;
                lin.ParUpdate(DateTime.Now, device);
                curve.pointsButton.PerformClick();
                curve.pointX[0].Value = 12.0M;
                lin.ParUpdate(DateTime.Now, device);
                Assert.Equal(12.0f, curve.getPoints()[0].point_x);
                curve.Dispose();
            });
        }

        [Fact]
        public void A_UInt8_bit_combo_and_a_command_on_a_given_button_write_their_bytes()
        {
            Ui.Run(() =>
            {
                // The trailing 3 is the bit position the Off/On value occupies inside the byte.
                var bit = new TParComboBoxBituse(null, null, 0x50, 0, TParameter.EDatatype.UInt8, "Lock", TParameter.EGroup.Misc, TParameter.EAccess.RW,
                    TParameter.EDatastorage.DS, new TComboEntry(new TComboEntry.TComboItem(0, "Off"), new TComboEntry.TComboItem(1, "On")), 3);
                var combo = (System.Windows.Forms.ComboBox)bit.makeControlSet(null).contr;
                // The device byte 0x05 is 0000 0101.
                bit.ParUpdate(DateTime.Now, new byte[] { 0x05 });
                combo.SelectedIndex = 1;
                // Choosing On sets bit 3, 0x08, and keeps the other bits, so 0x05 becomes 0x0D.
                Assert.Equal(new byte[] { 0x0D }, bit._parSync.getData());

                var button = new System.Windows.Forms.Button { Text = "Reset" };
                // A command built on an existing button keeps that button's text; clicking it must
                // queue the single command byte 130.
                var command = new TParButtonCommand(null, null, "Reset", button, TParameter.EAccess.RW, null, 130);
                Assert.Equal("Reset", button.Text);
                command.ParClickAsync(button, EventArgs.Empty);
                Assert.Equal(new byte[] { 130 }, command._parSync.getData());
            });
        }

        [Fact]
        public void Process_data_controls_made_by_makeControlSet_carry_their_caption_and_lamp_state()
        {
            Ui.Run(() =>
            {
                Assert.Equal("Temperature", new TPdinLabel(0, 16, TParameter.EDatatype.Int16, "Temperature", TParameter.EGroup.Lambda1).makeControlSet(null).Item1.Text);
                // A lamp for switch output 1 fed one byte, 1, both before and after its controls
                // exist.
                var lamp = new TPdinPicBox(0, 1, TParameter.EDatatype.Bool, "Switch output 1", TParameter.EGroup.Dout1);
                lamp.makeControlSet(null);
                lamp.PdInUpdate(DateTime.Now, new byte[] { 1 });
                // makeControlSet is called twice; the picture box from the second call must show
                // red at pixel (8, 8) after the following update.
                var picture = (System.Windows.Forms.PictureBox)lamp.makeControlSet(null).Item2;
                lamp.PdInUpdate(DateTime.Now, new byte[] { 1 });
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), ((System.Drawing.Bitmap)picture.Image).GetPixel(8, 8).ToArgb());
            });
        }

        [Fact]
        public void PriorityLock_gives_the_lock_to_the_highest_waiting_priority_and_ignores_a_stray_unlock()
        {
            // Unlock before any Lock is expected to be ignored, so the Lock(1) on the next line
            // still holds the lock.
            var master = new PriorityLock();
            master.Unlock();
            master.Lock(1);
            var order = new List<int>();
            // Each thread locks with its own priority, records it, and releases so the next waiter
            // can go.
            var threads = new[] { 1, 10, 5 }.Select(priority => new Thread(() =>
            {
                master.Lock(priority);
                lock (order) order.Add(priority);
                master.Unlock();
            })).ToList();
            foreach (var thread in threads)
            {
                thread.Start();
                // The pause lets each thread start waiting before the next one starts, so all
                // three are queued when the main thread releases.
                Thread.Sleep(100);
            }
            // With 1, 10 and 5 waiting, the lock must go to 10, then 5, then 1, whatever order
            // they arrived in.
            master.Unlock();
            threads.ForEach(t => t.Join());
            Assert.Equal(new[] { 10, 5, 1 }, order);
        }
    }
}
