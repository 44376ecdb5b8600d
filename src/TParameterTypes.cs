using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using static IOLUserTool.TConvert;

namespace IOLUserTool
{
    #region TParLabel: LabelKlasse
    public class TParLabel : TParameter
    {
        #region Properties
        // Zwischenspeicher für Control-Updates
        private object lockShadow;
        public string Shadow
        {
            get { lock (lockShadow) { return _shadow; } }
            set { lock (lockShadow) { _shadow = value; } }
        }
        private string _shadow = "";
        private int _decimalPlaces;
        private decimal _offset;
        private decimal _steigung;
        #endregion

        #region Constructor
        public TParLabel(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar, int index, int subindex, TParameter.EDatatype datentyp, string label, Label control, 
                            TParameter.EAccess access, TParameter.EDatastorage datastorage, TIolCom IOLMaster, bool chartlisted = false, int startuppriority = 0, 
                            int decPlaces = 0, decimal offset = 0, decimal steigung = 1)
            : base(delCheck, delPar, index, subindex, datentyp, label, EGroup.Single, access, datastorage, chartlisted, startuppriority)
        {
            lockShadow = new object();
            _decimalPlaces = decPlaces;
            _offset = offset;
            _steigung = steigung;
            initializeControlProps(control);
            myMaster = IOLMaster;
        }
        // Instanz anlegen OHNE Winformelement-Referenz: dieses wird automatisch angelegt (wichtig für Beschreiung aus XML Datei)
        // (XML Datei verwendet: makeControlSet; keine Controls verwendet aber später über Zuweisung die Property Control vom Tparameter (automatisch in TParameter dann über Vererbung)
        public TParLabel(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar, int index, int subindex, TParameter.EDatatype datentyp, string label, 
                        EGroup gruppe, TParameter.EAccess access, TParameter.EDatastorage datastorage, int startuppriority = 0, int decPlaces = 0, decimal offset = 0, decimal steigung = 1)
            : base(delCheck, delPar, index, subindex, datentyp, label, gruppe, access, datastorage, false, startuppriority)
        {
            lockShadow = new object();
            _decimalPlaces = decPlaces;
            _offset = offset;
            _steigung = steigung;
        }
        #endregion

        // Wird vom Import über XML aus der Device Description genutzt um WF anzulegen, zu bezeichnen und diesen zu einer (Gruppenlevel-)Zeile hinzufügt werden
        public override (Label par, Control contr) makeControlSet(TIolCom IOLMaster)
        {
            // Bezeichner
            Label bezeichner = new Label();
            // makeControlSet returns the caption label and the value control; the caller places
            // them.
            bezeichner.Text = Bezeichner;

            // Parameterwert-Label (entspricht diesem Objekt selbst)
            Label val = new Label();
            initializeControlProps(val);
            // myMaster is set after initializeControlProps, which does not use it.
            myMaster = IOLMaster;

            return (bezeichner, val);
        }
        
        // Winform-Element für diese Parameterinstanz wird vorkonfiguriert
        private void initializeControlProps(Label labelControl)
        {
            // Ist Label mit Wert in Gruppe?
            if( Group != EGroup.Single) 
            { 
                labelControl.Width = Constants.ParControlWidth;
                labelControl.TextAlign = ContentAlignment.MiddleRight;
                // über Ablage im Container wird dieses Label zusätzlich an der Seite (über Containergröße) ausgerichtet
            }
            // The control name is the only link back from the control to this parameter, so
            // Bezeichner must be unique within a form.
            labelControl.Name = this.Bezeichner;                // Rückreferenz aus Control zu TParameter (über Name! ---> bei Problemen hier geht es schief)
            labelControl.Enabled = true;
            this.Control = labelControl;                        // Rückreferenz aus diesem Objekt zum Control
            Control c = this.Control.Parent;                    // ggf. später nötig, um auf Control.Parent Publisher einzubetten, falls es mehr als ein frmDevice gibt
            if (c != null)
            {
                // Walks at most three levels up from the label: the direct parent and two more.
                for (int i=0; i<=2; i++)                        // Teste auf übergeordnete Container (für Labelential)
                {
                    if (c is frmDevice)                         // Es handelt sich um einen Parameter eines Devices (werden u.U. in nicht devicespez. Zeilen verwendet (keine Publisher)
                    {
                        // Bool labels under a device form get no publisher.
                        if (this._datatype == EDatatype.Bool)   // Nur numerische Object sind der Publikation wert
                            break;
                        // A publisher is only registered when the label already has a parent when
                        // this runs; controls made by makeControlSet have none yet, so they never
                        // get one here.
                        devicePublish pub = new devicePublish(c.Text, this.Bezeichner, this, this.Chartlisted);  // Neuer Publisher für Parameterzeile und Parameter
                        ((frmDevice)c)._devEventList.Add(pub);                                          // Rückreferez aus Zeilenpublisher zur Tabelle der existierenden 
                        return;
                    }
                    if ((c = c.Parent) == null) break;          // Ab hier weitere übergeordnete Elemente, ohne zusätzliche Publisher, prüfen
                }
            }
        }

