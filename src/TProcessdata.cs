/*
 * Defines the process-data input elements of a device view, each reading its value from incoming
 * process data at its own offset. The abstract base keeps offset, length, data type, label and
 * group, tags its control with itself and forwards measured values to an optional handler.
 * Subclasses decide how PdInUpdate renders the data: a spacer ignores it, a label shows a scaled
 * 16-bit value and publishes it, and a picture box shows one bit as a coloured bullet.
 * makeControlSet creates and binds the control when none was passed to the constructor.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace IOLUserTool
{
 
    public abstract class TProcessdata : IMeasureInterface
    {
        /// <summary>
        /// Offset handed to TConvert.rightShift before a value is read from the end of the shifted
        /// array.
        /// </summary>
        protected int _dataoffset;
        protected int _datalength;

        private Control _control;


        private TParameter.EGroup _group;


        protected TParameter.EDatatype _datatype;

        private String _label;
        public abstract  void PdInUpdate(DateTime timestamp, byte[] data);

        public abstract (Label, Control) makeControlSet(TIolCom IOLMaster);

        public abstract void clearControl();

        /// <summary>
        /// Setting a control tags it with this element, so a control found on a form leads back to
        /// its process-data entry; null is accepted and sets no tag.
        /// </summary>
        public Control Control
        {
            get => _control;
            set
            {
                _control = value;
                if (_control != null) { _control.Tag = this; }
            }
        }

        public String Bezeichner
        {
            get => _label;
        }

        public TParameter.EGroup Group
        {
            get => _group;
        }

        /// <summary>
        /// Stays null until a subscriber is attached; publishing then does nothing.
        /// </summary>
        public NewMeasureValueDelegate newMeasureValueHandler { get; set; } = null;

        public TProcessdata(int offset, int datalength, TParameter.EDatatype datentyp, String label, TParameter.EGroup gruppe)
        {
            _dataoffset = offset;
            _datalength = datalength;
            _datatype = datentyp;
            _label = label;
            _group = gruppe;
        }

        protected void publishProcessMeasureVal(DateTime timestamp, double wert)
        {
            newMeasureValueHandler?.Invoke(timestamp, wert);
        }

    }



    /// <summary>
    /// Takes up a slot in the process-data layout without showing or publishing anything.
    /// </summary>
    public class TPdinSpacer : TProcessdata
    {
        public TPdinSpacer(int offset, int datalength, TParameter.EDatatype datentyp, String label, TParameter.EGroup gruppe) : base(offset, datalength, datentyp, label, gruppe)
        {
            Control = null;
        }

        public override void PdInUpdate(DateTime timestamp, byte[] data)
        {

        }

        public override (Label, Control) makeControlSet(TIolCom IOLMaster)
        {
            return (null, null);
        }

        public override void clearControl()
        {

        }
    }

    public class TPdinLabel : TProcessdata
    {

        public TPdinLabel(int offset, int datalength, TParameter.EDatatype datentyp, String label, Label control) : base(offset, datalength, datentyp, label, TParameter.EGroup.Single)
        {
            initializeControlProps(control);
        }

        /// <summary>
        /// Leaves Control null until makeControlSet builds a label.
        /// </summary>
        public TPdinLabel(int offset, int datalength, TParameter.EDatatype datentyp, String label, TParameter.EGroup gruppe) : base(offset, datalength, datentyp, label, gruppe)
        { }

        private void initializeControlProps(Label labelControl)
        {
            labelControl.Name = Bezeichner;

            this.Control = labelControl;
            // Up to three ancestors are checked. The first that is a frmDevice gets a
            // devicePublish for this element, named with the form's text, in its _devEventList,
            // and the search stops. A label that has no parent yet, such as one just built by
            // makeControlSet, is not registered.
            Control parent = this.Control.Parent;
            for (int i = 0; i <= 2 && parent != null; i++)
            {

                if (parent is frmDevice)
                {
                    devicePublish devEv = new devicePublish(parent.Text, this.Bezeichner, this, true);
                    ((frmDevice)parent)._devEventList.Add(devEv);
                    break;
                }
                else
                {
                    if ((parent = parent.Parent) == null)
                        break;
                }
            }

        }

        public override void PdInUpdate(DateTime timestamp, byte[] data)
        {
            // Only a label control is updated; an index error, such as a shifted array shorter
            // than two bytes, blanks the text instead of propagating.
            if (Control is Label)
            {
                try
                {
                    string temp;

                    if (_datatype == TParameter.EDatatype.Int16)
                    {
                        // The value is the last two bytes of the shifted array, high byte first,
                        // in tenths: bytes 0x00 0xFA give 250, shown as 25.0.
                        byte[] shifted = TConvert.rightShift(data, _dataoffset);

                        double conversion;
                        UInt16 bitrep_h = shifted[shifted.Length - 2];
                        UInt16 bitrep_l = shifted[shifted.Length - 1];

                        // Stays NaN for the special codes below, so subscribers receive NaN while
                        // the label shows a marker.
                        double cval = Double.NaN;

                        // A high byte above 127 marks a negative two's-complement value: bytes
                        // 0xFF 0xFF give 65536 - 65535 = 1, so -0.1.
                        if (bitrep_h > 127)
                        {
                            conversion = (65536 - (((bitrep_h * 256) | bitrep_l))) * -0.1;
                        }
                        else
                        {
                            conversion = ((bitrep_h * 256) | bitrep_l) * 0.1;
                        }

                        if (conversion == -3275.9) // Underrange
                        {
                            temp = "UL";
                        }
                        else if (conversion == 3275.9) // Overrange
                        {
                            temp = "OL";
                        }
                        else if (conversion == 3276.0) // Invalid
                        {
                            temp = "---";
                        }
                        else
                        {
                            temp = string.Format("{0:F1}", conversion);
                            cval = conversion;

                        }

                         publishProcessMeasureVal(timestamp, cval);
                    }
                    else
                    {
                        // Other data types show an empty label and publish nothing.
                        temp = "";
                    }

                    ((Label)Control).Text = temp;
                }
                catch (IndexOutOfRangeException )
                {
                    ((Label)Control).Text = "";
                   
                }
            }
        }




        public override (Label, Control) makeControlSet(TIolCom IOLMaster)
        {
            Label ctrllabel = new Label();
            ctrllabel.Text = Bezeichner;

            Label ctrlcontrol = new Label();
            initializeControlProps(ctrlcontrol);

            return (ctrllabel, ctrlcontrol);
        }

        public override void clearControl()
        {
            // Empties the text; Control stays bound, so later updates still write to it.
            if (Control != null && Control is Label)
            {
                ((Label)Control).Text = "";
            }
        }


    }


    public class TPdinPicBox : TProcessdata
    {
        /// <summary>
        /// Last shown state, so the image is swapped only when the bit changes.
        /// </summary>
        private bool old_status = false;

        public TPdinPicBox(int offset, int datalength, TParameter.EDatatype datentyp, String label, PictureBox control) : base(offset, datalength, datentyp, label, TParameter.EGroup.Single)
        {
            initializeControlProps(control);

        }

        public TPdinPicBox(int offset, int datalength, TParameter.EDatatype datentyp, String label, TParameter.EGroup gruppe) : base(offset, datalength, datentyp, label, gruppe)
        { }



        private void initializeControlProps(PictureBox picboxControl)
        {
            picboxControl.Name = Bezeichner;

            // Starts white with old_status false, so the first update changes the image only if
            // the bit is set.
            picboxControl.Image = Properties.Resources.bullet_white;
            old_status = false;

            this.Control = picboxControl;

        }

        public override void PdInUpdate(DateTime timestamp, byte[] data)
        {
            bool status = false;
            if (Control is PictureBox)
            {

                // Only Bool elements read data: bit 0 of the last shifted byte turns the bullet
                // red. Any other type keeps it white.
                if (_datatype == TParameter.EDatatype.Bool)
                {
                    byte[] shifted = TConvert.rightShift(data, _dataoffset);

                    if ((shifted[shifted.Length - 1] & 0x01) != 0)
                    {
                        status = true;
                    }
                }
                else
                {
                    status = false;
                }

                if (old_status != status)
                {
                    if (status == true)
                    {
                        ((PictureBox)Control).Image = Properties.Resources.bullet_red;
                    }
                    else
                    {
                        ((PictureBox)Control).Image = Properties.Resources.bullet_white;
                    }
                    old_status = status;
                }

            }

        }






        public override (Label, Control) makeControlSet(TIolCom IOLMaster)
        {
            Label ctrllabel = new Label();
            ctrllabel.Text = Bezeichner;

            PictureBox ctrlcontrol = new PictureBox();
            initializeControlProps(ctrlcontrol);

            return (ctrllabel, ctrlcontrol);
        }

        public override void clearControl()
        {
            // Hides the bullet instead of clearing text as the label element does.
            if (Control != null && Control is PictureBox)
            {
                ((PictureBox)Control).Visible = false;
            }
        }

       

    }
}
