/*
 * Pairs a device name and element label with the measure source behind them, for listing values
 * that can be charted.
 */
using System;

namespace IOLUserTool
{
    public class devicePublish
    {
        public devicePublish(String devicename, String bezeichner, IMeasureInterface data, bool chartlisted)
        {
            Devicename = devicename;
            Name = bezeichner;
            Tmeasure = data;
            Chartlisted = chartlisted;
        }
        public String Devicename { get; set; }
        public String Name { get; set; }
        public IMeasureInterface Tmeasure { get; set; }
        public bool Chartlisted { get; set; }

        /// <summary>
        /// Splits device and element over two lines, while ToString keeps them on one, separated by
        /// a space.
        /// </summary>
        public String getFormattedName()
        {
            return Devicename + "\r\n" + Name;
        }
        public override String ToString()
        {
            return Devicename + " " + Name;
        }
    }

}