        // Winform-Element mit neuem Wert vom Device updaten
        public override void ParUpdate(DateTime timestamp, byte[] data)
        {
            string wert = "";                                       // neuer Parameterwert für Winformelement
            bool typvalid = true;                                   // Kenner zur Umsetzung von byte-Daten (vom Device) für Parameter, falls Umsetzung fehlt --> Datentyp in Beschreibung ergänzen
            double wert_plotbar = Double.NaN;                       // Chart Parameter (Trace) 
            this._lastupdatetime = timestamp;                       // Zeitpunkt des letzten Readerfolgs - aktualisieren
          
            // The read time is stored before this check, so it updates even without a label.
            if (this.Control == null || this.Control is Label == false)
                return;                                             // Merker abheben? - derzeit nicht nötig

            // A null payload marks the value as unavailable: the label is disabled and cleared.
            if (data == null)
            {
                this.Control.Enabled = false;
                this.Control.Text = "";
                this._readmarker = false;
                return;
            }
            this.Control.Enabled = true;

            // Datentypabhängige Anpassung der Anzeige
            switch (this._datatype)
            {
                case EDatatype.String:                              // Stringentsprechung byte-Array (einzeilig!), Anhängen von 0 falls Stringlänge im Gerät nicht berechnet werden konnte 
                                                                    // z.B. Filterung von Sonderzeichen
                    wert = dataToString(data);
                    break;

                case EDatatype.UInt16:                              // Zahlenwert                                        
                    decimal val_u16 = uInt16ToDecimal(data);
                    // Displayed value is raw * _steigung + _offset with _decimalPlaces digits;
                    // example: raw 250, _steigung 0.1, _offset -5, 1 place gives "20.0".
                    wert = string.Format($"{{0:F{_decimalPlaces}}}", (val_u16 * _steigung) + _offset);
                    wert_plotbar = (double)((val_u16 * _steigung) + _offset);
                    publishParameterVal(timestamp, wert_plotbar);            // Call-Flow über Containerhierarchie zur Kopfzeile/Laufparameteranzeige für b) Learn und c) DebounceTime
                    break;

                case EDatatype.UInt32:
                    decimal val_u32 = dataToU32(data);
                    wert = string.Format($"{{0:F{_decimalPlaces}}}", (val_u32 * _steigung) + _offset);
                    wert_plotbar = (double)((val_u32 * _steigung) + _offset);
                    publishParameterVal(timestamp, wert_plotbar);
                    break;

                case EDatatype.Int16:                               // Zahlenwert                                        
                    decimal val_i16 = int16ToDecimal(data);
                    // An Int16 raw value of 0x7FF8 is shown as "---" and is not scaled;
                    // wert_plotbar stays NaN and that NaN is still published.
                    if( val_i16 != 0x7FF8 )
                    {
                        wert = string.Format($"{{0:F{_decimalPlaces}}}", (val_i16 * _steigung) + _offset);
                        wert_plotbar = (double)((val_i16 * _steigung) + _offset);
                    }
                    else
                        wert = "---";    // 0x7FF8 = Error 'Value not available'
                    publishParameterVal(timestamp, wert_plotbar);
                    break;

                default:                                            // ansonsten: Fehlanzeige
                    typvalid = false;
                    break;
            }

            if (typvalid)                                           // Updaten des Winformelements 
            {
                Label contr = (Label)this.Control;
                // Both the shadow and the label text are compared, so a label changed elsewhere is
                // rewritten even if the value is unchanged.
                if (this.Shadow != wert || contr.Text != wert)      // Wenn Werte nicht gleich sind, Wert anzeigen (als Zwischenspeicher in momentaner Parameterinstanz abpeichern)
                {
                    // While a write request is pending the label is not touched, so a read that
                    // raced the write does not overwrite the user's value.
                    if (_parSync.Requests == 0)                     // (Kollisionsvermeidung beim Chart-Stream / Reihenfolge und Inhalt geändert?)
                    {
                        this.Shadow = wert;
                        contr.Text = wert;
                    }

                }
                this._readmarker = false;                           // Parameterupdate wird frisch angezeigt
                // Shadow is taken over even when the display was held back by a pending request,
                // so the next read only redraws if the value changes again.
                this.Shadow = wert;
            }
            return;
        }

        // leeres Platzhalterevent in Upper Table
        public override async void ParChangeAsync(object sender, EventArgs e)
        {
        }

        // Display löschen:
        public override void clearControl()
        {
            if ((this.Control != null) && (this.Control is Label))      
            {
                Label contr = (Label)this.Control;
                contr.Text = "";                                // zurücksetzen Zwischenspeicher 
            }
        }
    }
    #endregion


    #region TParCheckBox: CheckBoxKlasse
    public class TParCheckBox : TParameter
    {
        #region Properties
        // Zwischenspeicher für Control-Updates
        private object lockShadow; 
        private bool _shadow;
        public bool Shadow
        {
            get { lock (lockShadow) { return _shadow; } }
            set { lock (lockShadow) { _shadow = value; } }
        }
        #endregion

        #region Constructor
        public TParCheckBox(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar, int index, int subindex, TParameter.EDatatype datentyp, string label, CheckBox control,
                            TParameter.EAccess access, TParameter.EDatastorage datastorage, TIolCom IOLMaster) 
                            : base(delCheck, delPar, index, subindex, datentyp, label, EGroup.Single, access, datastorage, false, 0)
        {
            lockShadow = new object();
            initializeControlProps(control);
            myMaster = IOLMaster;
        }
        // Instanz anlegen OHNE Winformelement-Referenz: dieses wird automatisch angelegt (wichtig für Beschreiung aus XML Datei)
        // (XML Datei verwendet: makeControlSet; keine Controls verwendet aber später über Zuweisung die Property Control vom Tparameter (automatisch in TParameter dann über Vererbung)
        public TParCheckBox(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar, int index, int subindex, TParameter.EDatatype datentyp, string label, 
                                EGroup gruppe, TParameter.EAccess access, TParameter.EDatastorage datastorage) 
                                : base(delCheck, delPar, index, subindex, datentyp, label, gruppe, access, datastorage, false, 0)
        {
            lockShadow = new object();
        }
        #endregion

        // Wird vom Import über XML aus der Device Description genutzt um WF anzulegen, zu bezeichnen und diesen zu einer (Gruppenlevel-)Zeile hinzufügt werden
        public override (Label par, Control contr) makeControlSet(TIolCom IOLMaster)
        {
            // Bezeichner
            Label bezeichner = new Label();
            bezeichner.Text = Bezeichner;
           
            // Parameterwert-Label (entspricht diesem Objekt selbst)
            CheckBox val = new CheckBox();
            initializeControlProps(val);
            myMaster = IOLMaster;

            return (bezeichner, val);
        }

        // Winform-Element für diese Parameterinstanz wird vorkonfiguriert
        private void initializeControlProps(CheckBox checkBoxControl)
        {
            checkBoxControl.Name = this.Bezeichner; // Rückreferenz aus Control zu TParameter (über Name! ---> bei Problemen hier geht es schief)
            // Only RW and UCAL_RW parameters may be edited.
            checkBoxControl.Enabled = (this._access == EAccess.RW || this._access == EAccess.UCAL_RW);
            if( Group != EGroup.Single)
            {
                checkBoxControl.CheckAlign = ContentAlignment.MiddleRight;                 // über Ablage im Container wird dieses Status-Label zusätzlich an der Seite (über Containergröße) ausgerichtet
            }
            checkBoxControl.Anchor = AnchorStyles.Right;                                    // rechtsbündig ausrichten
            // CheckedChanged is wired here, so a checkbox made through makeControlSet reacts to
            // user changes.
            checkBoxControl.CheckedChanged += new System.EventHandler(this.ParChangeAsync); // Änderung an diesem Control --> aufrufen ParChangeAsync-Methode in diesem Parameter
            this.Control = checkBoxControl;                                                 // Rückreferenz aus diesem Objekt zum Control
        }

