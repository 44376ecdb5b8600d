using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Timers;
using System.Linq;

namespace IOLUserTool
{
    static public class TVisualStyle
    {
        /// <summary>
        /// Paints a vertical gradient into a bitmap sized to the button at call time and uses it as
        /// the background. Call it again after the button is resized or its Enabled state changes,
        /// because the bitmap does not follow either.
        /// </summary>
        static public void buttonStyle(Button button)
        {
            Bitmap btnBitmap = new Bitmap(button.Width, button.Height);
            using (Graphics gFx = Graphics.FromImage(btnBitmap))
            {
                Rectangle gR = new Rectangle(0, 0, btnBitmap.Width, btnBitmap.Height);
                // Enabled buttons get a blue gradient and disabled ones a grey one, so the look
                // shows whether the button is enabled.
                if (button.Enabled)
                {
                    using (LinearGradientBrush gB = new
                    LinearGradientBrush(gR, Color.LightBlue, Color.LightSteelBlue,
                    LinearGradientMode.Vertical))
                    {
                        gFx.FillRectangle(gB, gR);
                    }
                }
                else
                {
                    using (LinearGradientBrush gB = new LinearGradientBrush(gR, Color.LightGray, Color.DarkGray, LinearGradientMode.Vertical))
                        gFx.FillRectangle(gB, gR);
                }
            }
            button.BackgroundImage = btnBitmap;
            // Keeps the current font face and size and only switches the style to bold.
            button.Font = new Font(button.Font.Name, button.Font.Size, FontStyle.Bold);
        }
    }



        static public class TConvert
    {
        //********************************************************************
        //    f u n c t i o n   ( f l o a t   d a t a t o F l o a t )
        //********************************************************************
        static public float dataToFloat(byte[] data)
        {
            // Any length other than 4 gives NaN instead of an exception. BitConverter reads in the
            // machine's byte order (little-endian on x86), while the integer helpers below read
            // big-endian.
            if (data.Length != 4)
                return float.NaN;
            return BitConverter.ToSingle(data, 0);
        }

        //********************************************************************
        //    f u n c t i o n   ( U 3 2   d a t a t o U 3 2 )
        //********************************************************************
        static public uint dataToU32(byte[] data)
        {
            // Big-endian: data[0] is the most significant byte. For example, {0x01,0x02,0x03,0x04}
            // gives 0x01020304 = 16909060. It needs at least 4 bytes; extra bytes are ignored.
            uint MSB = data[0];
            uint MiSB = data[1];
            uint MiLB = data[2];
            uint LSB = data[3];
            return (MSB << 24) + (MiSB << 16) + (MiLB << 8) + LSB;
        }

        //********************************************************************
        //    f u n c t i o n   ( U 1 6   d a t a t o U 1 6 )
        //********************************************************************
        static public uint dataToU16(byte[] data)
        {
            // Big-endian, and it needs at least 2 bytes. For example, {0x12,0x34} gives 0x1234 =
            // 4660.
            uint MSB = data[0];
            uint LSB = data[1];
            return (MSB << 8) + LSB;
        }

        //********************************************************************
        //    f u n c t i o n   ( U 8   d a t a t o U 8 )
        //********************************************************************
        static public byte dataToByte(byte[] data)
        {
            return data[0];
        }

        //********************************************************************
        //    f u n c t i o n   ( U 8   U 8 t o d a t a )
        //********************************************************************
        static public byte[] byteToData(byte value)
        {
            return new byte[] { value };
        }

        //********************************************************************
        //    f u n c t i o n   ( U 1 6   U 1 6 t o d a t a )
        //********************************************************************
        static public byte[] u16ToData(ushort value)
        {
            // Big-endian order, matching dataToU16. For example, 0x1234 gives {0x12,0x34}.
            return new byte[] { (byte)((value >> 8) & 0xff), (byte)(value & 0xff) };
        }

        //********************************************************************
        //    f u n c t i o n   ( s t r i n g t o d a t a )
        //********************************************************************
        static public byte[] stringToData(string text)
        {
            // Each UTF-16 char is cut to its low byte, so only characters up to U+00FF come
            // through unchanged. This is not the inverse of dataToString, which decodes as UTF-8.
            char[] transfer = text.ToCharArray();
            byte[] data = new byte[transfer.Length];
            for (int i = 0; i < transfer.Length; i++)
            {
                data[i] = (byte)transfer[i];
            }
            return data;
        }

        //********************************************************************
        //    f u n c t i o n   ( d a t a t o s t r i n g )
        //********************************************************************
        static public String dataToString(byte[] data)
        {
            // Leading and trailing spaces and NUL bytes are stripped, so a fixed-length,
            // NUL-padded device string comes back as just its text. An all-padding buffer gives an
            // empty string.
            char[] charsToTrim = { ' ', '\0' };       
            return System.Text.Encoding.UTF8.GetString(data,0, data.Length).Trim(charsToTrim);
        }
        //********************************************************************
        //    f u n c t i o n   ( b o o l   U i n t   )
        //********************************************************************

        static public byte[] boolToUInt8(bool data)
        {
            byte Data = (byte)(data ? 1 : 0);
      
            return new byte[] { Data };
        }

