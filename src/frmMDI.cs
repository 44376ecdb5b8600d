/*
 * Builds the main MDI window, with one Ports submenu per master from GetMasters and one item per
 * port key; clicking a port opens a device window over a new TIolCom for that master and port. The
 * form keeps the list each open device window last reported and raises the static UpdateEvtDict
 * with the whole map after every report and every close. The Chart item passes the same map to a
 * new chart window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TMGIOLUSBIF20_DOTNET.clsTMGIOLUSBIF20;

namespace IOLUserTool
{
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Announces each change of the open device windows and their published values.
        /// </summary>
        public static event EventHandler<DictEventArgs> UpdateEvtDict;

        /// <summary>
        /// A window gets an entry only at its first NotifyEventlist; each later report replaces its
        /// list, and closing the window removes it.
        /// </summary>
        private readonly Dictionary<frmDevice, List<devicePublish>> devices = new Dictionary<frmDevice, List<devicePublish>>();

        public frmMDI()
        {
            InitializeComponent();

            foreach (clsUSBIOLMaster master in clsUSBIOLMaster.GetMasters())
            {
                // The ports of one master share its lock, so their calls to the master are serialized.
                PriorityLock masterLock = new PriorityLock();
                var masterItem = new ToolStripMenuItem(master.Name);
                foreach (int port in master.Port.Keys)
                {
                    var portItem = new ToolStripMenuItem("Port " + port);
                    // Each click makes a new TIolCom, and every port of this master is given the
                    // same lock by ref.
                    portItem.Click += (s, e) => OpenDevice(portItem, new TIolCom(master, port, ref masterLock));
                    masterItem.DropDownItems.Add(portItem);
                }
                portsToolStripMenuItem.DropDownItems.Add(masterItem);
            }
        }

        private void OpenDevice(ToolStripMenuItem portItem, TIolCom com)
        {
            var device = new frmDevice(com) { MdiParent = this };
            device.NotifyEventlist += Device_NotifyEventlist;
            device.FormClosed += (s, e) =>
            {
                portItem.Enabled = true;
                // The window is removed before the event is raised, so listeners get the map
                // without the closed window.
                devices.Remove(device);
                UpdateEvtDict?.Invoke(this, new DictEventArgs(devices));
            };
            // A port is opened by one window at a time.
            portItem.Enabled = false;
            device.Show();
        }

        private void Device_NotifyEventlist(frmDevice sender, List<devicePublish> e)
        {
            devices[sender] = e;
            UpdateEvtDict?.Invoke(this, new DictEventArgs(devices));
        }

        private void chartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new frmChart(new ChartProperties(devices)) { MdiParent = this }.Show();
        }
    }
}
