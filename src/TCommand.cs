/*
 * Turns a one-byte command value into a button whose click writes that byte to the IO-Link master.
 * makeControlSet builds the button, wires the click handler and stores the master, so ExecuteAsync
 * writes nothing until makeControlSet has run.
 */
using System;
using System.Windows.Forms;

namespace IOLUserTool
{
    public class TCommand
    {
        TIolCom myMaster;

        byte _value;


        Button _button;

        public Button Button
        {
            get => _button;
            set
            {
                _button = value;
                // Tagging the button with this command lets code that only holds the button get
                // back to its command.
                _button.Tag = this;
            }
        }
        private String _label;
        public String Bezeichner
        {
            get => _label;
        }

        public TCommand(byte Value, String label)
        {
            _value = Value;
            _label = label;
        }

        public async void ExecuteAsync(Object sender, System.EventArgs e)
        {
            if (Button == null)
                return;

            if (myMaster != null)
            {   
                byte[] tempByte = new byte[1] { _value };
                await myMaster.IOLinkWriteReqAsync(2, 0, tempByte);
            }
        }


        private void initializeButtonProps(Button button)
        {
            button.Click += new EventHandler(ExecuteAsync);
            Button = button;
        }
     

        public Button makeControlSet(TIolCom IOLMaster)
        {

            // A zero value yields no button, so callers must handle a null result.
            if (_value == 0)
            {
                return null;
            }

            Button ctrlbutt = new Button();
            ctrlbutt.Text = _label;

            initializeButtonProps(ctrlbutt);
            myMaster = IOLMaster;
            return ctrlbutt;
        }
    }
}