        static public bool uInt8ToBool(byte[] data)
        {
            // Any non-zero first byte counts as true. Only data[0] is read.
            return data[0] != 0;
        }

        //********************************************************************
        //    f u n c t i o n   ( I n t   U i n t 1 6   )
        //********************************************************************

        static public decimal int16ToDecimal(byte[] data)
        {
            double ret;

            uint MSB = data[0];
            uint LSB = data[1];

            // Big-endian two's complement: a top bit set in MSB means a negative value. For
            // example, {0xFF,0xFE} gives 65534, and 65536 - 65534 = 2, so -2. {0x80,0x00} gives
            // -32768.
            if (MSB > 127)
            {
                ret = ((65536 - ((MSB << 8) | LSB)) * -1);
            }
            else
            {   
                ret = ((MSB << 8) | LSB);
            }
      
            return (decimal)ret;
        }

        static public byte[] decimalToInt16(decimal data)
        {
            // Convert.ToInt16 rounds to the nearest even integer and throws OverflowException
            // outside -32768..32767. The shift keeps the sign bits, so -2 gives {0xFF,0xFE}.
            byte MSB = (byte)((Convert.ToInt16(data) >> 8) & 0xff);
            byte LSB = (byte)(Convert.ToInt16(data) & 0xff);
      
            return new byte[] { MSB, LSB };
        }

        static public decimal uInt16ToDecimal(byte[] data)
        {

            uint MSB = data[0];
            uint LSB = data[1];

            // Unsigned big-endian, range 0..65535.
            return (MSB << 8) | LSB;
        }

        static public byte[] decimalToUInt16(decimal data)
        {
            // Convert.ToUInt16 throws OverflowException for values below 0 or above 65535.
            // Fractions round to the nearest even integer.
            byte MSB = (byte)((Convert.ToUInt16(data) >> 8) & 0xff);
            byte LSB = (byte)(Convert.ToUInt16(data) & 0xff);

            return new byte[] { MSB, LSB };
        }

        static public decimal uint8ToDecimal(byte[] data)
        {
            return data[0];
        }

        static public byte[] decimalToUInt8(decimal data)
        {
            // Values above 255 are clamped to 0xFF instead of throwing. Negative values still
            // reach Convert.ToUInt16, which throws OverflowException.
            if (data > 255)
                return new byte[] { 0xff };
            byte Value = (byte)(Convert.ToUInt16(data) & 0xff);
            return new byte[] { Value };
        }

        /// <summary>
        /// Shifts a big-endian byte array right by bitshift bits and drops the whole bytes shifted
        /// out, so the result is bitshift/8 bytes shorter. For example, {0x12,0x34} shifted by 4
        /// gives {0x01,0x23}. Bits from the preceding byte fill the top of each output byte; the
        /// first byte gets zeros.
        /// </summary>
        static public byte[] rightShift(byte[] data, int bitshift)
        {   
            int i = data.Length - 1;
            int shiftBytes = bitshift / 8;
            int k = i - shiftBytes;
            byte [] newdata = new byte[k + 1];   
            i = i - shiftBytes;
            int j = bitshift % 8;
            try
            { 
                 do
                {
                    // When j is 0, data[i - 1] << 8 has no bits in the low byte, so the byte cast
                    // discards it and the byte is copied unchanged.
                    newdata[k] =  (byte)((data[i] >> j) | (i >= 1 ? (data[i - 1] << (8 - j)) : 0));
                    k--;
                    i--;
                } while (k >= 0);
            }
            catch(IndexOutOfRangeException)
            {
                // When the shift removes every byte, the output array is empty and the first store
                // falls outside it, so an empty array is returned.
                return new byte[] { };
            }
            
            return newdata;
        }

        static public string int16ToTemperaturestring(byte[] data)
        {
            // The raw value is in tenths. Three raw codes are reserved as markers: -32760 gives
            // "UL", 32760 gives "OL", and 32764 gives "NoData". Anything else prints with one
            // decimal, e.g. 215 gives "21.5".
            decimal d = int16ToDecimal(data) * 0.1m;
            string ret;

            if (d == -3276.0m)
            {
                ret = "UL";
            }

            else if (d == 3276.0m)
            {
                ret = "OL";
            }

            else if (d == 3276.4m)
            {
                ret = "NoData";
            }

            else
            {
                ret = string.Format("{0:F1}", d);
            }
            return ret;
        }
    }
    // -------------------------------------------------------------------
    public class TComboEntry
    {
        /// <summary>
        /// Order matters: list position is the combo box index used by indexToValue and
        /// valueToIndex.
        /// </summary>
        public List<TComboItem> _ComboParEntries;

        public class TComboItem
        {
            public ushort value;
            public string description;

            public TComboItem(ushort val, string descr)
            {
                value = val;
                description = descr;
            }
            public override string ToString()
            {
                return description;
            }
        }

        public TComboEntry(params TComboItem[] init)
        {
            _ComboParEntries = new List<TComboItem>();
            foreach(TComboItem t in init)
            {
                _ComboParEntries.Add(t);
            }
        }

        public void addEntry(ushort value, string descr)
        {
            _ComboParEntries.Add(new TComboItem( value,descr));
            return;
        }

