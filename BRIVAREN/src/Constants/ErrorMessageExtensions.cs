/*
 * Turns an ErrorMessageCode into the strings an error display needs: a resource key from RawValue,
 * a title from TitleString and a message body from MessageString. RawValue is the base of the
 * other two. TitleString looks up a family's representative key through it, MessageString looks up
 * the code's own key through it, and each passes that key to ResourceLoader.GetString. Message
 * text then goes through the private Unescape, after string.Format has inserted the application
 * error code for the M- codes only, while titles are returned without unescaping.
 * GetMFIErrorMessage applies the same lookup and unescape to any resource name. No state is kept
 * between calls, and each of the three switches lists the same 172 codes, throwing
 * NotImplementedException for any other value.
 */
using BRIVAREN.Helper.Message;
using System;
using System.Text.RegularExpressions;

namespace BRIVAREN.Constants
{
    /// <summary>
    /// For Error Message EXtension class
    /// </summary>
    /// <since>R7</since>
    public static class ErrorMessageExtensions
    {
        /// <summary>
        /// To be used as a message key.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string RawValue(this ErrorMessageCode code)
        {
            // Each ERRMSG_ code returns its own enum member name through nameof, so renaming a
            // member also renames the resource key that is looked up. The matching resource
            // entries must be renamed with it.
            switch (code)
            {
                // ERRMSG_IO's key is read for two purposes: as the message key for ERRMSG_IO
                // itself and, through TitleString, as the title key for all eight codes from
                // ERRMSG_IO to ERRMSG_FILE_FORMAT. Showing ERRMSG_EOF therefore calls this method
                // twice, once with ERRMSG_EOF for the body and once with ERRMSG_IO for the title.
                // Changing what this case returns moves the title of the whole family, not only
                // one message.
                case ErrorMessageCode.ERRMSG_IO:
                    return nameof(ErrorMessageCode.ERRMSG_IO);
                // Case order has no effect on the result, because the switch selects by value and
                // each label is a distinct constant. If two ErrorMessageCode members ever shared
                // one numeric value, listing both here would not compile, since C# rejects
                // duplicate case labels, and the same holds for the other two switches.
                case ErrorMessageCode.ERRMSG_READ_WRITE:
                    return nameof(ErrorMessageCode.ERRMSG_READ_WRITE);
                case ErrorMessageCode.ERRMSG_EOF:
                    return nameof(ErrorMessageCode.ERRMSG_EOF);
                case ErrorMessageCode.ERRMSG_FILE_SYSTEM:
                    return nameof(ErrorMessageCode.ERRMSG_FILE_SYSTEM);
                case ErrorMessageCode.ERRMSG_FILE_NOT_EXIST:
                    return nameof(ErrorMessageCode.ERRMSG_FILE_NOT_EXIST);
                case ErrorMessageCode.ERRMSG_FILE_TYPE:
                    return nameof(ErrorMessageCode.ERRMSG_FILE_TYPE);
                case ErrorMessageCode.ERRMSG_FILE_OVERFLOW:
                    return nameof(ErrorMessageCode.ERRMSG_FILE_OVERFLOW);
                case ErrorMessageCode.ERRMSG_FILE_FORMAT:
                    return nameof(ErrorMessageCode.ERRMSG_FILE_FORMAT);
                // ERRMSG_CON is the title key for 34 codes in TitleString: every ERRMSG_CON code
                // plus ERRMSG_FELICA_HTTP. Its resource therefore does double duty. Displaying
                // ERRMSG_CON gives a title and a body read from the same entry, the body differing
                // only in having passed through Unescape.
                case ErrorMessageCode.ERRMSG_CON:
                    return nameof(ErrorMessageCode.ERRMSG_CON);
                case ErrorMessageCode.ERRMSG_CON_0:
                    return nameof(ErrorMessageCode.ERRMSG_CON_0);
                case ErrorMessageCode.ERRMSG_CON_2:
                    return nameof(ErrorMessageCode.ERRMSG_CON_2);
                case ErrorMessageCode.ERRMSG_CON_5:
                    return nameof(ErrorMessageCode.ERRMSG_CON_5);
                case ErrorMessageCode.ERRMSG_CON_7:
                    return nameof(ErrorMessageCode.ERRMSG_CON_7);
                case ErrorMessageCode.ERRMSG_CON_8:
                    return nameof(ErrorMessageCode.ERRMSG_CON_8);
                case ErrorMessageCode.ERRMSG_CON_9:
                    return nameof(ErrorMessageCode.ERRMSG_CON_9);
                case ErrorMessageCode.ERRMSG_CON_13:
                    return nameof(ErrorMessageCode.ERRMSG_CON_13);
                case ErrorMessageCode.ERRMSG_CON_14:
                    return nameof(ErrorMessageCode.ERRMSG_CON_14);
                case ErrorMessageCode.ERRMSG_CON_HTTP:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP);
                // The double underscore is part of the member name, and nameof returns it as
                // written, so the key is ERRMSG_CON_HTTP__1 with both underscores. Underscores are
                // never turned into hyphens for the ERRMSG_ codes; that rewriting is done by hand
                // only in the M- literals further down.
                case ErrorMessageCode.ERRMSG_CON_HTTP__1:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP__1);
                case ErrorMessageCode.ERRMSG_CON_HTTP_100:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_100);
                case ErrorMessageCode.ERRMSG_CON_HTTP_400:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_400);
                case ErrorMessageCode.ERRMSG_CON_HTTP_401:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_401);
                case ErrorMessageCode.ERRMSG_CON_HTTP_403:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_403);
                case ErrorMessageCode.ERRMSG_CON_HTTP_404:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_404);
                case ErrorMessageCode.ERRMSG_CON_HTTP_405:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_405);
                case ErrorMessageCode.ERRMSG_CON_HTTP_406:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_406);
                case ErrorMessageCode.ERRMSG_CON_HTTP_407:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_407);
                case ErrorMessageCode.ERRMSG_CON_HTTP_408:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_408);
                case ErrorMessageCode.ERRMSG_CON_HTTP_409:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_409);
                case ErrorMessageCode.ERRMSG_CON_HTTP_410:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_410);
                case ErrorMessageCode.ERRMSG_CON_HTTP_411:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_411);
                case ErrorMessageCode.ERRMSG_CON_HTTP_412:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_412);
                case ErrorMessageCode.ERRMSG_CON_HTTP_413:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_413);
                case ErrorMessageCode.ERRMSG_CON_HTTP_414:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_414);
                case ErrorMessageCode.ERRMSG_CON_HTTP_415:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_415);
                case ErrorMessageCode.ERRMSG_CON_HTTP_500:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_500);
                case ErrorMessageCode.ERRMSG_CON_HTTP_501:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_501);
                case ErrorMessageCode.ERRMSG_CON_HTTP_502:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_502);
                case ErrorMessageCode.ERRMSG_CON_HTTP_503:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_503);
                case ErrorMessageCode.ERRMSG_CON_HTTP_504:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_504);
                case ErrorMessageCode.ERRMSG_CON_HTTP_505:
                    return nameof(ErrorMessageCode.ERRMSG_CON_HTTP_505);
                // ERRMSG_FELICA_HTTP keeps a key of its own for its message, even though its title
                // is borrowed from ERRMSG_CON. The body lookup uses this member's exact name, so
                // its resource entry has to carry that name.
                case ErrorMessageCode.ERRMSG_FELICA_HTTP:
                    return nameof(ErrorMessageCode.ERRMSG_FELICA_HTTP);
                // ERRMSG_DATA_FORMAT is the representative of its six-code family. Its key titles
                // every ERRMSG_DATA_ code in TitleString and is also the message key for this one
                // code.
                case ErrorMessageCode.ERRMSG_DATA_FORMAT:
                    return nameof(ErrorMessageCode.ERRMSG_DATA_FORMAT);
                case ErrorMessageCode.ERRMSG_DATA_VAR_COL:
                    return nameof(ErrorMessageCode.ERRMSG_DATA_VAR_COL);
                case ErrorMessageCode.ERRMSG_DATA_VAR_LST:
                    return nameof(ErrorMessageCode.ERRMSG_DATA_VAR_LST);
                case ErrorMessageCode.ERRMSG_DATA_CNT:
                    return nameof(ErrorMessageCode.ERRMSG_DATA_CNT);
                case ErrorMessageCode.ERRMSG_DATA_CNT_SGN:
                    return nameof(ErrorMessageCode.ERRMSG_DATA_CNT_SGN);
                case ErrorMessageCode.ERRMSG_DATA_CNT_CMDNO:
                    return nameof(ErrorMessageCode.ERRMSG_DATA_CNT_CMDNO);
                // ERRMSG_ARG plays the same two roles for the eight argument codes: title key for
                // all of them and message key for itself.
                case ErrorMessageCode.ERRMSG_ARG:
                    return nameof(ErrorMessageCode.ERRMSG_ARG);
                case ErrorMessageCode.ERRMSG_ARG_RNG:
                    return nameof(ErrorMessageCode.ERRMSG_ARG_RNG);
                case ErrorMessageCode.ERRMSG_ARG_FRM:
                    return nameof(ErrorMessageCode.ERRMSG_ARG_FRM);
                case ErrorMessageCode.ERRMSG_ARG_FRM_VAL:
                    return nameof(ErrorMessageCode.ERRMSG_ARG_FRM_VAL);
                case ErrorMessageCode.ERRMSG_ARG_FRM_URL:
                    return nameof(ErrorMessageCode.ERRMSG_ARG_FRM_URL);
                case ErrorMessageCode.ERRMSG_ARG_FRM_UUID:
                    return nameof(ErrorMessageCode.ERRMSG_ARG_FRM_UUID);
                case ErrorMessageCode.ERRMSG_ARG_FRM_FLNM:
                    return nameof(ErrorMessageCode.ERRMSG_ARG_FRM_FLNM);
                case ErrorMessageCode.ERRMSG_ARG_ARRY_RNG:
                    return nameof(ErrorMessageCode.ERRMSG_ARG_ARRY_RNG);
                // ERRMSG_RUN is not the title key of its own family. TitleString uses
                // ERRMSG_RUN_ERROR for all 13 RUN codes, so the resource under ERRMSG_RUN is read
                // only when ERRMSG_RUN's own message is built. For ERRMSG_RUN_ERROR, by contrast,
                // title and body both come from the one entry returned by the next case.
                case ErrorMessageCode.ERRMSG_RUN:
                    return nameof(ErrorMessageCode.ERRMSG_RUN);
                case ErrorMessageCode.ERRMSG_RUN_ERROR:
                    return nameof(ErrorMessageCode.ERRMSG_RUN_ERROR);
                case ErrorMessageCode.ERRMSG_RUN_PROP:
                    return nameof(ErrorMessageCode.ERRMSG_RUN_PROP);
                case ErrorMessageCode.ERRMSG_RUN_PROP_VAL:
                    return nameof(ErrorMessageCode.ERRMSG_RUN_PROP_VAL);
                case ErrorMessageCode.ERRMSG_RUN_PROP_OBJ:
                    return nameof(ErrorMessageCode.ERRMSG_RUN_PROP_OBJ);
                case ErrorMessageCode.ERRMSG_RUN_STK:
                    return nameof(ErrorMessageCode.ERRMSG_RUN_STK);
                case ErrorMessageCode.ERRMSG_RUN_STK_EMP:
                    return nameof(ErrorMessageCode.ERRMSG_RUN_STK_EMP);
                case ErrorMessageCode.ERRMSG_RUN_STK_OVER:
                    return nameof(ErrorMessageCode.ERRMSG_RUN_STK_OVER);
                case ErrorMessageCode.ERRMSG_RUN_STK_TYPE:
                    return nameof(ErrorMessageCode.ERRMSG_RUN_STK_TYPE);
                case ErrorMessageCode.ERRMSG_RUN_LST:
                    return nameof(ErrorMessageCode.ERRMSG_RUN_LST);
                case ErrorMessageCode.ERRMSG_RUN_LST_STS:
                    return nameof(ErrorMessageCode.ERRMSG_RUN_LST_STS);
                case ErrorMessageCode.ERRMSG_RUN_LST_RNG:
                    return nameof(ErrorMessageCode.ERRMSG_RUN_LST_RNG);
                case ErrorMessageCode.ERRMSG_RUN_STRNG_INT:
                    return nameof(ErrorMessageCode.ERRMSG_RUN_STRNG_INT);
                // ERRMSG_AUTH's key titles the seven authorization codes in TitleString and is the
                // message key for ERRMSG_AUTH alone.
                case ErrorMessageCode.ERRMSG_AUTH:
                    return nameof(ErrorMessageCode.ERRMSG_AUTH);
                case ErrorMessageCode.ERRMSG_AUTH_ACS:
                    return nameof(ErrorMessageCode.ERRMSG_AUTH_ACS);
                case ErrorMessageCode.ERRMSG_AUTH_ACS_REG:
                    return nameof(ErrorMessageCode.ERRMSG_AUTH_ACS_REG);
                case ErrorMessageCode.ERRMSG_AUTH_ACS_DEL:
                    return nameof(ErrorMessageCode.ERRMSG_AUTH_ACS_DEL);
                case ErrorMessageCode.ERRMSG_AUTH_ACS_READ:
                    return nameof(ErrorMessageCode.ERRMSG_AUTH_ACS_READ);
                case ErrorMessageCode.ERRMSG_AUTH_ACS_WRITE:
                    return nameof(ErrorMessageCode.ERRMSG_AUTH_ACS_WRITE);
                case ErrorMessageCode.ERRMSG_AUTH_SCR:
                    return nameof(ErrorMessageCode.ERRMSG_AUTH_SCR);
                // ERRMSG_DEV's key titles both device codes, ERRMSG_DEV and ERRMSG_DEV_0, and
                // gives the message for ERRMSG_DEV only.
                case ErrorMessageCode.ERRMSG_DEV:
                    return nameof(ErrorMessageCode.ERRMSG_DEV);
                case ErrorMessageCode.ERRMSG_DEV_0:
                    return nameof(ErrorMessageCode.ERRMSG_DEV_0);
                // ERRMSG_IC is the title key for the 19 IC codes. The open, polling, read, write
                // and version cases that follow therefore share one title and are told apart only
                // by the message found under their own names.
                case ErrorMessageCode.ERRMSG_IC:
                    return nameof(ErrorMessageCode.ERRMSG_IC);
                case ErrorMessageCode.ERRMSG_IC_OPEN_0:
                    return nameof(ErrorMessageCode.ERRMSG_IC_OPEN_0);
                case ErrorMessageCode.ERRMSG_IC_MFC_VERSION_ERROR:
                    return nameof(ErrorMessageCode.ERRMSG_IC_MFC_VERSION_ERROR);
                case ErrorMessageCode.ERRMSG_IC_UTILITY_VERSION_ERROR:
                    return nameof(ErrorMessageCode.ERRMSG_IC_UTILITY_VERSION_ERROR);
                case ErrorMessageCode.ERRMSG_IC_USED_BY_OTHER_APP:
                    return nameof(ErrorMessageCode.ERRMSG_IC_USED_BY_OTHER_APP);
                case ErrorMessageCode.ERRMSG_IC_PERMIT_LIST_NOT_FOUND_ERROR:
                    return nameof(ErrorMessageCode.ERRMSG_IC_PERMIT_LIST_NOT_FOUND_ERROR);
                case ErrorMessageCode.ERRMSG_IC_POLLING_0:
                    return nameof(ErrorMessageCode.ERRMSG_IC_POLLING_0);
                case ErrorMessageCode.ERRMSG_IC_POLLING_9:
                    return nameof(ErrorMessageCode.ERRMSG_IC_POLLING_9);
                case ErrorMessageCode.ERRMSG_IC_POLLING_10:
                    return nameof(ErrorMessageCode.ERRMSG_IC_POLLING_10);
                case ErrorMessageCode.ERRMSG_IC_READ_0:
                    return nameof(ErrorMessageCode.ERRMSG_IC_READ_0);
                case ErrorMessageCode.ERRMSG_IC_READ_3:
                    return nameof(ErrorMessageCode.ERRMSG_IC_READ_3);
                case ErrorMessageCode.ERRMSG_IC_READ_5:
                    return nameof(ErrorMessageCode.ERRMSG_IC_READ_5);
                case ErrorMessageCode.ERRMSG_IC_READ_7:
                    return nameof(ErrorMessageCode.ERRMSG_IC_READ_7);
                case ErrorMessageCode.ERRMSG_IC_READ_10:
                    return nameof(ErrorMessageCode.ERRMSG_IC_READ_10);
                case ErrorMessageCode.ERRMSG_IC_WRITE_0:
                    return nameof(ErrorMessageCode.ERRMSG_IC_WRITE_0);
                case ErrorMessageCode.ERRMSG_IC_WRITE_3:
                    return nameof(ErrorMessageCode.ERRMSG_IC_WRITE_3);
                case ErrorMessageCode.ERRMSG_IC_WRITE_5:
                    return nameof(ErrorMessageCode.ERRMSG_IC_WRITE_5);
                case ErrorMessageCode.ERRMSG_IC_WRITE_7:
                    return nameof(ErrorMessageCode.ERRMSG_IC_WRITE_7);
                case ErrorMessageCode.ERRMSG_IC_WRITE_10:
                    return nameof(ErrorMessageCode.ERRMSG_IC_WRITE_10);
                // ERRMSG_OTHER's key titles the five ERRMSG_OTHER codes and serves as the message
                // key for ERRMSG_OTHER itself.
                case ErrorMessageCode.ERRMSG_OTHER:
                    return nameof(ErrorMessageCode.ERRMSG_OTHER);
                case ErrorMessageCode.ERRMSG_OTHER_OBSCURE:
                    return nameof(ErrorMessageCode.ERRMSG_OTHER_OBSCURE);
                case ErrorMessageCode.ERRMSG_OTHER_NULLP:
                    return nameof(ErrorMessageCode.ERRMSG_OTHER_NULLP);
                case ErrorMessageCode.ERRMSG_OTHER_IRRUPT:
                    return nameof(ErrorMessageCode.ERRMSG_OTHER_IRRUPT);
                // ERRMSG_OTHER_CMD is the last of the 102 ERRMSG_ codes. Every case up to here
                // returns its own member name through nameof, so for this part of the enum the key
                // and the identifier cannot drift apart.
                case ErrorMessageCode.ERRMSG_OTHER_CMD:
                    return nameof(ErrorMessageCode.ERRMSG_OTHER_CMD);

                // The M- codes map to hyphenated keys because a C# identifier cannot contain '-'.
                // nameof cannot produce them, so each string is written out and must match the
                // resource key exactly.
                case ErrorMessageCode.M_ISSU_01:
                    // Unlike the nameof cases, these literals are not tied to the identifiers by
                    // the compiler. Renaming M_ISSU_01 leaves "M-ISSU-01" unchanged, and a
                    // mistyped literal still compiles and shows up only when the lookup runs. Each
                    // literal is the member name with every underscore replaced by a hyphen, for
                    // example M_LGIN_05 becoming "M-LGIN-05", so a new code's literal follows the
                    // same pattern.
                    return "M-ISSU-01";
                case ErrorMessageCode.M_ISSU_02:
                    return "M-ISSU-02";
                case ErrorMessageCode.M_ISSU_03:
                    return "M-ISSU-03";
                // M_CONN_01 has the message key "M-CONN-01", while its title comes from the
                // separate key "M-CONN". The two lookups for this code therefore read two
                // different entries.
                case ErrorMessageCode.M_CONN_01:
                    return "M-CONN-01";
                // The M-SUIC keys are read only for the message, since TitleString returns "" for
                // every M-SUIC code without calling this method. These eight cases are still
                // required, because MessageString reaches them through code.RawValue().
                case ErrorMessageCode.M_SUIC_01:
                    return "M-SUIC-01";
                case ErrorMessageCode.M_SUIC_02:
                    return "M-SUIC-02";
                case ErrorMessageCode.M_SUIC_03:
                    return "M-SUIC-03";
                case ErrorMessageCode.M_SUIC_04:
                    return "M-SUIC-04";
                case ErrorMessageCode.M_SUIC_05:
                    return "M-SUIC-05";
                case ErrorMessageCode.M_SUIC_06:
                    return "M-SUIC-06";
                case ErrorMessageCode.M_SUIC_07:
                    return "M-SUIC-07";
                case ErrorMessageCode.M_SUIC_08:
                    return "M-SUIC-08";
                case ErrorMessageCode.M_LGIN_01:
                    return "M-LGIN-01";
                case ErrorMessageCode.M_LGIN_02:
                    return "M-LGIN-02";
                case ErrorMessageCode.M_LGIN_03:
                    return "M-LGIN-03";
                case ErrorMessageCode.M_LGIN_04:
                    return "M-LGIN-04";
                case ErrorMessageCode.M_LGIN_05:
                    return "M-LGIN-05";
                case ErrorMessageCode.M_LGIN_06:
                    return "M-LGIN-06";
                case ErrorMessageCode.M_LGIN_07:
                    return "M-LGIN-07";
                case ErrorMessageCode.M_LGIN_08:
                    return "M-LGIN-08";
                // M-USER keys run from 01 to 25 in this block, and M_USER_26 appears later among
                // the M-PASS cases. Its position there changes nothing here, as it still maps to
                // "M-USER-26" like the others in its series.
                case ErrorMessageCode.M_USER_01:
                    return "M-USER-01";
                case ErrorMessageCode.M_USER_02:
                    return "M-USER-02";
                case ErrorMessageCode.M_USER_03:
                    return "M-USER-03";
                case ErrorMessageCode.M_USER_04:
                    return "M-USER-04";
                case ErrorMessageCode.M_USER_05:
                    return "M-USER-05";
                case ErrorMessageCode.M_USER_06:
                    return "M-USER-06";
                case ErrorMessageCode.M_USER_07:
                    return "M-USER-07";
                case ErrorMessageCode.M_USER_08:
                    return "M-USER-08";
                case ErrorMessageCode.M_USER_09:
                    return "M-USER-09";
                case ErrorMessageCode.M_USER_10:
                    return "M-USER-10";
                case ErrorMessageCode.M_USER_11:
                    return "M-USER-11";
                case ErrorMessageCode.M_USER_12:
                    return "M-USER-12";
                case ErrorMessageCode.M_USER_13:
                    return "M-USER-13";
                case ErrorMessageCode.M_USER_14:
                    return "M-USER-14";
                case ErrorMessageCode.M_USER_15:
                    return "M-USER-15";
                case ErrorMessageCode.M_USER_16:
                    return "M-USER-16";
                case ErrorMessageCode.M_USER_17:
                    return "M-USER-17";
                case ErrorMessageCode.M_USER_18:
                    return "M-USER-18";
                case ErrorMessageCode.M_USER_19:
                    return "M-USER-19";
                case ErrorMessageCode.M_USER_20:
                    return "M-USER-20";
                case ErrorMessageCode.M_USER_21:
                    return "M-USER-21";
                case ErrorMessageCode.M_USER_22:
                    return "M-USER-22";
                case ErrorMessageCode.M_USER_23:
                    return "M-USER-23";
                case ErrorMessageCode.M_USER_24:
                    return "M-USER-24";
                case ErrorMessageCode.M_USER_25:
                    return "M-USER-25";
                case ErrorMessageCode.M_GREN_01:
                    return "M-GREN-01";
                case ErrorMessageCode.M_GREN_02:
                    return "M-GREN-02";
                case ErrorMessageCode.M_GREN_03:
                    return "M-GREN-03";
                case ErrorMessageCode.M_GREN_04:
                    return "M-GREN-04";
                case ErrorMessageCode.M_GREN_05:
                    return "M-GREN-05";
                // The M-PASS literals keep the two-digit numbers of the member names. M_PASS_01
                // yields "M-PASS-01" with the leading zero, and that exact string is what
                // GetString receives, not "M-PASS-1".
                case ErrorMessageCode.M_PASS_01:
                    return "M-PASS-01";
                case ErrorMessageCode.M_PASS_02:
                    return "M-PASS-02";
                case ErrorMessageCode.M_PASS_03:
                    return "M-PASS-03";
                case ErrorMessageCode.M_PASS_04:
                    return "M-PASS-04";
                case ErrorMessageCode.M_PASS_05:
                    return "M-PASS-05";
                case ErrorMessageCode.M_PASS_06:
                    return "M-PASS-06";
                case ErrorMessageCode.M_PASS_07:
                    return "M-PASS-07";
                case ErrorMessageCode.M_PASS_08:
                    return "M-PASS-08";
                case ErrorMessageCode.M_PASS_09:
                    return "M-PASS-09";
                case ErrorMessageCode.M_PASS_10:
                    return "M-PASS-10";
                case ErrorMessageCode.M_PASS_11:
                    return "M-PASS-11";
                case ErrorMessageCode.M_PASS_12:
                    return "M-PASS-12";
                case ErrorMessageCode.M_PASS_13:
                    return "M-PASS-13";
                case ErrorMessageCode.M_PASS_14:
                    return "M-PASS-14";
                case ErrorMessageCode.M_PASS_16:
                    return "M-PASS-16";
                // M_PASS_99 follows the same rule and gives "M-PASS-99"; the number is copied from
                // the name and not computed.
                case ErrorMessageCode.M_PASS_99:
                    return "M-PASS-99";
                // M_USER_26 sits among the M-PASS cases here, just as it does in TitleString and
                // MessageString, where it gets the M-PASS treatment of an empty title. Its key
                // still carries the M-USER prefix.
                case ErrorMessageCode.M_USER_26:
                    return "M-USER-26";
                // M_PASS_17 to M_PASS_19 come after M_PASS_99 in the list, which has no effect,
                // since matching is by value and not by position.
                case ErrorMessageCode.M_PASS_17:
                    return "M-PASS-17";
                case ErrorMessageCode.M_PASS_18:
                    return "M-PASS-18";
                case ErrorMessageCode.M_PASS_19:
                    return "M-PASS-19";

                // Reached for any value without a case, including an integer cast to the enum that
                // matches no member. Callers get NotImplementedException rather than a fallback
                // key.
                default:
                    // The interpolation renders code with the enum's ToString, which gives the
                    // member name for a defined value. For an integer cast to the enum that
                    // matches no member, ToString gives the number, so (ErrorMessageCode)9999
                    // would produce "ErrorMessageCode.RawValue(9999) not implemented." TitleString
                    // and MessageString call this method only from cases they list themselves, so
                    // they never reach this branch from inside this class.
                    throw new NotImplementedException($"ErrorMessageCode.RawValue({code}) not implemented.");
            }
        }

        /// <summary>
        /// Returns the dialog title for a code. Codes in one family share one title resource,
        /// looked up under the key of a single representative code, so every member of a family
        /// shows the same title. The codes that return "" get an empty title without any resource
        /// lookup. A code not listed here throws NotImplementedException.
        /// </summary>
        public static string TitleString(this ErrorMessageCode code)
        {
            // Titles are returned straight from ResourceLoader.GetString and never pass through
            // Unescape, so an escape such as backslash-n written in a title resource is not
            // converted the way it is in messages. The method takes no application error code, so
            // no title can include one. Of the M- codes, only the M-ISSU, M-CONN, M-LGIN and
            // M-GREN series and M_USER_21 read a title resource, and every other M- code gets "".
            switch (code)
            {
                // For example, ERRMSG_FILE_NOT_EXIST falls through these labels to the return
                // below. That return calls ERRMSG_IO.RawValue(), gets "ERRMSG_IO" and passes that
                // to GetString. The title key never depends on the code that was passed in, only
                // on the group it is listed under.
                case ErrorMessageCode.ERRMSG_IO:
                case ErrorMessageCode.ERRMSG_READ_WRITE:
                case ErrorMessageCode.ERRMSG_EOF:
                case ErrorMessageCode.ERRMSG_FILE_SYSTEM:
                case ErrorMessageCode.ERRMSG_FILE_NOT_EXIST:
                case ErrorMessageCode.ERRMSG_FILE_TYPE:
                case ErrorMessageCode.ERRMSG_FILE_OVERFLOW:
                case ErrorMessageCode.ERRMSG_FILE_FORMAT:
                    // Every I/O and file code shares the ERRMSG_IO title. Only the message text,
                    // chosen in MessageString, tells them apart.
                    return ResourceLoader.GetString(ErrorMessageCode.ERRMSG_IO.RawValue());
                // The 34 labels from here to ERRMSG_FELICA_HTTP fall through to one return. Moving
                // a code to another title means moving its label to another group, not editing
                // RawValue, since the title key is fixed per group.
                case ErrorMessageCode.ERRMSG_CON:
                case ErrorMessageCode.ERRMSG_CON_0:
                case ErrorMessageCode.ERRMSG_CON_2:
                case ErrorMessageCode.ERRMSG_CON_5:
                case ErrorMessageCode.ERRMSG_CON_7:
                case ErrorMessageCode.ERRMSG_CON_8:
                case ErrorMessageCode.ERRMSG_CON_9:
                case ErrorMessageCode.ERRMSG_CON_13:
                case ErrorMessageCode.ERRMSG_CON_14:
                case ErrorMessageCode.ERRMSG_CON_HTTP:
                case ErrorMessageCode.ERRMSG_CON_HTTP__1:
                case ErrorMessageCode.ERRMSG_CON_HTTP_100:
                case ErrorMessageCode.ERRMSG_CON_HTTP_400:
                case ErrorMessageCode.ERRMSG_CON_HTTP_401:
                case ErrorMessageCode.ERRMSG_CON_HTTP_403:
                case ErrorMessageCode.ERRMSG_CON_HTTP_404:
                case ErrorMessageCode.ERRMSG_CON_HTTP_405:
                case ErrorMessageCode.ERRMSG_CON_HTTP_406:
                case ErrorMessageCode.ERRMSG_CON_HTTP_407:
                case ErrorMessageCode.ERRMSG_CON_HTTP_408:
                case ErrorMessageCode.ERRMSG_CON_HTTP_409:
                case ErrorMessageCode.ERRMSG_CON_HTTP_410:
                case ErrorMessageCode.ERRMSG_CON_HTTP_411:
                case ErrorMessageCode.ERRMSG_CON_HTTP_412:
                case ErrorMessageCode.ERRMSG_CON_HTTP_413:
                case ErrorMessageCode.ERRMSG_CON_HTTP_414:
                case ErrorMessageCode.ERRMSG_CON_HTTP_415:
                case ErrorMessageCode.ERRMSG_CON_HTTP_500:
                case ErrorMessageCode.ERRMSG_CON_HTTP_501:
                case ErrorMessageCode.ERRMSG_CON_HTTP_502:
                case ErrorMessageCode.ERRMSG_CON_HTTP_503:
                case ErrorMessageCode.ERRMSG_CON_HTTP_504:
                case ErrorMessageCode.ERRMSG_CON_HTTP_505:
                case ErrorMessageCode.ERRMSG_FELICA_HTTP:
                    // ERRMSG_FELICA_HTTP, though named apart from the ERRMSG_CON prefix, is
                    // grouped here and shares the connection title.
                    return ResourceLoader.GetString(ErrorMessageCode.ERRMSG_CON.RawValue());
                case ErrorMessageCode.ERRMSG_DATA_FORMAT:
                case ErrorMessageCode.ERRMSG_DATA_VAR_COL:
                case ErrorMessageCode.ERRMSG_DATA_VAR_LST:
                case ErrorMessageCode.ERRMSG_DATA_CNT:
                case ErrorMessageCode.ERRMSG_DATA_CNT_SGN:
                case ErrorMessageCode.ERRMSG_DATA_CNT_CMDNO:
                    // The data-format family is titled from the ERRMSG_DATA_FORMAT key.
                    return ResourceLoader.GetString(ErrorMessageCode.ERRMSG_DATA_FORMAT.RawValue());
                case ErrorMessageCode.ERRMSG_ARG:
                case ErrorMessageCode.ERRMSG_ARG_RNG:
                case ErrorMessageCode.ERRMSG_ARG_FRM:
                case ErrorMessageCode.ERRMSG_ARG_FRM_VAL:
                case ErrorMessageCode.ERRMSG_ARG_FRM_URL:
                case ErrorMessageCode.ERRMSG_ARG_FRM_UUID:
                case ErrorMessageCode.ERRMSG_ARG_FRM_FLNM:
                case ErrorMessageCode.ERRMSG_ARG_ARRY_RNG:
                    // The argument family is titled from the ERRMSG_ARG key.
                    return ResourceLoader.GetString(ErrorMessageCode.ERRMSG_ARG.RawValue());
                // The 13 labels here all end at the ERRMSG_RUN_ERROR lookup. ERRMSG_RUN itself is
                // among them, so its title and its message are read from two different entries,
                // ERRMSG_RUN_ERROR and ERRMSG_RUN.
                case ErrorMessageCode.ERRMSG_RUN:
                case ErrorMessageCode.ERRMSG_RUN_ERROR:
                case ErrorMessageCode.ERRMSG_RUN_PROP:
                case ErrorMessageCode.ERRMSG_RUN_PROP_VAL:
                case ErrorMessageCode.ERRMSG_RUN_PROP_OBJ:
                case ErrorMessageCode.ERRMSG_RUN_STK:
                case ErrorMessageCode.ERRMSG_RUN_STK_EMP:
                case ErrorMessageCode.ERRMSG_RUN_STK_OVER:
                case ErrorMessageCode.ERRMSG_RUN_STK_TYPE:
                case ErrorMessageCode.ERRMSG_RUN_LST:
                case ErrorMessageCode.ERRMSG_RUN_LST_STS:
                case ErrorMessageCode.ERRMSG_RUN_LST_RNG:
                case ErrorMessageCode.ERRMSG_RUN_STRNG_INT:
                    // This family's title comes from the ERRMSG_RUN_ERROR key, not from
                    // ERRMSG_RUN. Renaming or removing that resource changes the title of every
                    // ERRMSG_RUN code.
                    return ResourceLoader.GetString(ErrorMessageCode.ERRMSG_RUN_ERROR.RawValue());
                case ErrorMessageCode.ERRMSG_AUTH:
                case ErrorMessageCode.ERRMSG_AUTH_ACS:
                case ErrorMessageCode.ERRMSG_AUTH_ACS_REG:
                case ErrorMessageCode.ERRMSG_AUTH_ACS_DEL:
                case ErrorMessageCode.ERRMSG_AUTH_ACS_READ:
                case ErrorMessageCode.ERRMSG_AUTH_ACS_WRITE:
                case ErrorMessageCode.ERRMSG_AUTH_SCR:
                    // The authorization family is titled from the ERRMSG_AUTH key.
                    return ResourceLoader.GetString(ErrorMessageCode.ERRMSG_AUTH.RawValue());
                case ErrorMessageCode.ERRMSG_DEV:
                case ErrorMessageCode.ERRMSG_DEV_0:
                    // Both device codes share the ERRMSG_DEV title.
                    return ResourceLoader.GetString(ErrorMessageCode.ERRMSG_DEV.RawValue());
                // All 19 IC labels fall through to one lookup. The numeric suffixes that separate
                // the polling, read and write cases have no effect on the title.
                case ErrorMessageCode.ERRMSG_IC:
                case ErrorMessageCode.ERRMSG_IC_OPEN_0:
                case ErrorMessageCode.ERRMSG_IC_MFC_VERSION_ERROR:
                case ErrorMessageCode.ERRMSG_IC_UTILITY_VERSION_ERROR:
                case ErrorMessageCode.ERRMSG_IC_USED_BY_OTHER_APP:
                case ErrorMessageCode.ERRMSG_IC_PERMIT_LIST_NOT_FOUND_ERROR:
                case ErrorMessageCode.ERRMSG_IC_POLLING_0:
                case ErrorMessageCode.ERRMSG_IC_POLLING_9:
                case ErrorMessageCode.ERRMSG_IC_POLLING_10:
                case ErrorMessageCode.ERRMSG_IC_READ_0:
                case ErrorMessageCode.ERRMSG_IC_READ_3:
                case ErrorMessageCode.ERRMSG_IC_READ_5:
                case ErrorMessageCode.ERRMSG_IC_READ_7:
                case ErrorMessageCode.ERRMSG_IC_READ_10:
                case ErrorMessageCode.ERRMSG_IC_WRITE_0:
                case ErrorMessageCode.ERRMSG_IC_WRITE_3:
                case ErrorMessageCode.ERRMSG_IC_WRITE_5:
                case ErrorMessageCode.ERRMSG_IC_WRITE_7:
                case ErrorMessageCode.ERRMSG_IC_WRITE_10:
                    // Every IC code, including the version, permit-list and other-app cases,
                    // shares the ERRMSG_IC title.
                    return ResourceLoader.GetString(ErrorMessageCode.ERRMSG_IC.RawValue());
                // The five ERRMSG_OTHER labels close the ERRMSG_ part of this switch. Every case
                // after them either reads a literal M- title key or returns "".
                case ErrorMessageCode.ERRMSG_OTHER:
                case ErrorMessageCode.ERRMSG_OTHER_OBSCURE:
                case ErrorMessageCode.ERRMSG_OTHER_NULLP:
                case ErrorMessageCode.ERRMSG_OTHER_IRRUPT:
                case ErrorMessageCode.ERRMSG_OTHER_CMD:
                    // The remaining ERRMSG_OTHER codes share the ERRMSG_OTHER title.
                    return ResourceLoader.GetString(ErrorMessageCode.ERRMSG_OTHER.RawValue());
                // These title keys are literal strings, not built from RawValue, so renaming an
                // M-ISSU member or adding one to this group leaves the "M-ISSU" key as it is.
                case ErrorMessageCode.M_ISSU_01:
                case ErrorMessageCode.M_ISSU_02:
                case ErrorMessageCode.M_ISSU_03:
                    // The title keys for the M- series are the series prefix without its number,
                    // for example "M-ISSU" for M-ISSU-01 to M-ISSU-03. Such a key needs its own
                    // resource entry apart from the per-code message keys.
                    return ResourceLoader.GetString("M-ISSU");
                case ErrorMessageCode.M_CONN_01:
                    // M_CONN_01 is the only code in its series, but it still uses the prefix key
                    // "M-CONN" for its title.
                    return ResourceLoader.GetString("M-CONN");
                // All eight M-SUIC labels end at the same empty return. Because no lookup runs,
                // the presence or content of any M-SUIC resource has no effect on their titles.
                case ErrorMessageCode.M_SUIC_01:
                case ErrorMessageCode.M_SUIC_02:
                case ErrorMessageCode.M_SUIC_03:
                case ErrorMessageCode.M_SUIC_04:
                case ErrorMessageCode.M_SUIC_05:
                case ErrorMessageCode.M_SUIC_06:
                case ErrorMessageCode.M_SUIC_07:
                case ErrorMessageCode.M_SUIC_08:
                    // An empty title is returned here rather than a resource value, so callers
                    // receive "" and never null for these codes.
                    return "";
                // Every M-LGIN code from 01 to 08 gets the "M-LGIN" title. For M_LGIN_03, for
                // example, the title is read from "M-LGIN" and the body from "M-LGIN-03", so the
                // two entries are looked up independently.
                case ErrorMessageCode.M_LGIN_01:
                case ErrorMessageCode.M_LGIN_02:
                case ErrorMessageCode.M_LGIN_03:
                case ErrorMessageCode.M_LGIN_04:
                case ErrorMessageCode.M_LGIN_05:
                case ErrorMessageCode.M_LGIN_06:
                case ErrorMessageCode.M_LGIN_07:
                case ErrorMessageCode.M_LGIN_08:
                    return ResourceLoader.GetString("M-LGIN");
                case ErrorMessageCode.M_USER_01:
                case ErrorMessageCode.M_USER_02:
                case ErrorMessageCode.M_USER_03:
                case ErrorMessageCode.M_USER_04:
                case ErrorMessageCode.M_USER_05:
                case ErrorMessageCode.M_USER_06:
                case ErrorMessageCode.M_USER_07:
                case ErrorMessageCode.M_USER_08:
                case ErrorMessageCode.M_USER_09:
                case ErrorMessageCode.M_USER_10:
                case ErrorMessageCode.M_USER_11:
                case ErrorMessageCode.M_USER_12:
                case ErrorMessageCode.M_USER_13:
                case ErrorMessageCode.M_USER_14:
                case ErrorMessageCode.M_USER_15:
                case ErrorMessageCode.M_USER_16:
                case ErrorMessageCode.M_USER_17:
                case ErrorMessageCode.M_USER_18:
                case ErrorMessageCode.M_USER_19:
                case ErrorMessageCode.M_USER_20:
                    // M_USER_21 below is the only code in the M-USER series that takes a titled
                    // resource. The codes on either side of it return "".
                    return "";
                case ErrorMessageCode.M_USER_21:
                    // Uses the series title key "M-USER", which is separate from the "M-USER-21"
                    // message key.
                    return ResourceLoader.GetString("M-USER");
                // M_USER_22 to M_USER_25 return the same empty title as M_USER_01 to M_USER_20.
                // They form a separate group because the M_USER_21 case sits between the two runs.
                case ErrorMessageCode.M_USER_22:
                case ErrorMessageCode.M_USER_23:
                case ErrorMessageCode.M_USER_24:
                case ErrorMessageCode.M_USER_25:
                    return "";
                case ErrorMessageCode.M_GREN_01:
                case ErrorMessageCode.M_GREN_02:
                case ErrorMessageCode.M_GREN_03:
                case ErrorMessageCode.M_GREN_04:
                case ErrorMessageCode.M_GREN_05:
                    // Every M-GREN code shares the "M-GREN" title resource.
                    return ResourceLoader.GetString("M-GREN");
                // M_USER_26 is one of these 20 labels. Despite its M-USER key, it takes an empty
                // title like the M-PASS codes rather than the "M-USER" title that M_USER_21 gets.
                case ErrorMessageCode.M_PASS_01:
                case ErrorMessageCode.M_PASS_02:
                case ErrorMessageCode.M_PASS_03:
                case ErrorMessageCode.M_PASS_04:
                case ErrorMessageCode.M_PASS_05:
                case ErrorMessageCode.M_PASS_06:
                case ErrorMessageCode.M_PASS_07:
                case ErrorMessageCode.M_PASS_08:
                case ErrorMessageCode.M_PASS_09:
                case ErrorMessageCode.M_PASS_10:
                case ErrorMessageCode.M_PASS_11:
                case ErrorMessageCode.M_PASS_12:
                case ErrorMessageCode.M_PASS_13:
                case ErrorMessageCode.M_PASS_14:
                case ErrorMessageCode.M_PASS_16:
                case ErrorMessageCode.M_PASS_99:
                case ErrorMessageCode.M_USER_26:
                case ErrorMessageCode.M_PASS_17:
                case ErrorMessageCode.M_PASS_18:
                case ErrorMessageCode.M_PASS_19:
                    // The M-PASS codes listed here get an empty title, so a dialog shows only the
                    // formatted message.
                    return "";

                // Reached for any code that has no title case above, as with RawValue's default
                // branch. Adding an enum member without a case here makes its dialog throw.
                default:
                    // TitleString calls RawValue only with fixed representative codes. An
                    // exception from this branch therefore always means that the code argument has
                    // no case in this switch; it never comes from RawValue.
                    throw new NotImplementedException($"ErrorMessageCode.TitleString({code}) not implemented.");
            }
        }

        /// <summary>
        /// Builds the display text for a code, with appErrorCode placed into it only for the M-
        /// codes. Any code not listed in this switch throws NotImplementedException from the
        /// default branch, and so does any integer cast to ErrorMessageCode that matches no member.
        /// A code added to the enum must therefore be added here, in RawValue and in TitleString,
        /// or all three can throw at run time.
        /// </summary>
        public static string MessageString(this ErrorMessageCode code, ApplicationErrorCode appErrorCode)
        {
            // The switch splits the codes into two paths. For the 102 ERRMSG_ codes, appErrorCode
            // is never touched, so its Code method is not called and its value has no effect on
            // the text. For the 70 M- codes, Code() is called once, after the resource lookup, and
            // its result becomes the single argument to string.Format. Both paths end in Unescape.
            switch (code)
            {
                // For a representative code such as ERRMSG_IO, the body comes from the same entry
                // that TitleString reads for the title. The title is that entry as stored and the
                // body is that entry after Unescape, so the two differ only where the resource
                // contains escapes.
                case ErrorMessageCode.ERRMSG_IO:
                case ErrorMessageCode.ERRMSG_READ_WRITE:
                case ErrorMessageCode.ERRMSG_EOF:
                case ErrorMessageCode.ERRMSG_FILE_SYSTEM:
                case ErrorMessageCode.ERRMSG_FILE_NOT_EXIST:
                case ErrorMessageCode.ERRMSG_FILE_TYPE:
                case ErrorMessageCode.ERRMSG_FILE_OVERFLOW:
                case ErrorMessageCode.ERRMSG_FILE_FORMAT:
                case ErrorMessageCode.ERRMSG_CON:
                case ErrorMessageCode.ERRMSG_CON_0:
                case ErrorMessageCode.ERRMSG_CON_2:
                case ErrorMessageCode.ERRMSG_CON_5:
                case ErrorMessageCode.ERRMSG_CON_7:
                case ErrorMessageCode.ERRMSG_CON_8:
                case ErrorMessageCode.ERRMSG_CON_9:
                case ErrorMessageCode.ERRMSG_CON_13:
                case ErrorMessageCode.ERRMSG_CON_14:
                case ErrorMessageCode.ERRMSG_CON_HTTP:
                case ErrorMessageCode.ERRMSG_CON_HTTP__1:
                case ErrorMessageCode.ERRMSG_CON_HTTP_100:
                case ErrorMessageCode.ERRMSG_CON_HTTP_400:
                case ErrorMessageCode.ERRMSG_CON_HTTP_401:
                case ErrorMessageCode.ERRMSG_CON_HTTP_403:
                case ErrorMessageCode.ERRMSG_CON_HTTP_404:
                case ErrorMessageCode.ERRMSG_CON_HTTP_405:
                case ErrorMessageCode.ERRMSG_CON_HTTP_406:
                case ErrorMessageCode.ERRMSG_CON_HTTP_407:
                case ErrorMessageCode.ERRMSG_CON_HTTP_408:
                case ErrorMessageCode.ERRMSG_CON_HTTP_409:
                case ErrorMessageCode.ERRMSG_CON_HTTP_410:
                case ErrorMessageCode.ERRMSG_CON_HTTP_411:
                case ErrorMessageCode.ERRMSG_CON_HTTP_412:
                case ErrorMessageCode.ERRMSG_CON_HTTP_413:
                case ErrorMessageCode.ERRMSG_CON_HTTP_414:
                case ErrorMessageCode.ERRMSG_CON_HTTP_415:
                case ErrorMessageCode.ERRMSG_CON_HTTP_500:
                case ErrorMessageCode.ERRMSG_CON_HTTP_501:
                case ErrorMessageCode.ERRMSG_CON_HTTP_502:
                case ErrorMessageCode.ERRMSG_CON_HTTP_503:
                case ErrorMessageCode.ERRMSG_CON_HTTP_504:
                case ErrorMessageCode.ERRMSG_CON_HTTP_505:
                case ErrorMessageCode.ERRMSG_FELICA_HTTP:
                case ErrorMessageCode.ERRMSG_DATA_FORMAT:
                case ErrorMessageCode.ERRMSG_DATA_VAR_COL:
                case ErrorMessageCode.ERRMSG_DATA_VAR_LST:
                case ErrorMessageCode.ERRMSG_DATA_CNT:
                case ErrorMessageCode.ERRMSG_DATA_CNT_SGN:
                case ErrorMessageCode.ERRMSG_DATA_CNT_CMDNO:
                case ErrorMessageCode.ERRMSG_ARG:
                case ErrorMessageCode.ERRMSG_ARG_RNG:
                case ErrorMessageCode.ERRMSG_ARG_FRM:
                case ErrorMessageCode.ERRMSG_ARG_FRM_VAL:
                case ErrorMessageCode.ERRMSG_ARG_FRM_URL:
                case ErrorMessageCode.ERRMSG_ARG_FRM_UUID:
                case ErrorMessageCode.ERRMSG_ARG_FRM_FLNM:
                case ErrorMessageCode.ERRMSG_ARG_ARRY_RNG:
                case ErrorMessageCode.ERRMSG_RUN:
                case ErrorMessageCode.ERRMSG_RUN_ERROR:
                case ErrorMessageCode.ERRMSG_RUN_PROP:
                case ErrorMessageCode.ERRMSG_RUN_PROP_VAL:
                case ErrorMessageCode.ERRMSG_RUN_PROP_OBJ:
                case ErrorMessageCode.ERRMSG_RUN_STK:
                case ErrorMessageCode.ERRMSG_RUN_STK_EMP:
                case ErrorMessageCode.ERRMSG_RUN_STK_OVER:
                case ErrorMessageCode.ERRMSG_RUN_STK_TYPE:
                case ErrorMessageCode.ERRMSG_RUN_LST:
                case ErrorMessageCode.ERRMSG_RUN_LST_STS:
                case ErrorMessageCode.ERRMSG_RUN_LST_RNG:
                case ErrorMessageCode.ERRMSG_RUN_STRNG_INT:
                case ErrorMessageCode.ERRMSG_AUTH:
                case ErrorMessageCode.ERRMSG_AUTH_ACS:
                case ErrorMessageCode.ERRMSG_AUTH_ACS_REG:
                case ErrorMessageCode.ERRMSG_AUTH_ACS_DEL:
                case ErrorMessageCode.ERRMSG_AUTH_ACS_READ:
                case ErrorMessageCode.ERRMSG_AUTH_ACS_WRITE:
                case ErrorMessageCode.ERRMSG_AUTH_SCR:
                case ErrorMessageCode.ERRMSG_DEV:
                case ErrorMessageCode.ERRMSG_DEV_0:
                case ErrorMessageCode.ERRMSG_IC:
                case ErrorMessageCode.ERRMSG_IC_OPEN_0:
                case ErrorMessageCode.ERRMSG_IC_MFC_VERSION_ERROR:
                case ErrorMessageCode.ERRMSG_IC_UTILITY_VERSION_ERROR:
                case ErrorMessageCode.ERRMSG_IC_USED_BY_OTHER_APP:
                case ErrorMessageCode.ERRMSG_IC_PERMIT_LIST_NOT_FOUND_ERROR:
                case ErrorMessageCode.ERRMSG_IC_POLLING_0:
                case ErrorMessageCode.ERRMSG_IC_POLLING_9:
                case ErrorMessageCode.ERRMSG_IC_POLLING_10:
                case ErrorMessageCode.ERRMSG_IC_READ_0:
                case ErrorMessageCode.ERRMSG_IC_READ_3:
                case ErrorMessageCode.ERRMSG_IC_READ_5:
                case ErrorMessageCode.ERRMSG_IC_READ_7:
                case ErrorMessageCode.ERRMSG_IC_READ_10:
                case ErrorMessageCode.ERRMSG_IC_WRITE_0:
                case ErrorMessageCode.ERRMSG_IC_WRITE_3:
                case ErrorMessageCode.ERRMSG_IC_WRITE_5:
                case ErrorMessageCode.ERRMSG_IC_WRITE_7:
                case ErrorMessageCode.ERRMSG_IC_WRITE_10:
                case ErrorMessageCode.ERRMSG_OTHER:
                case ErrorMessageCode.ERRMSG_OTHER_OBSCURE:
                case ErrorMessageCode.ERRMSG_OTHER_NULLP:
                case ErrorMessageCode.ERRMSG_OTHER_IRRUPT:
                case ErrorMessageCode.ERRMSG_OTHER_CMD:
                    // This whole ERRMSG_ family ignores appErrorCode. The message comes only from
                    // the resource under the code's own name, so it differs per code, unlike
                    // TitleString, which groups codes under one shared title.
                    return Unescape(ResourceLoader.GetString(code.RawValue()));

                // Only this group uses appErrorCode. Each message is the resource found under the
                // hyphenated key from RawValue, with the application error code's text inserted at
                // its placeholder.
                case ErrorMessageCode.M_ISSU_01:
                // Only one argument is passed to string.Format, so a resource for any of these
                // codes may use {0} any number of times but no higher index. A placeholder such as
                // {1} makes Format throw FormatException, since index 1 has no matching argument.
                case ErrorMessageCode.M_ISSU_02:
                case ErrorMessageCode.M_ISSU_03:
                case ErrorMessageCode.M_CONN_01:
                // The M-SUIC codes get their text only from this path. Their title is "", so the
                // formatted body, including the inserted code, is the only non-empty text this
                // class returns for them.
                case ErrorMessageCode.M_SUIC_01:
                case ErrorMessageCode.M_SUIC_02:
                case ErrorMessageCode.M_SUIC_03:
                case ErrorMessageCode.M_SUIC_04:
                case ErrorMessageCode.M_SUIC_05:
                case ErrorMessageCode.M_SUIC_06:
                case ErrorMessageCode.M_SUIC_07:
                case ErrorMessageCode.M_SUIC_08:
                // As a traced example, M_LGIN_02 reaches this return with RawValue giving
                // "M-LGIN-02". If that entry's text were "Sign-in failed ({0})" and the code
                // rendered as L7, Format would give "Sign-in failed (L7)". Unescape then leaves it
                // unchanged because it holds no backslash.
                case ErrorMessageCode.M_LGIN_01:
                case ErrorMessageCode.M_LGIN_02:
                case ErrorMessageCode.M_LGIN_03:
                case ErrorMessageCode.M_LGIN_04:
                case ErrorMessageCode.M_LGIN_05:
                case ErrorMessageCode.M_LGIN_06:
                case ErrorMessageCode.M_LGIN_07:
                case ErrorMessageCode.M_LGIN_08:
                case ErrorMessageCode.M_USER_01:
                case ErrorMessageCode.M_USER_02:
                case ErrorMessageCode.M_USER_03:
                case ErrorMessageCode.M_USER_04:
                case ErrorMessageCode.M_USER_05:
                case ErrorMessageCode.M_USER_06:
                case ErrorMessageCode.M_USER_07:
                case ErrorMessageCode.M_USER_08:
                case ErrorMessageCode.M_USER_09:
                case ErrorMessageCode.M_USER_10:
                case ErrorMessageCode.M_USER_11:
                case ErrorMessageCode.M_USER_12:
                case ErrorMessageCode.M_USER_13:
                case ErrorMessageCode.M_USER_14:
                case ErrorMessageCode.M_USER_15:
                case ErrorMessageCode.M_USER_16:
                case ErrorMessageCode.M_USER_17:
                case ErrorMessageCode.M_USER_18:
                case ErrorMessageCode.M_USER_19:
                case ErrorMessageCode.M_USER_20:
                // M_USER_21 follows the same path as its neighbours here. The title is the only
                // place where it is handled apart from the other M-USER codes.
                case ErrorMessageCode.M_USER_21:
                case ErrorMessageCode.M_USER_22:
                case ErrorMessageCode.M_USER_23:
                case ErrorMessageCode.M_USER_24:
                case ErrorMessageCode.M_USER_25:
                case ErrorMessageCode.M_GREN_01:
                case ErrorMessageCode.M_GREN_02:
                case ErrorMessageCode.M_GREN_03:
                case ErrorMessageCode.M_GREN_04:
                case ErrorMessageCode.M_GREN_05:
                // The M-PASS codes get an empty title from TitleString. As with M-SUIC, the
                // formatted body produced here is the only text this class supplies for them.
                case ErrorMessageCode.M_PASS_01:
                case ErrorMessageCode.M_PASS_02:
                case ErrorMessageCode.M_PASS_03:
                case ErrorMessageCode.M_PASS_04:
                case ErrorMessageCode.M_PASS_05:
                case ErrorMessageCode.M_PASS_06:
                case ErrorMessageCode.M_PASS_07:
                case ErrorMessageCode.M_PASS_08:
                case ErrorMessageCode.M_PASS_09:
                case ErrorMessageCode.M_PASS_10:
                case ErrorMessageCode.M_PASS_11:
                case ErrorMessageCode.M_PASS_12:
                case ErrorMessageCode.M_PASS_13:
                case ErrorMessageCode.M_PASS_14:
                case ErrorMessageCode.M_PASS_16:
                case ErrorMessageCode.M_PASS_99:
                case ErrorMessageCode.M_USER_26:
                case ErrorMessageCode.M_PASS_17:
                case ErrorMessageCode.M_PASS_18:
                // M_PASS_19 is the last label of this group and the last code RawValue maps. This
                // keeps the 70 M- codes here in step with the 70 in RawValue and TitleString.
                case ErrorMessageCode.M_PASS_19:
                    // string.Format runs before Unescape. Placeholder braces are therefore read
                    // from the raw resource text, and a literal brace must be doubled there, or
                    // Format throws FormatException. Unescape then also runs over the inserted
                    // code text. A resource with no {0} placeholder simply drops the code. For
                    // example, the resource text "Error ({0})\\nRetry" with a code rendered as E01
                    // gives "Error (E01)", a line break, then "Retry".
                    return Unescape(string.Format(ResourceLoader.GetString(code.RawValue()),
                                                   appErrorCode.Code()));

                // Raises the same exception type as RawValue and TitleString, with the method name
                // in the text so the failing lookup can be identified.
                default:
                    // An integer cast to ErrorMessageCode that matches no member lands here before
                    // any lookup or any call on appErrorCode. No resource is read for it and
                    // Code() is not invoked.
                    throw new NotImplementedException($"ErrorMessageCode.MessageString({code}) not implemented.");
            }
        }

        /// <summary>
        /// Looks up any resource by its name and unescapes it, without string.Format. Braces in
        /// that text are therefore shown as written, and no error code is inserted. A resource name
        /// that fails the lookup behaves however ResourceLoader.GetString behaves, and a null
        /// result then throws in Unescape.
        /// </summary>
        public static string GetMFIErrorMessage(this string ResourceName)
        {
            // The result is not cached, so each call repeats the resource lookup and the unescape.
            return Unescape(ResourceLoader.GetString(ResourceName));
        }

        /// <summary>
        /// Converts escape sequences in resource text into real characters through Regex.Unescape,
        /// for example a literal backslash-n becoming a line break and backslash-u followed by four
        /// hex digits becoming that character. It is the last step of every message path here, so
        /// text shown to the user never keeps the backslash forms. A null argument throws
        /// ArgumentNullException, and a malformed escape, such as a lone backslash at the end of
        /// the text, throws ArgumentException. Because of this, any backslash meant to be shown
        /// literally must be written doubled in the resource.
        /// </summary>
        private static string Unescape(string str)
        {
            // Applied only to resource text. It is not safe to call twice on the same string,
            // because a doubled backslash becomes single after the first pass and would be read as
            // an escape on the second.
            return Regex.Unescape(str);
        }
    }
}