        public override void ParUpdate(DateTime timestamp, byte[] data)
        {
            bool wert = false;                   // neuer Parameterwert für Winformelement
            bool typvalid = true;               // Kenner zur Umsetzung von byte-Daten (vom Device) für Parameter, falls Umsetzung fehlt --> Datentyp in Beschreibung ergänzen
            this._lastupdatetime = timestamp;   // Zeitpunkt des letzten Readerfolgs - aktualisieren
  

            // A null payload marks the value as unavailable: the box is disabled and cleared.
            // Shadow is cleared first, so ParChangeAsync writes nothing back.
            if (data == null && this.Control is CheckBox)
            {
                this.Control.Enabled = false;
                this.Shadow = false;
                ((CheckBox)this.Control).Checked = false;
                this._readmarker = false;
                return;
            }
            // An empty array is ignored and leaves the display as it is.
            if (this.Control == null || this.Control is CheckBox == false || data.Length < 1)
                return;                         // Merker noch abheben? - derzeit nicht nötig
            this.Control.Enabled = (this._access == EAccess.RW || this._access == EAccess.UCAL_RW);

            // Datentypabhängige Anpassung der Anzeige
            if (this._datatype == EDatatype.UInt8)              // Boolwert
            {
                wert = uInt8ToBool(data);
            }
            else                                                // ansonsten gibt's hier niichts updaten
            {
                typvalid = false;
            }

            if (typvalid)                                       // Updaten des Winformelements 
            {
                CheckBox contr = (CheckBox)this.Control;
                // Same rule as the label: redraw when either shadow or checkbox differs, and only
                // while no write request is pending.
                if (this.Shadow != wert || contr.Checked != wert)       // Wenn Werte nicht gleich sind, Wert anzeigen (als Zwischenspeicher in momentaner Parameterinstanz abpeichern)
                {
                    if (_parSync.Requests == 0)                     // (Kollisionsvermeidung beim Chart-Stream / Reihenfolge und Inhalt geändert?)
                    {
                        this.Shadow = wert;
                        // Setting Checked fires CheckedChanged; Shadow is set first so
                        // ParChangeAsync sees no difference and does not write the read value
                        // back.
                        contr.Checked = wert;
                    }
                }
                this._readmarker = false;                           // Parameterupdate wird frisch angezeigt
                this.Shadow = wert;
            }
            return;
        }

        // CheckBox hessert sich: sende Aenderung zum Device (asynchron!)
        public override async void ParChangeAsync(object sender, EventArgs e)
        {
            bool typvalid = true;               // Kenner zur Umsetzung von byte-Daten (vom Device) für Parameter, falls Umsetzung fehlt --> Datentyp in Beschreibung ergänzen
            if (this.Control == null || this.Control is CheckBox == false)
                return;                        // Merker noch abheben? - derzeit nicht nötig
            CheckBox contr = (CheckBox)this.Control;

            // Only a user change that differs from the last known value is written to the device.
            if (contr.Checked != this.Shadow)
            {
                // Datentypabhängige Anpassung der Anzeige vor dem Write
                if (this._datatype == EDatatype.UInt8)                      // Boolwert
                {
                    _parSync.setData(boolToUInt8(contr.Checked));
                }
                else                                                        // ansonsten gibt's hier niichts updaten
                {
                    typvalid = false;
                }

                // IOL-Parameter schreiben (wenn ein COM-Adapter angeschlossen ist und der Datentyp paßt)
                if ((typvalid) && this.myMaster != null)
                {
                    await this.myMaster.IOLinkWriteReqAsync(this.Index, this.Subindex, this._parSync);
                }
            }
            // Shadow follows the checkbox even when no write was sent, such as without a master or
            // with a type other than UInt8.
            this.Shadow = contr.Checked;            // Kontrollvariable updaten
        }

        // Display löschen:
        public override void clearControl()
        {
            if ((this.Control != null) && (this.Control is CheckBox))
            {
                CheckBox contr = (CheckBox)this.Control;

                contr.Checked = false;                          // zurücksetzen Zwischenspeicher 
                
            }
        }
    }
    #endregion


    #region TParComboBox: ComboBoxKlasse
    public class TParComboBox : TParameter
    {
        #region Properties
        // Zwischenspeicher für Control-Updates
        private object lockShadow;
        public int Shadow
        {
            get { lock (lockShadow) { return _shadow; } }
            set { lock (lockShadow) { _shadow = value; } }
        }

        /// <summary>
        /// -1 matches no byte value, so the first read always redraws.
        /// </summary>
        private int _shadow = -1;
        private TComboEntry myBoxProps;
        #endregion

        #region Constructor
        public TParComboBox(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar, int index, int subindex, TParameter.EDatatype datentyp, string label, 
                            EGroup gruppe, TParameter.EAccess access, TParameter.EDatastorage datastorage, TComboEntry boxProps)
            : base(delCheck, delPar, index, subindex, datentyp, label, gruppe, access, datastorage, false, 0)
        {
            lockShadow = new object();
            myBoxProps = boxProps;
        }
        #endregion

        // Wird vom Import über XML aus der Device Description genutzt um WF anzulegen, zu bezeichnen und diesen zu einer (Gruppenlevel-)Zeile hinzufügt werden
        public override (Label par, Control contr) makeControlSet(TIolCom IOLMaster)
        {
            // Bezeichner
            Label bezeichner = new Label();
            bezeichner.Text = Bezeichner;

            // Parameterwert-Label (entspricht diesem Objekt selbst)
            ComboBox val = new ComboBox();
            initializeControlProps(val);
            myMaster = IOLMaster;

            return (bezeichner, val);
        }

        // Erzeugt gruppenspezifisches Winforms-Element für Label (einer Instanz!) --> erweiterung um type: ComboBox....
        private void initializeControlProps(ComboBox comboBoxControl)
        {
            // Combobox mit allen benötigen Elementen füllen
            string message = "";
            var toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000; // adjust delay time
            toolTip.InitialDelay = 1000;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            comboBoxControl.Items.Clear();
            Boolean OneAdded = true;
            // Each entry is added to the list, and the tooltip lists all entries joined by " / ".
            foreach (TComboEntry.TComboItem val in myBoxProps._ComboParEntries)
            {
                comboBoxControl.Items.Add(val);
                if( !OneAdded )
                    message += " / ";
                OneAdded = false;
                message += val.ToString();
            }
            toolTip.SetToolTip(comboBoxControl, message);

            // sonstige Einstellungen
            comboBoxControl.Name = this.Bezeichner;             // Rückreferenz aus Control zu TParameter (über Name! ---> bei Problemen hier geht es schief)
            // Disabled until the first valid read sets the state from the access rights.
            comboBoxControl.Enabled = false;
            comboBoxControl.Width = Constants.ParControlWidth;   // über Ablage im Container wird dieses Label zusätzlich an der Seite (über Containergröße) ausgerichtet
            comboBoxControl.SelectedIndexChanged += new System.EventHandler(this.ParChangeAsync);   // Änderung an diesem Control --> aufrufen ParChangeAsync-Methode in diesem Parameter
            // The box shows no value until the device has answered.
            comboBoxControl.ResetText();                                                            // kein Wert vor Empfang anzeigen
            this.Control = comboBoxControl;                     // Rückreferenz aus diesem Objekt zum Control
        }