        public int indexToValue(int index)
        {
            // Throws ArgumentOutOfRangeException if index is not a valid position in the list.
            return _ComboParEntries[index].value;
        }

        /// <summary>
        /// An unknown value maps to index 0, so it shows as the first entry rather than failing. If
        /// values repeat, the first match wins.
        /// </summary>
        public int valueToIndex(int value)
        {
            foreach(TComboItem c in _ComboParEntries)
            {
                if (c.value == value)
                    return _ComboParEntries.IndexOf(c);
                
            }
            return 0;
        }
    }


    //********************************************************************
    //   c l a s s   (  g e n e r i c   p a r a m e t e r  )
    public abstract class TParameter : IMeasureInterface 
    {
        protected TIolCom myMaster;
        private bool _chartlisted;
        private int _index;
        private int _subindex;
        private Control _control;
        protected EAccess _access;
        private EGroup _group;
        protected EDatatype _datatype;
        private string _label;
        private EDatastorage _datastorage;
        protected TDeviceFactory.ParFilterMethod _delCheck;
        protected TParameter _delPar;
        /// <summary>
        /// The time of the last device answer for this parameter, even one that did not change the
        /// control.
        /// </summary>
        protected DateTime _lastupdatetime;
        


        public abstract void ParChangeAsync(object sender, EventArgs e);
        public abstract void ParUpdate(DateTime timestamp, byte[] data);
        public abstract (Label par, Control contr) makeControlSet(TIolCom IOLMaster);
        public abstract void clearControl();

        public DateTime GetLastUpdateTime
        {
            get { return _lastupdatetime; }
        }
        public bool ReadMarker
        {
            get { return _readmarker; }
        }
        public bool Chartlisted
        {
            get { return _chartlisted; }
        }
        public int Index
        {
            get { return _index; }
        }
        public int Subindex
        {
            get { return _subindex; }
        }
        public Control Control
        {
            get { return _control; }
            // Tag points back to this parameter, so code that only has the control can find its
            // parameter.
            set { _control = value; _control.Tag = this; }
        }
        public string Bezeichner
        {
            get { return _label; }
        }
        public EDatastorage Datastorage
        {
            get { return _datastorage; }
            
        }
        public EGroup Group
        {
            get { return _group; }
        }
        public EAccess Access
        {
            get { return _access; }
            // The control is editable only for RW and UCAL_RW. Setting Access before a control
            // exists only stores the value.
            set { _access = value; if (_control != null) _control.Enabled = (_access == EAccess.RW) || (_access == EAccess.UCAL_RW); }
        }

        public NewMeasureValueDelegate newMeasureValueHandler { get; set; }

        /// <summary>
        /// Starts true so every parameter is read at least once. ParUpdate clears it after a device
        /// answer; the edit timeout or MarkToRead sets it again.
        /// </summary>
        protected bool _readmarker = true;
        /// <summary>
        /// Holds the bytes for the next write and counts pending requests. ParUpdate does not
        /// overwrite the control while Requests is non-zero, so a pending write is not replaced by
        /// an older device value.
        /// </summary>
        public TSyncObj _parSync = new TSyncObj();

        //******************************************************************
        //   c o n s t r u c t o r   ( g e n e r i c   p a r a m e t e r  )
        public TParameter(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar,
          int index, int subindex, EDatatype datentyp, string label, EGroup gruppe, EAccess access, EDatastorage datastorage, bool chartlisted = false,int startuppriority=0)
        {
            _chartlisted = chartlisted;
            _index = index;
            _subindex = subindex;
            _datatype = datentyp;
            _label = label;
            _group = gruppe;
            _access = access;
            _datastorage = datastorage;
            _delCheck = delCheck;
            _delPar = delPar;

            // A positive startuppriority backdates the update time by that many minutes. For
            // example, 5 makes the parameter look five minutes older than others created at the
            // same moment.
            _lastupdatetime = DateTime.Now;
            if(startuppriority > 0)
                _lastupdatetime=_lastupdatetime.AddMinutes(-startuppriority);
        }
       


        protected void publishParameterVal(DateTime timestamp, double wert)
        {
            newMeasureValueHandler?.Invoke(timestamp, wert);
        }

        public void MarkToRead()
        {
            _readmarker = true;
        }

        public bool checkControlFnc()
        {
            // With no filter delegate the control always counts as applicable. Otherwise the
            // filter decides, based on _delPar.
            return _delCheck == null || _delCheck(_delPar);
        }
        //***************************************

        public enum EDatatype
        {
            String = 0,
            UInt8,
            Int16,
            UInt16,
            UInt32,
            Bool,
            Float
        }

        public enum EAccess
        {
            RO = 0,
            RW,
            UCAL_RO,
            UCAL_RW
        }

        public enum EDatastorage
        {
            NONE = 0,
            SINGLE,
            DS,
            NON_DS
        }

        public enum EGroup
        {
            Single = 0,
            Lambda1,
            Lambda2,
            Quotient,
            CalLambda1,
            CalLambda2,
            CalQuotient,
            Dout1,
            Dout2,
            Aout,
            Misc,
            PDinStatus
        }

    }

