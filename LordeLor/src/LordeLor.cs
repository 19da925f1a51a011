/*
 * Declares integer-backed enumerations for device, IC access and input-encoding error codes, plus
 * a log-level scale, each numbered consecutively from zero.
 */
using System.Runtime.Versioning;
using LanneTia;

namespace LordeLor {
    public enum _7_DeviceError {
        _7_Device = 0,
        _7_0_StatusUndefined = 1,
    }

    /// <summary>
    /// The dotted numbers in member names do not match the stored values, which simply run 0 to 18.
    /// </summary>
    public enum _8_ICAccessError {
        _8_IC = 0,
        _8_1_0_Open = 1,
        _8_1_1_MFCVersion = 2,
        _8_1_2_UtilityVersion = 3,
        _8_1_3_UsedByOtherApp = 4,
        _8_1_7_PermitListNotFound = 5,
        _8_3_0_Polling = 6,
        _8_3_9_PollingIllegalResponse = 7,
        _8_3_10_PollingTimeout = 8,
        _8_4_0_Read = 9,
        _8_4_3_ReadBlockNumber = 10,
        _8_4_5_ReadPin = 11,
        _8_4_7_ReadServiceCode = 12,
        _8_4_10_ReadTimeout = 13,
        _8_5_0_WriteUnknown = 14,
        _8_5_3_WriteBlockNumber = 15,
        _8_5_5_WritePin = 16,
        _8_5_7_WriteServiceCode = 17,
        _8_5_10_WriteTimeout = 18,
    }

    public enum _9_InputError {
        _9_1_Encoding = 0,
    }

    /// <summary>
    /// Values rise from Trace to Error, so numeric comparison orders the levels.
    /// </summary>
    public enum eLogLevel {
        Trace = 0,
        Debug = 1,
        Info = 2,
        Warn = 3,
        Error = 4,
    }
}
