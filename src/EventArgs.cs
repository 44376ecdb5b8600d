/*
 * Shared constants and enums for the tool: a control width, combinable flag bits, parameter types,
 * device series and variants, plus event arguments carrying the device-window map.
 */
using IOLUserTool;
using System;
using System.Collections.Generic;

namespace IOLUserTool
{
    public static class Constants
    {
        public const int ParControlWidth = 139;
    }

    /// <summary>
    /// Each value is a distinct bit, so they combine with OR; Diagnosis | LocationTag gives 10.
    /// </summary>
    [Flags()]
    public enum EFlags
    {
        Usercalibration = 1,
        Diagnosis = 2,
        FunctionTag = 4,
        LocationTag = 8,
    }

    public enum EPType
    {
        T, S, Q
    }

    public enum ESeries
    {
        UNKNOWN,
        PK_TP,
        PK_SP,
        PK_QU,
        PK_QU_FLAME,
        PXA,
        PRA,
        PKB_TP,
        PKB_SP,
        PKB_Q,
        PKB_Q_ATD,
        PKB_Q_FLAME,
        PXB_TP,
        PXB_SP,
        PXB_Q
    }
    public enum EVariant
    {
        NORMAL,
        LASER,
        CAMERA
    }

    /// <summary>
    /// The open device windows with their published values, announced by frmMDI.UpdateEvtDict.
    /// </summary>
    public class DictEventArgs : EventArgs
    {
        public Dictionary<frmDevice, List<devicePublish>> evtdictionary;

        public DictEventArgs(Dictionary<frmDevice, List<devicePublish>> dictionary)
        {
            // Keeps the caller's dictionary reference, so handlers see that same instance.
            evtdictionary = dictionary;
        }
    }
}
