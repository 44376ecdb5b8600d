/*
 * Holds the pyrometer's numeric constants as nested enums and has no logic: one enum of parameter
 * indexes, and several enums whose members are the numbers a parameter takes. Casting a member to
 * int gives its number, so the value counts, not the member's name or position. Members with an
 * explicit value keep it when others are added. Members without one take the previous value plus
 * one, so inserting or reordering them shifts every later number. TParameterMessage keeps the
 * command numbers apart from the index table.
 */
namespace TMG_IOL_IF_2_0
{
    /// <summary>
    /// The pyrometer's ISDU indexes and the values of its parameters, as TDeviceFactory uses them.
    /// </summary>
    public class TPyrometerDevice
    {
        /// <summary>
        /// Each member is its own ISDU index in the vendor range from 0x40. A TEMP_RANGE index is
        /// Tmin, and Tmax is read at the next index, which is left free.
        /// </summary>
        public enum EPDOutIndexes
        {
            /// <summary>
            /// L1, L2 and Q are three blocks that keep the same member order from TEMP_RANGE
            /// onward. L2 lies 0x17 above L1 (TEMP_RANGE 0x43 to 0x5A), and Q lies 0x18 above L2
            /// (0x5A to 0x72). The extra step comes from Q having four members before TEMP_RANGE,
            /// where L1 and L2 have three.
            /// </summary>
            EMISSIVITY_L1_LM = 0x40,
            TRANS_L1_LM = 0x41,
            FILTER_L1_LM = 0x42,
            /// <summary>
            /// For example, TEMP_RANGE_L1_LM at 0x43 puts Tmax at 0x44, so ACTIVATION_L1_LM starts
            /// at 0x45; the L2 and Q ranges leave 0x5B and 0x73 free the same way.
            /// </summary>
            TEMP_RANGE_L1_LM = 0x43,
            ACTIVATION_L1_LM = 0x45,
            PEAKHOLDTIME_L1_LM = 0x46,
            PEAKHOLDDECAYTIME_L1_LM = 0x47,
            ATD_TIMEDELAY_L1_LM = 0x48,
            ATD_SAMPLING_TIME_L1_LM = 0x49,
            ATD_AFTERTIME_L1_LM = 0x4A,
            ATD_ACTLIMIT1_L1_LM = 0x4B,
            ATD_ACTLIMIT2_L1_LM = 0x4C,
            ATD_AVERAGING_PERCENT_L1_LM = 0x4D,
            ENABLE_TEMP_CONTROL_L1_LM = 0x4E,
            ATD_TIMEOUT_L1_LM = 0x4F,
            ATD_FALLING_LIMIT_L1_LM = 0x50,
            ATD_RISING_LIMIT_L1_LM = 0x51,
            ATD_LIMIT2_CHECK_L1_LM = 0x52,
            ATD_AUTORESET_L1_LM = 0x53,
            CAL_ENABLE_L1_LM = 0x54,
            OFFSET_L1_LM = 0x55,
            FACTOR_L1_LM = 0x56,
            EMISSIVITY_L2_LM = 0x57,
            TRANS_L2_LM = 0x58,
            FILTER_L2_LM = 0x59,
            TEMP_RANGE_L2_LM = 0x5A,
            ACTIVATION_L2_LM = 0x5C,
            PEAKHOLDTIME_L2_LM = 0x5D,
            PEAKHOLDDECAYTIME_L2_LM = 0x5E,
            ATD_TIMEDELAY_L2_LM = 0x5F,
            ATD_SAMPLING_TIME_L2_LM = 0x60,
            ATD_AFTERTIME_L2_LM = 0x61,
            ATD_ACTLIMIT1_L2_LM = 0x62,
            ATD_ACTLIMIT2_L2_LM = 0x63,
            ATD_AVERAGING_PERCENT_L2_LM = 0x64,
            ENABLE_TEMP_CONTROL_L2_LM = 0x65,
            ATD_TIMEOUT_L2_LM = 0x66,
            ATD_FALLING_LIMIT_L2_LM = 0x67,
            ATD_RISING_LIMIT_L2_LM = 0x68,
            ATD_LIMIT2_CHECK_L2_LM = 0x69,
            ATD_AUTORESET_L2_LM = 0x6A,
            CAL_ENABLE_L2_LM = 0x6B,
            OFFSET_L2_LM = 0x6C,
            FACTOR_L2_LM = 0x6D,
            EMISSIVITY_Q_LM = 0x6E,
            DIRT_LEVEL_WARN_Q_LM = 0x6F,
            INTENS_LEVEL_OFF_Q_LM = 0x70,
            FILTER_Q_LM = 0x71,
            TEMP_RANGE_Q_LM = 0x72,
            ACTIVATION_Q_LM = 0x74,
            PEAKHOLDTIME_Q_LM = 0x75,
            PEAKHOLDDECAYTIME_Q_LM = 0x76,
            ATD_TIMEDELAY_Q_LM = 0x77,
            ATD_SAMPLING_TIME_Q_LM = 0x78,
            ATD_AFTERTIME_Q_LM = 0x79,
            ATD_ACTLIMIT1_Q_LM = 0x7A,
            ATD_ACTLIMIT2_Q_LM = 0x7B,
            ATD_AVERAGING_PERCENT_Q_LM = 0x7C,
            ENABLE_TEMP_CONTROL_Q_LM = 0x7D,
            ATD_TIMEOUT_Q_LM = 0x7E,
            ATD_FALLING_LIMIT_Q_LM = 0x7F,
            ATD_RISING_LIMIT_Q_LM = 0x80,
            ATD_LIMIT2_CHECK_Q_LM = 0x81,
            ATD_AUTORESET_Q_LM = 0x82,
            CAL_ENABLE_Q_LM = 0x83,
            OFFSET_Q_LM = 0x84,
            FACTOR_Q_LM = 0x85,
            /// <summary>
            /// From here the indexes run one by one up to 0xBD, with a single gap at 0xAB, which
            /// follows TEMP_RANGE_Q at 0xAA.
            /// </summary>
            OUT_A_SOURCE = 0x86,
            OUT_A_FUNCTION = 0x87,
            OUT_A_TIMERDEBOUNCE = 0x88,
            OUT_A_TIMERHOLD = 0x89,
            OUT_A_CP = 0x8A,
            OUT_A_RP = 0x8B,
            OUT_B_SOURCE = 0x8C,
            OUT_B_FUNCTION = 0x8D,
            OUT_B_TIMERDEBOUNCE = 0x8E,
            OUT_B_TIMERHOLD = 0x8F,
            OUT_B_CP = 0x90,
            OUT_B_RP = 0x91,
            AOUT_SOURCE = 0x92,
            AOUT_F_FUNCTION = 0x93,
            AOUT_SCALEP_START = 0x94,
            AOUT_SCALEP_END = 0x95,
            UT_LOCK_STATUS = 0x96,
            UT_LOCK_MESSAGE_STATUS = 0x97,
            TUNIT = 0x98,
            PEAKHOLD_L2 = 0x99,
            FILTER_OUTPUT_L2 = 0x9A,
            LINEARIZE1 = 0x9B,
            LINEARIZE05 = 0x9C,
            PEAKHOLD_L1 = 0x9D,
            PEAK_DECAY_L1 = 0x9E,
            FILTER_OUTPUT_L1 = 0x9F,
            LINEARIZE2 = 0xA0,
            LINEARIZE25 = 0xA1,
            PEAK_DECAY_L2 = 0xA2,
            SOOT_FACTOR = 0xA3,
            EMISSIVITY_Q = 0xA4,
            DIRT_LEVEL_WARN_Q = 0xA5,
            INTENS_LEVEL_OFF_Q = 0xA6,
            LINEARIZE3 = 0xA7,
            LINEARIZE35 = 0xA8,
            FILTER_Q = 0xA9,
            TEMP_RANGE_Q = 0xAA,
            PEAKHOLD_Q = 0xAC,
            PEAK_DECAY_Q = 0xAD,
            DTS_SENSIBILITY_Q = 0xAE,
            OUT_B_STATUS = 0xAF,
            ATD_TIMEDELAY_Q = 0xB0,
            ATD_SAMPLING_TIME_Q = 0xB1,
            ATD_AFTERTIME_Q = 0xB2,
            ATD_ACTLIMIT1_Q = 0xB3,
            ATD_ACTLIMIT2_Q = 0xB4,
            ATD_AVERAGING_PERCENT_Q = 0xB5,
            ENABLE_TEMP_CONTROL_Q = 0xB6,
            ATD_TIMEOUT_Q = 0xB7,
            ATD_FALLING_LIMIT_Q = 0xB8,
            ATD_RISING_LIMIT_Q = 0xB9,
            ATD_LIMIT2_CHECK_Q = 0xBA,
            ATD_AUTORESET_Q = 0xBB,
            FILTER_OUTPUT_Q = 0xBC,
            DTD_TIME_Q = 0xBD,
        }

