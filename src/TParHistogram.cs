/*
 * Shows a parameter as a chart of 28 hour counters instead of a label or input control. The chart
 * is passed to the constructor, named and kept. ParUpdate rewrites the chart's first series from
 * each block of parameter data. makeControlSet returns nothing because the control already exists.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace IOLUserTool
{
    public class TParHistogram : TParameter
    {

        private Chart myStatusControl;
        public TParHistogram(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar, int index, int subindex, TParameter.EDatatype datentyp,  String label, Chart control, TParameter.EAccess access, TParameter.EDatastorage datastorage, TIolCom IOLMaster)
            : base( delCheck, delPar, index, subindex, datentyp, label, TParameter.EGroup.Single, access, datastorage, false, 0)
        {
            initializeControlProps(control);
            myMaster = IOLMaster;
        }

        public override (Label, Control) makeControlSet(TIolCom IOLMaster)
        {
            return ( null, null);
        }

        private void initializeControlProps(Chart statusControl)
        {
            statusControl.Name = Bezeichner;
            statusControl.Enabled = true;
            myStatusControl = statusControl;

        }

        public override void ParUpdate(DateTime timestamp, byte[] data)
        {

            byte[] UintByte = new byte[4];
            uint max = 10;

            _lastupdatetime = timestamp;

            // The series must already hold at least 28 points, since points are indexed rather
            // than added. Updates stay suspended while they are changed.
            myStatusControl.Series[0].Points.SuspendUpdates();

            for (int i = 0; i < 28; i++)
            {
                // Each counter is four bytes, so data must hold at least 112 bytes; entry 3, for
                // example, comes from bytes 12 to 15.
                Array.Copy(data, i * 4, UintByte, 0, 4);
                uint hours = TConvert.dataToU32(UintByte);
                myStatusControl.Series[0].Points[i].YValues[0] = hours;
                myStatusControl.Series[0].Points[i].ToolTip = String.Format("{0} hours", hours);

                if (max < hours)
                {
                    max = hours;
                }
            }
            myStatusControl.Series[0].Points.ResumeUpdates();
            myStatusControl.DataBind();

            // Because max starts at 10, the Y axis is always at least 12 tall; with a largest
            // counter of 500 it tops out at 600.
            myStatusControl.ChartAreas[0].AxisY.Maximum = max * 1.2;
        }



        public override void ParChangeAsync(Object sender, System.EventArgs e)
        {
            
        }

        public override void clearControl()
        {

        }
    }
}
