/*
 * Runs TIolCom against the simulated USB IO-Link masters, which GetMasters builds anew from
 * devices.txt on each call, so every test gets fresh ports and parameter memory. Tests put a port
 * into IO-Link operation, SIO, fallback or deactivation and check what TIolCom reports: identity,
 * ISDU reads and writes, process data and the errors given when the port does not communicate.
 * Expected names, IDs and lengths come from devices.txt; temperature checks follow the simulator's
 * sine over 80 % of each port's range.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using TMGIOLUSBIF20_DOTNET.clsTMGIOLUSBIF20;
using Xunit;

namespace IOLUserTool.Tests
{
    public class TIolComTests
    {
        /// <summary>
        /// Builds a TIolCom on one port of the named simulated master, passing a null PriorityLock
        /// by reference.
        /// </summary>
        private static TIolCom Com(int port, string master = "IOLM1")
        {
            PriorityLock l = null;
            return new TIolCom(clsUSBIOLMaster.GetMasters().Find(m => m.Name == master), port, ref l);
        }

        /// <summary>
        /// Reads a big-endian Int16; the cast to short keeps the sign, so 0xFF, 0xFE gives -2.
        /// </summary>
        private static int I16(byte[] d, int at) => (short)(d[at] << 8 | d[at + 1]);

        [Fact]
        public async Task Operating_port_identifies_its_device()
        {
            var com = Com(1);
            // In the simulator the IOL mode casts to eDeviceState.Operate, as both enums share
            // their order.
            Assert.True(await com.ToOperateAsync());
            Assert.Equal(eMode.IOL, com.ActualMode);
            Assert.Equal(eDeviceState.Operate, com.DeviceState);
            Assert.Equal(eError.OK, await com.GetIOLinkGetModeAsync(false));
            Assert.Equal(832, await com.GetIOLinkVendorIDAsync());
            Assert.Equal(0x102801, await com.GetIOLinkDeviceIDAsync());
            Assert.Equal(10, await com.GetIOLinkPDInLengthAsync());
            var name = await com.IOLinkReadReqAsync(0x12, 0);
            Assert.Equal("PX 40", Encoding.UTF8.GetString(name.data));
            // Index 0x101 is expected to hold 112 bytes on this device.
            Assert.Equal(112, (await com.IOLinkReadReqAsync(0x101, 0)).data.Length);
        }

        [Fact]
        public async Task Unconfigured_port_gives_no_identity_and_refuses_isdu_and_inputs()
        {
            var com = Com(2);
            // A simulated port starts Inactive, and identity reads give 0 because the simulator
            // reports IDs only while the port is in IO-Link operation.
            Assert.Equal(eMode.Inactive, com.ActualMode);
            Assert.Equal(0, await com.GetIOLinkDeviceIDAsync());
            var read = await com.IOLinkReadReqAsync(0x12, 0);
            Assert.Equal(eError.NotOperate, read.Status);
            Assert.Null(read.data);
            Assert.Equal(eError.NotOperate, (await com.IOLinkWriteReqAsync(0x18, 0, new byte[] { 0x41 })).Status);
            var inputs = await com.GetIOLinkInputsAsync();
            Assert.Equal(eError.NotOperate, inputs.Status);
            // The simulator sets the input length to 0 when not operating, so no input bytes are
            // expected.
            Assert.Empty(inputs.In);
            // Fallback needs running IO-Link communication, so it fails here.
            Assert.False(await com.FallbackPortAsync());
        }

        [Fact]
        public async Task Write_is_stored_and_printed_and_unknown_index_fails()
        {
            var com = Com(1);
            await com.ToOperateAsync();
            // Console output is captured because the simulator prints each write; the finally
            // block puts the old writer back even if an assert fails.
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Assert.Equal((eError.OK, 0), await com.IOLinkWriteReqAsync(0x18, 0, Encoding.UTF8.GetBytes("Oven")));
                Assert.Equal((eError.OK, 0), await com.IOLinkWriteReqAsync(2, 0, new byte[] { 0xA0 }));
            }
            finally
            {
                Console.SetOut(console);
            }
            // 4F 76 65 6E are the UTF-8 bytes of "Oven"; index 0x18 is printed in decimal as 24.
            Assert.Contains("IOLM1 port 1 write index 24 subindex 0: 4F 76 65 6E", output.ToString());
            Assert.Contains("IOLM1 port 1 write index 2 subindex 0: A0", output.ToString());
            Assert.Equal("Oven", Encoding.UTF8.GetString((await com.IOLinkReadReqAsync(0x18, 0)).data));
            // 0x93 (Aout Function) is left out of the Q device on purpose.
            var missing = await com.IOLinkReadReqAsync(0x93, 0);
            // The simulator answers an index it does not hold with stat 0x8011 and no data.
            Assert.Equal((eError.IsduError, (byte[])null, 0x8011), (missing.Status, missing.data, missing.Stat));
        }

        [Fact]
        public async Task Inputs_carry_temperatures_in_range_and_switch_outputs()
        {
            var q = Com(1);
            await q.ToOperateAsync();
            var pd = await q.GetIOLinkInputsAsync();
            Assert.Equal(eError.OK, pd.Status);
            Assert.Equal(eDeviceState.Operate, pd.Stat.DeviceState);
            Assert.Equal(10, pd.In.Length);
            // Bytes 0, 2 and 4 carry the two single-wavelength temperatures and the quotient
            // temperature in tenths, so 5000 to 14000 means 500.0 to 1400.0.
            for (int at = 0; at <= 4; at += 2)
                Assert.InRange(I16(pd.In, at), 5000, 14000);
            // Switch output 1 is set when the temperature is above mid-range, which the test takes
            // to be 9500 tenths; a reading that rounds to exactly 9500 may lie on either side, so
            // it is skipped.
            if (I16(pd.In, 4) != 9500)
                Assert.Equal(I16(pd.In, 4) > 9500, (pd.In[9] & 1) != 0);

            var t = Com(2);
            await t.ToOperateAsync();
            pd = await t.GetIOLinkInputsAsync();
            // Port 2 has 4 bytes of process data: the temperature in bytes 0 and 1 and switch
            // outputs in byte 3, so byte 2 is always cleared.
            Assert.Equal(4, pd.In.Length);
            Assert.InRange(I16(pd.In, 0), 0, 10000);
            Assert.Equal(0, pd.In[2]);
        }

        [Fact]
        public async Task SIO_and_fallback_leave_IO_Link()
        {
            var com = Com(1, "IOLM2");
            await com.ToOperateAsync();
            Assert.True(await com.FallbackPortAsync());
            Assert.Equal(eMode.SIO, com.ActualMode);
            // After fallback the port is in SIO, and the simulator's SIO mode casts to
            // eDeviceState.SIO.
            Assert.Equal(eDeviceState.SIO, com.DeviceState);
            Assert.Equal(eError.NotOperate, (await com.IOLinkReadReqAsync(0x12, 0)).Status);

            var sio = Com(3);
            Assert.True(await sio.ToSIOAsync());
            Assert.Equal(eMode.SIO, sio.ActualMode);
            // In SIO the port has no IO-Link identity, so the vendor ID reads as 0.
            Assert.Equal(0, await sio.GetIOLinkVendorIDAsync());
        }

        [Fact]
        public async Task After_deactivation_every_call_fails_without_touching_the_port()
        {
            var master = clsUSBIOLMaster.GetMasters()[0];
            PriorityLock l = null;
            var com = new TIolCom(master, 1, ref l);
            await com.ToOperateAsync();
            Assert.True(await com.DeactivateAsync());
            Assert.Equal(eMode.Inactive, com.ActualMode);
            Assert.Equal(eConfiguredMode.None, master.Port[1].Configuration.ConfiguredMode);

            // Bring the port up behind the deactivated instance's back: it must still not use it.
            master.Port[1].Configuration.ConfiguredMode = eConfiguredMode.IOL;
            master.Port[1].Configuration.IOL_SetPortConfig();
            Assert.False(await com.ToSIOAsync());
            Assert.False(await com.FallbackPortAsync());
            Assert.False(await com.ToOperateAsync());
            // The port is still in IO-Link mode, so none of the three calls above reached it.
            Assert.Equal(eMode.IOL, master.Port[1].Mode.ActualMode);
            // A deactivated instance is expected to answer -1, a value none of the eError members
            // has, instead of asking the port.
            Assert.Equal(unchecked((eError)(-1)), await com.GetIOLinkGetModeAsync(true));
            Assert.Equal(0, await com.GetIOLinkVendorIDAsync());
            Assert.Equal(0, await com.GetIOLinkDeviceIDAsync());
            Assert.Equal(0, await com.GetIOLinkPDInLengthAsync());
            var inputs = await com.GetIOLinkInputsAsync();
            Assert.Equal((unchecked((eError)(-1)), (byte[])null, (clsDeviceState)null), (inputs.Status, inputs.In, inputs.Stat));
            Assert.Equal((unchecked((eError)(-1)), (byte[])null, 0), await com.IOLinkReadReqAsync(0x12, 0));
            Assert.Equal((unchecked((eError)(-1)), 0), await com.IOLinkWriteReqAsync(0x18, 0, new byte[] { 0x41 }));
            var sync = new TSyncObj();
            sync.setData(new byte[] { 0x42 });
            // The overload taking a TSyncObj is expected to report 0 here.
            Assert.Equal(((eError)0, 0), await com.IOLinkWriteReqAsync(0x18, 0, sync));
            Assert.True(await com.DeactivateAsync());

            var other = new TIolCom(master, 1, ref l);
            // A new TIolCom on the same master reads the device's original name, so neither write
            // reached the port.
            Assert.Equal("Furnace zone 1", Encoding.UTF8.GetString((await other.IOLinkReadReqAsync(0x18, 0)).data));
        }

        [Fact]
        public async Task Deactivating_an_unconfigured_port_reports_false_and_still_terminates()
        {
            var com = Com(2);
            // Deactivating a port that was never configured reports false, yet the instance is
            // still shut down: ToOperateAsync then fails and the mode stays Inactive.
            Assert.False(await com.DeactivateAsync());
            Assert.False(await com.ToOperateAsync());
            Assert.Equal(eMode.Inactive, com.ActualMode);
        }
    }
}