        /// <summary>
        /// Values of a Memory combo; EPeakhold names the same values for the filters.
        /// </summary>
        public enum EActivation
        {
            /// <summary>
            /// The values are explicit, 0 to 4, and EPeakhold reuses 1 to 3 of them.
            /// </summary>
            OFF_OFF = 0,
            PEAKHOLD_PEAKHOLD = 1,
            ATD_ATD = 2,
            DTD_DTD = 3,
            HOLD_HOLD = 4
        }

        /// <summary>
        /// Each member is defined from an EActivation member, so a cast between the two enums keeps
        /// the number: (EPeakhold)EActivation.ATD_ATD is EPeakhold.ATD, value 2. There is no member
        /// for 0 or 4, so casting OFF_OFF or HOLD_HOLD gives an unnamed EPeakhold whose ToString is
        /// just the number.
        /// </summary>
        public enum EPeakhold
        {
            PEAK = EActivation.PEAKHOLD_PEAKHOLD,
            ATD = EActivation.ATD_ATD,
            DTD = EActivation.DTD_DTD
        }

        public enum EOutFunc
        {
            /// <summary>
            /// The values are implicit: HNO 0, HNC 1, FNO 2, FNC 3. A new member must go at the end
            /// to keep the others' numbers.
            /// </summary>
            HNO = 0,
            HNC,
            FNO,
            FNC
        }

