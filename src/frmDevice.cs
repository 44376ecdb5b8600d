/*
 * Opens one master port's device page and keeps it live. Loading brings the port to operate mode,
 * reads the vendor ID, device ID and PD input length, and asks TDeviceFactory for the model's
 * process data, parameters and commands. Fixed identification and status entries are added ahead
 * of the factory ones, and each factory parameter gets a caption and control inside a box for its
 * group. An async loop on the UI thread then repeats every 20 ms: it decodes the inputs into every
 * process data entry, reads one parameter and refreshes which rows are shown. Closing clears
 * running, which ends the loop, and deactivates the port.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TMGIOLUSBIF20_DOTNET.clsTMGIOLUSBIF20;

namespace IOLUserTool
{
    /// <summary>
    /// Device window for one master port: builds the model's parameter page and keeps it and the
    /// process data up to date while open.
    /// </summary>
    public partial class frmDevice : Form
    {
        /// <summary>
        /// Handed with this form to NotifyEventlist subscribers once the page is built and before
        /// polling starts.
        /// </summary>
        public List<devicePublish> _devEventList = new List<devicePublish>();
        public event NotifyEventlist NotifyEventlist;

        /// <summary>
        /// The port link for every read and mode change; it is also passed into each parameter and
        /// command.
        /// </summary>
        private readonly TIolCom com;
        private readonly TDeviceFactory factory = new TDeviceFactory();
        /// <summary>
        /// Every entry receives the same inputs frame and picks its own bits out of it.
        /// </summary>
        private readonly List<TProcessdata> pdList = new List<TProcessdata>();
        /// <summary>
        /// The seven fixed header parameters come first and the factory ones follow, so among
        /// marked parameters the header entries win the list-order search.
        /// </summary>
        private readonly List<TParameter> parList = new List<TParameter>();
        // Caption and control of each factory parameter, shown and hidden together.
        private readonly Dictionary<TParameter, (Label, Control)> rows = new Dictionary<TParameter, (Label, Control)>();
        // Parameters whose class kept ReadMarker set after an answer (spacers, buttons, histogram,
        // failed reads); they go by the oldest-first rule so they cannot block the others.
        private readonly HashSet<TParameter> markerKept = new HashSet<TParameter>();
        /// <summary>
        /// Set only after the page is built. Closing clears it, and the loop checks it after each
        /// await, so an answer that arrives after close is dropped.
        /// </summary>
        private bool running;

        public frmDevice(TIolCom com)
        {
            InitializeComponent();
            this.com = com;
        }

        /// <summary>
        /// The awaits resume on the UI thread through the WinForms synchronization context, so this
        /// handler updates controls directly, both during setup and inside the loop.
        /// </summary>
        private async void frmDevice_Load(object sender, EventArgs e)
        {
            await com.ToOperateAsync();
            int vendorId = await com.GetIOLinkVendorIDAsync();
            int deviceId = await com.GetIOLinkDeviceIDAsync();
            int pdInLength = await com.GetIOLinkPDInLengthAsync();
            // The form can be closed while the four reads are awaited; in that case nothing is
            // built.
            if (IsDisposed)
                return;
            var (model, processdata, parameters, commands) = factory.CreateNewDevicePropSet(vendorId, deviceId, pdInLength);
            // Stable per port: the chart finds a returning series by this name.
            Text = model.name + " " + model.range + " - " + com.ToComId();

            // Bit offsets of the temperatures and switch outputs in the big-endian PD input.
            bool quotient = pdInLength == 10;
            // A 10-byte input carries three 16-bit temperatures at offsets 64, 48 and 32. Any
            // other length decodes a single temperature at offset 16 and hides the L2 and Q rows.
            if (quotient)
            {
                pdList.Add(new TPdinLabel(64, 16, TParameter.EDatatype.Int16, "Temperature L1", lblTempL1));
                pdList.Add(new TPdinLabel(48, 16, TParameter.EDatatype.Int16, "Temperature L2", lblTempL2));
                pdList.Add(new TPdinLabel(32, 16, TParameter.EDatatype.Int16, "Temperature Q", lblTempQ));
            }
            else
            {
                lblCapL1.Text = "Temperature [\u00B0C]";
                pdList.Add(new TPdinLabel(16, 16, TParameter.EDatatype.Int16, "Temperature", lblTempL1));
            }
            lblCapL2.Visible = lblTempL2.Visible = lblCapQ.Visible = lblTempQ.Visible = quotient;
            pdList.Add(new TPdinPicBox(0, 1, TParameter.EDatatype.Bool, "Switch output 1", picOut1));
            pdList.Add(new TPdinPicBox(1, 1, TParameter.EDatatype.Bool, "Switch output 2", picOut2));
            pdList.AddRange(processdata);

            parList.Add(new TParStatus(null, null, 0x24, 0, TParameter.EDatatype.UInt8, "Device status", tsslStatus,
                TParameter.EAccess.RO, TParameter.EDatastorage.NONE, com));
            // The series decides which class decodes the active events at 0x100; both classes
            // write to tsslEvents.
            if (new[] { ESeries.PK_TP, ESeries.PK_SP, ESeries.PK_QU, ESeries.PK_QU_FLAME }.Contains(model.series))
                parList.Add(new TParActiveEventsPnAF(null, null, 0x100, 0, TParameter.EDatatype.UInt32, "Active events", tsslEvents,
                    TParameter.EAccess.RO, TParameter.EDatastorage.NONE, com));
            else
                parList.Add(new TParActiveEventsPnBF(null, null, 0x100, 0, TParameter.EDatatype.UInt32, "Active events", tsslEvents,
                    TParameter.EAccess.RO, TParameter.EDatastorage.NONE, com));
            parList.Add(new TParLabel(null, null, 0x12, 0, TParameter.EDatatype.String, "Product name", lblProduct,
                TParameter.EAccess.RO, TParameter.EDatastorage.NONE, com));
            parList.Add(new TParLabel(null, null, 0x15, 0, TParameter.EDatatype.String, "Serial number", lblSerial,
                TParameter.EAccess.RO, TParameter.EDatastorage.NONE, com));
            parList.Add(new TParLabel(null, null, 0x17, 0, TParameter.EDatatype.String, "Firmware revision", lblFirmware,
                TParameter.EAccess.RO, TParameter.EDatastorage.NONE, com));
            parList.Add(new TParTextBox(null, null, 0x18, 0, TParameter.EDatatype.String, "Application tag", txtTag,
                TParameter.EAccess.RW, TParameter.EDatastorage.NONE, com));
            // The chart gets 28 zero columns, x from 1 to 28, before the histogram parameter is
            // created.
            for (int i = 1; i <= 28; i++)
                chartHours.Series[0].Points.AddXY(i, 0);
            parList.Add(new TParHistogram(null, null, 0x101, 0, TParameter.EDatatype.UInt32, "Operating hours", chartHours,
                TParameter.EAccess.RO, TParameter.EDatastorage.NONE, com));

            // One box per group, rows in list order.
            for (var group = TParameter.EGroup.Lambda1; group <= TParameter.EGroup.Misc; group++)
            {
                // The enclosing loop steps through EGroup by ++ from Lambda1 to Misc, so it
                // depends on those values being consecutive. Cells fill left to right, so each
                // label lands in column 0 and its control in column 1.
                var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Location = new Point(6, 19) };
                foreach (TParameter par in parameters.Where(p => p.Group == group))
                {
                    var (label, control) = par.makeControlSet(com);
                    label.AutoSize = true;
                    label.Anchor = AnchorStyles.Left;
                    // Mono draws right-aligned text of a NumericUpDown under its spin buttons.
                    if (control is NumericUpDown spin)
                        spin.TextAlign = HorizontalAlignment.Left;
                    table.Controls.Add(label);
                    table.Controls.Add(control);
                    // Kept so that every row's caption and control can be shown or hidden after
                    // each read.
                    rows[par] = (label, control);
                    parList.Add(par);
                }
                // A group with no parameters gets no box.
                if (table.Controls.Count == 0)
                    continue;
                var box = new GroupBox { Text = group.ToString(), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
                box.Controls.Add(table);
                flpGroups.Controls.Add(box);
            }

            foreach (TCommand command in commands)
            {
                Button button = command.makeControlSet(com);
                // Commands that give no button are left out of the command bar.
                if (button == null)
                    continue;
                button.Size = new Size(Constants.ParControlWidth, 30);
                flpCommands.Controls.Add(button);
                TVisualStyle.buttonStyle(button);
            }

            NotifyEventlist?.Invoke(this, _devEventList);

            running = true;
            while (running)
            {
                try
                {
                    var inputs = await com.GetIOLinkInputsAsync();
                    if (!running)
                        break;
                    if (inputs.Status == eError.OK)
                        foreach (TProcessdata pd in pdList)
                            pd.PdInUpdate(inputs.InTime, inputs.In);

                    // A parameter with ReadMarker set that is not in markerKept is read first, in
                    // list order. Otherwise the parameter with the oldest GetLastUpdateTime is
                    // read. First never runs on an empty list, because parList always holds the
                    // seven header entries.
                    TParameter next = parList.FirstOrDefault(p => p.ReadMarker && !markerKept.Contains(p))
                        ?? parList.OrderBy(p => p.GetLastUpdateTime).First();
                    var answer = await com.IOLinkReadReqAsync(next.Index, next.Subindex);
                    if (!running)
                        break;
                    try
                    {
                        // A failed read passes null, which some classes throw on; the outer catch
                        // absorbs that.
                        next.ParUpdate(DateTime.Now, answer.Status == eError.OK ? answer.data : null);
                    }
                    finally
                    {
                        // This runs in finally, so the kept set stays correct even when ParUpdate
                        // throws. A parameter still marked after its answer is skipped by the
                        // marker search and waits its turn by age; it leaves the set once its
                        // marker clears.
                        if (next.ReadMarker)
                            markerKept.Add(next);
                        else
                            markerKept.Remove(next);
                    }

                    // Each row's visibility is re-evaluated after every read, because a
                    // parameter's value can change which other rows apply.
                    foreach (var row in rows)
                        row.Value.Item1.Visible = row.Value.Item2.Visible = row.Key.checkControlFnc();
                }
                catch (Exception)
                {
                    // Several classes cannot take null or unexpected data; the loop goes on.
                }
                // The delay also runs after an exception, so a failing cycle cannot spin the UI
                // thread.
                await Task.Delay(20);
            }
        }

        /// <summary>
        /// running is cleared before any await, so the loop stops at its next check even while a
        /// request is pending. After that the port is deactivated and the factory's parameter set
        /// is cleaned up.
        /// </summary>
        private async void frmDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            running = false;
            await com.DeactivateAsync();
            factory.cleanUpParameterSet();
        }

        /// <summary>
        /// Each mode item changes the port while the polling loop keeps running.
        /// </summary>
        private async void ioLinkModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            await com.ToOperateAsync();
        }

        private async void sioModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            await com.ToSIOAsync();
        }

        private async void fallbackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            await com.FallbackPortAsync();
        }
    }
}