    /// <summary>
    /// Placeholder for layout only: two empty labels, no device value, and no writes.
    /// </summary>
    public class TParSpacer : TParameter
    {
        //******************************************************************
        //    c o n s t r u c t o r   ( s p a c e r )
        public TParSpacer(EGroup gruppe) :
          base(null, null, 0, 0, EDatatype.UInt8, "", gruppe, EAccess.RO, EDatastorage.NONE)
        {
        }

        public override (Label par, Control contr) makeControlSet(TIolCom IOLMaster)
        {
            Label label = new Label() { Text = "" };
            Label ctrl = new Label() { Text = "" };
            myMaster = IOLMaster;
            return (label, ctrl);
        }

        //********************************************************************
        //    F u n c t i o n   (  P a r U p d a t e  )
        public override void ParUpdate(DateTime timestamp, byte[] data)
        {
            // Only the timestamp is recorded, so the spacer still counts as answered.
            _lastupdatetime = timestamp;
        }

        //********************************************************************
        //   F u n c t i o n   ( P a r C h a n g e A s y n c   )
        public override void ParChangeAsync(object sender, EventArgs e)
        {

        }

        public override void clearControl()
        {

        }

    }

    //********************************************************************
    //   c l a s s   ( L i n e a r i z e   p a r a m e t e r  )

    public class TParLinearize05 : TParameter
    {
        private object lockShadow = new object(); // Sperrobjekt für thread-sicheren Zugriff auf _shadow
        private System.Timers.Timer timeout;
        private bool skip_change = false;
        private decimal _minimum;
        private decimal _maximum;
        private decimal _increment;
        private int _decimalPlaces;
        private decimal _offset;
        private decimal _steigung;
        public List<linpoint> Shadow
        {
            get
            {
                lock (lockShadow)
                {
                    return _shadow;
                }
            }
            set
            {
                lock (lockShadow)
                {
                    _shadow = value;
                }
            }
        }
        private List<linpoint> _shadow = new List<linpoint>();

        public TParLinearize05(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar,
          int index, int subindex, EDatatype datentyp, string label, TParameter.EGroup gruppe, EAccess access, EDatastorage datastorage,
          decimal min, decimal max, decimal inc, int decPlaces, decimal offset, decimal steigung) :
          base(delCheck, delPar, index, subindex, datentyp, label, gruppe, access, datastorage)
        {

            subConstructor(min, max, inc, decPlaces, offset, steigung);
        }

        private void subConstructor(decimal min, decimal max, decimal inc, int decPlaces, decimal offset, decimal steigung)
        {
            // This 10 s one-shot edit timer runs while the user is in the control and restarts on
            // every key. While it runs, device reads do not overwrite the points being edited.
            // When it expires, a re-read is requested.
            timeout = new System.Timers.Timer(10000);
            timeout.AutoReset = false;
            timeout.Elapsed += TimeoutElapsed;
            _minimum = min;
            _maximum = max;
            _increment = inc;
            _decimalPlaces = decPlaces;
            _offset = offset;
            _steigung = steigung;
        }

        public override (Label par, Control contr) makeControlSet(TIolCom IOLMaster)
        {
            Label label = new Label() { Text = Bezeichner };
            ucParLinearize ctrl = new ucParLinearize();

            initializeControlProps(ctrl);
            myMaster = IOLMaster;
            return (label, ctrl);
        }

        private void initializeControlProps(ucParLinearize statusControl)
        {
            statusControl.pointsButton.UseVisualStyleBackColor = true;
            ToolTip p = new ToolTip()
            {
                AutoPopDelay = 5000,
                InitialDelay = 1000,
                ReshowDelay = 500,
                ShowAlways = true
            };
            p.SetToolTip(statusControl.pointsButton, "Click to view linearize points");
            statusControl.Name = Bezeichner;
            statusControl.Enabled = true;
            statusControl.initializeUserControlProps(_minimum, _maximum, _increment, _decimalPlaces); 
            statusControl.ValueChanged += new EventHandler(ParChangeAsync);
            statusControl.UcEnter += new EventHandler(ParEnter);
            statusControl.UcLeave += new EventHandler(ParExit);
            statusControl.KeyDown += new KeyEventHandler(ParKey);
            statusControl.ResetText();
            Control = statusControl;
        }

        private void ParEnter(object sender, EventArgs e)
        {
            timeout.Start();
        }

        private void ParExit(object sender, EventArgs e)
        {
            timeout.Stop();
        }

        private void ParKey(object sender, KeyEventArgs e)
        {
            // Escape or Return ends the edit, so device values may update the control again. Any
            // other key restarts the 10 s window.
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                ParExit(sender, e);
                return;
            }
            else
            {
                ParEnter(sender, e);
                return;
            }

        }