        // Winform-Element mit neuem Wert vom Device updaten
        public override void ParUpdate(DateTime timestamp, byte[] data)
        {
            int wert = 0;                           // neuer Parameterwert für Winformelement
            bool typvalid = true;                   // Kenner zur Umsetzung von byte-Daten (vom Device) für Parameter, falls Umsetzung fehlt --> Datentyp in Beschreibung ergänzen
            this._lastupdatetime = timestamp;       // Zeitpunkt des letzten Readerfolgs - aktualisieren

            if (this.Control == null || this.Control is ComboBox == false)
                return;

            // A null payload marks the value as unavailable: the box is disabled and cleared
            // rather than left showing an old value.
            if (data == null)                                       //  Combo enabled = false, data = --
            {
                ((ComboBox)this.Control).Enabled = false;
                ((ComboBox)this.Control).ResetText();
                this._readmarker = false;                           // Parameterupdate wird frisch angezeigt
                return;
            }
            // An empty array returns before enabling, so the box keeps its previous state.
            if (data.Length < 1)
                return;

            ((ComboBox)this.Control).Enabled = (this._access == EAccess.RW || this._access == EAccess.UCAL_RW); // ComboBox enabled, Datawert , data(.Length >= 1) 

            // Datentypabhängige Anpassung der Anzeige
            if (this._datatype == EDatatype.UInt8)              // Byte update
            {
                wert = dataToByte(data);
            }
            else                                                // ansonsten: Fehlanzeige
            {
                typvalid = false;
            }

            if (typvalid)                                       // Updaten des Winformelements 
            {
                ComboBox contr = (ComboBox)this.Control;
                // When the text is empty the index is written as text; the selection itself is set
                // just below.
                if (String.IsNullOrEmpty(contr.Text))
                    contr.Text = contr.SelectedIndex.ToString();            // bei abgesto ComboElement wird Enumentsprechung selbständig zurückgesetzt

                if (this.Shadow != wert || contr.SelectedIndex != myBoxProps.valueToIndex( wert ))  // Wenn Werte nicht gleich sind, Wert anzeigen (als Zwischenspeicher in momentaner Parameterinstanz abpeichern)
                {
                    if (_parSync.Requests == 0)                     // (Kollisionsvermeidung beim Chart-Stream / Reihenfolge und Inhalt geändert?)
                    {
                        // Shadow is set before SelectedIndex, because setting the index fires
                        // SelectedIndexChanged and ParChangeAsync then sees equal values and sends
                        // nothing.
                        this.Shadow = wert;
                        contr.SelectedIndex = myBoxProps.valueToIndex(wert);
                        this._readmarker = false;             // doppelte Absicherung wird frisch angezeigt (Display refresh) (notwendig, falls zuvor "geschrieben" wurde)
                    }
                }
                this._readmarker = false;                           // Parameterupdate wird frisch angezeigt
                this.Shadow = wert;
            }
            return;
        }

        // ComboBox sendet Änderung vom Winforms-Element / sendet inlusive Cooldwonzeit zum Device (asynchron!)
        public override async void ParChangeAsync(object sender, EventArgs e)
        {
            bool typvalid = true;               // Kenner zur Umsetzung von byte-Daten (vom Device) für Parameter, falls Umsetzung fehlt --> Datentyp in Beschreibung ergänzen
            if (this.Control == null || this.Control is ComboBox == false)
                return;
            ComboBox contr = (ComboBox)this.Control;

            // Entries are looked up by index through indexToValue; only a differing value goes to
            // the device.
            if (myBoxProps.indexToValue(contr.SelectedIndex) != this.Shadow)
            {
                // Datentypabhängige Anpassung des Updates vor dem Write
                if (this._datatype == EDatatype.UInt8)                   // Byte update
                {
                    // The value is cast to byte; only UInt8 parameters are written.
                    _parSync.setData(byteToData((byte)myBoxProps.indexToValue(contr.SelectedIndex)));
                }
                else                                                // ansonsten: Fehlanzeige
                {
                    typvalid = false;
                }

                // IOL-Parameter schreiben (wenn ein COM-Adapter angeschlossen ist und der Datentyp passt)
                if ((typvalid) && this.myMaster != null)
                {
                    await this.myMaster.IOLinkWriteReqAsync(this.Index, this.Subindex, this._parSync);
                }
            }
            // Shadow always takes the current selection, whether or not a write was sent.
            this.Shadow = myBoxProps.indexToValue(contr.SelectedIndex);            // Kontrollvariable updaten
        }

        // Display löschen:
        public override void clearControl()
        {
            if ((this.Control != null) && (this.Control is ComboBox))
            {
                ComboBox contr = (ComboBox)this.Control;

                contr.ResetText();                    // zurücksetzen Zwischenspeicher 

            }
        }
    }
    #endregion


    #region TParComboBoxBit: ComboBoxKlasse Bituse
    public class TParComboBoxBituse : TParameter
    {
        #region Properties
        // Zwischenspeicher für Control-Updates
        private object lockShadow;
        public int Shadow
        {
            get { lock (lockShadow) { return _shadow; } }
            set { lock (lockShadow) { _shadow = value; } }
        }
        /// <summary>
        /// -1 is a value no read gives, so the first read always redraws.
        /// </summary>
        private int _shadow = -1;
        private TComboEntry myBoxProps;
        private int myBitposition;
        #endregion

        #region Constructor
        public TParComboBoxBituse(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar, int index, int subindex, TParameter.EDatatype datentyp, string label,
                            EGroup gruppe, TParameter.EAccess access, TParameter.EDatastorage datastorage, TComboEntry boxProps, int bitposition)
            : base(delCheck, delPar, index, subindex, datentyp, label, gruppe, access, datastorage, false, 0)
        {
            lockShadow = new object();
            myBoxProps = boxProps;
            myBitposition = bitposition;
        }
        #endregion

