using System;
using System.Text.RegularExpressions;

namespace LordeLor
{
    #region エラー列挙型拡張メソッド
#if false // one copy built: the _1_..._6_*ErrorExtensions.cs files
    /// <summary>
    /// Maps each _1_IOError value to a display code, a title and a message. Values with no case
    /// fall back to the category code "1" and the category message, so a new enum member still
    /// produces an error.
    /// </summary>
    public static class _1_IOErrorExtensions
    {
        public static string ErrorCode(this _1_IOError code)
        {
            switch (code)
            {
                case _1_IOError._1_IO:
                    return "1";
                case _1_IOError._1_1_OutOfMemory:
                    return "1-1";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// The title is one resource for the whole category. Only the code and the message differ
        /// per value.
        /// </summary>
        public static string ErrorTitle(this _1_IOError code) => ResourceLoader.GetString("ERRMSG_IO");

        public static string ErrorMessage(this _1_IOError code)
        {
            // Picks the resource key for the value. The default branch returns the category key,
            // so an unlisted value never yields an unknown key.
            Func<_1_IOError, string> resourcePicker = (x) =>
            {
                switch (x)
                {
                    case _1_IOError._1_IO:
                        return "ERRMSG_IO";
                    case _1_IOError._1_1_OutOfMemory:
                        return "ERRMSG_IO_MEMORY";
                    default:
                        return "ERRMSG_IO";
                }
            };

            var erormsg = ResourceLoader.GetString(resourcePicker(code));
            // Regex.Unescape turns escapes stored in the resource text, such as \n, into real
            // characters. A backslash followed by a character Regex does not recognise makes it
            // throw, so resource text may only use escapes Regex accepts.
            erormsg = Regex.Unescape(erormsg);
            return erormsg;
        }
    }

    /// <summary>
    /// Same pattern as the IO category. Unlisted values report "2" and ERRMSG_CONN.
    /// </summary>
    public static class _2_ConnectionErrorExtensions
    {
        public static string ErrorCode(this _2_ConnectionError code)
        {
            switch (code)
            {
                case _2_ConnectionError._2_Connection:
                    return "2";
                case _2_ConnectionError._2_1_Connection:
                    return "2-1";
                default:
                    return "2";
            }
        }

        public static string ErrorTitle(this _2_ConnectionError code) => ResourceLoader.GetString("ERRMSG_CONN");

        public static string ErrorMessage(this _2_ConnectionError code)
        {
            Func<_2_ConnectionError, string> resourcePicker = (x) =>
            {
                switch (x)
                {
                    case _2_ConnectionError._2_Connection:
                        return "ERRMSG_CONN";
                    case _2_ConnectionError._2_1_Connection:
                        return "ERRMSG_CONN_1";
                    default:
                        return "ERRMSG_CONN";
                }
            };

            var erormsg = ResourceLoader.GetString(resourcePicker(code));
            erormsg = Regex.Unescape(erormsg);
            return erormsg;
        }
    }

    /// <summary>
    /// The category has a single case, so every value reports "3" and ERRMSG_FM.
    /// </summary>
    public static class _3_DataFormatErrorExtensions
    {
        public static string ErrorCode(this _3_DataFormatError code)
        {
            switch (code)
            {
                case _3_DataFormatError._3_Format:
                    return "3";
                default:
                    return "3";
            }
        }

        public static string ErrorTitle(this _3_DataFormatError code) => ResourceLoader.GetString("ERRMSG_FM");

        public static string ErrorMessage(this _3_DataFormatError code)
        {
            Func<_3_DataFormatError, string> resourcePicker = (x) =>
            {
                switch (x)
                {
                    case _3_DataFormatError._3_Format:
                        return "ERRMSG_FM";
                    default:
                        return "ERRMSG_FM";
                }
            };

            var erormsg = ResourceLoader.GetString(resourcePicker(code));
            erormsg = Regex.Unescape(erormsg);
            return erormsg;
        }
    }

    /// <summary>
    /// Codes run "4" to "4-3". Unlisted values fall back to "4".
    /// </summary>
    public static class _4_ArgumentErrorExtensions
    {
        public static string ErrorCode(this _4_ArgumentError code)
        {
            switch (code)
            {
                case _4_ArgumentError._4_Argument:
                    return "4";
                case _4_ArgumentError._4_1_InvalidArgument:
                    return "4-1";
                case _4_ArgumentError._4_2_Timer:
                    return "4-2";
                case _4_ArgumentError._4_3_Encoding:
                    return "4-3";
                default:
                    return "4";
            }
        }

        public static string ErrorTitle(this _4_ArgumentError code) => ResourceLoader.GetString("ERRMSG_ARG");

        public static string ErrorMessage(this _4_ArgumentError code)
        {
            Func<_4_ArgumentError, string> resourcePicker = (x) =>
            {
                switch (x)
                {
                    case _4_ArgumentError._4_Argument:
                        return "ERRMSG_ARG";
                    case _4_ArgumentError._4_1_InvalidArgument:
                        // _4_1_InvalidArgument has its own code "4-1" but shares the category
                        // message ERRMSG_ARG. Only the code tells it apart from _4_Argument.
                        return "ERRMSG_ARG";
                    case _4_ArgumentError._4_2_Timer:
                        return "ERRMSG_ARG_TIMER";
                    case _4_ArgumentError._4_3_Encoding:
                        return "ERRMSG_ARG_ENC";
                    default:
                        return "ERRMSG_ARG";
                }
            };

            var erormsg = ResourceLoader.GetString(resourcePicker(code));
            erormsg = Regex.Unescape(erormsg);
            return erormsg;
        }
    }

    /// <summary>
    /// Unlisted values fall back to "5" and ERRMSG_RUN.
    /// </summary>
    public static class _5_RuntimeErrorExtensions
    {
        public static string ErrorCode(this _5_RuntimeError code)
        {
            switch (code)
            {
                case _5_RuntimeError._5_Runtime:
                    return "5";
                case _5_RuntimeError._5_1_InputTimer:
                    return "5-1";
                default:
                    return "5";
            }
        }

        public static string ErrorTitle(this _5_RuntimeError code) => ResourceLoader.GetString("ERRMSG_RUN");

        public static string ErrorMessage(this _5_RuntimeError code)
        {
            Func<_5_RuntimeError, string> resourcePicker = (x) =>
            {
                switch (x)
                {
                    case _5_RuntimeError._5_Runtime:
                        return "ERRMSG_RUN";
                    case _5_RuntimeError._5_1_InputTimer:
                        return "ERRMSG_RUN_TIMER";
                    default:
                        return "ERRMSG_RUN";
                }
            };

            var erormsg = ResourceLoader.GetString(resourcePicker(code));
            erormsg = Regex.Unescape(erormsg);
            return erormsg;
        }
    }

    /// <summary>
    /// Each permission value has its own code and message key. Unlisted values fall back to "6" and
    /// ERRMSG_AUTHORITY.
    /// </summary>
    public static class _6_AuthorityErrorExtensions
    {
        public static string ErrorCode(this _6_AuthorityError code)
        {
            switch (code)
            {
                case _6_AuthorityError._6_Authority:
                    return "6";
                case _6_AuthorityError._6_1_InternetPermit:
                    return "6-1";
                case _6_AuthorityError._6_2_CameraPermit:
                    return "6-2";
                case _6_AuthorityError._6_3_VibratorPermit:
                    return "6-3";
                default:
                    return "6";
            }
        }

        public static string ErrorTitle(this _6_AuthorityError code) => ResourceLoader.GetString("ERRMSG_AUTHORITY");

        public static string ErrorMessage(this _6_AuthorityError code)
        {
            Func<_6_AuthorityError, string> resourcePicker = (x) =>
            {
                switch (x)
                {
                    case _6_AuthorityError._6_Authority:
                        return "ERRMSG_AUTHORITY";
                    case _6_AuthorityError._6_1_InternetPermit:
                        return "ERRMSG_AUTHORITY_INTERNET";
                    case _6_AuthorityError._6_2_CameraPermit:
                        return "ERRMSG_AUTHORITY_CAMERA";
                    case _6_AuthorityError._6_3_VibratorPermit:
                        return "ERRMSG_AUTHORITY_VIBRATOR";
                    default:
                        return "ERRMSG_AUTHORITY";
                }
            };

            var erormsg = ResourceLoader.GetString(resourcePicker(code));
            erormsg = Regex.Unescape(erormsg);
            return erormsg;
        }
    }
#endif

    /// <summary>
    /// _7_0_StatusUndefined reports "7-0", which is distinct from the bare category code "7".
    /// </summary>
    public static class _7_DeviceErrorExtensions
    {
        public static string ErrorCode(this _7_DeviceError code)
        {
            switch (code)
            {
                case _7_DeviceError._7_Device:
                    return "7";
                case _7_DeviceError._7_0_StatusUndefined:
                    return "7-0";
                default:
                    return "7";
            }
        }

        public static string ErrorTitle(this _7_DeviceError code) => ResourceLoader.GetString("ERRMSG_DEV");

        public static string ErrorMessage(this _7_DeviceError code)
        {
            Func<_7_DeviceError, string> resourcePicker = (x) =>
            {
                switch (x)
                {
                    case _7_DeviceError._7_Device:
                        return "ERRMSG_DEV";
                    case _7_DeviceError._7_0_StatusUndefined:
                        return "ERRMSG_DEV_0";
                    default:
                        return "ERRMSG_DEV";
                }
            };

            var erormsg = ResourceLoader.GetString(resourcePicker(code));
            erormsg = Regex.Unescape(erormsg);
            return erormsg;
        }
    }

    /// <summary>
    /// IC codes have three parts. Values that share a second number share an operation name, for
    /// example 8-4-3 and 8-4-10 are both Read values. The numbering has gaps, so a code cannot be
    /// derived from its neighbours. This switch and the message switch below must be kept in step
    /// by hand.
    /// </summary>
    public static class _8_ICAccessErrorExtensions
    {
        public static string ErrorCode(this _8_ICAccessError code)
        {
            switch (code)
            {
                case _8_ICAccessError._8_IC:
                    return "8";
                case _8_ICAccessError._8_1_0_Open:
                    return "8-1-0";
                case _8_ICAccessError._8_1_1_MFCVersion:
                    return "8-1-1";
                case _8_ICAccessError._8_1_2_UtilityVersion:
                    return "8-1-2";
                case _8_ICAccessError._8_1_3_UsedByOtherApp:
                    return "8-1-3";
                case _8_ICAccessError._8_1_7_PermitListNotFound:
                    return "8-1-7";
                case _8_ICAccessError._8_3_0_Polling:
                    return "8-3-0";
                case _8_ICAccessError._8_3_9_PollingIllegalResponse:
                    return "8-3-9";
                case _8_ICAccessError._8_3_10_PollingTimeout:
                    return "8-3-10";
                case _8_ICAccessError._8_4_0_Read:
                    return "8-4-0";
                case _8_ICAccessError._8_4_3_ReadBlockNumber:
                    return "8-4-3";
                case _8_ICAccessError._8_4_5_ReadPin:
                    return "8-4-5";
                case _8_ICAccessError._8_4_7_ReadServiceCode:
                    return "8-4-7";
                case _8_ICAccessError._8_4_10_ReadTimeout:
                    return "8-4-10";
                case _8_ICAccessError._8_5_0_WriteUnknown:
                    return "8-5-0";
                case _8_ICAccessError._8_5_3_WriteBlockNumber:
                    return "8-5-3";
                case _8_ICAccessError._8_5_5_WritePin:
                    return "8-5-5";
                case _8_ICAccessError._8_5_7_WriteServiceCode:
                    return "8-5-7";
                case _8_ICAccessError._8_5_10_WriteTimeout:
                    return "8-5-10";
                default:
                    return "8";
            }
        }

        public static string ErrorTitle(this _8_ICAccessError code) => ResourceLoader.GetString("ERRMSG_IC");

        public static string ErrorMessage(this _8_ICAccessError code)
        {
            // Resource keys end in the last part of the code, for example _8_4_10_ReadTimeout uses
            // ERRMSG_IC_READ_10. The MFC, utility, other-app and permit-list values use named keys
            // instead.
            Func<_8_ICAccessError, string> resourcePicker = (x) =>
            {
                switch (x)
                {
                    case _8_ICAccessError._8_IC:
                        return "ERRMSG_IC";
                    case _8_ICAccessError._8_1_0_Open:
                        return "ERRMSG_IC_OPEN_0";
                    case _8_ICAccessError._8_1_1_MFCVersion:
                        return "ERRMSG_IC_MFC_VERSION_ERROR";
                    case _8_ICAccessError._8_1_2_UtilityVersion:
                        return "ERRMSG_IC_UTILITY_VERSION_ERROR";
                    case _8_ICAccessError._8_1_3_UsedByOtherApp:
                        return "ERRMSG_IC_USED_BY_OTHER_APP";
                    case _8_ICAccessError._8_1_7_PermitListNotFound:
                        return "ERRMSG_IC_PERMIT_LIST_NOT_FOUND_ERROR";
                    case _8_ICAccessError._8_3_0_Polling:
                        return "ERRMSG_IC_POLLING_0";
                    case _8_ICAccessError._8_3_9_PollingIllegalResponse:
                        return "ERRMSG_IC_POLLING_9";
                    case _8_ICAccessError._8_3_10_PollingTimeout:
                        return "ERRMSG_IC_POLLING_10";
                    case _8_ICAccessError._8_4_0_Read:
                        return "ERRMSG_IC_READ_0";
                    case _8_ICAccessError._8_4_3_ReadBlockNumber:
                        return "ERRMSG_IC_READ_3";
                    case _8_ICAccessError._8_4_5_ReadPin:
                        return "ERRMSG_IC_READ_5";
                    case _8_ICAccessError._8_4_7_ReadServiceCode:
                        return "ERRMSG_IC_READ_7";
                    case _8_ICAccessError._8_4_10_ReadTimeout:
                        return "ERRMSG_IC_READ_10";
                    case _8_ICAccessError._8_5_0_WriteUnknown:
                        return "ERRMSG_IC_WRITE_0";
                    case _8_ICAccessError._8_5_3_WriteBlockNumber:
                        return "ERRMSG_IC_WRITE_3";
                    case _8_ICAccessError._8_5_5_WritePin:
                        return "ERRMSG_IC_WRITE_5";
                    case _8_ICAccessError._8_5_7_WriteServiceCode:
                        return "ERRMSG_IC_WRITE_7";
                    case _8_ICAccessError._8_5_10_WriteTimeout:
                        return "ERRMSG_IC_WRITE_10";
                    default:
                        return "ERRMSG_IC";
                }
            };

            var erormsg = ResourceLoader.GetString(resourcePicker(code));
            erormsg = Regex.Unescape(erormsg);
            return erormsg;
        }
    }

    /// <summary>
    /// "0" is the bare category code and "0-0" is a separate value. Unlisted values fall back to
    /// "0".
    /// </summary>
    public static class _0_OtherErrorExtensions
    {
        public static string ErrorCode(this _0_OtherError code)
        {
            switch (code)
            {
                case _0_OtherError._0_Other:
                    return "0";
                case _0_OtherError._0_0_Unknown:
                    return "0-0";
                case _0_OtherError._0_1_NullPointer:
                    return "0-1";
                case _0_OtherError._0_2_Interrupt:
                    return "0-2";
                case _0_OtherError._0_3_NotExecutable:
                    return "0-3";
                default:
                    return "0";
            }
        }

        public static string ErrorTitle(this _0_OtherError code) => ResourceLoader.GetString("ERRMSG_OTHER");

        public static string ErrorMessage(this _0_OtherError code)
        {
            Func<_0_OtherError, string> resourcePicker = (x) =>
            {
                switch (x)
                {
                    case _0_OtherError._0_Other:
                        return "ERRMSG_OTHER";
                    case _0_OtherError._0_0_Unknown:
                        return "ERRMSG_OTHER_OBSCURE";
                    case _0_OtherError._0_1_NullPointer:
                        return "ERRMSG_OTHER_NULLP";
                    case _0_OtherError._0_2_Interrupt:
                        return "ERRMSG_OTHER_IRRUPT";
                    case _0_OtherError._0_3_NotExecutable:
                        return "ERRMSG_OTHER_CMD";
                    default:
                        return "ERRMSG_OTHER";
                }
            };

            var erormsg = ResourceLoader.GetString(resourcePicker(code));
            erormsg = Regex.Unescape(erormsg);
            return erormsg;
        }
    }

    /// <summary>
    /// This category has no bare code. Every value, including unlisted ones, reports "9-1" and
    /// ERRMSG_INPUT_ENCODING.
    /// </summary>
    public static class _9_InputErrorExtensions
    {
        public static string ErrorCode(this _9_InputError code)
        {
            switch (code)
            {
                case _9_InputError._9_1_Encoding:
                    return "9-1";
                default:
                    return "9-1";
            }
        }

        public static string ErrorTitle(this _9_InputError code) => ResourceLoader.GetString("ERRMSG_INPUT");

        public static string ErrorMessage(this _9_InputError code)
        {
            Func<_9_InputError, string> resourcePicker = (x) =>
            {
                switch (x)
                {
                    case _9_InputError._9_1_Encoding:
                        return "ERRMSG_INPUT_ENCODING";
                    default:
                        return "ERRMSG_INPUT_ENCODING";
                }
            };

            var erormsg = ResourceLoader.GetString(resourcePicker(code));
            erormsg = Regex.Unescape(erormsg);
            return erormsg;
        }
    }
    #endregion

    /// <summary>
    /// Carries the code, title and message as separate strings for display. The message is also
    /// passed to the base, so Message equals ErrorMessage.
    /// </summary>
    public class MesiaException : Exception
    {
        public string ErrorCode { get; protected set; }
        public string ErrorTitle { get; protected set; }
        public string ErrorMessage { get; protected set; }

        public MesiaException(string errorCode, string errorTitle, string errorMessage) : base(errorMessage)
        {
            ErrorCode = errorCode;
            ErrorTitle = errorTitle;
            ErrorMessage = errorMessage;
        }
    }

    /// <summary>
    /// Adds the typed enum value so a catch can branch on it without parsing ErrorCode. The struct
    /// constraint admits the error enums.
    /// </summary>
    public class MesiaExceptionT<TCode> : MesiaException
        where TCode : struct
    {
        public TCode Code { get; protected set; }
        public MesiaExceptionT(TCode code, string errorCode, string errorTitle, string errorMessage) : base(errorCode, errorTitle, errorMessage)
        {
            Code = code;
        }
    }

    /// <summary>
    /// Each subclass derives all three strings from the enum at construction, so creating the
    /// exception reads the resources.
    /// </summary>
    public class MesiaIOError : MesiaExceptionT<_1_IOError>
    {
        public MesiaIOError(_1_IOError code) : base(code, code.ErrorCode(), code.ErrorTitle(), code.ErrorMessage()) { }
    }

    public class MesiaConnectionError : MesiaExceptionT<_2_ConnectionError>
    {
        public MesiaConnectionError(_2_ConnectionError code) : base(code, code.ErrorCode(), code.ErrorTitle(), code.ErrorMessage()) { }
    }

    public class MesiaDataFormatError : MesiaExceptionT<_3_DataFormatError>
    {
        public MesiaDataFormatError(_3_DataFormatError code) : base(code, code.ErrorCode(), code.ErrorTitle(), code.ErrorMessage()) { }
    }

    public class MesiaArgumentError : MesiaExceptionT<_4_ArgumentError>
    {
        public MesiaArgumentError(_4_ArgumentError code) : base(code, code.ErrorCode(), code.ErrorTitle(), code.ErrorMessage()) { }
    }

    public class MesiaRuntimeError : MesiaExceptionT<_5_RuntimeError>
    {
        public MesiaRuntimeError(_5_RuntimeError code) : base(code, code.ErrorCode(), code.ErrorTitle(), code.ErrorMessage()) { }
        /// <summary>
        /// Replaces the resource message with caller text, which is not passed through
        /// Regex.Unescape. The code and title still come from the enum.
        /// </summary>
        public MesiaRuntimeError(_5_RuntimeError code, string errorMessage) : base(code, code.ErrorCode(), code.ErrorTitle(), errorMessage) { }
    }

    public class MesiaAuthorityError : MesiaExceptionT<_6_AuthorityError>
    {
        public MesiaAuthorityError(_6_AuthorityError code) : base(code, code.ErrorCode(), code.ErrorTitle(), code.ErrorMessage()) { }
    }

    public class MesiaDeviceError : MesiaExceptionT<_7_DeviceError>
    {
        public MesiaDeviceError(_7_DeviceError code) : base(code, code.ErrorCode(), code.ErrorTitle(), code.ErrorMessage()) { }
    }

    public class MesiaICAccessError : MesiaExceptionT<_8_ICAccessError>
    {
        public MesiaICAccessError(_8_ICAccessError code) : base(code, code.ErrorCode(), code.ErrorTitle(), code.ErrorMessage()) { }
    }

    public class MesiaOtherError : MesiaExceptionT<_0_OtherError>
    {
        public MesiaOtherError(_0_OtherError code) : base(code, code.ErrorCode(), code.ErrorTitle(), code.ErrorMessage()) { }
    }

    public class MesiaInputError : MesiaExceptionT<_9_InputError>
    {
        public MesiaInputError(_9_InputError code) : base(code, code.ErrorCode(), code.ErrorTitle(), code.ErrorMessage()) { }
    }
}