        //********************************************************************
        //    F u n c t i o n   (  P a r U p d a t e  )
        public override void ParUpdate(DateTime timestamp, byte[] data)
        {
            List<linpoint> daten = new List<linpoint>();
            // The timestamp is updated before any checks, so even a rejected or null answer counts
            // as a response.
            _lastupdatetime = timestamp;        //datum auch mit alten werten aktualisieren (für handshake)
            bool proceedcontrol = true;

            if (Control == null || !(Control is ucParLinearize))
            {
                return;
            }

            
            // A null answer means the value could not be read. The control is disabled and
            // cleared, and the read marker is cleared so no new read is requested at once.
            if (data == null)
            {
                ((ucParLinearize)Control).setUcEnabled(false);
                ((ucParLinearize)Control).UcResetText();
                _readmarker = false;
                return;
            }
            // Any length other than 20 is ignored, and the control keeps its current state.
            if (data.Length != 20)
                return;

            ((ucParLinearize)Control).setUcEnabled((_access == EAccess.RW) || (_access == EAccess.UCAL_RW));

            
            int count;
            ushort MSB;
            ushort LSB;
            for (count = 0; count < 5; count++)
            {
                float x;
                float y;
                MSB = data[count * 4];
                LSB = data[(count * 4) + 1];
                // Same two's-complement decode as int16ToDecimal. For example, 0xFF 0x38 gives
                // -200.
                if (MSB <= 127)
                {
                    x = (MSB << 8) | LSB;
                }
                else
                {
                    x = ((65536 - ((MSB << 8) | LSB)) * -1);
                }
                MSB = data[(count * 4) + 2];
                LSB = data[(count * 4) + 3];
                if (MSB <= 127)
                {
                    y = (MSB << 8) | LSB;
                }
                else
                {
                    y = ((65536 - ((MSB << 8) | LSB)) * -1);
                }


                // Scaling: raw * slope + offset. For example, raw 250 with slope 0.1 and offset 0
                // gives 25.0.
                daten.Add(new linpoint(x * (float)_steigung + (float)_offset, y * (float)_steigung + (float)_offset));
            }

            if (proceedcontrol)
            {
                ucParLinearize ctrl2 = (ucParLinearize)Control;
                if (!timeout.Enabled)
                {
                    // skip_change stops the control's ValueChanged event, raised by setting points
                    // in code, from being sent back to the device as a user edit.
                    skip_change = true;

                    // The control and Shadow are only overwritten when no write is pending. Shadow
                    // is still set to the device value below, so the next user edit is compared
                    // against what the device reported.
                    if (!((list_is_equal(Shadow, daten)) && list_is_equal(ctrl2.getPoints(), daten)))
                    {
                        if (_parSync.Requests == 0)
                        {
                            Shadow = daten;
                            ctrl2.setPoints(daten);
                        }
                    }
                    _readmarker = false;
                    Shadow = daten;

                    skip_change = false;
                }
            }
        }
        //********************************************************************
        //   F u n c t i o n   ( l i s t _ i s _ e q u a l   )
        private bool list_is_equal(List<linpoint> list1, List<linpoint> list2)
        {
            if (list1.Count == list2.Count)
            {
                foreach (linpoint x in list1)
                {
                    bool vorhanden = false;
                    foreach (linpoint y in list2)
                    {
                        if (x.point_x == y.point_x && x.point_y == y.point_y)
                        {
                            vorhanden = true;
                            break;
                        }
                    }
                    if (!vorhanden)
                        return false;
                }
                return true;
            }
            return false;
        }


        //hardcoded: neuschrieb das ich Datentype ignoriere
        //data length 20 erwartet

        public override async void ParChangeAsync(object sender, EventArgs e)
        {
            bool proceedcontrol = true;

            // Set while ParUpdate fills the control, so programmatic changes are not written back.
            if (skip_change)
                return;

            if (Control == null || !(Control is ucParLinearize))
                return;


            ucParLinearize contr = (ucParLinearize)Control;
            List<linpoint> data = contr.getPoints();

            // Writes only when the points differ from the last value known from the device or from
            // an earlier write.
            if (!list_is_equal(data, Shadow))
            {
                {

                    byte MSB;
                    byte LSB;
                    // There is room for exactly five points. More points than that overflow the
                    // buffer, and fewer leave trailing zero bytes.
                    byte[] buffer = new byte[20];
                    ushort index = 0;
                    foreach (linpoint z in data)
                    {
                        // This is the inverse of the read scaling: (value - offset) / slope. For
                        // example, 25.0 with slope 0.1 gives 250, which is 0x00 0xFA. The slope
                        // must be non-zero, and the result must fit in -32768..32767.
                        MSB = TConvert.decimalToInt16(((decimal)z.point_x - _offset) / _steigung)[0];
                        LSB = TConvert.decimalToInt16(((decimal)z.point_x - _offset) / _steigung)[1];
                        buffer[index++] = MSB;
                        buffer[index++] = LSB;
                        MSB = TConvert.decimalToInt16(((decimal)z.point_y - _offset) / _steigung)[0];
                        LSB = TConvert.decimalToInt16(((decimal)z.point_y - _offset) / _steigung)[1];
                        buffer[index++] = MSB;
                        buffer[index++] = LSB;
                    }
                    _parSync.setData(buffer);
                }
                if (proceedcontrol)
                {
                    if (myMaster != null)
                        await myMaster.IOLinkWriteReqAsync(Index, Subindex, _parSync);
                }
            }

            // Shadow takes the control's points after the write attempt, so an identical repeat
            // event does not write again.
            Shadow = contr.getPoints();
        }
        //********************************************************************
        //   F u n c t i o n   ( c l e a r C o n t r o l   )
        public override void clearControl()
        {
            if (Control == null || !(Control is ucParLinearize))
                return;
            ((ucParLinearize)Control).UcResetText();
            return;
        }