        // Wird vom Import über XML aus der Device Description genutzt um WF anzulegen, zu bezeichnen und diesen zu einer (Gruppenlevel-)Zeile hinzufügt werden
        public override (Label par, Control contr) makeControlSet(TIolCom IOLMaster)
        {
            // Bezeichner
            Label bezeichner = new Label();
            bezeichner.Text = Bezeichner;

            // Parameterwert-Label (entspricht diesem Objekt selbst)
            ComboBox val = new ComboBox();
            initializeControlProps(val);
            myMaster = IOLMaster;

            return (bezeichner, val);
        }

        // Erzeugt gruppenspezifisches Winforms-Element für Label (einer Instanz!) --> erweiterung um type: ComboBox....
        private void initializeControlProps(ComboBox comboBoxControl)
        {
            // Combobox mit allen benötigen Elementen füllen
            string message = "";
            var toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000; // adjust delay time
            toolTip.InitialDelay = 1000;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            comboBoxControl.Items.Clear();
            Boolean OneAdded = true;
            foreach (TComboEntry.TComboItem val in myBoxProps._ComboParEntries)
            {
                comboBoxControl.Items.Add(val);
                if (!OneAdded)
                    message += " / ";
                OneAdded = false;
                message += val.ToString();
            }
            toolTip.SetToolTip(comboBoxControl, message);

            // sonstige Einstellungen
            comboBoxControl.Name = this.Bezeichner;             // Rückreferenz aus Control zu TParameter (über Name! ---> bei Problemen hier geht es schief)
            comboBoxControl.Enabled = false;
            comboBoxControl.Width = Constants.ParControlWidth;   // über Ablage im Container wird dieses Label zusätzlich an der Seite (über Containergröße) ausgerichtet
            comboBoxControl.SelectedIndexChanged += new System.EventHandler(this.ParChangeAsync);   // Änderung an diesem Control --> aufrufen ParChangeAsync-Methode in diesem Parameter
            comboBoxControl.ResetText();                                                            // kein Wert vor Empfang anzeigen
            this.Control = comboBoxControl;                     // Rückreferenz aus diesem Objekt zum Control
        }

        // Winform-Element mit neuem Wert vom Device updaten
        public override void ParUpdate(DateTime timestamp, byte[] data)
        {
            int wert = 0;                           // neuer Parameterwert für Winformelement
            bool typvalid = true;                   // Kenner zur Umsetzung von byte-Daten (vom Device) für Parameter, falls Umsetzung fehlt --> Datentyp in Beschreibung ergänzen
            this._lastupdatetime = timestamp;       // Zeitpunkt des letzten Readerfolgs - aktualisieren

            if (this.Control == null || this.Control is ComboBox == false)
                return;

            if (data == null)                                       //  Combo enabled = false, data = --
            {
                ((ComboBox)this.Control).Enabled = false;
                ((ComboBox)this.Control).ResetText();
                this._readmarker = false;                           // Parameterupdate wird frisch angezeigt
                return;
            }
            if (data.Length < 1)
                return;

            ((ComboBox)this.Control).Enabled = (this._access == EAccess.RW || this._access == EAccess.UCAL_RW); // ComboBox enabled, Datawert , data(.Length >= 1) 

            // Datentypabhängige Anpassung der Anzeige
            switch (this._datatype)
            {
                case EDatatype.UInt8:
                    wert = dataToByte(data);
                    break;

                // Reads and writes can be UInt8 or UInt16.
                case EDatatype.UInt16:
                    wert = (int)dataToU16(data);
                    break;

                default:                                            // ansonsten: Fehlanzeige
                    typvalid = false;
                    break;
            }

            if (typvalid)                                       // Updaten des Winformelements 
            {
                ComboBox contr = (ComboBox)this.Control;
                if (String.IsNullOrEmpty(contr.Text))
                    contr.Text = contr.SelectedIndex.ToString();            // bei abgesto ComboElement wird Enumentsprechung selbständig zurückgesetzt
                // bit-Abtrennung von 16-Bit Value nur für die Anzeige (Shadow enthält den vollständigen Wert)
                if (this.Shadow != wert || contr.SelectedIndex != myBoxProps.valueToIndex((wert >> myBitposition) & 1))  // Wenn Werte nicht gleich sind, Wert anzeigen (als Zwischenspeicher in momentaner Parameterinstanz abpeichern)
                {
                    if (_parSync.Requests == 0)                     // (Kollisionsvermeidung beim Chart-Stream / Reihenfolge und Inhalt geändert?)
                    {
                        this.Shadow = wert;
                        contr.SelectedIndex = myBoxProps.valueToIndex((wert >> myBitposition) & 1);
                    }

                }
                this._readmarker = false;                           // Parameterupdate wird frisch angezeigt
                this.Shadow = wert;
            }
            return;
        }

        // ComboBox sendet Änderung vom Winforms-Element / sendet inlusive Cooldwonzeit zum Device (asynchron!)
        public override async void ParChangeAsync(object sender, EventArgs e)
        {
            bool typvalid = true;               // Kenner zur Umsetzung von byte-Daten (vom Device) für Parameter, falls Umsetzung fehlt --> Datentyp in Beschreibung ergänzen
            if (this.Control == null || this.Control is ComboBox == false)
                return;
            ComboBox contr = (ComboBox)this.Control;
            // Mask of the single bit this box controls; used to keep all other bits of Shadow.
            UInt16 bitmask = (ushort)(1 << myBitposition);

            // The compare uses only bit 0 of the selected entry's value against the bit at
            // myBitposition of Shadow, so entry values are treated as 0 or 1; a write is only sent
            // when that single bit differs.
            if ((myBoxProps.indexToValue(contr.SelectedIndex) & 1) != ((Shadow >> myBitposition) & 1)) // bit of content not identical (other bit not relevant)
            {
                // Builds the full word: the selected value moved to myBitposition, OR-ed with
                // Shadow with that bit cleared, so the other bits keep the last value read from
                // the device. Example: Shadow 0x0005, bit 1, selection 1 gives
                // (1 << 1) | (0x0005 & ~0x0002) = 0x0007.
                int merged = (myBoxProps.indexToValue(contr.SelectedIndex) << myBitposition) | (Shadow & (~bitmask));
                // Datentypabhängige Anpassung des Updates vor dem Write
                if (this._datatype == EDatatype.UInt16)                   // UInt16 update
                {
                     _parSync.setData(u16ToData( (ushort)merged));
                }
                else if (this._datatype == EDatatype.UInt8)             // Byte update
                {
                    _parSync.setData(byteToData((byte)merged));
                }
                else                                                // ansonsten: Fehlanzeige
                {
                    typvalid = false;
                }

                // IOL-Parameter schreiben (wenn ein COM-Adapter angeschlossen ist und der Datentyp passt)
                if ((typvalid) && this.myMaster != null)
                {
                    await this.myMaster.IOLinkWriteReqAsync(this.Index, this.Subindex, this._parSync);
                }
            }
            // Shadow keeps the whole word with the new bit merged in, not only the bit, so a later
            // ParUpdate compares against the full device value.
            this.Shadow =(myBoxProps.indexToValue(contr.SelectedIndex) << myBitposition) | (Shadow & (~bitmask));            // Kontrollvariable updaten
        }

