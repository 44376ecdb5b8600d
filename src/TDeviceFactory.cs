/*
 * Looks up a device definition by vendor and device id and, from its series and type, fills lists
 * with parameter entries (number spinners, combo boxes, labels, checkboxes, spacers and clear
 * buttons) and with command entries. Each entry is bound to a process-data or ISDU index, a data
 * type, a group, an access mode, a storage flag and bounds. CreateNewDevicePropSet is the entry
 * point. It falls back to a built-in generic definition when no id matches, derives numeric bounds
 * from the definition's mb_start and mb_end, and returns the definition together with the three
 * lists held in fields. The static predicates are handed, as ParFilterMethod delegates, to entries
 * along with a combo box they depend on, and they test that combo's Shadow value.
 * cleanUpParameterSet runs clearControl on the current entries and empties the lists; since
 * callers receive the same list instances, both methods change lists a caller already holds.
 */
using System.Collections.Generic;
using TMG_IOL_IF_2_0;

namespace IOLUserTool
{
    /// <summary>
    /// Owns three lists that live as long as the factory. Every call to CreateNewDevicePropSet
    /// empties them and refills them for one device, so one instance describes one device at a
    /// time. A caller that needs two sets at once must copy the returned lists or use two
    /// factories.
    /// </summary>
    public class TDeviceFactory
    {
        /// <summary>
        /// Command entries for the current device, rebuilt in every branch of
        /// CreateNewDevicePropSet. cleanUpParameterSet does not touch it, so the previous commands
        /// stay until the next CreateNewDevicePropSet call clears them.
        /// </summary>
        private readonly List<TCommand> _DeviceCommandlist = new List<TCommand>();
        /// <summary>
        /// Parameter entries for the current device. Insertion order is kept and is the order
        /// handed back to the caller; dependent entries are always added after the combo box they
        /// are linked to. Emptied by cleanUpParameterSet, which runs clearControl on each entry
        /// first, and by every branch of CreateNewDevicePropSet, which does not.
        /// </summary>
        private readonly List<TParameter> _DeviceParameterlist = new List<TParameter>();
        /// <summary>
        /// Process-data entries. Each branch of CreateNewDevicePropSet clears it, and
        /// cleanUpParameterSet runs clearControl on its items before clearing it.
        /// </summary>
        private readonly List<TProcessdata> _DeviceProcessdatalist = new List<TProcessdata>();

        public TDeviceFactory() { }

        /// <summary>
        /// Signature shared by the six static show* predicates. An entry built with one of these
        /// gets both the delegate and the combo box it refers to, and the combo box is the argument
        /// the predicate receives.
        /// </summary>
        public delegate bool ParFilterMethod(TParameter linkedPar);

        /// <summary>
        /// Returns if the peakhold and damping time fields were shown.
        /// </summary>
        public static bool showPXAPeakHoldPars(TParameter linkedPar)
        {
            // The "as" cast yields null both when linkedPar is null and when it is some other
            // TParameter type. Either way the check below is skipped and the method returns true,
            // so an entry linked to nothing or to a non-combo is never hidden by this predicate.
            var linkedCBpar = linkedPar as TParComboBox;
            // Returns false only when the linked combo's Shadow differs from EPeakhold.PEAK. The
            // combo items in CreateNewDevicePropSet carry EActivation values, while this test
            // compares against EPeakhold, so the numbers of the two enums decide the result. Used
            // for the peakhold and peak damping entries of the PX and PXB family.
            if (linkedCBpar != null && linkedCBpar.Shadow != (int) TPyrometerDevice.EPeakhold.PEAK) return false;

            return true;
        }

        /// <summary>
        /// Returns if the peakhold time fields were shown.
        /// </summary>
        public static bool showPXBPeakHoldPars(TParameter linkedPar)
        {
            // Same test as showPXAPeakHoldPars: a missing or non-combo link gives true, otherwise
            // only a Shadow equal to EPeakhold.PEAK gives true. Passed to the PEAK_DECAY_L1 entry
            // of the PKB_TP and PKB_SP branch, which links it to the Memory combo offering Off and
            // Peakhold.
            var linkedCBpar = linkedPar as TParComboBox;
            if (linkedCBpar != null && linkedCBpar.Shadow != (int) TPyrometerDevice.EPeakhold.PEAK) return false;

            return true;
        }

        /// <summary>
        /// Returns if the peakhold and damping time fields were shown.
        /// </summary>
        public static bool showPKBPeakHoldPars(TParameter linkedPar)
        {
            // Same PEAK test as the two methods above. In the PKB_Q branch it gates the Peakhold
            // entries of Lambda1, Lambda2 and Quotient, including the quotient Memory combo that
            // also offers DTD or ATD, so choosing DTD or ATD returns false here.
            var linkedCBpar = linkedPar as TParComboBox;
            if (linkedCBpar != null && linkedCBpar.Shadow != (int) TPyrometerDevice.EPeakhold.PEAK) return false;

            return true;
        }


        /// <summary>
        /// Returns if the peakhold DTD fields were shown.
        /// </summary>
        public static bool showPKBDtdPars(TParameter linkedPar)
        {
            // Returns false when a linked combo's Shadow is not EPeakhold.DTD, true otherwise,
            // including for a null or non-combo link. In the PKB_Q branch (not PKB_Q_ATD) it gates
            // the DTD-Limit and DTD-Behaviour entries on the quotient Memory combo, which offers
            // Off, Peakhold and DTD.
            var linkedCBpar = linkedPar as TParComboBox;
            if ((linkedCBpar != null) && linkedCBpar.Shadow != (int)TPyrometerDevice.EPeakhold.DTD) return false;

            return true;
        }

        /// <summary>
        /// Returns if the peakhold ATD fields were shown.
        /// </summary>
        public static bool showAtdPars(TParameter linkedPar)
        {
            // Returns false when a linked combo's Shadow is not EPeakhold.ATD, true otherwise. It
            // gates the ATD block (time delay, sampling, cutoff, limits, averaging, temperature
            // control, timeout, rising and falling limits, limit2 check, auto-reset) both in the
            // PX branch, for each of L1, L2 and Q, and in the PKB_Q_ATD quotient group.
            var linkedCBpar = linkedPar as TParComboBox;
            if ((linkedCBpar != null) && linkedCBpar.Shadow != (int) TPyrometerDevice.EPeakhold.ATD) return false;

            return true;
        }


        /// <summary>
        /// Returns if the peakhold DTD fields were shown.
        /// </summary>
        public static bool showDtdPars(TParameter linkedPar)
        {
            // Same test as showPKBDtdPars: false only when a combo link's Shadow differs from
            // EPeakhold.DTD.
            var linkedCBpar = linkedPar as TParComboBox;
            if ((linkedCBpar != null) && linkedCBpar.Shadow != (int)TPyrometerDevice.EPeakhold.DTD) return false;

            return true;
        }

        /// <summary>
        ///     Cleanup the current parameter set
        /// </summary>
        public void cleanUpParameterSet()
        {
            // clearControl runs on every parameter before the list is cleared. That order matters:
            // once Clear runs, the entries can no longer be reached through this factory.
            // CreateNewDevicePropSet empties the same lists with plain Clear calls and never calls
            // clearControl, so the previous set's clearControl only runs if this method is called
            // before the next build. An empty list makes the loop a no-op.
            foreach (var par in _DeviceParameterlist)
            {
                par.clearControl();
            }
            // Empties the list instance the caller received from CreateNewDevicePropSet, so any
            // reference held from that call sees zero items afterwards.
            _DeviceParameterlist.Clear();

            // Process-data entries get the same treatment as the parameters: clearControl on each,
            // then Clear. The command list is left as it is.
            foreach (var procdata in _DeviceProcessdatalist)
            {
                procdata.clearControl();
            }
            _DeviceProcessdatalist.Clear();
        }