        //********************************************************************
        //   F u n c t i o n   ( T i m e o u t E l a p s e d )
        private void TimeoutElapsed(object sender, ElapsedEventArgs e)
        {
            // This runs on a timer thread and only sets the flag. Nothing here touches the
            // control.
            _readmarker = true;
        }
    }
    

    //********************************************************************
    //   c l a s s   ( n u m b e r i c   U p D o w n    p a r a m e t e r  )
    public class TParNumUpDown : TParameter 
    {
        private object lockShadow = new object(); // Sperrobjekt für thread-sicheren Zugriff auf _shadow
        private System.Timers.Timer timeout;
        private bool skip_change = false;
        private decimal _minimum;
        private decimal _maximum;
        private decimal _increment;
        private int _decimalPlaces;
        private decimal _offset;
        private decimal _steigung;


        public decimal Shadow
        {
            get
            {
                lock (lockShadow)
                {
                    return _shadow;
                }
            }
            set
            {
                lock (lockShadow)
                {
                    _shadow = value;
                }
            }
        }

        /// <summary>
        /// MaxValue means no device value has been seen yet, so the first real value always counts
        /// as a change.
        /// </summary>
        private decimal _shadow = decimal.MaxValue;

        //******************************************************************
        //   c o n s t r u c t o r   ( n u m b e r i c  U p D o w n p a r a m e t e r  )
        public TParNumUpDown(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar,
          int index, int subindex, EDatatype datentyp, string label, NumericUpDown control, EAccess access, EDatastorage datastorage,
          decimal min, decimal max, decimal inc, int decPlaces, decimal offset, decimal steigung, TIolCom IOLMaster,
                        bool chartlisted = false, int startuppriority = 0) :
          base(delCheck, delPar, index, subindex, datentyp, label, TParameter.EGroup.Single, access, datastorage, chartlisted, startuppriority)
        {

            subConstructor(min, max, inc, decPlaces, offset, steigung);
            initializeControlProps(control);
            myMaster = IOLMaster;
        }

        public TParNumUpDown(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar,
          int index, int subindex, EDatatype datentyp, string label, TParameter.EGroup gruppe, EAccess access, EDatastorage datastorage,
          decimal min, decimal max, decimal inc, int decPlaces, decimal offset, decimal steigung) :
          base(delCheck, delPar, index, subindex, datentyp, label, gruppe, access, datastorage)
        {
            subConstructor(min, max, inc, decPlaces, offset, steigung);
        }

        private void subConstructor(decimal min, decimal max, decimal inc, int decPlaces, decimal offset, decimal steigung)
        {
            timeout = new System.Timers.Timer(10000);
            timeout.AutoReset = false;
            timeout.Elapsed += TimeoutElapsed;
            _minimum = min;
            _maximum = max;
            _increment = inc;
            _decimalPlaces = decPlaces;
            _offset = offset;
            _steigung = steigung;
        }


        //******************************************************************
        //   M e t h o d e   ( m a k e C o n t r o l S e t   )
        public override (Label par, Control contr) makeControlSet(TIolCom IOLMaster)
        {
            Label label = new Label() { Text = Bezeichner };
            NumericUpDown ctrl = new NumericUpDown();

            initializeControlProps(ctrl);
            myMaster = IOLMaster;
            return (label, ctrl);
        }


        //******************************************************************
        //   M e t h o d e   ( i n i t i a l i z e C o n t r o l P r o p s )
        private void initializeControlProps(NumericUpDown numControl)
        {
            // Builds a format such as "{0:F2}" for the given number of decimals, used in the range
            // tooltip. For example, min 0 and max 100 with 2 decimals gives "[0.00 .. 100.00]".
            string format = $"{{0:F{_decimalPlaces}}}";
            ToolTip p = new ToolTip()
            {
                AutoPopDelay = 5000,
                InitialDelay = 1000,
                ReshowDelay = 500,
                ShowAlways = true
            };
            p.SetToolTip(numControl, "[" + String.Format(format, (double)_minimum) +
                                      " .. " + String.Format(format, (double)_maximum) + "]");
            // NumericUpDown throws ArgumentOutOfRangeException if Value falls outside
            // Minimum..Maximum. A scaled device value beyond this range therefore fails in
            // ParUpdate.
            numControl.Minimum = _minimum;
            numControl.Maximum = _maximum;
            numControl.Increment = _increment;
            numControl.DecimalPlaces = _decimalPlaces;
            if (Group != EGroup.Single)
            {
                numControl.Width = Constants.ParControlWidth;
            }
            numControl.TextAlign = HorizontalAlignment.Right;
            numControl.Name = Bezeichner;
            // The control stays disabled until the first valid device answer enables it according
            // to access.
            numControl.Enabled = false;
            numControl.ValueChanged += new EventHandler(ParChangeAsync);
            numControl.Enter += new EventHandler(ParEnter);
            numControl.Leave += new EventHandler(ParExit);
            numControl.KeyDown += new KeyEventHandler(ParKey);
            numControl.ResetText();
            Control = numControl;
        }

        private void ParEnter(object sender, EventArgs e)
        {
            timeout.Start();
        }

        private void ParExit(object sender, EventArgs e)
        {
            timeout.Stop();
        }

        private void ParKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                ParExit(sender, e);
                return;
            }
            else
            {
                ParEnter(sender, e);
                return;
            }

        }
        private void TimeoutElapsed(object sender, ElapsedEventArgs e)
        {
            _readmarker = true;
        }

        //********************************************************************
        //    F u n c t i o n   (  P a r U p d a t e  )
        public override void ParUpdate(DateTime timestamp, byte[] data)
        {
            decimal ParWert = 0;
            bool proceedcontrol = true;
            _lastupdatetime = timestamp;        //datum auch mit alten werten aktualisieren (für handshake)

            if (Control == null || !(Control is NumericUpDown))
                return;

            if (data == null)
            {
                ((NumericUpDown)Control).Enabled = false;
                ((NumericUpDown)Control).ResetText();
                _readmarker = false;
                return;
            }
            // An empty answer is ignored. The converters need 1 or 2 bytes depending on the data
            // type.
            if (data.Length < 1)
                return;

            ((NumericUpDown)Control).Enabled = (_access == EAccess.RW) || (_access == EAccess.UCAL_RW);
            switch (_datatype)
            {
                case EDatatype.UInt8: ParWert = TConvert.uint8ToDecimal(data) * _steigung + _offset; break;
                case EDatatype.Int16: ParWert = TConvert.int16ToDecimal(data) * _steigung + _offset; break;
                case EDatatype.UInt16: ParWert = TConvert.uInt16ToDecimal(data) * _steigung + _offset; break;
                default: proceedcontrol = false; break;
            }


            if (proceedcontrol)
            {
                NumericUpDown ctrl2 = (NumericUpDown)Control;
                // After ResetText the text is empty while Value is unchanged. Filling the text
                // back in makes the control show a number again.
                if (String.IsNullOrEmpty(ctrl2.Text))
                    ctrl2.Text = ctrl2.Value.ToString();
                if (!timeout.Enabled)
                {
                    skip_change = true;

                    // As in the curve editor, the control is only overwritten when no write is
                    // pending. Shadow always takes the device value.
                    if (((Shadow != ParWert)) || (ctrl2.Value != ParWert))
                    {
                        if (_parSync.Requests == 0)
                        {
                            Shadow = ParWert;
                            ctrl2.Value = ParWert;
                            _readmarker = false;
                        }
                    }
                    _readmarker = false;
                    Shadow = ParWert;

                    skip_change = false;
                }
            }
        }


        //********************************************************************
        //   F u n c t i o n   ( P a r C h a n g e A s y n c   )
        public override async void ParChangeAsync(object sender, EventArgs e)
        {
            bool proceedcontrol = true;

            if (skip_change)
                return;

            if (Control == null || !(Control is NumericUpDown))
                return;

            NumericUpDown contr = (NumericUpDown)Control;

            // Compares against the last known device value, so a ValueChanged caused by this class
            // or by an unchanged value does not write.
            if (contr.Value != Shadow)
            {
                switch (_datatype)
                {
                    case EDatatype.UInt8:
                        // For UInt8, (value - offset) / slope is clamped to 255 by decimalToUInt8.
                        // Int16 and UInt16 throw OverflowException out of range. The slope must be
                        // non-zero in every case.
                        _parSync.setData(TConvert.decimalToUInt8((contr.Value - _offset) / _steigung));
                        break;
                    case EDatatype.Int16:
                        _parSync.setData(TConvert.decimalToInt16((contr.Value - _offset) / _steigung));
                        break;
                    case EDatatype.UInt16:
                        _parSync.setData(TConvert.decimalToUInt16((contr.Value - _offset) / _steigung));
                        break;
                    default: proceedcontrol = false; break;
                }
                if (proceedcontrol)
                {
                    if (myMaster != null)
                        await myMaster.IOLinkWriteReqAsync(Index, Subindex, _parSync);
                }
            }

            // Set after the awaited write. Because this method is async void, an exception from
            // the write is not returned to the event source.
            Shadow = contr.Value;
        }




        //********************************************************************
        //   F u n c t i o n   ( c l e a r C o n t r o l   )
        public override void clearControl()
        {
            if (Control == null || !(Control is NumericUpDown))
                return;
            ((NumericUpDown)Control).ResetText();
            return;
        }
    }
    //********************************************************************
    //   c l a s s   ( T e x t B o x   p a r a m e t e r  )
    public class TParTextBox : TParameter 
    {
        private object lockShadow = new object(); // Sperrobjekt für thread-sicheren Zugriff auf _shadow
        private System.Timers.Timer timeout;
        private bool skip_change = false;
        public string Shadow
        {
            get
            {
                lock (lockShadow)
                {
                    return _shadow;
                }
            }
            set
            {
                lock (lockShadow)
                {
                    _shadow = value;
                }
            }
        }

        private string _shadow = "";
        //******************************************************************
        //   c o n s t r u c t o r   ( T e x t B o x   p a r a m e t e r  )
        public TParTextBox(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar,
          int index, int subindex, EDatatype datentyp, string label, TextBox control, EAccess access,
          EDatastorage datastorage, TIolCom IOLMaster) :
          base(delCheck, delPar, index, subindex, datentyp, label, TParameter.EGroup.Single, access, datastorage)
        {
            timeout = new System.Timers.Timer(10000);
            timeout.AutoReset = false;
            timeout.Elapsed += TimeoutElapsed;
            initializeControlProps(control);
            myMaster = IOLMaster;
        }

        public TParTextBox(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar,
          int index, int subindex, EDatatype datentyp, string label, TParameter.EGroup gruppe, EAccess access,
          EDatastorage datastorage) :
          base(delCheck, delPar, index, subindex, datentyp, label, gruppe, access, datastorage)
        {
            timeout = new System.Timers.Timer(10000);
            timeout.AutoReset = false;
            timeout.Elapsed += TimeoutElapsed;
        }
        

        //******************************************************************
        //   M e t h o d e   ( m a k e C o n t r o l S e t   )
        public override (Label par, Control contr) makeControlSet(TIolCom IOLMaster)
        {
            Label label = new Label() { Text = Bezeichner };
            TextBox ctrl = new TextBox();

            initializeControlProps(ctrl);
            myMaster = IOLMaster;
            return (label, ctrl);
        }


        //********************************************************************
        //   F u n c t i o n   ( i n i t i a l i z e C o n t r o l P r o p   )
        private void initializeControlProps(TextBox textBoxControl)
        {
            textBoxControl.TextAlign = HorizontalAlignment.Left;
            textBoxControl.Name = Bezeichner;
            // For text boxes the enabled state starts from access at creation, not at the first
            // device answer as in the numeric editor; a failed read disables the box until the
            // next answer.
            textBoxControl.Enabled = (_access == EAccess.RW) || (_access == EAccess.UCAL_RW);
            textBoxControl.Enter += new EventHandler(ParEnter);
            textBoxControl.Leave += new EventHandler(ParExit);
            textBoxControl.KeyDown += new KeyEventHandler(ParKey);
            Control = textBoxControl;
        }

        private void ParEnter(object sender, EventArgs e)
        {
            timeout.Start();
        }

        private void ParExit(object sender, EventArgs e)
        {
            timeout.Stop();
        }

        private void ParKey(object sender, KeyEventArgs e)
        {
            // Escape drops back to device-driven updates without writing. The text stays as typed
            // until the next read replaces it.
            if (e.KeyCode == Keys.Escape)
            {
                ParExit(sender, e);
                return;
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Return writes first and then stops the edit timer, so the next device read can
                // confirm the new text.
                ParChangeAsync(sender, e);
                ParExit(sender, e);
                return;
            }
            else
            {
                ParEnter(sender, e);
                return;
            }

        }
        private void TimeoutElapsed(object sender, ElapsedEventArgs e)
        {
            _readmarker = true;
        }

        //********************************************************************
        //    F u n c t i o n   (  P a r U p d a t e  )
        public override void ParUpdate(DateTime timestamp, byte[] data)
        {
            string ParWert = "";
            bool proceedcontrol = true;
            _lastupdatetime = timestamp;        //datum auch mit alten werten aktualisieren (für handshake)

            if (Control == null || !(Control is TextBox))
                return;

            if (data == null)
            {
                ((TextBox)Control).Enabled = false;
                ((TextBox)Control).ResetText();
                _readmarker = false;
                return;
            }
            ((TextBox)Control).Enabled = (_access == EAccess.RW) || (_access == EAccess.UCAL_RW);

            // Only String data is shown. For other types the timestamp is still updated, but the
            // text and the read marker are left as they are.
            if (_datatype == EDatatype.String)
            {
                ParWert = TConvert.dataToString(data);
            }
            else
                proceedcontrol = false;

            if (proceedcontrol)
            {
                TextBox ctrl2 = (TextBox)Control;
                if (!timeout.Enabled)
                {
                    skip_change = true;

                    if (((Shadow != ParWert)) || (ctrl2.Text != ParWert))
                    {
                        if (_parSync.Requests == 0)
                        {
                            Shadow = ParWert;
                            ctrl2.Text = ParWert;
                        }
                    }
                    _readmarker = false;
                    Shadow = ParWert;

                    skip_change = false;
                }
            }
        }


        //********************************************************************
        //   F u n c t i o n   ( P a r C h a n g e A s y n c   )
        public override async void ParChangeAsync(object sender, EventArgs e)
        {
            bool proceedcontrol = true;

            if (skip_change)
                return;

            if (Control == null || !(Control is TextBox))
                return;

            TextBox contr = (TextBox)Control;
            // The text is sent only when it differs from the last device or written value.
            // Characters above U+00FF are truncated by stringToData.
            if (contr.Text != Shadow)
            {
                if (_datatype == EDatatype.String)
                {
                    _parSync.setData(TConvert.stringToData(contr.Text));
                }
                else
                    proceedcontrol = false;

                if (proceedcontrol)
                {
                    if (myMaster != null)
                        await myMaster.IOLinkWriteReqAsync(Index, Subindex, _parSync);
                }
            }
            Shadow = contr.Text;
        }


        //********************************************************************
        //   F u n c t i o n   ( c l e a r C o n t r o l   )
        public override void clearControl()
        {
            if (Control == null || !(Control is TextBox))
                return;
            ((TextBox)Control).Text = "";
            return;
        }
    }
}