        // Display löschen:
        public override void clearControl()
        {
            if ((this.Control != null) && (this.Control is ComboBox))
            {
                ComboBox contr = (ComboBox)this.Control;

                contr.ResetText();                    // zurücksetzen Zwischenspeicher 

            }
        }
    }
    #endregion


    #region TParActiveEvents: ActiveEvents Gateway Klassen
    // Klasse für Gateway Event-Anzeige, bzw. deren Status-Label (Mehrere Klassen für unterschiedliche Anzeigeemthoden in Status-Label (TParActiveEventsPnAF, TParActiveEventsPnBF)
    public class TParActiveEvents : TParameter
    {
        #region Properties
        // Zwischenspeicher für Control-Updates
        private object lockShadow;
        public uint Shadow
        {
            get { lock (lockShadow) { return _shadow; } }
            set { lock (lockShadow) { _shadow = value; } }
        }
        /// <summary>
        /// UInt32.MaxValue is used as the start value so that the first read with any other value
        /// draws the text.
        /// </summary>
        private uint _shadow = UInt32.MaxValue;

        // Bezeichnung in Label
        protected ToolStripStatusLabel myStatusControl;
        #endregion

        #region Constructor
        // Instanz anlegen MIT Winformelement-Referenz: dieses wird nur verwendet ( NICHT automatisch angelegt, wie für Beschreiung aus XML Datei
        public TParActiveEvents(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar, int index, int subindex, TParameter.EDatatype datentyp, string label, ToolStripStatusLabel control,
                            TParameter.EAccess access, TParameter.EDatastorage datastorage, TIolCom IOLMaster, bool chartlisted = false, int startuppriority = 0)
            : base(delCheck, delPar, index, subindex, datentyp, label, EGroup.Single, access, datastorage, chartlisted, startuppriority)
        {
            lockShadow = new object();
            initializeControlProps(control);
            myMaster = IOLMaster;
        }
        #endregion

        // Wird vom Import über XML aus der Device Description genutzt um WF anzulegen, zu bezeichnen und diesen zu einer (Gruppenlevel-)Zeile hinzufügt werden (soll hier aber nicht genutzt werden)
        public override (Label par, Control contr) makeControlSet(TIolCom IOLMaster)
        {
            // Status-bar parameters have no control set for form rows and return two nulls;
            // callers must check for them.
            return (null, null);
        }

        // Winform-Element für diese Parameterinstanz wird vorkonfiguriert
        private void initializeControlProps(ToolStripStatusLabel statusControl)
        {
            // Ist Label Status-Label?
            statusControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;    // über Ablage im Container wird dieses Label zusätzlich an der Seite (über Containergröße) ausgerichtet
            statusControl.Name = this.Bezeichner;                       // Rückreferenz aus Control zu TParameter (über Name! ---> bei Problemen hier geht es schief)
            statusControl.Enabled = true;
            this.myStatusControl = statusControl;                          // Rückreferenz aus diesem Objekt zum Control   
        }

        // Winform-Element mit neuem Wert vom Device updaten
        public override void ParUpdate(DateTime timestamp, byte[] data)
        {
            this._lastupdatetime = timestamp;                       // Zeitpunkt des letzten Readerfolgs - aktualisieren
        }

        // leeres Platzhalterevent in Upper Table
        public override async void ParChangeAsync(object sender, EventArgs e)
        {
        }

        // Display löschen:
        public override void clearControl()
        {
            if (this.myStatusControl != null)
            {
                myStatusControl.Text = "";                // zurücksetzen Zwischenspeicher 
                myStatusControl.BackColor = SystemColors.Control;
            }
        }
    }



    // Klasse für Gateway Event-Anzeige, bzw. deren Status-Label
    public class TParActiveEventsPnAF : TParActiveEvents
    {
        #region Constructor
        public TParActiveEventsPnAF(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar, int index, int subindex, TParameter.EDatatype datentyp, string label, ToolStripStatusLabel control,
                        TParameter.EAccess access, TParameter.EDatastorage datastorage, TIolCom IOLMaster, bool chartlisted = false, int startuppriority = 0)
            : base(delCheck, delPar, index, subindex, datentyp, label, control, access, datastorage, IOLMaster, chartlisted, startuppriority)
        {
        }
        #endregion

        // Winform-Element mit neuem Wert vom Device updaten
        public override void ParUpdate(DateTime timestamp, byte[] data)
        {
            bool typvalid = true;               // Kenner zur Umsetzung von byte-Daten (vom Device) für Parameter, falls Umsetzung fehlt --> Datentyp in Beschreibung ergänzen
            uint wert = 0;
            this._lastupdatetime = timestamp;       // Zeitpunkt des letzten Readerfolgs - aktualisieren

            if (this.myStatusControl == null)
                return;
          
            // Datentypabhängige Anpassung der Anzeige
            if (this._datatype == EDatatype.UInt32)              // Byte update
            {
                wert = dataToU32(data);
            }
            else                                                // ansonsten: Fehlanzeige
            {
                typvalid = false;
            }

            if (typvalid)                                       // Updaten des Winformelements 
            {
                // Text is only rebuilt when the event word changes and no write request is
                // pending.
                if (Shadow != wert && _parSync.Requests == 0)
                {
                    Shadow = wert;
                    bool first = false;
                    string val = "  Active events:  ";
                    // Each set bit adds its event name, separated by "  /  "; example: wert 5
                    // gives "MEMORY-FAULT  /  CALIBRATION". Bits from 128 up are not shown.
                    if ((wert & 1) != 0) { if (first) val += "  /  "; val += "MEMORY-FAULT"; first = true; }
                    if ((wert & 2) != 0) { if (first) val += "  /  "; val += "AMBIENT-TEMP."; first = true; }
                    if ((wert & 4) != 0) { if (first) val += "  /  "; val += "CALIBRATION"; first = true; }
                    if ((wert & 8) != 0) { if (first) val += "  /  "; val += "SELFTEST"; first = true; }
                    if ((wert & 16) != 0) { if (first) val += "  /  "; val += "SIMULATION"; first = true; }
                    if ((wert & 32) != 0) { if (first) val += "  /  "; val += "HARDWARE"; first = true; }
                    if ((wert & 64) != 0) { if (first) val += "  /  "; val += "UNDERVOLTAGE"; first = true; }
                    // With no known bit set the text ends in "none".
                    if (first == false) val += "none";
                    myStatusControl.Text = val;
                }
                this._readmarker = false;                           // Parameterupdate wird frisch angezeigt
                // Shadow always takes the read value, even when the text was not rebuilt because
                // of a pending request.
                this.Shadow = wert;
            }
            return;
        }

    }


