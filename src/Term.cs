/*
 * Defines two plain data holders: an unchangeable named, time-stamped measurement value, and a
 * record of public fields describing one device type.
 */
using log4net;
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace IOLUserTool
{
    public class devMeasureEvent
    {
        /// <summary>
        /// Sets all three properties here, and their private setters mean they cannot change after
        /// construction.
        /// </summary>
        public devMeasureEvent(string name ,DateTime zeit, double wert)
        {
            this.name = name;
            this.time = zeit;
            this.value = wert;
        }
        public string name { get; private set; }
        public DateTime time { get; private set; }
        public double value { get; private set; }
    }

    /// <summary>
    /// Has no constructor or checks, so every field starts at its default and any caller can change
    /// it.
    /// </summary>
    public class TPyrometerType
    {
        public int id;
        public int pdinlen;
        public ESeries series;
        public string name;
        public string range;
        public EPType type;
        public EVariant variant;
        public EFlags flags;
        public decimal mb_start;
        public decimal mb_end;
        public decimal dac_max;
    }
}
