// Stand-in for the maker's USB IO-Link master .NET driver (TMGIOLUSBIF20_DOTNET): simulated
// masters with a pyrometer on each port, read from devices.txt beside this assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace TMGIOLUSBIF20_DOTNET.clsTMGIOLUSBIF20
{
    public enum eError { OK = 0, NotOperate, IsduError }

    // eConfiguredMode, eMode and eDeviceState share their order, so a mode casts to the others.
    public enum eConfiguredMode { None = 0, IOL, SIO }

    public enum eMode { Inactive = 0, IOL, SIO }

    public enum eDeviceState { Inactive = 0, Operate, SIO }

    public enum eCommand { PortSIO }

    public class clsUSBIOLMaster
    {
        public string Name { get; private set; }

        public SortedDictionary<int, clsPort> Port { get; } = new SortedDictionary<int, clsPort>();

        /// <summary>
        /// Reads devices.txt and returns new masters with fresh simulated devices.
        /// </summary>
        public static List<clsUSBIOLMaster> GetMasters()
        {
            var masters = new List<clsUSBIOLMaster>();
            clsPort port = null;
            // CodeBase rather than Location, so a shadow-copied assembly still finds the file.
            string dir = Path.GetDirectoryName(new Uri(typeof(clsUSBIOLMaster).Assembly.CodeBase).LocalPath);
            foreach (string raw in File.ReadAllLines(Path.Combine(dir, "devices.txt")))
            {
                string line = raw.Split('#')[0].Trim();
                if (line.Length == 0)
                    continue;
                string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f[0] == "master")
                    masters.Add(new clsUSBIOLMaster { Name = f[1] });
                else if (f[0] == "port")
                {
                    port = new clsPort(masters.Last().Name, Num(f[1]), Num(f[2]), Num(f[3]), Num(f[4]), Num(f[5]), Num(f[6]));
                    masters.Last().Port[Num(f[1])] = port;
                }
                else
                {
                    int q = line.IndexOf('"');
                    string hex = string.Concat(f.Skip(2));
                    port.Memory[(Num(f[0]), Num(f[1]))] = q >= 0
                        ? Encoding.UTF8.GetBytes(line.Substring(q + 1, line.LastIndexOf('"') - q - 1))
                        : Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
                }
            }
            return masters;
        }

        private static int Num(string s) => s.StartsWith("0x") ? Convert.ToInt32(s.Substring(2), 16) : int.Parse(s);
    }

    /// <summary>
    /// One port with its simulated device: parameter memory, process data and mode.
    /// </summary>
    public class clsPort
    {
        internal readonly Dictionary<(int, int), byte[]> Memory = new Dictionary<(int, int), byte[]>();
        private readonly string master;
        private readonly int number, pdLength, tMin, tMax;
        private readonly DateTime start = DateTime.Now;

        public clsMode Mode { get; }
        public clsConfiguration Configuration { get; }
        public clsInputs Inputs { get; } = new clsInputs();
        public clsDeviceState DeviceState => Mode.DeviceState;

        internal clsPort(string master, int number, int vendorId, int deviceId, int pdLength, int tMin, int tMax)
        {
            this.master = master;
            this.number = number;
            this.pdLength = pdLength;
            this.tMin = tMin;
            this.tMax = tMax;
            Mode = new clsMode(this, vendorId, deviceId, pdLength);
            Configuration = new clsConfiguration(this);
        }

        internal bool Operating => Mode.ActualMode == eMode.IOL;

        internal void SetMode(eMode mode)
        {
            Mode.ActualMode = mode;
            Mode.DeviceState.DeviceState = (eDeviceState)mode;
        }

        /// <summary>
        /// Fallback: the device leaves IO-Link for SIO; needs a running communication.
        /// </summary>
        public eError IOL_SetCommand(eCommand command)
        {
            if (!Operating)
                return eError.NotOperate;
            SetMode(eMode.SIO);
            return eError.OK;
        }

        /// <summary>
        /// Temperatures as Int16 tenths, big-endian, on a one-minute sine over 80 % of the range;
        /// switch output 1 above mid-range, 2 above three quarters of the swing.
        /// </summary>
        public eError IOL_ReadInputs()
        {
            Inputs.Length = Operating ? pdLength : 0;
            if (!Operating)
                return eError.NotOperate;
            double mid = (tMin + tMax) / 2.0, amp = (tMax - tMin) * 0.4;
            double t = mid + amp * Math.Sin((DateTime.Now - start).TotalSeconds * Math.PI / 30);
            byte sp = (byte)((t > mid ? 1 : 0) | (t > mid + amp / 2 ? 2 : 0));
            Array.Clear(Inputs.Data, 0, Inputs.Data.Length);
            if (pdLength >= 10)
            {
                // L1, L2, quotient temperature; switch outputs in byte 9
                Put(0, t - amp * 0.05);
                Put(2, t + amp * 0.05);
                Put(4, t);
                Inputs.Data[9] = sp;
            }
            else
            {
                Put(0, t);
                Inputs.Data[3] = sp;
            }
            return eError.OK;
        }

        private void Put(int at, double t)
        {
            short v = (short)Math.Round(t * 10);
            Inputs.Data[at] = (byte)(v >> 8);
            Inputs.Data[at + 1] = (byte)v;
        }

        /// <summary>
        /// ISDU read; stat gets 0x8011 (index not available) for an index the device does not hold.
        /// </summary>
        public eError IOL_ReadReq(int index, int subindex, ref byte[] data, ref int stat)
        {
            if (!Operating)
                return eError.NotOperate;
            if (!Memory.TryGetValue((index, subindex), out byte[] value))
            {
                stat = 0x8011;
                return eError.IsduError;
            }
            data = (byte[])value.Clone();
            stat = 0;
            return eError.OK;
        }

        public eError IOL_WriteReq(int index, int subindex, ref byte[] data, ref int errorCode)
        {
            if (!Operating)
                return eError.NotOperate;
            Memory[(index, subindex)] = (byte[])data.Clone();
            Console.WriteLine($"{master} port {number} write index {index} subindex {subindex}: {BitConverter.ToString(data).Replace('-', ' ')}");
            errorCode = 0;
            return eError.OK;
        }
    }

    public class clsMode
    {
        public eMode ActualMode { get; internal set; }
        public clsDeviceState DeviceState { get; } = new clsDeviceState();
        public clsDirectParameterPage1 DirectParameterPage1 { get; }

        internal clsMode(clsPort port, int vendorId, int deviceId, int pdLength)
        {
            DirectParameterPage1 = new clsDirectParameterPage1(port, vendorId, deviceId, pdLength);
        }

        // The simulated mode and state are always current.
        public eError IOL_GetMode(bool onlystate) => eError.OK;
    }

    /// <summary>
    /// Identification the master read from the device; 0 while there is no IO-Link communication.
    /// </summary>
    public class clsDirectParameterPage1
    {
        private readonly clsPort port;
        private readonly int vendorId, deviceId, pdLength;

        internal clsDirectParameterPage1(clsPort port, int vendorId, int deviceId, int pdLength)
        {
            this.port = port;
            this.vendorId = vendorId;
            this.deviceId = deviceId;
            this.pdLength = pdLength;
        }

        public int VendorId() => port.Operating ? vendorId : 0;
        public int DeviceId() => port.Operating ? deviceId : 0;
        public int PDInLength() => port.Operating ? pdLength : 0;
    }

    public class clsConfiguration
    {
        private readonly clsPort port;

        public eConfiguredMode ConfiguredMode { get; set; }

        internal clsConfiguration(clsPort port)
        {
            this.port = port;
        }

        public void Clear() => ConfiguredMode = eConfiguredMode.None;

        public eError IOL_SetPortConfig()
        {
            port.SetMode((eMode)ConfiguredMode);
            return eError.OK;
        }

        public eError Deactivate()
        {
            ConfiguredMode = eConfiguredMode.None;
            port.SetMode(eMode.Inactive);
            return eError.OK;
        }
    }

    public class clsInputs
    {
        public byte[] Data { get; } = new byte[32];
        public int Length { get; internal set; }
    }

    public class clsDeviceState
    {
        public eDeviceState DeviceState { get; internal set; }
    }
}