        public enum EOutputSource
        {
            /// <summary>
            /// Twelve members are numbered 0 to 11 by position, for example ATD_TRIGGER_L1 is 6 and
            /// ATD_TACT_Q is 11, so reordering them changes every number after the move.
            /// </summary>
            L1_LAMBDA_SELECT = 0,
            L2_LAMBDA_SELECT,
            Q_LAMBDA_SELECT,
            TU_WARNING_SELECT,
            DIRT_WARNING_SELECT,
            DTS_SYNC_WARNING_SELECT,
            ATD_TRIGGER_L1,
            ATD_TACT_L1,
            ATD_TRIGGER_L2,
            ATD_TACT_L2,
            ATD_TRIGGER_Q,
            ATD_TACT_Q
        }

        public enum EAoutFunc
        {
            /// <summary>
            /// Numbered 0 and 1 in declared order.
            /// </summary>
            FNORM_0_20mA = 0,
            FNORM_4_20mA
        }

        public enum EAoutStatus
        {
            /// <summary>
            /// Numbered 0 and 1 in declared order.
            /// </summary>
            AOUT_STATUS_DISABLE = 0,
            AOUT_STATUS_ENABLE
        }

        public enum ELinearize
        {
            /// <summary>
            /// OFF takes 0 and the rest follow by one, so LIN_nPOINT has value n; for example,
            /// LIN_3POINT is 3.
            /// </summary>
            OFF = 0,
            LIN_1POINT,
            LIN_2POINT,
            LIN_3POINT,
            LIN_4POINT,
            LIN_5POINT
        }
    }

    /// <summary>
    /// Holds no data or methods, only the nested command enum.
    /// </summary>
    public class TParameterMessage
    {
        /// <summary>
        /// Command bytes written to index 2. 129 (Application Reset), 179 and 180 (simulation) are
        /// written as literals.
        /// </summary>
        public enum EISDU_ISDUIndexes
        {
            /// <summary>
            /// Only FACTOY and CLEAR_L1_MIN_MAX are explicit; the rest count on from 160, so
            /// CLEAR_L2_MIN_MAX is 161 and SIMULATION_TEST is 165. Inserting a member after 160
            /// shifts the numbers of all later commands.
            /// </summary>
            FACTOY = 130,
            CLEAR_L1_MIN_MAX = 160,
            CLEAR_L2_MIN_MAX,
            CLEAR_Q_MIN_MAX,
            LASER_ACTIVATION,
            LASER_OFF,
            SIMULATION_TEST
        }
    }
}
