/*
 * Delegate types for announcing a device window's published values and new measurement events.
 */
using IOLUserTool;
using System.Windows.Forms;

namespace IOLUserTool
{
    public delegate void NotifyEventlist(frmDevice sender, System.Collections.Generic.List<devicePublish> e);

    public delegate void NotifyNewMeasureValue(devMeasureEvent e);



}