        /// <summary>
        /// Create a new new set of parameter controls
        /// </summary>
        /// <param name="vendorid">Vendor id of the devices</param>
        /// <param name="deviceid">Device id to look up</param>
        /// <returns>Tuple of test pyrometer device, process data controls, parameter controls, command controls</returns>
        public (TPyrometerType, List<TProcessdata>, List<TParameter>, List<TCommand>) CreateNewDevicePropSet(int vendorid,
            int deviceid, int pdinlength)
        {
            // Device definitions are looked up per vendor. The returned collection is only
            // enumerated below; the device id is matched in the loop, not here.
            var DeviceList = SDeviceDefs.DeviceDefinitions.get_devlist(vendorid);

            // Generic definition used when the device id is not found. Its series is UNKNOWN,
            // which no case of the switch names, so an unmatched id always ends in the default
            // branch with three empty lists, and this object is what the caller gets back.
            var testPyrometer = new TPyrometerType
            {
                id = 0xFFFFFF, series = ESeries.UNKNOWN, name = "PX xx", range = "generic", type = EPType.Q, variant = EVariant.NORMAL
            };
            // The fallback's bounds are set even though the UNKNOWN series never reads them in the
            // switch below. The caller still receives them in the returned definition.
            testPyrometer.mb_start = 0;
            testPyrometer.mb_end = 3000;
            // dac_max is set on the fallback only and is not read anywhere in this class.
            testPyrometer.dac_max = 4095;

            // Starts as the fallback so the variable is assigned even when the list is empty or
            // has no match.
            TPyrometerType DeviceTypProperty = testPyrometer;
            // The loop has no break, so every entry is checked. When several entries share the
            // requested id, the last one in enumeration order wins. Example: entries with ids 5, 7
            // and 7 and deviceid 7 leave the second 7.
            foreach (var dev in DeviceList)
            {
                if (dev.id == deviceid)
                    DeviceTypProperty = dev;
            }

            // The series picks one of six build branches; a series that no case names falls to
            // default. Every branch clears the process-data, parameter and command lists before
            // adding, so nothing from a previous device survives, but only cleanUpParameterSet
            // runs clearControl on the old entries.
            switch (DeviceTypProperty.series)
            {
                case ESeries.PXA:
                case ESeries.PXB_TP:
                case ESeries.PXB_SP:
                    // Bounds for the PX family come straight from the measuring range. Upper
                    // switch points take [mb_start+1, mb_end], lower points [mb_start, mb_end-1],
                    // scale start [mb_start, mb_end-50] and scale end [mb_start+50, mb_end]. With
                    // the fallback range 0..3000 this gives 1..3000, 0..2999, 0..2950 and
                    // 50..3000. The one-unit and fifty-unit offsets leave room for the upper point
                    // above the lower point and for the scale end above the scale start.
                    var minLambda1 = DeviceTypProperty.mb_start + 1;
                    var maxLambda1 = DeviceTypProperty.mb_end;
                    var minMB1 = DeviceTypProperty.mb_start;
                    var maxMB1 = DeviceTypProperty.mb_end - 1;
                    var minCal1 = DeviceTypProperty.mb_start;
                    var maxCal1 = DeviceTypProperty.mb_end - 50;
                    var minAdj1 = DeviceTypProperty.mb_start + 50;
                    var maxAdj1 = DeviceTypProperty.mb_end;
                    // The ATD limit 1 and 2 entries use the full, unshifted range [mb_start,
                    // mb_end], e.g. 0..3000.
                    var minAdjSim = DeviceTypProperty.mb_start;
                    var maxAdjSim = DeviceTypProperty.mb_end;

                    // Cleared and never refilled in this branch.
                    _DeviceProcessdatalist.Clear();

                    //DO1
                    var cbActMemFunc = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.OFF_OFF, "Off"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.PEAKHOLD_PEAKHOLD, "Peakhold"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.ATD_ATD, "ATD")
                    });
                    // cbActMemFunc (Off, Peakhold, ATD) is the one combo-entry set shared by the
                    // L1, L2 and Q Memory combos. cbOutFunc lists the four switching functions
                    // shared by both digital outputs. The same TComboEntry instance is passed to
                    // several entries.
                    var cbOutFunc = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.HNO, "Hno"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.HNC, "Hnc"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.FNO, "Fno"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.FNC, "Fnc")
                    });

                    // Declared unassigned and filled by exactly one branch of the if/else below,
                    // which satisfies C#'s definite-assignment check before both uses.
                    TComboEntry cbOutSource;
                    TComboEntry cbAoutSource;

                    // Q-type devices have three channels (L1, L2, quotient), so their source lists
                    // and the later Lambda2 and Quotient groups include L2 and quotient items.
                    // Every other type gets L1-only lists.
                    if (DeviceTypProperty.type == EPType.Q)
                    {
                        cbOutSource = new TComboEntry(new[]
                        {
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.L1_LAMBDA_SELECT, "Spectral L1"),
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.L2_LAMBDA_SELECT, "Spectral L2"),
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.Q_LAMBDA_SELECT, "Quotient"),
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.TU_WARNING_SELECT, "Tu Warning"),
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.DIRT_WARNING_SELECT, "Dirt Warning"),
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.ATD_TRIGGER_L1, "ATD Trigger L1"),
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.ATD_TACT_L1, "ATD tAct L1"),
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.ATD_TRIGGER_L2, "ATD Trigger L2"),
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.ATD_TACT_L2, "ATD tAct L2"),
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.ATD_TRIGGER_Q, "ATD Trigger Q"),
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.ATD_TACT_Q, "ATD tAct Q")
                        });
                        // The analog output offers only the three temperature channels. Warning
                        // and ATD sources appear only in the digital output lists.
                        cbAoutSource = new TComboEntry(new[]
                        {
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.L1_LAMBDA_SELECT, "Spectral L1"),
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.L2_LAMBDA_SELECT, "Spectral L2"),
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.Q_LAMBDA_SELECT, "Quotient")
                        });
                    }
                    else
                    {
                        // Non-Q devices measure one channel, so the digital outputs can only
                        // follow L1, the Tu warning or the L1 ATD signals.
                        cbOutSource = new TComboEntry(new[]
                        {
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.L1_LAMBDA_SELECT, "Spectral L1"),
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.TU_WARNING_SELECT, "Tu Warning"),
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.ATD_TRIGGER_L1, "ATD Trigger L1"),
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.ATD_TACT_L1, "ATD tAct L1")
                        });

                        // A one-item source list for the analog output, leaving only Spectral L1
                        // to choose.
                        cbAoutSource = new TComboEntry(new[]
                        {
                            new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.L1_LAMBDA_SELECT, "Spectral L1")
                        });
                    }

                    // Two analog output modes, by the labels 0-20 mA and 4-20 mA.
                    var cbAoutFunc = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EAoutFunc.FNORM_0_20mA, "0-20 mA"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EAoutFunc.FNORM_4_20mA, "4-20 mA")
                    });
                    // Holds Off and Hold activation values. In this branch it feeds only the ATD
                    // temp. control entries of L1, L2 and Q.
                    var cbLockedStatus = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.OFF_OFF, "Off"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.HOLD_HOLD, "Hold")
                    });
                    // Plain 0/1 choice shared by the ATD limit2 check and ATD auto-reset entries
                    // of all three channels.
                    var cbActivationStatus = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem(0, "Disable"),
                        new TComboEntry.TComboItem(1, "Enable")
                    });

                    // Local lock: 0 means Locked and 1 means Unlocked.
                    var cbLockedLocal = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem(0, "Locked"),
                        new TComboEntry.TComboItem(1, "Unlocked")
                    });

                    // IO-Link lock uses the opposite mapping from the local lock: 0 means Unlocked
                    // and 1 means Locked. Anyone editing either list must keep the two mappings
                    // apart.
                    var cbLockedIOL = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem(0, "Unlocked"),
                        new TComboEntry.TComboItem(1, "Locked")
                    });

                    // Temperature unit, 0 for Celsius and 1 for Fahrenheit.
                    var cbUnit = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem(0, "Celsius"),
                        new TComboEntry.TComboItem(1, "Fahrenheit")
                    });

                    // From here on, the order of Add calls is the order of the returned list.
                    // Spacers are placed by position, so inserting or removing an entry shifts the
                    // rows after it.
                    _DeviceParameterlist.Clear();

                    //Lambda1
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.EMISSIVITY_L1_LM,
                        0, TParameter.EDatatype.Int16, "Emissivity [%]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 10.0M, 110.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Transmission runs from 10 to 100 percent in steps of 0.1, while emissivity
                    // above allows up to 110. The trailing integer after the step matches the
                    // number of decimals in the step throughout this method (1 for 0.1, 2 for
                    // 0.01, 3 for 0.001, 0 for 1.0).
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.TRANS_L1_LM,
                        0, TParameter.EDatatype.Int16, "Transmission [%]", TParameter.EGroup.Lambda1,
                        TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 10.0M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Counting rows in this branch for a Q type: Lambda1 has emissivity,
                    // transmission, spacer, filter, and the Quotient group has emissivity, dirt,
                    // signal, filter. The spacer puts each group's Filter entry in the fourth
                    // position.
                    if (DeviceTypProperty.type == EPType.Q)
                    {
                        //Empty line for Tu, when Q-Types
                        _DeviceParameterlist.Add(new TParSpacer(TParameter.EGroup.Lambda1));
                    }

                    // Filter time uses an unsigned 16-bit type and is bounded 0..999.9 in steps of
                    // 0.1.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.FILTER_L1_LM,
                        0, TParameter.EDatatype.UInt16, "Filter [s]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    // Read-only, non-DS labels showing the L1 minimum and maximum. Tmin is read
                    // from TEMP_RANGE_L1_LM itself.
                    _DeviceParameterlist.Add(new TParLabel(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.TEMP_RANGE_L1_LM,
                        0, TParameter.EDatatype.Int16, "L1 Tmin [\u00B0C]", TParameter.EGroup.Lambda1, TParameter.EAccess.RO,
                        TParameter.EDatastorage.NON_DS, 1, 0, 0.1M, 1));

                    // Tmax sits at the index right after Tmin (TEMP_RANGE_L1_LM + 1), so the two
                    // values occupy consecutive indexes.
                    _DeviceParameterlist.Add(new TParLabel(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.TEMP_RANGE_L1_LM + 1,
                        0, TParameter.EDatatype.Int16, "L1 Tmax [\u00B0C]", TParameter.EGroup.Lambda1, TParameter.EAccess.RO,
                        TParameter.EDatastorage.NON_DS, 1, 0, 0.1M, 1));

                    // A button entry bound to the CLEAR_L1_MIN_MAX ISDU index rather than to a
                    // process-data index. Its label pairs with the two Tmin/Tmax labels above.
                    _DeviceParameterlist.Add(new TParButtonCommand(null, null, "L1 Min/Max", "Clear",
                        TParameter.EGroup.Lambda1, TParameter.EAccess.RW, (int) TParameterMessage.EISDU_ISDUIndexes.CLEAR_L1_MIN_MAX));

                    // Kept in a local because the peakhold and ATD entries below take it as their
                    // linked parameter. It must be constructed before them and added ahead of them
                    // in the list.
                    var CBActivationL1 = new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.ACTIVATION_L1_LM,
                        0, TParameter.EDatatype.UInt8, "Memory", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbActMemFunc);
                    _DeviceParameterlist.Add(CBActivationL1);

                    // Peakhold time is linked to the L1 Memory combo through showPXAPeakHoldPars,
                    // which is false unless that combo's Shadow equals EPeakhold.PEAK. Its lower
                    // bound is 0.1, while peak damping below allows 0.
                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showPXAPeakHoldPars), CBActivationL1,
                        (int) TPyrometerDevice.EPDOutIndexes.PEAKHOLDTIME_L1_LM,
                        0, TParameter.EDatatype.UInt16, "Peakhold [s]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.1M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showPXAPeakHoldPars), CBActivationL1,
                        (int) TPyrometerDevice.EPDOutIndexes.PEAKHOLDDECAYTIME_L1_LM,
                        0, TParameter.EDatatype.UInt16, "Peak damping [s]", TParameter.EGroup.Lambda1,
                        TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    // The ten ATD entries that follow all link to CBActivationL1 through
                    // showAtdPars, so all of them share one gate: the L1 Memory combo's Shadow
                    // equal to EPeakhold.ATD.
                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL1,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_TIMEDELAY_L1_LM,
                        0, TParameter.EDatatype.UInt16, "ATD time delay [s]", TParameter.EGroup.Lambda1,
                        TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL1,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_SAMPLING_TIME_L1_LM,
                        0, TParameter.EDatatype.UInt16, "ATD sampl. time [s]", TParameter.EGroup.Lambda1,
                        TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL1,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_AFTERTIME_L1_LM,
                        0, TParameter.EDatatype.UInt16, "ATD cutoff time [s]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    // ATD limits are temperatures bounded by the whole measuring range [mb_start,
                    // mb_end], not by the shifted switch-point ranges.
                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL1,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_ACTLIMIT1_L1_LM,
                        0, TParameter.EDatatype.Int16, "ATD limit 1 [\u00B0C]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minAdjSim, maxAdjSim, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL1,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_ACTLIMIT2_L1_LM,
                        0, TParameter.EDatatype.Int16, "ATD limit 2 [\u00B0C]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minAdjSim, maxAdjSim, 0.1M, 1, 0.0M, 0.1M));

                    // ATD averaging starts at 0.1 percent, so zero is outside its bounds.
                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL1,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_AVERAGING_PERCENT_L1_LM,
                        0, TParameter.EDatatype.Int16, "ATD averaging [%]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.1M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Uses the Off/Hold set (cbLockedStatus) instead of an enable/disable pair.
                    _DeviceParameterlist.Add(new TParComboBox(new ParFilterMethod(showAtdPars), CBActivationL1,
                        (int) TPyrometerDevice.EPDOutIndexes.ENABLE_TEMP_CONTROL_L1_LM,
                        0, TParameter.EDatatype.UInt8, "ATD temp. control", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbLockedStatus));

                    // Timeout is in minutes, bounded 0..60 in steps of 0.1.
                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL1,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_TIMEOUT_L1_LM,
                        0, TParameter.EDatatype.UInt16, "ATD timeout [min]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 60.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Falling and rising limits are in kelvin with a step of 1.0 and no decimals,
                    // bounded 5..2000.
                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL1,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_FALLING_LIMIT_L1_LM,
                        0, TParameter.EDatatype.Int16, "ATD falling limit [K]", TParameter.EGroup.Lambda1,
                        TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 5.0M, 2000.0M, 1.0M, 0, 0.0M, 1.0M));

                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL1,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_RISING_LIMIT_L1_LM,
                        0, TParameter.EDatatype.Int16, "ATD rising limit [K]", TParameter.EGroup.Lambda1,
                        TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 5.0M, 2000.0M, 1.0M, 0, 0.0M, 1.0M));

                    _DeviceParameterlist.Add(new TParComboBox(new ParFilterMethod(showAtdPars), CBActivationL1,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_LIMIT2_CHECK_L1_LM,
                        0, TParameter.EDatatype.UInt8, "ATD limit2 check", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbActivationStatus));

                    _DeviceParameterlist.Add(new TParComboBox(new ParFilterMethod(showAtdPars), CBActivationL1,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_AUTORESET_L1_LM,
                        0, TParameter.EDatatype.UInt8, "ATD auto-reset", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbActivationStatus));

                    // Calibration trio for L1. The checkbox is RW and stored (DS), while offset
                    // and factor below use UCAL_RO access and NON_DS storage, so only the enable
                    // flag is marked as stored.
                    _DeviceParameterlist.Add(new TParCheckBox(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.CAL_ENABLE_L1_LM,
                        0, TParameter.EDatatype.UInt8, "Cal Enable", TParameter.EGroup.CalLambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS));

                    // Offset is bounded to ±100 in steps of 0.1.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OFFSET_L1_LM,
                        0, TParameter.EDatatype.Int16, "Offset", TParameter.EGroup.CalLambda1, TParameter.EAccess.UCAL_RO,
                        TParameter.EDatastorage.NON_DS, -100.0M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Factor has three decimals and steps of 0.001, bounded 0..10.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.FACTOR_L1_LM,
                        0, TParameter.EDatatype.Int16, "Factor", TParameter.EGroup.CalLambda1, TParameter.EAccess.UCAL_RO,
                        TParameter.EDatastorage.NON_DS, 0.0M, 10.0M, 0.001M, 3, 0.0M, 0.001M));

                    // Lambda2 and Quotient groups exist only for Q types. Non-Q devices go
                    // straight from the L1 calibration entries to DO1.
                    if (DeviceTypProperty.type == EPType.Q)
                    {
                        //Lambda2
                        _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.EMISSIVITY_L2_LM,
                            0, TParameter.EDatatype.Int16, "Emissivity [%]", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 10.0M, 110.0M, 0.1M, 1, 0.0M, 0.1M));

                        // Same transmission bounds as L1. The spacer below gives Lambda2 the same
                        // four-row start (emissivity, transmission, spacer, filter) as Lambda1.
                        _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.TRANS_L2_LM,
                            0, TParameter.EDatatype.Int16, "Transmission [%]", TParameter.EGroup.Lambda2,
                            TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 10.0M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                        //Empty line for Tu
                        _DeviceParameterlist.Add(new TParSpacer(TParameter.EGroup.Lambda2));

                        // Filter, Tmin/Tmax and the clear button mirror L1 with the L2 indexes.
                        _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.FILTER_L2_LM,
                            0, TParameter.EDatatype.UInt16, "Filter [s]", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParLabel(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.TEMP_RANGE_L2_LM,
                            0, TParameter.EDatatype.Int16, "L2 Tmin [\u00B0C]", TParameter.EGroup.Lambda2, TParameter.EAccess.RO,
                            TParameter.EDatastorage.NON_DS, 1, 0, 0.1M, 1));

                        // As for L1, Tmax is read from the index following TEMP_RANGE_L2_LM.
                        _DeviceParameterlist.Add(new TParLabel(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.TEMP_RANGE_L2_LM + 1,
                            0, TParameter.EDatatype.Int16, "L2 Tmax [\u00B0C]", TParameter.EGroup.Lambda2, TParameter.EAccess.RO,
                            TParameter.EDatastorage.NON_DS, 1, 0, 0.1M, 1));

                        // Clears the L2 min/max via its own ISDU index, CLEAR_L2_MIN_MAX.
                        _DeviceParameterlist.Add(new TParButtonCommand(null, null, "L2 Min/Max", "Clear",
                            TParameter.EGroup.Lambda2, TParameter.EAccess.RW, (int) TParameterMessage.EISDU_ISDUIndexes.CLEAR_L2_MIN_MAX));

                        // The L2 Memory combo reuses the same cbActMemFunc entry set as L1. Its
                        // own local is what the L2 peakhold and ATD entries link to, so each
                        // channel's fields follow that channel's combo only.
                        var CBActivationL2 = new TParComboBox(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.ACTIVATION_L2_LM,
                            0, TParameter.EDatatype.UInt8, "Memory", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, cbActMemFunc);
                        _DeviceParameterlist.Add(CBActivationL2);

                        // Gated by CBActivationL2, not CBActivationL1, so an L1 Peakhold selection
                        // does not affect these.
                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showPXAPeakHoldPars), CBActivationL2,
                            (int) TPyrometerDevice.EPDOutIndexes.PEAKHOLDTIME_L2_LM,
                            0, TParameter.EDatatype.UInt16, "Peakhold [s]", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.1M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showPXAPeakHoldPars), CBActivationL2,
                            (int) TPyrometerDevice.EPDOutIndexes.PEAKHOLDDECAYTIME_L2_LM,
                            0, TParameter.EDatatype.UInt16, "Peak damping [s]", TParameter.EGroup.Lambda2,
                            TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                        // ATD block for L2, gated by showAtdPars on CBActivationL2, with the same
                        // bounds as L1.
                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL2,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_TIMEDELAY_L2_LM,
                            0, TParameter.EDatatype.UInt16, "ATD time delay [s]", TParameter.EGroup.Lambda2,
                            TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL2,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_SAMPLING_TIME_L2_LM,
                            0, TParameter.EDatatype.UInt16, "ATD sampl. time [s]", TParameter.EGroup.Lambda2,
                            TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL2,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_AFTERTIME_L2_LM,
                            0, TParameter.EDatatype.UInt16, "ATD cutoff time [s]", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                        // Limits again span the full [mb_start, mb_end] range.
                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL2,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_ACTLIMIT1_L2_LM,
                            0, TParameter.EDatatype.Int16, "ATD limit 1 [\u00B0C]", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, minAdjSim, maxAdjSim, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL2,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_ACTLIMIT2_L2_LM,
                            0, TParameter.EDatatype.Int16, "ATD limit 2 [\u00B0C]", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, minAdjSim, maxAdjSim, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL2,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_AVERAGING_PERCENT_L2_LM,
                            0, TParameter.EDatatype.Int16, "ATD averaging [%]", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.1M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParComboBox(new ParFilterMethod(showAtdPars), CBActivationL2,
                            (int) TPyrometerDevice.EPDOutIndexes.ENABLE_TEMP_CONTROL_L2_LM,
                            0, TParameter.EDatatype.UInt8, "ATD temp. control", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, cbLockedStatus));

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL2,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_TIMEOUT_L2_LM,
                            0, TParameter.EDatatype.UInt16, "ATD timeout [min]", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.0M, 60.0M, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL2,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_FALLING_LIMIT_L2_LM,
                            0, TParameter.EDatatype.Int16, "ATD falling limit [K]", TParameter.EGroup.Lambda2,
                            TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 5.0M, 2000.0M, 1.0M, 0, 0.0M, 1.0M));

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationL2,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_RISING_LIMIT_L2_LM,
                            0, TParameter.EDatatype.Int16, "ATD rising limit [K]", TParameter.EGroup.Lambda2,
                            TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 5.0M, 2000.0M, 1.0M, 0, 0.0M, 1.0M));

                        _DeviceParameterlist.Add(new TParComboBox(new ParFilterMethod(showAtdPars), CBActivationL2,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_LIMIT2_CHECK_L2_LM,
                            0, TParameter.EDatatype.UInt8, "ATD limit2 check", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, cbActivationStatus));

                        _DeviceParameterlist.Add(new TParComboBox(new ParFilterMethod(showAtdPars), CBActivationL2,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_AUTORESET_L2_LM,
                            0, TParameter.EDatatype.UInt8, "ATD auto-reset", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, cbActivationStatus));

                        // L2 calibration trio, grouped under CalLambda2.
                        _DeviceParameterlist.Add(new TParCheckBox(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.CAL_ENABLE_L2_LM,
                            0, TParameter.EDatatype.UInt8, "Cal Enable", TParameter.EGroup.CalLambda2, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS));

                        _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.OFFSET_L2_LM,
                            0, TParameter.EDatatype.Int16, "Offset", TParameter.EGroup.CalLambda2, TParameter.EAccess.UCAL_RO,
                            TParameter.EDatastorage.NON_DS, -100.0M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.FACTOR_L2_LM,
                            0, TParameter.EDatatype.Int16, "Factor", TParameter.EGroup.CalLambda2, TParameter.EAccess.UCAL_RO,
                            TParameter.EDatastorage.NON_DS, 0.0M, 10.0M, 0.001M, 3, 0.0M, 0.001M));

                        //Quotient
                        _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.EMISSIVITY_Q_LM,
                            0, TParameter.EDatatype.Int16, "Emissivity [%]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 80.0M, 120.0M, 0.01M, 2, 0.0M, 0.01M));

                        // Dirt warning level, 0.1..100 percent. The quotient emissivity entry just
                        // above differs from the spectral ones: 80..120 percent with steps of 0.01
                        // and two decimals.
                        _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.DIRT_LEVEL_WARN_Q_LM,
                            0, TParameter.EDatatype.Int16, "Dirt [%]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.1M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                        // Labelled "Signal" here; bounds 0.1..100 percent.
                        _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.INTENS_LEVEL_OFF_Q_LM,
                            0, TParameter.EDatatype.Int16, "Signal [%]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.1M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                        // Fourth Quotient row, aligned with the Filter rows of Lambda1 and Lambda2
                        // (see the spacer count above).
                        _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.FILTER_Q_LM,
                            0, TParameter.EDatatype.UInt16, "Filter [s]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                        // Quotient Tmin/Tmax labels at TEMP_RANGE_Q_LM and TEMP_RANGE_Q_LM + 1.
                        _DeviceParameterlist.Add(new TParLabel(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.TEMP_RANGE_Q_LM,
                            0, TParameter.EDatatype.Int16, "Qu Tmin [\u00B0C]", TParameter.EGroup.Quotient, TParameter.EAccess.RO,
                            TParameter.EDatastorage.NON_DS, 1, 0, 0.1M, 1));

                        _DeviceParameterlist.Add(new TParLabel(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.TEMP_RANGE_Q_LM + 1,
                            0, TParameter.EDatatype.Int16, "Qu Tmax [\u00B0C]", TParameter.EGroup.Quotient, TParameter.EAccess.RO,
                            TParameter.EDatastorage.NON_DS, 1, 0, 0.1M, 1));

                        // Button bound to CLEAR_Q_MIN_MAX.
                        _DeviceParameterlist.Add(new TParButtonCommand(null, null, "Qu Min/Max", "Clear", TParameter.EGroup.Quotient,
                            TParameter.EAccess.RW, (int) TParameterMessage.EISDU_ISDUIndexes.CLEAR_Q_MIN_MAX));

                        // Quotient Memory combo. The quotient peakhold and ATD entries below are
                        // linked to it.
                        var CBActivationQ = new TParComboBox(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.ACTIVATION_Q_LM,
                            0, TParameter.EDatatype.UInt8, "Memory", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, cbActMemFunc);
                        _DeviceParameterlist.Add(CBActivationQ);

                        // Quotient peakhold and damping gated on CBActivationQ via
                        // showPXAPeakHoldPars.
                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showPXAPeakHoldPars), CBActivationQ,
                            (int) TPyrometerDevice.EPDOutIndexes.PEAKHOLDTIME_Q_LM,
                            0, TParameter.EDatatype.UInt16, "Peakhold [s]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.1M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showPXAPeakHoldPars), CBActivationQ,
                            (int) TPyrometerDevice.EPDOutIndexes.PEAKHOLDDECAYTIME_Q_LM,
                            0, TParameter.EDatatype.UInt16, "Peak damping [s]", TParameter.EGroup.Quotient,
                            TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                        // ATD block for the quotient channel, gated on CBActivationQ.
                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationQ,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_TIMEDELAY_Q_LM,
                            0, TParameter.EDatatype.UInt16, "ATD time delay [s]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationQ,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_SAMPLING_TIME_Q_LM,
                            0, TParameter.EDatatype.UInt16, "ATD sampl. time [s]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationQ,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_AFTERTIME_Q_LM,
                            0, TParameter.EDatatype.UInt16, "ATD cutoff time [s]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationQ,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_ACTLIMIT1_Q_LM,
                            0, TParameter.EDatatype.Int16, "ATD limit 1 [\u00B0C]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, minAdjSim, maxAdjSim, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationQ,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_ACTLIMIT2_Q_LM,
                            0, TParameter.EDatatype.Int16, "ATD limit 2 [\u00B0C]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, minAdjSim, maxAdjSim, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationQ,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_AVERAGING_PERCENT_Q_LM,
                            0, TParameter.EDatatype.Int16, "ATD averaging [%]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.1M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParComboBox(new ParFilterMethod(showAtdPars), CBActivationQ,
                            (int) TPyrometerDevice.EPDOutIndexes.ENABLE_TEMP_CONTROL_Q_LM,
                            0, TParameter.EDatatype.UInt8, "ATD temp. control", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, cbLockedStatus));

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationQ,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_TIMEOUT_Q_LM,
                            0, TParameter.EDatatype.UInt16, "ATD timeout [min]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.0M, 60.0M, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationQ,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_FALLING_LIMIT_Q_LM,
                            0, TParameter.EDatatype.Int16, "ATD falling limit [K]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 5.0M, 2000.0M, 1.0M, 0, 0.0M, 1.0M));

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBActivationQ,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_RISING_LIMIT_Q_LM,
                            0, TParameter.EDatatype.Int16, "ATD rising limit [K]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 5.0M, 2000.0M, 1.0M, 0, 0.0M, 1.0M));

                        _DeviceParameterlist.Add(new TParComboBox(new ParFilterMethod(showAtdPars), CBActivationQ,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_LIMIT2_CHECK_Q_LM,
                            0, TParameter.EDatatype.UInt8, "ATD limit2 check", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, cbActivationStatus));

                        _DeviceParameterlist.Add(new TParComboBox(new ParFilterMethod(showAtdPars), CBActivationQ,
                            (int) TPyrometerDevice.EPDOutIndexes.ATD_AUTORESET_Q_LM,
                            0, TParameter.EDatatype.UInt8, "ATD auto-reset", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, cbActivationStatus));

                        // Quotient calibration trio under CalQuotient, with the same bounds as the
                        // spectral channels.
                        _DeviceParameterlist.Add(new TParCheckBox(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.CAL_ENABLE_Q_LM,
                            0, TParameter.EDatatype.UInt8, "Cal Enable", TParameter.EGroup.CalQuotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS));

                        _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.OFFSET_Q_LM,
                            0, TParameter.EDatatype.Int16, "Offset", TParameter.EGroup.CalQuotient, TParameter.EAccess.UCAL_RO,
                            TParameter.EDatastorage.NON_DS, -100.0M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                        _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                            (int) TPyrometerDevice.EPDOutIndexes.FACTOR_Q_LM,
                            0, TParameter.EDatatype.Int16, "Factor", TParameter.EGroup.CalQuotient, TParameter.EAccess.UCAL_RO,
                            TParameter.EDatastorage.NON_DS, 0.0M, 10.0M, 0.001M, 3, 0.0M, 0.001M));
                    }

                    //DO1
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_A_SOURCE,
                        0, TParameter.EDatatype.UInt8, "Source", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOutSource));

                    // DO1 source (added just above) and function share their combo sets with DO2,
                    // so both outputs always offer identical choices.
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_A_FUNCTION,
                        0, TParameter.EDatatype.UInt8, "Function", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOutFunc));

                    // Switch delay and hold are bounded 0..10 s in steps of 0.1.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OUT_A_TIMERDEBOUNCE,
                        0, TParameter.EDatatype.UInt16, "Switch delay [s]", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OUT_A_TIMERHOLD,
                        0, TParameter.EDatatype.UInt16, "Switch hold [s]", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Upper switch point uses [mb_start+1, mb_end]. For 0..3000 that is 1..3000.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_A_CP,
                        0, TParameter.EDatatype.Int16, "Upper point", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minLambda1, maxLambda1, 0.1M, 1, 0.0M, 0.1M));

                    // Lower switch point uses [mb_start, mb_end-1]. For 0..3000 that is 0..2999,
                    // one unit below the upper point's ceiling.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_A_RP,
                        0, TParameter.EDatatype.Int16, "Lower point", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minMB1, maxMB1, 0.1M, 1, 0.0M, 0.1M));

                    //DO2
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_B_SOURCE,
                        0, TParameter.EDatatype.UInt8, "Source", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOutSource));

                    // DO2 mirrors DO1 entry for entry, only with the OUT_B indexes.
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_B_FUNCTION,
                        0, TParameter.EDatatype.UInt8, "Function", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOutFunc));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OUT_B_TIMERDEBOUNCE,
                        0, TParameter.EDatatype.UInt16, "Switch delay [s]", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OUT_B_TIMERHOLD,
                        0, TParameter.EDatatype.UInt16, "Switch hold [s]", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Same upper and lower bounds as DO1.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_B_CP,
                        0, TParameter.EDatatype.Int16, "Upper point", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minLambda1, maxLambda1, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_B_RP,
                        0, TParameter.EDatatype.Int16, "Lower point", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minMB1, maxMB1, 0.1M, 1, 0.0M, 0.1M));

                    //AOUT
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.AOUT_SOURCE,
                        0, TParameter.EDatatype.UInt8, "Source", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbAoutSource));

                    // Analog output function; the AOUT source just above uses the Q or non-Q list
                    // chosen earlier.
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.AOUT_F_FUNCTION,
                        0, TParameter.EDatatype.UInt8, "Function", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbAoutFunc));

                    // Scale start uses [mb_start, mb_end-50]. For 0..3000 that is 0..2950.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.AOUT_SCALEP_START,
                        0, TParameter.EDatatype.Int16, "Scale start", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minCal1, maxCal1, 0.1M, 1, 0.0M, 0.1M));

                    // Scale end uses [mb_start+50, mb_end]. For 0..3000 that is 50..3000, so both
                    // ends can never be set to the same extreme.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.AOUT_SCALEP_END, 0, TParameter.EDatatype.Int16, "Scale end",
                        TParameter.EGroup.Aout, TParameter.EAccess.RW, TParameter.EDatastorage.DS, minAdj1, maxAdj1, 0.1M, 1,
                        0.0M, 0.1M));

                    //Misc
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.UT_LOCK_STATUS,
                        0, TParameter.EDatatype.UInt8, "Lock (Local)", TParameter.EGroup.Misc, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbLockedLocal));

                    // The IO-Link lock is a bit-based combo over a 16-bit value at
                    // UT_LOCK_MESSAGE_STATUS. Unlike the 8-bit combos, it takes an extra trailing
                    // argument (3) that is passed straight to TParComboBoxBituse.
                    _DeviceParameterlist.Add(new TParComboBoxBituse(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.UT_LOCK_MESSAGE_STATUS,
                        0, TParameter.EDatatype.UInt16, "Lock (IO-Link)", TParameter.EGroup.Misc, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbLockedIOL, 3));

                    // Last parameter in this branch; for these series the unit is the final Misc
                    // entry.
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.TUNIT,
                        0, TParameter.EDatatype.UInt8, "Unit", TParameter.EGroup.Misc, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbUnit));

                    //
                    _DeviceCommandlist.Clear();
                    // Simulation start and stop are addressed by the literal indexes 179 and 180
                    // in every branch that offers them.
                    _DeviceCommandlist.Add(new TCommand(179, "Start Simulation"));
                    _DeviceCommandlist.Add(new TCommand(180, "Stop Simulation"));
                    _DeviceCommandlist.Add(new TCommand(0, ""));
                    // FACTOY is the enum member name as spelled; the label is "Factory Reset" in
                    // this branch.
                    _DeviceCommandlist.Add(new TCommand((int) TParameterMessage.EISDU_ISDUIndexes.FACTOY,
                        "Factory Reset"));

                    // Only LASER variants get the two laser commands, appended after the reset.
                    if (DeviceTypProperty.variant == EVariant.LASER)
                    {
                        _DeviceCommandlist.Add(new TCommand((int)TParameterMessage.EISDU_ISDUIndexes.LASER_ACTIVATION, "Activate Laser"));
                        _DeviceCommandlist.Add(new TCommand((int)TParameterMessage.EISDU_ISDUIndexes.LASER_OFF, "Deactivate Laser"));
                    }
                    break;
                // PRA has no group linkage: every entry is built with a null filter and a null
                // link, so nothing is gated.
                case ESeries.PRA:

                    // Same bound formulas as the PX branch. PRA has no ATD entries, so there is no
                    // separate simulation-range pair.
                    var minLambda1r = DeviceTypProperty.mb_start + 1;
                    var maxLambda1r = DeviceTypProperty.mb_end;
                    var minMB1r = DeviceTypProperty.mb_start;
                    var maxMB1r = DeviceTypProperty.mb_end - 1;
                    var minCal1r = DeviceTypProperty.mb_start;
                    var maxCal1r = DeviceTypProperty.mb_end - 50;
                    var minAdj1r = DeviceTypProperty.mb_start + 50;
                    var maxAdj1r = DeviceTypProperty.mb_end;

                    // PRA builds only DO1 and AOUT entries; it has no DO2 and no source combos.
                    _DeviceProcessdatalist.Clear();

                    //DO1
                    var cbOutFuncp = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.HNO, "no"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.HNC, "nc")
                    });

                    // Same two analog modes as the other series, in a separate local.
                    var cbAoutFuncp = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EAoutFunc.FNORM_0_20mA, "0-20 mA"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EAoutFunc.FNORM_4_20mA, "4-20 mA")
                    });

                    // PRA's Lambda1 group is bound to the L2 indexes (EMISSIVITY_L2_LM,
                    // PEAKHOLD_L2, FILTER_OUTPUT_L2), not the L1 ones.
                    _DeviceParameterlist.Clear();

                    //Lambda1
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.EMISSIVITY_L2_LM,
                        0, TParameter.EDatatype.Int16, "Emissivity [%]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 10.0M, 110.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Peakhold here is a plain number entry on PEAKHOLD_L2 with range 0..999.9; no
                    // Memory combo decides whether it applies.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.PEAKHOLD_L2,
                        0, TParameter.EDatatype.Int16, "Peakhold [s]", TParameter.EGroup.Lambda1,
                        TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    // Labelled "Damping"; bound to FILTER_OUTPUT_L2.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.FILTER_OUTPUT_L2,
                        0, TParameter.EDatatype.Int16, "Damping [s]", TParameter.EGroup.Lambda1,
                        TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    //Cal
                    _DeviceParameterlist.Add(new TParCheckBox(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.CAL_ENABLE_L1_LM,
                        0, TParameter.EDatatype.UInt8, "Cal Enable", TParameter.EGroup.CalLambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.OFFSET_L1_LM,
                        0, TParameter.EDatatype.Int16, "Offset", TParameter.EGroup.CalLambda1, TParameter.EAccess.UCAL_RO,
                        TParameter.EDatastorage.NON_DS, -100.0M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.FACTOR_L1_LM,
                        0, TParameter.EDatatype.Int16, "Factor", TParameter.EGroup.CalLambda1, TParameter.EAccess.UCAL_RO,
                        TParameter.EDatastorage.NON_DS, 0.0M, 10.0M, 0.001M, 3, 0.0M, 0.001M));

                    //DO1
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int)TPyrometerDevice.EPDOutIndexes.OUT_A_FUNCTION,
                        0, TParameter.EDatatype.UInt8, "Function", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOutFuncp));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.OUT_A_TIMERDEBOUNCE,
                        0, TParameter.EDatatype.UInt16, "Switch delay [s]", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.OUT_A_TIMERHOLD,
                        0, TParameter.EDatatype.UInt16, "Switch hold [s]", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Upper and lower points follow the same +1 and -1 offsets as the PX branch.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int)TPyrometerDevice.EPDOutIndexes.OUT_A_CP,
                        0, TParameter.EDatatype.Int16, "Upper point", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minLambda1r, maxLambda1r, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int)TPyrometerDevice.EPDOutIndexes.OUT_A_RP,
                        0, TParameter.EDatatype.Int16, "Lower point", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minMB1r, maxMB1r, 0.1M, 1, 0.0M, 0.1M));

                    //AOUT
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int)TPyrometerDevice.EPDOutIndexes.AOUT_F_FUNCTION,
                        0, TParameter.EDatatype.UInt8, "Function", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbAoutFuncp));

                    // Scale bounds follow the ±50 offsets. PRA has no AOUT source entry and no
                    // Misc group.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.AOUT_SCALEP_START,
                        0, TParameter.EDatatype.Int16, "Scale start", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minCal1r, maxCal1r, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.AOUT_SCALEP_END,
                        0, TParameter.EDatatype.Int16, "Scale end", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minAdj1r, maxAdj1r, 0.1M, 1, 0.0M, 0.1M));

                    //
                    _DeviceCommandlist.Clear();
                    // Three commands: simulation start and stop plus factory reset, with no laser
                    // check.
                    _DeviceCommandlist.Add(new TCommand(179, "Start Simulation"));
                    _DeviceCommandlist.Add(new TCommand(180, "Stop Simulation"));
                    _DeviceCommandlist.Add(new TCommand((int)TParameterMessage.EISDU_ISDUIndexes.FACTOY,
                        "Factory Reset"));
                    break;
                // PKB_TP and PKB_SP: a single-channel layout with linearization and a linked
                // peakhold. The source list still depends on the EPType.
                case ESeries.PKB_TP:
                case ESeries.PKB_SP:

                    // The switch-point floors are clamped for non-negative ranges. When mb_start
                    // >= 0 the upper point's minimum is 1 and the lower point's minimum is 0,
                    // whatever mb_start is. Example: mb_start 250 gives 1 and 0, not 251 and 250.
                    // Only a negative start is used as is: mb_start -40 gives -39 and -40.
                    var minLambda1pkb = DeviceTypProperty.mb_start >= 0 ? 1 : DeviceTypProperty.mb_start + 1;
                    var maxLambda1pkb = DeviceTypProperty.mb_end;
                    var minMB1pkb = DeviceTypProperty.mb_start >= 0 ? 0 : DeviceTypProperty.mb_start;
                    var maxMB1pkb = DeviceTypProperty.mb_end - 1;
                    // Scale bounds are not clamped: [mb_start, mb_end-50] and [mb_start+50,
                    // mb_end]. With 250..1600 that is 250..1550 and 300..1600.
                    var minCal1pkb = DeviceTypProperty.mb_start;
                    var maxCal1pkb = DeviceTypProperty.mb_end - 50;
                    var minAdj1pkb = DeviceTypProperty.mb_start + 50;
                    var maxAdj1pkb = DeviceTypProperty.mb_end;

                    // Process data is cleared and left empty here as well.
                    _DeviceProcessdatalist.Clear();

                    // Local lock uses 0 for Locked and 1 for Unlocked, and the IO-Link lock below
                    // is the inverse, matching the other branches.
                    var cbLockedStatuspkb = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem(0, "Locked"),
                        new TComboEntry.TComboItem(1, "Unlocked")
                    });

                    var cbLockedIOLpkb = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem(0, "Unlocked"),
                        new TComboEntry.TComboItem(1, "Locked")
                    });

                    var cbUnitpkb = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem(0, "Celsius"),
                        new TComboEntry.TComboItem(1, "Fahrenheit")
                    });

                    // Six linearization modes from Off up to five points. The same local is used
                    // only by the Linearize combo of this branch.
                    var cbLinearizePkb = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.ELinearize.OFF, "Off"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.ELinearize.LIN_1POINT, "1 Point (Offset)"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.ELinearize.LIN_2POINT, "2 Point (Lin)"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.ELinearize.LIN_3POINT, "3 Point (Lin)"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.ELinearize.LIN_4POINT, "4 Point (Lin)"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.ELinearize.LIN_5POINT, "5 Point (Lin)")
                    });

                    // Memory choices without ATD or DTD. The linked Peakhold entry is gated on
                    // Peakhold via showPXBPeakHoldPars.
                    var cbOnOffPeakholdPkb = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.OFF_OFF, "Off"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.PEAKHOLD_PEAKHOLD, "Peakhold")
                    });

                    // Full four-function list shared by DO1 and DO2.
                    var cbOutFuncpkb = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.HNO, "Hno"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.HNC, "Hnc"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.FNO, "Fno"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.FNC, "Fnc")
                    });

                    var cbAoutFuncpkb = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EAoutFunc.FNORM_0_20mA, "0-20 mA"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EAoutFunc.FNORM_4_20mA, "4-20 mA")
                    });

                    // Assigned in exactly one of the two branches below before both source entries
                    // use it.
                    TComboEntry cbOutSourcepkb;

                    // Q types add L2, quotient, dirt and a DTD sync source. Non-Q types keep L1
                    // and Tu only.
                    if (DeviceTypProperty.type == EPType.Q)
                    {
                        cbOutSourcepkb = new TComboEntry(new[]
                        {
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.L1_LAMBDA_SELECT, "Spectral L1"),
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.L2_LAMBDA_SELECT, "Spectral L2"),
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.Q_LAMBDA_SELECT, "Quotient"),
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.TU_WARNING_SELECT, "Tu"),
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.DIRT_WARNING_SELECT, "Dirt Warning"),
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.DTS_SYNC_WARNING_SELECT, "DTD Sync (Q)")
                        });
                    }
                    else
                    {
                        cbOutSourcepkb = new TComboEntry(new[]
                        {
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.L1_LAMBDA_SELECT, "Spectral L1"),
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.TU_WARNING_SELECT, "Tu")
                        });
                    }

                    // PKB has no spacers and no Lambda2 or Quotient groups, even for Q types. Only
                    // the source list reflects the type.
                    _DeviceParameterlist.Clear();

                    //DO1
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.EMISSIVITY_L1_LM,
                        0, TParameter.EDatatype.Int16, "Emissivity [%]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 10.0M, 110.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Transmission is bounded 10..100 percent in steps of 0.1.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.TRANS_L1_LM,
                        0, TParameter.EDatatype.Int16, "Transmission [%]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 10.0M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                    // The Linearize combo is added with a null filter and is not passed to the
                    // points entry below, so the points entry is not gated by the chosen mode.
                    var CBLinearize1 = new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.LINEARIZE1,
                        0, TParameter.EDatatype.UInt8, "Linearize", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbLinearizePkb);
                    _DeviceParameterlist.Add(CBLinearize1);

                    // The points entry uses a String data type and takes the raw mb_start..mb_end
                    // range as its numeric bounds, not the clamped switch-point bounds.
                    _DeviceParameterlist.Add(new TParLinearize05(null, null, (int) TPyrometerDevice.EPDOutIndexes.LINEARIZE05,
                        0, TParameter.EDatatype.String, "Linearize points", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, DeviceTypProperty.mb_start, DeviceTypProperty.mb_end, 0.1M, 1, 0.0M, 0.1M));

                    // Labelled "Filter Direct" here to tell it apart from "Filter Output" further
                    // down.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.FILTER_L1_LM,
                        0, TParameter.EDatatype.UInt16, "Filter Direct [s]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    // The Tmin and Tmax labels pass (0, 1, 0.0, 0.1) as trailing arguments,
                    // whereas the PX labels pass (1, 0, 0.1, 1).
                    _DeviceParameterlist.Add(new TParLabel(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.TEMP_RANGE_L1_LM,
                        0, TParameter.EDatatype.Int16, "L1 Tmin [\u00B0C]", TParameter.EGroup.Lambda1, TParameter.EAccess.RO,
                        TParameter.EDatastorage.NON_DS, 0, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParLabel(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.TEMP_RANGE_L1_LM + 1,
                        0, TParameter.EDatatype.Int16, "L1 Tmax [\u00B0C]", TParameter.EGroup.Lambda1, TParameter.EAccess.RO,
                        TParameter.EDatastorage.NON_DS, 0, 1, 0.0M, 0.1M));

                    // Same CLEAR_L1_MIN_MAX button as the PX branch.
                    _DeviceParameterlist.Add(new TParButtonCommand(null, null, "L1 Min/Max", "Clear",
                        TParameter.EGroup.Lambda1, TParameter.EAccess.RW, (int)TParameterMessage.EISDU_ISDUIndexes.CLEAR_L1_MIN_MAX));

                    // Kept in a local so the Peakhold entry below can link to it. It must be built
                    // before that entry.
                    var CBPeakHoldL1 = new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.PEAKHOLD_L1,
                        0, TParameter.EDatatype.UInt8, "Memory", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOnOffPeakholdPkb);
                    _DeviceParameterlist.Add(CBPeakHoldL1);

                    // The PEAK_DECAY_L1 index is labelled "Peakhold" and is Int16 here, whereas
                    // the PX branch uses UInt16 for its peakhold times.
                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showPXBPeakHoldPars), CBPeakHoldL1,
                        (int) TPyrometerDevice.EPDOutIndexes.PEAK_DECAY_L1,
                        0, TParameter.EDatatype.Int16, "Peakhold [s]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.1M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    // Output filter is independent of the Memory combo; its filter and link are
                    // null.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.FILTER_OUTPUT_L1,
                        0, TParameter.EDatatype.Int16, "Filter Output [s]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    // L1 calibration trio, identical in bounds to the PX branch.
                    _DeviceParameterlist.Add(new TParCheckBox(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.CAL_ENABLE_L1_LM,
                        0, TParameter.EDatatype.UInt8, "Cal Enable", TParameter.EGroup.CalLambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OFFSET_L1_LM,
                        0, TParameter.EDatatype.Int16, "Offset", TParameter.EGroup.CalLambda1, TParameter.EAccess.UCAL_RO,
                        TParameter.EDatastorage.NON_DS, -100.0M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.FACTOR_L1_LM,
                        0, TParameter.EDatatype.Int16, "Factor", TParameter.EGroup.CalLambda1, TParameter.EAccess.UCAL_RO,
                        TParameter.EDatastorage.NON_DS, 0.0M, 10.0M, 0.001M, 3, 0.0M, 0.001M));

                    //DO1
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_A_SOURCE,
                        0, TParameter.EDatatype.UInt8, "Source", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOutSourcepkb));

                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_A_FUNCTION,
                        0, TParameter.EDatatype.UInt8, "Function", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOutFuncpkb));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OUT_A_TIMERDEBOUNCE,
                        0, TParameter.EDatatype.UInt16, "Switch delay [s]", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OUT_A_TIMERHOLD,
                        0, TParameter.EDatatype.UInt16, "Switch hold [s]", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Uses the clamped floors from above. With mb_start 250 and mb_end 1600 the
                    // upper point spans 1..1600 and the lower point 0..1599.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_A_CP,
                        0, TParameter.EDatatype.Int16, "Upper point", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minLambda1pkb, maxLambda1pkb, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_A_RP,
                        0, TParameter.EDatatype.Int16, "Lower point", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minMB1pkb, maxMB1pkb, 0.1M, 1, 0.0M, 0.1M));

                    //DO2
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_B_SOURCE,
                        0, TParameter.EDatatype.UInt8, "Source", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOutSourcepkb));

                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_B_FUNCTION,
                        0, TParameter.EDatatype.UInt8, "Function", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOutFuncpkb));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OUT_B_TIMERDEBOUNCE,
                        0, TParameter.EDatatype.UInt16, "Switch delay [s]", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OUT_B_TIMERHOLD,
                        0, TParameter.EDatatype.UInt16, "Switch hold [s]", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_B_CP,
                        0, TParameter.EDatatype.Int16, "Upper point", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minLambda1pkb, maxLambda1pkb, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_B_RP,
                        0, TParameter.EDatatype.Int16, "Lower point", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minMB1pkb, maxMB1pkb, 0.1M, 1, 0.0M, 0.1M));

                    //AOUT
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.AOUT_F_FUNCTION,
                        0, TParameter.EDatatype.UInt8, "Function", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbAoutFuncpkb));

                    // Scale start uses the unclamped [mb_start, mb_end-50].
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.AOUT_SCALEP_START,
                        0, TParameter.EDatatype.Int16, "Scale start", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minCal1pkb, maxCal1pkb, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.AOUT_SCALEP_END,
                        0, TParameter.EDatatype.Int16, "Scale end", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minAdj1pkb, maxAdj1pkb, 0.1M, 1, 0.0M, 0.1M));

                    //Misc
                    _DeviceParameterlist.Add(new TParComboBox(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.UT_LOCK_STATUS,
                        0, TParameter.EDatatype.UInt8, "Lock (Local)", TParameter.EGroup.Misc, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbLockedStatuspkb));

                    // Same bit-based IO-Link lock entry and trailing argument as the other
                    // branches.
                    _DeviceParameterlist.Add(new TParComboBoxBituse(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.UT_LOCK_MESSAGE_STATUS,
                        0, TParameter.EDatatype.UInt16, "Lock (IO-Link)", TParameter.EGroup.Misc, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbLockedIOLpkb, 3));

                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.TUNIT,
                        0, TParameter.EDatatype.UInt8, "Unit", TParameter.EGroup.Misc, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbUnitpkb));

                    //
                    _DeviceCommandlist.Clear();
                    // Adds an Application Reset on literal index 129 between the simulation
                    // commands and the factory reset, and labels the reset "Restore factory
                    // settings".
                    _DeviceCommandlist.Add(new TCommand(179, "Start Simulation"));
                    _DeviceCommandlist.Add(new TCommand(180, "Stop Simulation"));
                    _DeviceCommandlist.Add(new TCommand(129, "Application Reset"));
                    _DeviceCommandlist.Add(new TCommand((int) TParameterMessage.EISDU_ISDUIndexes.FACTOY,
                        "Restore factory settings"));
                    break;

                // Three quotient sub-series share this branch. PKB_Q_ATD swaps the quotient DTD
                // fields for the ATD block and adds 10 extra spacers per spectral group.
                // PKB_Q_FLAME adds one spacer per spectral group and a soot factor in the quotient
                // group.
                case ESeries.PKB_Q:
                case ESeries.PKB_Q_ATD:
                case ESeries.PKB_Q_FLAME:

                    // Same clamping as PKB_TP: for mb_start >= 0 the upper and lower floors are 1
                    // and 0. Example: 600..2500 gives upper 1..2500, lower 0..2499, scale start
                    // 600..2450 and scale end 650..2500.
                    var minLambda1pkbq = DeviceTypProperty.mb_start >= 0 ? 1 : DeviceTypProperty.mb_start + 1;
                    var maxLambda1pkbq = DeviceTypProperty.mb_end;
                    var minMB1pkbq = DeviceTypProperty.mb_start >= 0 ? 0 : DeviceTypProperty.mb_start;
                    var maxMB1pkbq = DeviceTypProperty.mb_end - 1;
                    var minCal1pkbq = DeviceTypProperty.mb_start;
                    var maxCal1pkbq = DeviceTypProperty.mb_end - 50;
                    var minAdj1pkbq = DeviceTypProperty.mb_start + 50;
                    var maxAdj1pkbq = DeviceTypProperty.mb_end;
                    // Full-range bounds for the ATD limits, used only in the PKB_Q_ATD case.
                    var minAdjSimpkbq = DeviceTypProperty.mb_start;
                    var maxAdjSimpkbq = DeviceTypProperty.mb_end;

                    _DeviceProcessdatalist.Clear();

                    var cbLockedStatuspkbq = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem(0, "Locked"),
                        new TComboEntry.TComboItem(1, "Unlocked")
                    });

                    var cbLockedIOLpkbq = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem(0, "Unlocked"),
                        new TComboEntry.TComboItem(1, "Locked")
                    });

                    var cbUnitpkbq = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem(0, "Celsius"),
                        new TComboEntry.TComboItem(1, "Fahrenheit")
                    });

                    var cbLinearizePkbq = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.ELinearize.OFF, "Off"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.ELinearize.LIN_1POINT, "1 Point (Offset)"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.ELinearize.LIN_2POINT, "2 Point (Lin)"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.ELinearize.LIN_3POINT, "3 Point (Lin)"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.ELinearize.LIN_4POINT, "4 Point (Lin)"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.ELinearize.LIN_5POINT, "5 Point (Lin)")
                    });

                    var cbOnOffPeakholdPkbq = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.OFF_OFF, "Off"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.PEAKHOLD_PEAKHOLD, "Peakhold")
                    });

                    // Quotient Memory choices for the non-ATD sub-series: Off, Peakhold and DTD.
                    // The DTD-Limit and DTD-Behaviour entries are gated on DTD through
                    // showPKBDtdPars.
                    var cbOnOffDTD = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.OFF_OFF, "Off"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.PEAKHOLD_PEAKHOLD, "Peakhold"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.DTD_DTD, "DTD")
                    });

                    // Quotient Memory choices for PKB_Q_ATD: Off, Peakhold and ATD. The ATD block
                    // is gated through showAtdPars.
                    var cbOnOffAtdPkbq = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.OFF_OFF, "Off"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.PEAKHOLD_PEAKHOLD, "Peakhold"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.ATD_ATD, "ATD")
                    });

                    var cbOutFuncpkbq = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.HNO, "Hno"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.HNC, "Hnc"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.FNO, "Fno"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.FNC, "Fnc")
                    });

                    var cbAoutFuncpkbq = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EAoutFunc.FNORM_0_20mA, "0-20 mA"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EAoutFunc.FNORM_4_20mA, "4-20 mA")
                    });

                    // DTD-Behaviour reuses EAoutStatus values, labelled Range-Begin and Hold, on
                    // the OUT_B_STATUS index.
                    var cbAoutStatuspkbq = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EAoutStatus.AOUT_STATUS_ENABLE, "Range-Begin"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EAoutStatus.AOUT_STATUS_DISABLE, "Hold")
                    });

                    // Off/Hold list for the ATD temp. control entry.
                    var cbOnOffPkbq = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.OFF_OFF, "Off"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.HOLD_HOLD, "Hold")
                    });

                    // 0/1 list shared by ATD limit2 check and ATD auto-reset.
                    var cbActivationStatuspkbq = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem(0, "Disable"),
                        new TComboEntry.TComboItem(1, "Enable")
                    });

                    TComboEntry cbOutSourcepkbq;
                    // Both lists start with the same five sources. The non-ATD list then carries
                    // ATD_TRIGGER_L1 under the label "DTD Sync (Q)", while the ATD list carries
                    // ATD_TRIGGER_L1 and ATD_TACT_L1 under ATD labels.
                    if (DeviceTypProperty.series != ESeries.PKB_Q_ATD)
                    {
                        cbOutSourcepkbq = new TComboEntry(new[]
                        {
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.L1_LAMBDA_SELECT, "Spectral L1"),
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.L2_LAMBDA_SELECT, "Spectral L2"),
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.Q_LAMBDA_SELECT, "Quotient"),
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.TU_WARNING_SELECT, "Tu"),
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.DIRT_WARNING_SELECT, "Dirt Warning"),
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.ATD_TRIGGER_L1, "DTD Sync (Q)")
                        });
                    }
                    else
                    {
                        cbOutSourcepkbq = new TComboEntry(new[]
                        {
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.L1_LAMBDA_SELECT, "Spectral L1"),
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.L2_LAMBDA_SELECT, "Spectral L2"),
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.Q_LAMBDA_SELECT, "Quotient"),
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.TU_WARNING_SELECT, "Tu"),
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.DIRT_WARNING_SELECT, "Dirt Warning"),
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.ATD_TRIGGER_L1, "ATD Trigger (Q)"),
                            new TComboEntry.TComboItem((int) TPyrometerDevice.EOutputSource.ATD_TACT_L1, "ATD tAct (Q)")
                        });
                    }

                    // The analog source is limited to the three temperature channels for every
                    // sub-series.
                    TComboEntry cbAoutSourcepkbq = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.L1_LAMBDA_SELECT, "Spectral L1"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.L2_LAMBDA_SELECT, "Spectral L2"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.Q_LAMBDA_SELECT, "Quotient")
                    });

                    // In this branch the three channels are built as parallel groups whose rows
                    // are padded so matching rows line up by position.
                    _DeviceParameterlist.Clear();

                    //FLAME - Send Sprectral L1 if we want that
                    if (DeviceTypProperty.series == ESeries.PKB_Q_FLAME)
                    {
                        // One leading spacer per spectral group for FLAME. It matches the soot
                        // factor that FLAME puts at the head of the Quotient group, so later rows
                        // stay in step.
                        _DeviceParameterlist.Add(new TParSpacer(TParameter.EGroup.Lambda1));
                    }

                    //DO1
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.EMISSIVITY_L1_LM,
                        0, TParameter.EDatatype.Int16, "Emissivity [%]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 10.0M, 110.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.TRANS_L1_LM,
                        0, TParameter.EDatatype.Int16, "Transmission [%]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 10.0M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                    //Add empty line
                    _DeviceParameterlist.Add(new TParSpacer(TParameter.EGroup.Lambda1));

                    // As in PKB_TP, Linearize is not linked to the points entry. Lambda1, Lambda2
                    // and Quotient each get their own combo and all three share cbLinearizePkbq.
                    var CBLinearize1pkb = new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.LINEARIZE1,
                        0, TParameter.EDatatype.UInt8, "Linearize", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbLinearizePkbq);
                    _DeviceParameterlist.Add(CBLinearize1pkb);

                    // Points bounded by the raw mb_start..mb_end.
                    _DeviceParameterlist.Add(new TParLinearize05(null, null, (int) TPyrometerDevice.EPDOutIndexes.LINEARIZE05,
                        0, TParameter.EDatatype.String, "Linearize points", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, DeviceTypProperty.mb_start, DeviceTypProperty.mb_end, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.FILTER_L1_LM,
                        0, TParameter.EDatatype.UInt16, "Filter Direct [s]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    // Labels read "Internal Tmin/Tmax" in this branch; Tmax again sits at
                    // TEMP_RANGE_L1_LM + 1.
                    _DeviceParameterlist.Add(new TParLabel(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.TEMP_RANGE_L1_LM,
                        0, TParameter.EDatatype.Int16, "Internal Tmin [\u00B0C]", TParameter.EGroup.Lambda1, TParameter.EAccess.RO,
                        TParameter.EDatastorage.NON_DS, 0, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParLabel(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.TEMP_RANGE_L1_LM + 1,
                        0, TParameter.EDatatype.Int16, "Internal Tmax [\u00B0C]", TParameter.EGroup.Lambda1, TParameter.EAccess.RO,
                        TParameter.EDatastorage.NON_DS, 0, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParButtonCommand(null, null, "Internal Min/Max", "Clear",
                        TParameter.EGroup.Lambda1, TParameter.EAccess.RW, (int)TParameterMessage.EISDU_ISDUIndexes.CLEAR_L1_MIN_MAX));

                    // Lambda1 Memory offers Off and Peakhold only. DTD and ATD exist only on the
                    // quotient channel.
                    var CBPeakHoldL1pkb = new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.PEAKHOLD_L1,
                        0, TParameter.EDatatype.UInt8, "Memory", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOnOffPeakholdPkbq);
                    _DeviceParameterlist.Add(CBPeakHoldL1pkb);


                    // Gated through showPKBPeakHoldPars on the Lambda1 Memory combo.
                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showPKBPeakHoldPars), CBPeakHoldL1pkb,
                        (int) TPyrometerDevice.EPDOutIndexes.PEAK_DECAY_L1,
                        0, TParameter.EDatatype.Int16, "Peakhold [s]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.1M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    //Empty lines
                    var emptyLines = DeviceTypProperty.series == ESeries.PKB_Q_ATD ? 12 : 2;
                    // The spacer count equals the number of rows the Quotient group places after
                    // its own Peakhold: 12 ATD entries for PKB_Q_ATD, or the DTD-Limit and
                    // DTD-Behaviour pair otherwise. Counting rows, every group then reaches Filter
                    // Output after 24 entries (ATD) or 14, plus one for FLAME.
                    for (var i = 0; i < emptyLines; i++)
                    {
                        _DeviceParameterlist.Add(new TParSpacer(TParameter.EGroup.Lambda1));
                    }

                    // Output filter for L1, placed after the padding so it lines up with the
                    // quotient Filter Output.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.FILTER_OUTPUT_L1,
                        0, TParameter.EDatatype.Int16, "Filter Output [s]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    //FLAME - Send Sprectral L2 if we want that
                    if (DeviceTypProperty.series == ESeries.PKB_Q_FLAME)
                    {
                        // FLAME spacer for Lambda2, matching the soot factor row.
                        _DeviceParameterlist.Add(new TParSpacer(TParameter.EGroup.Lambda2));
                    }

                    // Lambda2 repeats the Lambda1 layout with the L2 indexes.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.EMISSIVITY_L2_LM,
                        0, TParameter.EDatatype.Int16, "Emissivity [%]", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 10.0M, 110.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.TRANS_L2_LM,
                        0, TParameter.EDatatype.Int16, "Transmission [%]", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 10.0M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                    //Empty line for filter, damping and Tu
                    _DeviceParameterlist.Add(new TParSpacer(TParameter.EGroup.Lambda2));

                    // Lambda2 uses LINEARIZE2 and LINEARIZE25, parallel to LINEARIZE1 and
                    // LINEARIZE05 for Lambda1.
                    var CBLinearize2pkb = new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.LINEARIZE2,
                        0, TParameter.EDatatype.UInt8, "Linearize", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbLinearizePkbq);
                    _DeviceParameterlist.Add(CBLinearize2pkb);

                    _DeviceParameterlist.Add(new TParLinearize05(null, null, (int) TPyrometerDevice.EPDOutIndexes.LINEARIZE25,
                        0, TParameter.EDatatype.String, "Linearize points", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, DeviceTypProperty.mb_start, DeviceTypProperty.mb_end, 0.1M, 1, 0.0M, 0.1M));

                    // The three Lambda2 rows that follow mirror Lambda1 on the L2 indexes.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.FILTER_L2_LM,
                        0, TParameter.EDatatype.UInt16, "Filter Direct [s]", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParLabel(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.TEMP_RANGE_L2_LM,
                        0, TParameter.EDatatype.Int16, "Internal Tmin [\u00B0C]", TParameter.EGroup.Lambda2, TParameter.EAccess.RO,
                        TParameter.EDatastorage.NON_DS, 0, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParLabel(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.TEMP_RANGE_L2_LM + 1,
                        0, TParameter.EDatatype.Int16, "Internal Tmax [\u00B0C]", TParameter.EGroup.Lambda2, TParameter.EAccess.RO,
                        TParameter.EDatastorage.NON_DS, 0, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParButtonCommand(null, null, "Internal Min/Max", "Clear",
                        TParameter.EGroup.Lambda2, TParameter.EAccess.RW, (int)TParameterMessage.EISDU_ISDUIndexes.CLEAR_L2_MIN_MAX));

                    // Lambda2 Memory combo; the Peakhold entry below links to this combo, not the
                    // Lambda1 one.
                    var CBPeakHoldL2pkb = new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.PEAKHOLD_L2,
                        0, TParameter.EDatatype.UInt8, "Memory", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOnOffPeakholdPkbq);
                    _DeviceParameterlist.Add(CBPeakHoldL2pkb);

                    // Gated through showPKBPeakHoldPars on the Lambda2 Memory combo.
                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showPKBPeakHoldPars), CBPeakHoldL2pkb,
                        (int) TPyrometerDevice.EPDOutIndexes.PEAK_DECAY_L2,
                        0, TParameter.EDatatype.Int16, "Peakhold [s]", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.1M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    //Empty lines
                    var emptyLines2 = DeviceTypProperty.series == ESeries.PKB_Q_ATD ? 12 : 2;
                    // Same padding rule as for Lambda1, 12 or 2 spacers, so Lambda2's Filter
                    // Output lines up too.
                    for (var i = 0; i < emptyLines2; i++)
                    {
                        _DeviceParameterlist.Add(new TParSpacer(TParameter.EGroup.Lambda2));
                    }

                    // L2 output filter, the last row of the Lambda2 group.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.FILTER_OUTPUT_L2,
                        0, TParameter.EDatatype.Int16, "Filter Output [s]", TParameter.EGroup.Lambda2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    //Quotient
                    if (DeviceTypProperty.series == ESeries.PKB_Q_FLAME)
                    {
                        //SootFactor
                        _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int)TPyrometerDevice.EPDOutIndexes.SOOT_FACTOR,
                        0, TParameter.EDatatype.UInt8, "Soot Factor", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 2.5M, 0.01M, 2, 0.0M, 0.01M));

                    }

                    // The first quotient row unless FLAME put the soot factor ahead of it. Bounds
                    // are 80..120 percent with two decimals.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.EMISSIVITY_Q,
                        0, TParameter.EDatatype.Int16, "Emissivity [%]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 80.0M, 120.0M, 0.01M, 2, 0.0M, 0.01M));

                    // Dirt warning and intensity cutoff are UInt16 here, while the PX branch
                    // stores its dirt and signal levels as Int16.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.DIRT_LEVEL_WARN_Q,
                        0, TParameter.EDatatype.UInt16, "Dirt warning [%]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.1M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.INTENS_LEVEL_OFF_Q,
                        0, TParameter.EDatatype.UInt16, "Intens. cutoff [%]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.1M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Quotient linearization uses LINEARIZE3 and LINEARIZE35.
                    var CBLinearizeQpkb = new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.LINEARIZE3,
                        0, TParameter.EDatatype.UInt8, "Linearize", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbLinearizePkbq);
                    _DeviceParameterlist.Add(CBLinearizeQpkb);

                    _DeviceParameterlist.Add(new TParLinearize05(null, null, (int)TPyrometerDevice.EPDOutIndexes.LINEARIZE35,
                        0, TParameter.EDatatype.String, "Linearize points", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, DeviceTypProperty.mb_start, DeviceTypProperty.mb_end, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.FILTER_Q,
                        0, TParameter.EDatatype.UInt16, "Filter Direct [s]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    // Quotient Tmin and Tmax labels on TEMP_RANGE_Q and the index after it.
                    _DeviceParameterlist.Add(new TParLabel(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.TEMP_RANGE_Q,
                        0, TParameter.EDatatype.Int16, "Internal Tmin [\u00B0C]", TParameter.EGroup.Quotient, TParameter.EAccess.RO,
                        TParameter.EDatastorage.NON_DS, 0, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParLabel(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.TEMP_RANGE_Q + 1,
                        0, TParameter.EDatatype.Int16, "Internal Tmax [\u00B0C]", TParameter.EGroup.Quotient, TParameter.EAccess.RO,
                        TParameter.EDatastorage.NON_DS, 0, 1, 0.0M, 0.1M));

                    // Button bound to CLEAR_Q_MIN_MAX.
                    _DeviceParameterlist.Add(new TParButtonCommand(null, null, "Internal Min/Max", "Clear",
                        TParameter.EGroup.Quotient, TParameter.EAccess.RW, (int)TParameterMessage.EISDU_ISDUIndexes.CLEAR_Q_MIN_MAX));

                    // The quotient Memory combo is built in both branches under the same local
                    // name. Each declaration is scoped to its own block, so the entries after it
                    // can only link to the one from their own block.
                    if (DeviceTypProperty.series != ESeries.PKB_Q_ATD)
                    {
                        var CBPeakHoldQpkb = new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.PEAKHOLD_Q,
                            0, TParameter.EDatatype.UInt8, "Memory", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, cbOnOffDTD);
                        _DeviceParameterlist.Add(CBPeakHoldQpkb);

                        // Gated on Peakhold; with DTD selected, this entry's predicate returns
                        // false and the two DTD entries' predicates return true.
                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showPKBPeakHoldPars), CBPeakHoldQpkb,
                        (int)TPyrometerDevice.EPDOutIndexes.PEAK_DECAY_Q,
                        0, TParameter.EDatatype.Int16, "Peakhold [s]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.1M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    // The DTD limit is bounded by the raw measuring range mb_start..mb_end.
                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showPKBDtdPars), CBPeakHoldQpkb,
                        (int) TPyrometerDevice.EPDOutIndexes.DTS_SENSIBILITY_Q,
                        0, TParameter.EDatatype.Int16, "DTD-Limit [\u00B0C]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, DeviceTypProperty.mb_start, DeviceTypProperty.mb_end, 0.1M, 1, 0.0M, 0.1M));


                    // DTD-Behaviour writes to OUT_B_STATUS, using the Range-Begin/Hold values.
                    _DeviceParameterlist.Add(new TParComboBox(new ParFilterMethod(showPKBDtdPars), CBPeakHoldQpkb,
                        (int)TPyrometerDevice.EPDOutIndexes.OUT_B_STATUS,
                        0, TParameter.EDatatype.UInt8, "DTD-Behaviour", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbAoutStatuspkbq));
                }
                    else
                    {
                        // ATD sub-series: the Memory combo offers ATD instead of DTD, and 12 gated
                        // ATD entries follow the Peakhold entry, which is why the spectral groups
                        // are padded with 12 spacers.
                        var CBPeakHoldQpkb = new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.PEAKHOLD_Q,
                            0, TParameter.EDatatype.UInt8, "Memory", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, cbOnOffAtdPkbq);
                        _DeviceParameterlist.Add(CBPeakHoldQpkb);

                        _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showPKBPeakHoldPars), CBPeakHoldQpkb,
                        (int)TPyrometerDevice.EPDOutIndexes.PEAK_DECAY_Q,
                        0, TParameter.EDatatype.Int16, "Peakhold [s]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.1M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    // Each ATD entry here is gated through showAtdPars on this quotient combo.
                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBPeakHoldQpkb,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_TIMEDELAY_Q,
                        0, TParameter.EDatatype.UInt16, "ATD time delay [s]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBPeakHoldQpkb,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_SAMPLING_TIME_Q,
                        0, TParameter.EDatatype.UInt16, "ATD sampl. time [s]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBPeakHoldQpkb,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_AFTERTIME_Q,
                        0, TParameter.EDatatype.UInt16, "ATD cutoff time [s]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    // ATD limits use the full-range bounds taken from mb_start and mb_end.
                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBPeakHoldQpkb,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_ACTLIMIT1_Q,
                        0, TParameter.EDatatype.Int16, "ATD limit 1 [\u00B0C]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minAdjSimpkbq, maxAdjSimpkbq, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBPeakHoldQpkb,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_ACTLIMIT2_Q,
                        0, TParameter.EDatatype.Int16, "ATD limit 2 [\u00B0C]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minAdjSimpkbq, maxAdjSimpkbq, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBPeakHoldQpkb,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_AVERAGING_PERCENT_Q,
                        0, TParameter.EDatatype.Int16, "ATD averaging [%]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.1M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Temperature control uses the Off/Hold set.
                    _DeviceParameterlist.Add(new TParComboBox(new ParFilterMethod(showAtdPars), CBPeakHoldQpkb,
                        (int) TPyrometerDevice.EPDOutIndexes.ENABLE_TEMP_CONTROL_Q,
                        0, TParameter.EDatatype.UInt8, "ATD temp. control", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOnOffPkbq));

                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBPeakHoldQpkb,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_TIMEOUT_Q,
                        0, TParameter.EDatatype.UInt16, "ATD timeout [min]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 60.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Falling and rising limits are bounded 5..2000 K with step 1.
                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBPeakHoldQpkb,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_FALLING_LIMIT_Q,
                        0, TParameter.EDatatype.Int16, "ATD falling limit [K]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 5.0M, 2000.0M, 1.0M, 0, 0.0M, 1.0M));

                    _DeviceParameterlist.Add(new TParNumUpDown(new ParFilterMethod(showAtdPars), CBPeakHoldQpkb,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_RISING_LIMIT_Q,
                        0, TParameter.EDatatype.Int16, "ATD rising limit [K]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 5.0M, 2000.0M, 1.0M, 0, 0.0M, 1.0M));

                    // Limit2 check and auto-reset share the 0/1 set.
                    _DeviceParameterlist.Add(new TParComboBox(new ParFilterMethod(showAtdPars), CBPeakHoldQpkb,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_LIMIT2_CHECK_Q,
                        0, TParameter.EDatatype.UInt8, "ATD limit2 check", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbActivationStatuspkbq));

                    _DeviceParameterlist.Add(new TParComboBox(new ParFilterMethod(showAtdPars), CBPeakHoldQpkb,
                        (int) TPyrometerDevice.EPDOutIndexes.ATD_AUTORESET_Q,
                        0, TParameter.EDatatype.UInt8, "ATD auto-reset", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbActivationStatuspkbq));

                    }

                    // Quotient output filter, placed after either the DTD pair or the ATD block.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.FILTER_OUTPUT_Q,
                        0, TParameter.EDatatype.Int16, "Filter Output [s]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    // All three calibration trios (L1, L2, Q) are added for every sub-series of
                    // this branch, each in its own Cal group.
                    _DeviceParameterlist.Add(new TParCheckBox(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.CAL_ENABLE_L1_LM,
                        0, TParameter.EDatatype.UInt8, "Cal Enable", TParameter.EGroup.CalLambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OFFSET_L1_LM,
                        0, TParameter.EDatatype.Int16, "Offset", TParameter.EGroup.CalLambda1, TParameter.EAccess.UCAL_RO,
                        TParameter.EDatastorage.NON_DS, -100.0M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.FACTOR_L1_LM,
                        0, TParameter.EDatatype.Int16, "Factor", TParameter.EGroup.CalLambda1, TParameter.EAccess.UCAL_RO,
                        TParameter.EDatastorage.NON_DS, 0.0M, 10.0M, 0.001M, 3, 0.0M, 0.001M));

                    _DeviceParameterlist.Add(new TParCheckBox(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.CAL_ENABLE_L2_LM,
                        0, TParameter.EDatatype.UInt8, "Cal Enable", TParameter.EGroup.CalLambda2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OFFSET_L2_LM,
                        0, TParameter.EDatatype.Int16, "Offset", TParameter.EGroup.CalLambda2, TParameter.EAccess.UCAL_RO,
                        TParameter.EDatastorage.NON_DS, -100.0M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.FACTOR_L2_LM,
                        0, TParameter.EDatatype.Int16, "Factor", TParameter.EGroup.CalLambda2, TParameter.EAccess.UCAL_RO,
                        TParameter.EDatastorage.NON_DS, 0.0M, 10.0M, 0.001M, 3, 0.0M, 0.001M));

                    _DeviceParameterlist.Add(new TParCheckBox(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.CAL_ENABLE_Q_LM,
                        0, TParameter.EDatatype.UInt8, "Cal Enable", TParameter.EGroup.CalQuotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OFFSET_Q_LM,
                        0, TParameter.EDatatype.Int16, "Offset", TParameter.EGroup.CalQuotient, TParameter.EAccess.UCAL_RO,
                        TParameter.EDatastorage.NON_DS, -100.0M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.FACTOR_Q_LM,
                        0, TParameter.EDatatype.Int16, "Factor", TParameter.EGroup.CalQuotient, TParameter.EAccess.UCAL_RO,
                        TParameter.EDatastorage.NON_DS, 0.0M, 10.0M, 0.001M, 3, 0.0M, 0.001M));

                    //DO1
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_A_SOURCE,
                        0, TParameter.EDatatype.UInt8, "Source", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOutSourcepkbq));

                    // DO1 and DO2 share the source and function sets chosen above.
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_A_FUNCTION,
                        0, TParameter.EDatatype.UInt8, "Function", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOutFuncpkbq));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OUT_A_TIMERDEBOUNCE,
                        0, TParameter.EDatatype.UInt16, "Switch delay [s]", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OUT_A_TIMERHOLD,
                        0, TParameter.EDatatype.UInt16, "Switch hold [s]", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Clamped upper and lower floors, as computed at the top of this branch.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_A_CP,
                        0, TParameter.EDatatype.Int16, "Upper point", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minLambda1pkbq, maxLambda1pkbq, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_A_RP,
                        0, TParameter.EDatatype.Int16, "Lower point", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minMB1pkbq, maxMB1pkbq, 0.1M, 1, 0.0M, 0.1M));

                    //DO2
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_B_SOURCE,
                        0, TParameter.EDatatype.UInt8, "Source", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOutSourcepkbq));

                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_B_FUNCTION,
                        0, TParameter.EDatatype.UInt8, "Function", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOutFuncpkbq));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OUT_B_TIMERDEBOUNCE,
                        0, TParameter.EDatatype.UInt16, "Switch delay [s]", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OUT_B_TIMERHOLD,
                        0, TParameter.EDatatype.UInt16, "Switch hold [s]", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_B_CP,
                        0, TParameter.EDatatype.Int16, "Upper point", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minLambda1pkbq, maxLambda1pkbq, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_B_RP,
                        0, TParameter.EDatatype.Int16, "Lower point", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minMB1pkbq, maxMB1pkbq, 0.1M, 1, 0.0M, 0.1M));

                    //AOUT
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.AOUT_SOURCE,
                        0, TParameter.EDatatype.UInt8, "Source", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbAoutSourcepkbq));

                    // The AOUT source entry above offers only the three temperature channels.
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.AOUT_F_FUNCTION,
                        0, TParameter.EDatatype.UInt8, "Function", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbAoutFuncpkbq));

                    // Scale bounds use the unclamped ±50 offsets.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.AOUT_SCALEP_START,
                        0, TParameter.EDatatype.Int16, "Scale start", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minCal1pkbq, maxCal1pkbq, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.AOUT_SCALEP_END,
                        0, TParameter.EDatatype.Int16, "Scale end", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minAdj1pkbq, maxAdj1pkbq, 0.1M, 1, 0.0M, 0.1M));

                    //Misc
                    _DeviceParameterlist.Add(new TParComboBox(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.UT_LOCK_STATUS,
                        0, TParameter.EDatatype.UInt8, "Lock (Local)", TParameter.EGroup.Misc, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbLockedStatuspkbq));

                    // Bit-based IO-Link lock, as in the other branches.
                    _DeviceParameterlist.Add(new TParComboBoxBituse(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.UT_LOCK_MESSAGE_STATUS,
                        0, TParameter.EDatatype.UInt16, "Lock (IO-Link)", TParameter.EGroup.Misc, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbLockedIOLpkbq, 3));

                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.TUNIT,
                        0, TParameter.EDatatype.UInt8, "Unit", TParameter.EGroup.Misc, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbUnitpkbq));

                    //
                    _DeviceCommandlist.Clear();
                    // Same four commands as PKB_TP, including Application Reset on 129. The cast
                    // on the literal has no effect.
                    _DeviceCommandlist.Add(new TCommand(179, "Start Simulation"));
                    _DeviceCommandlist.Add(new TCommand(180, "Stop Simulation"));
                    _DeviceCommandlist.Add(new TCommand((int)129, "Application Reset"));
                    _DeviceCommandlist.Add(new TCommand((int)TParameterMessage.EISDU_ISDUIndexes.FACTOY,
                        "Restore factory settings"));
                    break;

                // PK_TP and PK_SP: a short single-channel layout like PRA, but without calibration
                // entries and with a self-test command.
                case ESeries.PK_TP:
                case ESeries.PK_SP:

                    // Unclamped bounds, as in the PX branch: for 0..3000 the upper point is
                    // 1..3000, the lower 0..2999, scale start 0..2950 and scale end 50..3000.
                    var minLambda1pk = DeviceTypProperty.mb_start + 1;
                    var maxLambda1pk = DeviceTypProperty.mb_end;
                    var minMB1pk = DeviceTypProperty.mb_start;
                    var maxMB1pk = DeviceTypProperty.mb_end - 1;
                    var minCal1pk = DeviceTypProperty.mb_start;
                    var maxCal1pk = DeviceTypProperty.mb_end - 50;
                    var minAdj1pk = DeviceTypProperty.mb_start + 50;
                    var maxAdj1pk = DeviceTypProperty.mb_end;

                    _DeviceProcessdatalist.Clear();

                    //DO1
                    var cbLockedStatuspk = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem(0, "Locked"),
                        new TComboEntry.TComboItem(1, "Unlocked")
                    });

                    var cbLockedIOLpk = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem(0, "Unlocked"),
                        new TComboEntry.TComboItem(1, "Locked")
                    });

                    var cbUnitpk = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem(0, "Celsius"),
                        new TComboEntry.TComboItem(1, "Fahrenheit")
                    });

                    // Two-item function list for the single digital output.
                    var cbOutFuncepk = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.HNO, "no"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.HNC, "nc")
                    });

                    var cbAoutFuncpk = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EAoutFunc.FNORM_0_20mA, "0-20 mA"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EAoutFunc.FNORM_4_20mA, "4-20 mA")
                    });

                    // Like PRA, Lambda1 entries are bound to the L2 indexes.
                    _DeviceParameterlist.Clear();

                    //Lambda1
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.EMISSIVITY_L2_LM,
                        0, TParameter.EDatatype.Int16, "Emissivity [%]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 10.0M, 110.0M, 0.1M, 1, 0.0M, 0.1M));

                    // A plain number entry for peakhold, not gated by any combo.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.PEAKHOLD_L2,
                        0, TParameter.EDatatype.Int16, "Peakhold [s]", TParameter.EGroup.Lambda1,
                        TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    // Labelled "Damping"; bound to FILTER_OUTPUT_L2.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.FILTER_OUTPUT_L2,
                        0, TParameter.EDatatype.Int16, "Damping [s]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    //DO1
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int)TPyrometerDevice.EPDOutIndexes.OUT_A_FUNCTION,
                        0, TParameter.EDatatype.UInt8, "Function", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOutFuncepk));

                    // DO1 only; there is no source entry and no DO2.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.OUT_A_TIMERDEBOUNCE,
                        0, TParameter.EDatatype.UInt16, "Switch delay [s]", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.OUT_A_TIMERHOLD,
                        0, TParameter.EDatatype.UInt16, "Switch hold [s]", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Upper and lower points use the +1 and -1 offsets.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int)TPyrometerDevice.EPDOutIndexes.OUT_A_CP,
                        0, TParameter.EDatatype.Int16, "Upper point", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minLambda1pk, maxLambda1pk, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int)TPyrometerDevice.EPDOutIndexes.OUT_A_RP,
                        0, TParameter.EDatatype.Int16, "Lower point", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minMB1pk, maxMB1pk, 0.1M, 1, 0.0M, 0.1M));

                    //AOUT
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int)TPyrometerDevice.EPDOutIndexes.AOUT_F_FUNCTION,
                        0, TParameter.EDatatype.UInt8, "Function", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbAoutFuncpk));

                    // Scale bounds use the ±50 offsets.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.AOUT_SCALEP_START,
                        0, TParameter.EDatatype.Int16, "Scale start", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minCal1pk, maxCal1pk, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.AOUT_SCALEP_END,
                        0, TParameter.EDatatype.Int16, "Scale end", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minAdj1pk, maxAdj1pk, 0.1M, 1, 0.0M, 0.1M));

                    //Misc
                    _DeviceParameterlist.Add(new TParComboBox(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.UT_LOCK_STATUS,
                        0, TParameter.EDatatype.UInt8, "Lock (Local)", TParameter.EGroup.Misc, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbLockedStatuspk));

                    // Same IO-Link lock entry as elsewhere.
                    _DeviceParameterlist.Add(new TParComboBoxBituse(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.UT_LOCK_MESSAGE_STATUS,
                        0, TParameter.EDatatype.UInt16, "Lock (IO-Link)", TParameter.EGroup.Misc, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbLockedIOLpk, 3));

                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int)TPyrometerDevice.EPDOutIndexes.TUNIT,
                        0, TParameter.EDatatype.UInt8, "Unit", TParameter.EGroup.Misc, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbUnitpk));

                    //
                    _DeviceCommandlist.Clear();
                    // The self-test is listed first, ahead of simulation start and stop, and is
                    // the only command here without a literal index.
                    _DeviceCommandlist.Add(new TCommand((int)TParameterMessage.EISDU_ISDUIndexes.SIMULATION_TEST,
                        "Start Selftest (10sec.)"));
                    _DeviceCommandlist.Add(new TCommand(179, "Start Simulation"));
                    _DeviceCommandlist.Add(new TCommand(180, "Stop Simulation"));
                    _DeviceCommandlist.Add(new TCommand((int)TParameterMessage.EISDU_ISDUIndexes.FACTOY,
                        "Factory Reset"));
                    break;

                //PKU
                case ESeries.PK_QU:
                // PK_QU and PK_QU_FLAME: spectral and quotient channels with DTD fields shown
                // unconditionally, since no entry in this branch is linked to a filter.
                case ESeries.PK_QU_FLAME:

                    // Unclamped bounds, the same formulas as the PX and PK branches.
                    var minLambda1pku = DeviceTypProperty.mb_start + 1;
                    var maxLambda1pku = DeviceTypProperty.mb_end;
                    var minMB1pku = DeviceTypProperty.mb_start;
                    var maxMB1pku = DeviceTypProperty.mb_end - 1;
                    var minCal1pku = DeviceTypProperty.mb_start;
                    var maxCal1pku = DeviceTypProperty.mb_end - 50;
                    var minAdj1pku = DeviceTypProperty.mb_start + 50;
                    var maxAdj1pku = DeviceTypProperty.mb_end;

                    _DeviceProcessdatalist.Clear();

                    //DO1
                    var cbLockedStatusPKU = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem(0, "Locked"),
                        new TComboEntry.TComboItem(1, "Unlocked")
                    });

                    var cbLockedIOLPKU = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem(0, "Unlocked"),
                        new TComboEntry.TComboItem(1, "Locked")
                    });

                    var cbUnitPKU = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem(0, "Celsius"),
                        new TComboEntry.TComboItem(1, "Fahrenheit")
                    });

                    // Spectral here means L2_LAMBDA_SELECT. The same list feeds both the DO1
                    // source and the AOUT source.
                    var cbSourcePKU = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.L2_LAMBDA_SELECT, "Spectral"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.Q_LAMBDA_SELECT, "Quotient")
                    });

                    // DO2 gets a wider list with warnings and a sync pulse; the pulse is
                    // ATD_TRIGGER_L1, labelled Sync-Pulse.
                    var cbOut2SourcePKU = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.L2_LAMBDA_SELECT, "Spectral"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.Q_LAMBDA_SELECT, "Quotient"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.TU_WARNING_SELECT, "Tu-Warn"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.DIRT_WARNING_SELECT, "Dirt-Warn"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutputSource.ATD_TRIGGER_L1, "Sync-Pulse")
                    });

                    var cbOutFuncPKU = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.HNO, "no"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EOutFunc.HNC, "nc")
                    });

                    var cbAoutFuncPKU = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EAoutFunc.FNORM_0_20mA, "0-20 mA"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EAoutFunc.FNORM_4_20mA, "4-20 mA")
                    });

                    // The spectral memory list holds Off and Peakhold; the quotient list below
                    // adds DTD.
                    var cbMemFuncPKU = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.OFF_OFF, "Off"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.PEAKHOLD_PEAKHOLD, "Peakhold")
                    });

                    var cbMemFuncDtdPKU = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.OFF_OFF, "Off"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.PEAKHOLD_PEAKHOLD, "Peakhold"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EActivation.DTD_DTD, "DTD")
                    });

                    // Same Range-Begin/Hold values used for DTD-Behaviour in PKB_Q.
                    var cbDtdBehaviourPKU = new TComboEntry(new[]
                    {
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EAoutStatus.AOUT_STATUS_ENABLE, "Range-Begin"),
                        new TComboEntry.TComboItem((int)TPyrometerDevice.EAoutStatus.AOUT_STATUS_DISABLE, "Hold")
                    });

                    // All Lambda1 entries in this branch use L2 indexes.
                    _DeviceParameterlist.Clear();

                    //Lambda1
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.EMISSIVITY_L2_LM,
                        0, TParameter.EDatatype.Int16, "Emissivity [%]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 10.0M, 110.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.TRANS_L2_LM,
                        0, TParameter.EDatatype.Int16, "Transmission [%]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 10.0M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Mem-Func is a plain combo here; the Peakhold entry after it has a null
                    // filter and no link, so it appears whatever is chosen.
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.PEAKHOLD_L2,
                        0, TParameter.EDatatype.UInt8, "Mem-Func", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbMemFuncPKU));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.PEAK_DECAY_L2,
                        0, TParameter.EDatatype.UInt16, "Peakhold [s]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.1M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.FILTER_OUTPUT_L2,
                        0, TParameter.EDatatype.UInt16, "Damping [s]", TParameter.EGroup.Lambda1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    //Quotient
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.EMISSIVITY_Q_LM,
                        0, TParameter.EDatatype.Int16, "Emissivity Ratio [%]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 80.0M, 120.0M, 0.1M, 1, 0.0M, 0.1M));

                    // Labelled "Smoothing"; bound to FILTER_Q.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.FILTER_Q,
                        0, TParameter.EDatatype.UInt16, "Smoothing [s]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    // The quotient Mem-Func offers DTD, but none of the DTD entries below is
                    // linked to it.
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.PEAKHOLD_Q,
                        0, TParameter.EDatatype.UInt8, "Mem-Func", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbMemFuncDtdPKU));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.PEAK_DECAY_Q,
                        0, TParameter.EDatatype.UInt16, "Peakhold [s]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.1M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    // The DTD threshold has fixed bounds of 550..1400 rather than bounds derived
                    // from mb_start and mb_end as in PKB_Q.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.DTS_SENSIBILITY_Q,
                        0, TParameter.EDatatype.Int16, "DTD Threshold", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 550.0M, 1400.0M, 0.1M, 1, 0.0M, 0.1M));

                    // DTD-Behaviour on OUT_B_STATUS, as in PKB_Q.
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_B_STATUS,
                        0, TParameter.EDatatype.UInt8, "DTD-Behaviour", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbDtdBehaviourPKU));

                // A second "Damping" entry, this one bound to DTD_TIME_Q in the Quotient group.
                _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int)TPyrometerDevice.EPDOutIndexes.DTD_TIME_Q,
                        0, TParameter.EDatatype.UInt16, "Damping [s]", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 999.9M, 0.1M, 1, 0.0M, 0.1M));

                    // Dirt-warning and switch-off levels, 0.1..100 with step 0.1.
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.DIRT_LEVEL_WARN_Q,
                        0, TParameter.EDatatype.Int16, "Dirt-Warn Level", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.1M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.INTENS_LEVEL_OFF_Q,
                        0, TParameter.EDatatype.Int16, "Switch-off Level", TParameter.EGroup.Quotient, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.1M, 100.0M, 0.1M, 1, 0.0M, 0.1M));

                    //DO1
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int)TPyrometerDevice.EPDOutIndexes.OUT_A_SOURCE,
                        0, TParameter.EDatatype.UInt8, "Source", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbSourcePKU));

                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_A_FUNCTION,
                        0, TParameter.EDatatype.UInt8, "Function", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOutFuncPKU));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OUT_A_TIMERDEBOUNCE,
                        0, TParameter.EDatatype.UInt16, "Switch delay [s]", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OUT_A_TIMERHOLD,
                        0, TParameter.EDatatype.UInt16, "Switch hold [s]", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_A_CP,
                        0, TParameter.EDatatype.Int16, "Upper point", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minLambda1pku, maxLambda1pku, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_A_RP,
                        0, TParameter.EDatatype.Int16, "Lower point", TParameter.EGroup.Dout1, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minMB1pku, maxMB1pku, 0.1M, 1, 0.0M, 0.1M));

                    //DO2
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int)TPyrometerDevice.EPDOutIndexes.OUT_B_SOURCE,
                        0, TParameter.EDatatype.UInt8, "Source", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOut2SourcePKU));

                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_B_FUNCTION,
                        0, TParameter.EDatatype.UInt8, "Function", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbOutFuncPKU));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OUT_B_TIMERDEBOUNCE,
                        0, TParameter.EDatatype.UInt16, "Switch delay [s]", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.OUT_B_TIMERHOLD,
                        0, TParameter.EDatatype.UInt16, "Switch hold [s]", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, 0.0M, 10.0M, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_B_CP,
                        0, TParameter.EDatatype.Int16, "Upper point", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minLambda1pku, maxLambda1pku, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null, (int) TPyrometerDevice.EPDOutIndexes.OUT_B_RP,
                        0, TParameter.EDatatype.Int16, "Lower point", TParameter.EGroup.Dout2, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minMB1pku, maxMB1pku, 0.1M, 1, 0.0M, 0.1M));

                    //AOUT
                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.AOUT_SOURCE,
                        0, TParameter.EDatatype.UInt8, "Source", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbSourcePKU));

                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.AOUT_F_FUNCTION,
                        0, TParameter.EDatatype.UInt8, "Function", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbAoutFuncPKU));

                    // Scale start uses [mb_start, mb_end-50].
                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.AOUT_SCALEP_START,
                        0, TParameter.EDatatype.Int16, "Scale start", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minCal1pku, maxCal1pku, 0.1M, 1, 0.0M, 0.1M));

                    _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.AOUT_SCALEP_END,
                        0, TParameter.EDatatype.Int16, "Scale end", TParameter.EGroup.Aout, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, minAdj1pku, maxAdj1pku, 0.1M, 1, 0.0M, 0.1M));

                    //Misc
                    _DeviceParameterlist.Add(new TParComboBox(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.UT_LOCK_STATUS,
                        0, TParameter.EDatatype.UInt8, "Lock (Local)", TParameter.EGroup.Misc, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbLockedStatusPKU));

                    _DeviceParameterlist.Add(new TParComboBoxBituse(null, null,
                        (int) TPyrometerDevice.EPDOutIndexes.UT_LOCK_MESSAGE_STATUS,
                        0, TParameter.EDatatype.UInt16, "Lock (IO-Link)", TParameter.EGroup.Misc, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbLockedIOLPKU, 3));

                    _DeviceParameterlist.Add(new TParComboBox(null, null, (int) TPyrometerDevice.EPDOutIndexes.TUNIT,
                        0, TParameter.EDatatype.UInt8, "Unit", TParameter.EGroup.Misc, TParameter.EAccess.RW,
                        TParameter.EDatastorage.DS, cbUnitPKU));

                    // FLAME adds the soot factor at the end of Misc, not at the head of Quotient
                    // as PKB_Q_FLAME does. Bounds are 0..2.5 with two decimals.
                    if (DeviceTypProperty.series == ESeries.PK_QU_FLAME)
                    {
                        _DeviceParameterlist.Add(new TParNumUpDown(null, null,
                            (int)TPyrometerDevice.EPDOutIndexes.SOOT_FACTOR,
                            0, TParameter.EDatatype.UInt8, "Soot factor", TParameter.EGroup.Misc, TParameter.EAccess.RW,
                            TParameter.EDatastorage.DS, 0.0M, 2.5M, 0.01M, 2, 0.0M, 0.01M));
                    }

                    // Three commands: simulation start, stop and factory reset.
                    _DeviceCommandlist.Clear();
                    _DeviceCommandlist.Add(new TCommand(179, "Start Simulation"));
                    _DeviceCommandlist.Add(new TCommand(180, "Stop Simulation"));
                    _DeviceCommandlist.Add(new TCommand((int)TParameterMessage.EISDU_ISDUIndexes.FACTOY,
                        "Factory Reset"));
                    break;

                // Reached for UNKNOWN, which includes the fallback definition, and for any series
                // without a case. All three lists come back empty.
                default: //no valid device selected
                    _DeviceProcessdatalist.Clear();
                    _DeviceParameterlist.Clear();
                    _DeviceCommandlist.Clear();
                    break;
            }

            // The tuple carries the chosen definition and the three field lists themselves, not
            // copies. A later CreateNewDevicePropSet or cleanUpParameterSet empties or replaces
            // the contents of lists the caller still holds.
            return (DeviceTypProperty, _DeviceProcessdatalist, _DeviceParameterlist, _DeviceCommandlist);
        }
    }
}