    // Klasse für Gateway Event-Anzeige, bzw. deren Status-Label
    public class TParActiveEventsPnBF : TParActiveEvents
    {
        #region Constructor
        public TParActiveEventsPnBF(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar, int index, int subindex, TParameter.EDatatype datentyp, string label, ToolStripStatusLabel control,
                        TParameter.EAccess access, TParameter.EDatastorage datastorage, TIolCom IOLMaster)
            : base(delCheck, delPar, index, subindex, datentyp, label, control, access, datastorage, IOLMaster)
        {
        }
        #endregion

        // Winform-Element mit neuem Wert vom Device updaten
        public override void ParUpdate(DateTime timestamp, byte[] data)
        {
            bool typvalid = true;               // Kenner zur Umsetzung von byte-Daten (vom Device) für Parameter, falls Umsetzung fehlt --> Datentyp in Beschreibung ergänzen
            uint wert = 0;
            this._lastupdatetime = timestamp;       // Zeitpunkt des letzten Readerfolgs - aktualisieren

            if (this.myStatusControl == null)
                return;

            // Datentypabhängige Anpassung der Anzeige
            if (this._datatype == EDatatype.UInt32)              // Byte update
            {
                wert = dataToU32(data);
            }
            else                                                // ansonsten: Fehlanzeige
            {
                typvalid = false;
            }

            if (typvalid)                                       // Updaten des Winformelements 
            {
                if (Shadow != wert && _parSync.Requests == 0)
                {
                    Shadow = wert;
                    bool first = false;
                    string val = "  Active events:  ";
                    // This variant has a different bit layout: bit 8 is not listed and bits 64 and
                    // 128 mean over- and undervoltage.
                    if ((wert & 1) != 0) { if (first) val += "  /  "; val += "SERVICE"; first = true; }
                    if ((wert & 2) != 0) { if (first) val += "  /  "; val += "AMBIENT-TEMP."; first = true; }
                    if ((wert & 4) != 0) { if (first) val += "  /  "; val += "CALIBRATION"; first = true; }
                    if ((wert & 16) != 0) { if (first) val += "  /  "; val += "SIMULATION"; first = true; }
                    if ((wert & 32) != 0) { if (first) val += "  /  "; val += "HARDWARE"; first = true; }
                    if ((wert & 64) != 0) { if (first) val += "  /  "; val += "OVERVOLTAGE"; first = true; }
                    if ((wert & 128) != 0) { if (first) val += "  /  "; val += "UNDERVOLTAGE"; first = true; }
                    if (first == false) val += "none";
                    myStatusControl.Text = val;
                }
                this._readmarker = false;                           // Parameterupdate wird frisch angezeigt
                this.Shadow = wert;
            }
            return;
        }
    }
    #endregion



    #region TParStatus: PA-Status Klasse
    public class TParStatus : TParameter
    {
        #region Properties
        // Zwischenspeicher für Control-Updates
        private object lockShadow;
        public byte Shadow
        {
            get { lock (lockShadow) { return _shadow; } }
            set { lock (lockShadow) { _shadow = value; } }
        }
        /// <summary>
        /// byte.MaxValue as start value makes the first read draw the status, unless the device
        /// sends 255.
        /// </summary>
        private byte _shadow = byte.MaxValue;

        // Bezeichnung in Label
        private ToolStripStatusLabel myStatusControl;
        #endregion

        #region Constructor
        // Instanz anlegen MIT Winformelement-Referenz: dieses wird nur verwendet ( NICHT automatisch angelegt, wie für Beschreiung aus XML Datei
        public TParStatus(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar, int index, int subindex, TParameter.EDatatype datentyp, string label, ToolStripStatusLabel control,
                            TParameter.EAccess access, TParameter.EDatastorage datastorage, TIolCom IOLMaster, bool chartlisted = false, int startuppriority = 0)
                            : base(delCheck, delPar, index, subindex, datentyp, label, EGroup.Single, access, datastorage, chartlisted, startuppriority)
        {
            lockShadow = new object();
            initializeControlProps(control);
            myMaster = IOLMaster;
        }
        #endregion


        // Wird vom Import über XML aus der Device Description genutzt um WF anzulegen, zu bezeichnen und diesen zu einer (Gruppenlevel-)Zeile hinzufügt werden (soll hier aber nicht genutzt werden)
        public override (Label par, Control contr) makeControlSet(TIolCom IOLMaster)
        {
            return (null, null);
        }

        // Winform-Element für diese Parameterinstanz wird vorkonfiguriert
        private void initializeControlProps(ToolStripStatusLabel statusControl)
        {
            // Ist Label Status-Label?
            statusControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;    // über Ablage im Container wird dieses Label zusätzlich an der Seite (über Containergröße) ausgerichtet
            statusControl.Name = this.Bezeichner;                       // Rückreferenz aus Control zu TParameter (über Name! ---> bei Problemen hier geht es schief)
            statusControl.Enabled = true;
            this.myStatusControl = statusControl;                          // Rückreferenz aus diesem Objekt zum Control   
        }

        // Winform-Element mit neuem Wert vom Device updaten
        public override void ParUpdate(DateTime timestamp, byte[] data)
        {
            bool typvalid = true;               // Kenner zur Umsetzung von byte-Daten (vom Device) für Parameter, falls Umsetzung fehlt --> Datentyp in Beschreibung ergänzen
            byte wert = 0;
            this._lastupdatetime = timestamp;       // Zeitpunkt des letzten Readerfolgs - aktualisieren
            
            if (this.myStatusControl == null)
                return;

            // Datentypabhängige Anpassung der Anzeige
            if (this._datatype == EDatatype.UInt8)              // Byte update
            {
                wert = dataToByte(data);
            }
            else                                                // ansonsten: Fehlanzeige
            {
                typvalid = false;
            }

            if (typvalid)                                       // Updaten des Winformelements 
            {
                if (Shadow != wert && _parSync.Requests == 0)
                {
                    Shadow = wert;
                    myStatusControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    // Values 0 to 4 each get text and color; any other value clears the field.
                    switch (wert)
                    {
                        case 0: myStatusControl.Text = "Device-OK"; myStatusControl.BackColor = System.Drawing.Color.LightGreen; break;
                        case 1: myStatusControl.Text = "Maintenance-Required"; myStatusControl.BackColor = System.Drawing.Color.Yellow; break;
                        case 2: myStatusControl.Text = "Out-Of-Spec."; myStatusControl.BackColor = System.Drawing.Color.Orange; break;
                        case 3: myStatusControl.Text = "Functional-Check"; myStatusControl.BackColor = System.Drawing.Color.Yellow; break;
                        case 4: myStatusControl.Text = "Failure"; myStatusControl.BackColor = System.Drawing.Color.OrangeRed; break;
                        default: clearControl(); break;
                    }
                }
                this._readmarker = false;                           // Parameterupdate wird frisch angezeigt
                // Shadow is stored even for unknown values, so the same unknown value does not
                // clear again.
                this.Shadow = wert;
            }
            return;
        }
        
        // leeres Platzhalterevent in Upper Table
        public override async void ParChangeAsync(object sender, EventArgs e)
        {
        }
        
        // Display löschen:
        public override void clearControl()
        {
            if (this.myStatusControl != null)
            {
                myStatusControl.Text = "";                // zurücksetzen Zwischenspeicher 
                myStatusControl.BackColor = SystemColors.Control;
            }
        }
    }
    #endregion


    #region TParButtonCommand: Button-Klasse
    public class TParButtonCommand : TParameter
    {
        byte command_value;
        string button_txt;
        #region Constructor
        // Instanz anlegen MIT Winformelement-Referenz: dieses wird nur verwendet ( NICHT automatisch angelegt, wie für Beschreiung aus XML Datei
        public TParButtonCommand(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar, string label, Button control,
                            TParameter.EAccess access, TIolCom IOLMaster, byte command_val)
            : base(delCheck, delPar, 2, 0, TParameter.EDatatype.Bool, label, EGroup.Single, access, EDatastorage.NONE, false, 0)
        {
            // The given button keeps its own text and sends command_val when clicked.
            this.command_value = command_val;
            this.button_txt = control.Text;
            initializeControlProps(control);
            myMaster = IOLMaster;
        }
        // Instanz anlegen OHNE Winformelement-Referenz: dieses wird automatisch angelegt (wichtig für Beschreiung aus XML Datei)
        // (XML Datei verwendet: makeControlSet; keine Controls verwendet aber später über Zuweisung die Property Control vom Tparameter (automatisch in TParameter dann über Vererbung)
        public TParButtonCommand(TDeviceFactory.ParFilterMethod delCheck, TParameter delPar, string label, string btn_text, EGroup gruppe, TParameter.EAccess access, byte command_val)
                            : base(delCheck, delPar, 2, 0, TParameter.EDatatype.Bool, label, gruppe, access, EDatastorage.NONE, false, 0)
        {
            // This constructor creates no control; makeControlSet later builds the button using
            // command_value and button_txt.
            this.command_value = command_val;
            this.button_txt = btn_text;
        }
        #endregion

        // Wird vom Import über XML aus der Device Description genutzt um WF anzulegen, zu bezeichnen und diesen zu einer (Gruppenlevel-)Zeile hinzufügt werden (soll hier aber nicht genutzt werden)
        public override (Label par, Control contr) makeControlSet(TIolCom IOLMaster)
        {
            // Bezeichner
            Label bezeichner = new Label();
            bezeichner.Text = Bezeichner;

            // Parameterwert-Label (entspricht diesem Objekt selbst)
            Button val = new Button();
            initializeControlProps(val);
            myMaster = IOLMaster;

            return (bezeichner, val);
        }

        // Winform-Element für diese Parameterinstanz wird vorkonfiguriert
        private void initializeControlProps(Button buttonControl)
        {
            buttonControl.Width = Constants.ParControlWidth; // über Ablage im Container wird dieses Label zusätzlich an der Seite (über Containergröße) ausgerichtet
            buttonControl.UseVisualStyleBackColor = true;
            buttonControl.Name = this.Bezeichner;           // Rückreferenz aus Control zu TParameter (über Name! ---> bei Problemen hier geht es schief)
            // Only RW and UCAL_RW parameters get an enabled button.
            buttonControl.Enabled = (this._access == EAccess.RW || this._access == EAccess.UCAL_RW);  // Button 'rt'
            buttonControl.TextAlign = ContentAlignment.MiddleCenter;
            buttonControl.Text = this.button_txt;
            // Buttons use Click, not ParChangeAsync, which stays empty.
            buttonControl.Click += new System.EventHandler(this.ParClickAsync);      // Klick auf dieses Control --> aufrufen ParClickAsync-Methode in diesem Parameter
            this.Control = buttonControl;                   // Rückreferenz aus diesem Objekt zum Control
        }
        
        // Winform-Element mit neuem Wert vom Device updaten
        public override void ParUpdate(DateTime timestamp, byte[] data)  
        {
            this._lastupdatetime = timestamp;               // Zeitpunkt des letzten Readerfolgs - aktualisieren
        }

        // leeres Platzhalterevent in Upper Table
        public override async void ParChangeAsync(object sender, EventArgs e)
        {
        }

        // Button in einer Zeile mit Lables wird gedrückt
        public async void ParClickAsync(object sender, EventArgs e)
        {
            bool typvalid = true;               // Kenner zur Umsetzung von byte-Daten (vom Device) für Parameter, falls Umsetzung fehlt --> Datentyp in Beschreibung ergänzen
            
            if (this.Control == null || this.Control is Button == false)
                return;                        // Merker noch abheben? - derzeit nicht nötig

            // Every click sends the stored command byte; there is no shadow value and no check for
            // repeats.
            _parSync.setData(byteToData(command_value));
           
            // IOL-Parameter schreiben (wenn ein COM-Adapter angeschlossen ist und der Datentyp paßt)
            if ((typvalid) && this.myMaster != null)
            {
                // The target is fixed to index 2 / subindex 0 and does not use this.Index or
                // this.Subindex.
                await this.myMaster.IOLinkWriteReqAsync(2, 0, this._parSync);    // sende Kommandowert an Index 2 / Subindex 0
            }
        }
        
        // Display (Button) löschen:
        public override void clearControl()     
        {
        }
    }
    #endregion


}
