/*
 * Translates ApplicationErrorCode values into the forms the rest of the app uses: a raw string
 * code, an ErrorMessageCode for the error dialog, a second ErrorMessageCode for card-face text,
 * and the title and body strings built from those keys. It also works in the other direction,
 * turning an HTTP status code or a thrown exception into an ApplicationErrorCode. A failed request
 * can therefore pass through FromHttpServerError or FromConnectionLibraryError, then into Message
 * or CardFaceMessage, then into the string helpers. RawValue, Message and CardFaceMessage throw
 * NotImplementedException for any member they don't list, so a new enum member needs a case in
 * every one of those switches that will see it.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace BRIVAREN.Constants {

    /// <summary>
    /// Holds no fields, so each result depends only on the argument and on the ErrorMessageCode
    /// helpers that the string methods call.
    /// </summary>
    public static class ApplicationErrorCodeExtensions {
        /// <summary>
        /// Returns the member's string code through an explicit table, not through the enum's
        /// ToString. In every listed case the string is spelled exactly like the member name: C101
        /// yields "C101" and POINT_MEMBER_OFF yields "POINT_MEMBER_OFF". A member with no case
        /// reaches the default and throws instead of falling back to its name, and so does a value
        /// cast from an integer that matches no member. Renaming a member changes its case label
        /// but leaves the returned literal unchanged unless the literal is edited too.
        /// </summary>
        public static string RawValue(this ApplicationErrorCode code)
        {
            switch (code)
            {
            // C codes come in two runs, C001–C009 and C101–C111. Neither FromHttpServerError nor
            // FromConnectionLibraryError at the bottom produces either run.
            case ApplicationErrorCode.C001: return "C001";
            case ApplicationErrorCode.C002: return "C002";
            case ApplicationErrorCode.C003: return "C003";
            case ApplicationErrorCode.C004: return "C004";
            case ApplicationErrorCode.C005: return "C005";
            case ApplicationErrorCode.C006: return "C006";
            case ApplicationErrorCode.C007: return "C007";
            case ApplicationErrorCode.C008: return "C008";
            case ApplicationErrorCode.C009: return "C009";
            case ApplicationErrorCode.C101: return "C101";
            case ApplicationErrorCode.C102: return "C102";
            case ApplicationErrorCode.C103: return "C103";
            case ApplicationErrorCode.C104: return "C104";
            case ApplicationErrorCode.C105: return "C105";
            case ApplicationErrorCode.C106: return "C106";
            case ApplicationErrorCode.C107: return "C107";
            case ApplicationErrorCode.C108: return "C108";
            case ApplicationErrorCode.C109: return "C109";
            case ApplicationErrorCode.C110: return "C110";
            case ApplicationErrorCode.C111: return "C111";
            // H001–H024 are the codes that FromHttpServerError returns. H001–H015 and H017–H022
            // each stand for one status code. H016, H023 and H024 are catch-alls for other 4xx
            // statuses, other 5xx statuses and any other non-2xx status.
            case ApplicationErrorCode.H001: return "H001";
            case ApplicationErrorCode.H002: return "H002";
            case ApplicationErrorCode.H003: return "H003";
            case ApplicationErrorCode.H004: return "H004";
            case ApplicationErrorCode.H005: return "H005";
            case ApplicationErrorCode.H006: return "H006";
            case ApplicationErrorCode.H007: return "H007";
            case ApplicationErrorCode.H008: return "H008";
            case ApplicationErrorCode.H009: return "H009";
            case ApplicationErrorCode.H010: return "H010";
            case ApplicationErrorCode.H011: return "H011";
            case ApplicationErrorCode.H012: return "H012";
            case ApplicationErrorCode.H013: return "H013";
            case ApplicationErrorCode.H014: return "H014";
            case ApplicationErrorCode.H015: return "H015";
            case ApplicationErrorCode.H016: return "H016";
            case ApplicationErrorCode.H017: return "H017";
            case ApplicationErrorCode.H018: return "H018";
            case ApplicationErrorCode.H019: return "H019";
            case ApplicationErrorCode.H020: return "H020";
            case ApplicationErrorCode.H021: return "H021";
            case ApplicationErrorCode.H022: return "H022";
            case ApplicationErrorCode.H023: return "H023";
            case ApplicationErrorCode.H024: return "H024";
            // N001–N045 form one block. Of these, FromConnectionLibraryError returns only N001,
            // N004 and N045, and Message sends all 45 to the same connection message.
            case ApplicationErrorCode.N001: return "N001";
            case ApplicationErrorCode.N002: return "N002";
            case ApplicationErrorCode.N003: return "N003";
            case ApplicationErrorCode.N004: return "N004";
            case ApplicationErrorCode.N005: return "N005";
            case ApplicationErrorCode.N006: return "N006";
            case ApplicationErrorCode.N007: return "N007";
            case ApplicationErrorCode.N008: return "N008";
            case ApplicationErrorCode.N009: return "N009";
            case ApplicationErrorCode.N010: return "N010";
            case ApplicationErrorCode.N011: return "N011";
            case ApplicationErrorCode.N012: return "N012";
            case ApplicationErrorCode.N013: return "N013";
            case ApplicationErrorCode.N014: return "N014";
            case ApplicationErrorCode.N015: return "N015";
            case ApplicationErrorCode.N016: return "N016";
            case ApplicationErrorCode.N017: return "N017";
            case ApplicationErrorCode.N018: return "N018";
            case ApplicationErrorCode.N019: return "N019";
            case ApplicationErrorCode.N020: return "N020";
            case ApplicationErrorCode.N021: return "N021";
            case ApplicationErrorCode.N022: return "N022";
            case ApplicationErrorCode.N023: return "N023";
            case ApplicationErrorCode.N024: return "N024";
            case ApplicationErrorCode.N025: return "N025";
            case ApplicationErrorCode.N026: return "N026";
            case ApplicationErrorCode.N027: return "N027";
            case ApplicationErrorCode.N028: return "N028";
            case ApplicationErrorCode.N029: return "N029";
            case ApplicationErrorCode.N030: return "N030";
            case ApplicationErrorCode.N031: return "N031";
            case ApplicationErrorCode.N032: return "N032";
            case ApplicationErrorCode.N033: return "N033";
            case ApplicationErrorCode.N034: return "N034";
            case ApplicationErrorCode.N035: return "N035";
            case ApplicationErrorCode.N036: return "N036";
            case ApplicationErrorCode.N037: return "N037";
            case ApplicationErrorCode.N038: return "N038";
            case ApplicationErrorCode.N039: return "N039";
            case ApplicationErrorCode.N040: return "N040";
            case ApplicationErrorCode.N041: return "N041";
            case ApplicationErrorCode.N042: return "N042";
            case ApplicationErrorCode.N043: return "N043";
            case ApplicationErrorCode.N044: return "N044";
            case ApplicationErrorCode.N045: return "N045";
            // The U numbering skips U062 and U068, both here and in Message and CardFaceMessage.
            // Keep the skips the same in every switch: a member listed in one switch but not
            // another would pass one call and throw on the next.
            case ApplicationErrorCode.U001: return "U001";
            case ApplicationErrorCode.U002: return "U002";
            case ApplicationErrorCode.U003: return "U003";
            case ApplicationErrorCode.U004: return "U004";
            case ApplicationErrorCode.U005: return "U005";
            case ApplicationErrorCode.U006: return "U006";
            case ApplicationErrorCode.U007: return "U007";
            case ApplicationErrorCode.U008: return "U008";
            case ApplicationErrorCode.U009: return "U009";
            case ApplicationErrorCode.U010: return "U010";
            case ApplicationErrorCode.U011: return "U011";
            case ApplicationErrorCode.U012: return "U012";
            case ApplicationErrorCode.U013: return "U013";
            case ApplicationErrorCode.U014: return "U014";
            case ApplicationErrorCode.U015: return "U015";
            case ApplicationErrorCode.U016: return "U016";
            case ApplicationErrorCode.U017: return "U017";
            case ApplicationErrorCode.U018: return "U018";
            case ApplicationErrorCode.U019: return "U019";
            case ApplicationErrorCode.U020: return "U020";
            case ApplicationErrorCode.U021: return "U021";
            case ApplicationErrorCode.U022: return "U022";
            case ApplicationErrorCode.U023: return "U023";
            case ApplicationErrorCode.U024: return "U024";
            case ApplicationErrorCode.U025: return "U025";
            case ApplicationErrorCode.U026: return "U026";
            case ApplicationErrorCode.U027: return "U027";
            case ApplicationErrorCode.U028: return "U028";
            case ApplicationErrorCode.U029: return "U029";
            case ApplicationErrorCode.U030: return "U030";
            case ApplicationErrorCode.U031: return "U031";
            case ApplicationErrorCode.U032: return "U032";
            case ApplicationErrorCode.U033: return "U033";
            case ApplicationErrorCode.U034: return "U034";
            case ApplicationErrorCode.U035: return "U035";
            case ApplicationErrorCode.U036: return "U036";
            case ApplicationErrorCode.U037: return "U037";
            case ApplicationErrorCode.U038: return "U038";
            case ApplicationErrorCode.U039: return "U039";
            case ApplicationErrorCode.U040: return "U040";
            case ApplicationErrorCode.U041: return "U041";
            case ApplicationErrorCode.U042: return "U042";
            case ApplicationErrorCode.U043: return "U043";
            case ApplicationErrorCode.U044: return "U044";
            case ApplicationErrorCode.U045: return "U045";
            case ApplicationErrorCode.U046: return "U046";
            case ApplicationErrorCode.U047: return "U047";
            case ApplicationErrorCode.U048: return "U048";
            case ApplicationErrorCode.U049: return "U049";
            case ApplicationErrorCode.U050: return "U050";
            case ApplicationErrorCode.U051: return "U051";
            case ApplicationErrorCode.U052: return "U052";
            case ApplicationErrorCode.U053: return "U053";
            case ApplicationErrorCode.U054: return "U054";
            case ApplicationErrorCode.U055: return "U055";
            case ApplicationErrorCode.U056: return "U056";
            case ApplicationErrorCode.U057: return "U057";
            case ApplicationErrorCode.U058: return "U058";
            case ApplicationErrorCode.U059: return "U059";
            case ApplicationErrorCode.U060: return "U060";
            case ApplicationErrorCode.U061: return "U061";
            case ApplicationErrorCode.U063: return "U063";
            case ApplicationErrorCode.U064: return "U064";
            case ApplicationErrorCode.U065: return "U065";
            case ApplicationErrorCode.U066: return "U066";
            case ApplicationErrorCode.U067: return "U067";
            case ApplicationErrorCode.U069: return "U069";
            case ApplicationErrorCode.U070: return "U070";
            case ApplicationErrorCode.U071: return "U071";
            case ApplicationErrorCode.U072: return "U072";
            case ApplicationErrorCode.U073: return "U073";
            case ApplicationErrorCode.U074: return "U074";
            case ApplicationErrorCode.U075: return "U075";
            case ApplicationErrorCode.U076: return "U076";
            case ApplicationErrorCode.U077: return "U077";
            // T001–T016 run in order and then jump to T999. No T code has a case in
            // CardFaceMessage, so only the dialog path can render them.
            case ApplicationErrorCode.T001: return "T001";
            case ApplicationErrorCode.T002: return "T002";
            case ApplicationErrorCode.T003: return "T003";
            case ApplicationErrorCode.T004: return "T004";
            case ApplicationErrorCode.T005: return "T005";
            case ApplicationErrorCode.T006: return "T006";
            case ApplicationErrorCode.T007: return "T007";
            case ApplicationErrorCode.T008: return "T008";
            case ApplicationErrorCode.T009: return "T009";
            case ApplicationErrorCode.T010: return "T010";
            case ApplicationErrorCode.T011: return "T011";
            case ApplicationErrorCode.T012: return "T012";
            case ApplicationErrorCode.T013: return "T013";
            case ApplicationErrorCode.T014: return "T014";
            case ApplicationErrorCode.T015: return "T015";
            case ApplicationErrorCode.T016: return "T016";
            case ApplicationErrorCode.T999: return "T999";
            // From here on the members are descriptive names rather than letter-number codes. The
            // returned string is still the member name exactly, underscores and casing included,
            // so requestParameterError keeps its lower-case first letter.
            case ApplicationErrorCode.POINT_MEMBER_OFF: return "POINT_MEMBER_OFF";
            case ApplicationErrorCode.E_STD_01_010_008: return "E_STD_01_010_008";
            case ApplicationErrorCode.ApplicationError204: return "ApplicationError204";
            case ApplicationErrorCode.ApplicationError207: return "ApplicationError207";
            case ApplicationErrorCode.OverlappingSeasonTicket: return "OverlappingSeasonTicket";
            case ApplicationErrorCode.ErrorDialogFromDateOfUse2: return "ErrorDialogFromDateOfUse2";
            case ApplicationErrorCode.SpecialFareMessage: return "SpecialFareMessage";
            case ApplicationErrorCode.SchoolNewReservationCondition: return "SchoolNewReservationCondition";
            case ApplicationErrorCode.SchoolPass_NoPaymentMethod: return "SchoolPass_NoPaymentMethod";
            case ApplicationErrorCode.SchoolPass_HistoryContinue_InProgress: return "SchoolPass_HistoryContinue_InProgress";
            case ApplicationErrorCode.SchoolPass_StationStop: return "SchoolPass_StationStop";
            case ApplicationErrorCode.SchoolPassErrorNoControlInformationFound: return "SchoolPassErrorNoControlInformationFound";
            case ApplicationErrorCode.CheckSchoolPassReservationDeterFailed: return "CheckSchoolPassReservationDeterFailed";
            case ApplicationErrorCode.NotImplemented_05020_000_02_OP: return "NotImplemented_05020_000_02_OP";
            case ApplicationErrorCode.NotImplemented_05022_000_02_OP: return "NotImplemented_05022_000_02_OP";
            case ApplicationErrorCode.NotImplemented_05023_000_02_OP: return "NotImplemented_05023_000_02_OP";
            case ApplicationErrorCode.NotImplemented_05024_000_02_OP: return "NotImplemented_05024_000_02_OP";
            case ApplicationErrorCode.NotImplemented_05026_000_02_OP: return "NotImplemented_05026_000_02_OP";
            case ApplicationErrorCode.NotImplemented_05028_000_02_OP: return "NotImplemented_05028_000_02_OP";
            case ApplicationErrorCode.NotImplemented_05029_000_02_OP: return "NotImplemented_05029_000_02_OP";
            case ApplicationErrorCode.NotImplemented_05033_000_02_OP: return "NotImplemented_05033_000_02_OP";
            case ApplicationErrorCode.NotImplemented_05034_000_02_OP: return "NotImplemented_05034_000_02_OP";
            case ApplicationErrorCode.NotImplemented_05035_000_02_OP: return "NotImplemented_05035_000_02_OP";
            case ApplicationErrorCode.NotImplemented_05036_000_02_OP: return "NotImplemented_05036_000_02_OP";
            case ApplicationErrorCode.NotImplemented_05037_000_02_OP: return "NotImplemented_05037_000_02_OP";
            case ApplicationErrorCode.NotImplemented_05038_000_02_OP: return "NotImplemented_05038_000_02_OP";
            case ApplicationErrorCode.LackSelectImage: return "LackSelectImage";
            case ApplicationErrorCode.requestParameterError: return "requestParameterError";
            case ApplicationErrorCode.Content_Network_Closed: return "Content_Network_Closed";
            case ApplicationErrorCode.webApiCallElse: return "webApiCallElse";
            case ApplicationErrorCode.WAFunexpectedMaintenanceInformation: return "WAFunexpectedMaintenanceInformation";
            case ApplicationErrorCode.SystemError: return "SystemError";
            case ApplicationErrorCode.Unknown: return "Unknown";
            case ApplicationErrorCode.TEST: return "TEST";
            case ApplicationErrorCode.CAMERA_INITIALIZE_STARTUP_FAILED: return "CAMERA_INITIALIZE_STARTUP_FAILED";
            case ApplicationErrorCode.GetAcquisitionThreeDSecureResult: return "GetAcquisitionThreeDSecureResult";
            // Reached only for a value with no case above. The interpolation prints the member
            // name for a defined member, or the bare number for a value cast from an integer that
            // matches no member, so the exception text shows which case is absent.
            default: throw new NotImplementedException($"ApplicationErrorCode.RawValue({code}) not implemented.");
            }
        }
        /// <summary>
        /// Alias for RawValue: same string, and the same exception for unlisted members.
        /// </summary>
        public static string Code(this ApplicationErrorCode code) { return code.RawValue(); }
        /// <summary>
        /// Picks the dialog message key for a code. The mapping is many-to-one: C003 and C004 both
        /// give M_ISSU_01, and all 45 N codes give M_CONN_01, so those codes show the same message.
        /// The case list covers the same members as RawValue, so any member RawValue accepts is
        /// accepted here too. An unlisted member throws with "Message(...)" in the exception text.
        /// </summary>
        public static ErrorMessageCode Message(this ApplicationErrorCode code)
        {
            switch (code)
            {
            // C001 and C002 map to ERRMSG_ keys. The rest of the C block maps to M_ISSU_*
            // (C003–C009) or M_SUIC_* (C101–C111), with sharing inside each group; for example
            // C005, C006, C008 and C009 all give M_ISSU_02.
            case ApplicationErrorCode.C001: return ErrorMessageCode.ERRMSG_DATA_CNT;
            case ApplicationErrorCode.C002: return ErrorMessageCode.ERRMSG_ARG_FRM_URL;
            case ApplicationErrorCode.C003: return ErrorMessageCode.M_ISSU_01;
            case ApplicationErrorCode.C004: return ErrorMessageCode.M_ISSU_01;
            case ApplicationErrorCode.C005: return ErrorMessageCode.M_ISSU_02;
            case ApplicationErrorCode.C006: return ErrorMessageCode.M_ISSU_02;
            case ApplicationErrorCode.C007: return ErrorMessageCode.M_ISSU_03;
            case ApplicationErrorCode.C008: return ErrorMessageCode.M_ISSU_02;
            case ApplicationErrorCode.C009: return ErrorMessageCode.M_ISSU_02;
            case ApplicationErrorCode.C101: return ErrorMessageCode.M_SUIC_01;
            case ApplicationErrorCode.C102: return ErrorMessageCode.M_SUIC_01;
            case ApplicationErrorCode.C103: return ErrorMessageCode.M_SUIC_02;
            case ApplicationErrorCode.C104: return ErrorMessageCode.M_SUIC_02;
            case ApplicationErrorCode.C105: return ErrorMessageCode.M_SUIC_03;
            case ApplicationErrorCode.C106: return ErrorMessageCode.M_SUIC_04;
            case ApplicationErrorCode.C107: return ErrorMessageCode.M_SUIC_05;
            case ApplicationErrorCode.C108: return ErrorMessageCode.M_SUIC_06;
            case ApplicationErrorCode.C109: return ErrorMessageCode.M_SUIC_06;
            case ApplicationErrorCode.C110: return ErrorMessageCode.M_SUIC_02;
            case ApplicationErrorCode.C111: return ErrorMessageCode.M_SUIC_02;
            // H001–H015 follow the status codes that FromHttpServerError assigned them, not the H
            // number: H003 gets ERRMSG_CON_HTTP_403 because status 402 has no dedicated H code.
            // Tracing 402: FromHttpServerError finds no exact case, 402/100 is 4, so it returns
            // H016, which maps to M_CONN_01 here.
            case ApplicationErrorCode.H001: return ErrorMessageCode.ERRMSG_CON_HTTP_400;
            case ApplicationErrorCode.H002: return ErrorMessageCode.ERRMSG_CON_HTTP_401;
            case ApplicationErrorCode.H003: return ErrorMessageCode.ERRMSG_CON_HTTP_403;
            case ApplicationErrorCode.H004: return ErrorMessageCode.ERRMSG_CON_HTTP_404;
            case ApplicationErrorCode.H005: return ErrorMessageCode.ERRMSG_CON_HTTP_405;
            case ApplicationErrorCode.H006: return ErrorMessageCode.ERRMSG_CON_HTTP_406;
            case ApplicationErrorCode.H007: return ErrorMessageCode.ERRMSG_CON_HTTP_407;
            case ApplicationErrorCode.H008: return ErrorMessageCode.ERRMSG_CON_HTTP_408;
            case ApplicationErrorCode.H009: return ErrorMessageCode.ERRMSG_CON_HTTP_409;
            case ApplicationErrorCode.H010: return ErrorMessageCode.ERRMSG_CON_HTTP_410;
            case ApplicationErrorCode.H011: return ErrorMessageCode.ERRMSG_CON_HTTP_411;
            case ApplicationErrorCode.H012: return ErrorMessageCode.ERRMSG_CON_HTTP_412;
            case ApplicationErrorCode.H013: return ErrorMessageCode.ERRMSG_CON_HTTP_413;
            case ApplicationErrorCode.H014: return ErrorMessageCode.ERRMSG_CON_HTTP_414;
            case ApplicationErrorCode.H015: return ErrorMessageCode.ERRMSG_CON_HTTP_415;
            // H016 is the catch-all for unlisted 4xx statuses, and it gets the general connection
            // message M_CONN_01 rather than an HTTP-specific key. H023 and H024 below do the same.
            case ApplicationErrorCode.H016: return ErrorMessageCode.M_CONN_01;
            // H017–H022 line up with statuses 500–505 in the same way that H001–H015 line up with
            // the 4xx statuses.
            case ApplicationErrorCode.H017: return ErrorMessageCode.ERRMSG_CON_HTTP_500;
            case ApplicationErrorCode.H018: return ErrorMessageCode.ERRMSG_CON_HTTP_501;
            case ApplicationErrorCode.H019: return ErrorMessageCode.ERRMSG_CON_HTTP_502;
            case ApplicationErrorCode.H020: return ErrorMessageCode.ERRMSG_CON_HTTP_503;
            case ApplicationErrorCode.H021: return ErrorMessageCode.ERRMSG_CON_HTTP_504;
            case ApplicationErrorCode.H022: return ErrorMessageCode.ERRMSG_CON_HTTP_505;
            case ApplicationErrorCode.H023: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.H024: return ErrorMessageCode.M_CONN_01;
            // Every N code maps to M_CONN_01, so the exception-derived codes N001, N004 and N045
            // share one message key. Only RawValue keeps them apart.
            case ApplicationErrorCode.N001: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N002: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N003: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N004: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N005: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N006: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N007: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N008: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N009: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N010: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N011: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N012: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N013: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N014: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N015: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N016: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N017: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N018: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N019: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N020: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N021: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N022: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N023: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N024: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N025: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N026: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N027: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N028: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N029: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N030: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N031: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N032: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N033: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N034: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N035: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N036: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N037: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N038: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N039: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N040: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N041: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N042: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N043: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N044: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.N045: return ErrorMessageCode.M_CONN_01;
            // U001–U015 map to M_LGIN_* keys, and U016 onward mostly maps to M_USER_* keys, with
            // heavy sharing. M_USER_01 alone covers U016, U020, U023, U029, U032, U035, U038,
            // U041, U042, U044, U047, U050, U052, U055 and U059.
            case ApplicationErrorCode.U001: return ErrorMessageCode.M_LGIN_01;
            case ApplicationErrorCode.U002: return ErrorMessageCode.M_LGIN_02;
            case ApplicationErrorCode.U003: return ErrorMessageCode.M_LGIN_02;
            case ApplicationErrorCode.U004: return ErrorMessageCode.M_LGIN_02;
            case ApplicationErrorCode.U005: return ErrorMessageCode.M_LGIN_03;
            case ApplicationErrorCode.U006: return ErrorMessageCode.M_LGIN_03;
            case ApplicationErrorCode.U007: return ErrorMessageCode.M_LGIN_04;
            case ApplicationErrorCode.U008: return ErrorMessageCode.M_LGIN_04;
            case ApplicationErrorCode.U009: return ErrorMessageCode.M_LGIN_05;
            case ApplicationErrorCode.U010: return ErrorMessageCode.M_LGIN_06;
            case ApplicationErrorCode.U011: return ErrorMessageCode.M_LGIN_06;
            case ApplicationErrorCode.U012: return ErrorMessageCode.M_LGIN_07;
            case ApplicationErrorCode.U013: return ErrorMessageCode.M_LGIN_08;
            case ApplicationErrorCode.U014: return ErrorMessageCode.M_LGIN_08;
            case ApplicationErrorCode.U015: return ErrorMessageCode.M_LGIN_08;
            case ApplicationErrorCode.U016: return ErrorMessageCode.M_USER_01;
            case ApplicationErrorCode.U017: return ErrorMessageCode.M_USER_02;
            case ApplicationErrorCode.U018: return ErrorMessageCode.M_USER_03;
            case ApplicationErrorCode.U019: return ErrorMessageCode.M_USER_03;
            case ApplicationErrorCode.U020: return ErrorMessageCode.M_USER_01;
            case ApplicationErrorCode.U021: return ErrorMessageCode.M_USER_05;
            case ApplicationErrorCode.U022: return ErrorMessageCode.M_USER_05;
            case ApplicationErrorCode.U023: return ErrorMessageCode.M_USER_01;
            case ApplicationErrorCode.U024: return ErrorMessageCode.M_USER_05;
            case ApplicationErrorCode.U025: return ErrorMessageCode.M_USER_05;
            case ApplicationErrorCode.U026: return ErrorMessageCode.M_USER_04;
            case ApplicationErrorCode.U027: return ErrorMessageCode.M_USER_06;
            case ApplicationErrorCode.U028: return ErrorMessageCode.M_USER_07;
            case ApplicationErrorCode.U029: return ErrorMessageCode.M_USER_01;
            case ApplicationErrorCode.U030: return ErrorMessageCode.M_USER_09;
            case ApplicationErrorCode.U031: return ErrorMessageCode.M_USER_10;
            case ApplicationErrorCode.U032: return ErrorMessageCode.M_USER_01;
            case ApplicationErrorCode.U033: return ErrorMessageCode.M_USER_09;
            case ApplicationErrorCode.U034: return ErrorMessageCode.M_USER_10;
            case ApplicationErrorCode.U035: return ErrorMessageCode.M_USER_01;
            case ApplicationErrorCode.U036: return ErrorMessageCode.M_USER_09;
            case ApplicationErrorCode.U037: return ErrorMessageCode.M_USER_11;
            case ApplicationErrorCode.U038: return ErrorMessageCode.M_USER_01;
            case ApplicationErrorCode.U039: return ErrorMessageCode.M_USER_09;
            case ApplicationErrorCode.U040: return ErrorMessageCode.M_USER_11;
            case ApplicationErrorCode.U041: return ErrorMessageCode.M_USER_01;
            case ApplicationErrorCode.U042: return ErrorMessageCode.M_USER_01;
            case ApplicationErrorCode.U043: return ErrorMessageCode.M_USER_13;
            case ApplicationErrorCode.U044: return ErrorMessageCode.M_USER_01;
            case ApplicationErrorCode.U045: return ErrorMessageCode.M_USER_14;
            case ApplicationErrorCode.U046: return ErrorMessageCode.M_USER_12;
            case ApplicationErrorCode.U047: return ErrorMessageCode.M_USER_01;
            case ApplicationErrorCode.U048: return ErrorMessageCode.M_USER_15;
            case ApplicationErrorCode.U049: return ErrorMessageCode.M_USER_12;
            case ApplicationErrorCode.U050: return ErrorMessageCode.M_USER_01;
            case ApplicationErrorCode.U051: return ErrorMessageCode.M_USER_16;
            case ApplicationErrorCode.U052: return ErrorMessageCode.M_USER_01;
            case ApplicationErrorCode.U053: return ErrorMessageCode.M_USER_07;
            case ApplicationErrorCode.U054: return ErrorMessageCode.M_USER_08;
            case ApplicationErrorCode.U055: return ErrorMessageCode.M_USER_01;
            case ApplicationErrorCode.U056: return ErrorMessageCode.M_USER_17;
            case ApplicationErrorCode.U057: return ErrorMessageCode.M_USER_24;
            case ApplicationErrorCode.U058: return ErrorMessageCode.M_USER_12;
            case ApplicationErrorCode.U059: return ErrorMessageCode.M_USER_01;
            case ApplicationErrorCode.U060: return ErrorMessageCode.M_USER_12;
            case ApplicationErrorCode.U061: return ErrorMessageCode.M_USER_20;
            // U063–U067 break from the M_USER_* pattern and map one-to-one onto M_GREN_01 through
            // M_GREN_05.
            case ApplicationErrorCode.U063: return ErrorMessageCode.M_GREN_01;
            case ApplicationErrorCode.U064: return ErrorMessageCode.M_GREN_02;
            case ApplicationErrorCode.U065: return ErrorMessageCode.M_GREN_03;
            case ApplicationErrorCode.U066: return ErrorMessageCode.M_GREN_04;
            case ApplicationErrorCode.U067: return ErrorMessageCode.M_GREN_05;
            case ApplicationErrorCode.U069: return ErrorMessageCode.M_USER_22;
            case ApplicationErrorCode.U070: return ErrorMessageCode.M_USER_12;
            case ApplicationErrorCode.U071: return ErrorMessageCode.M_USER_06;
            case ApplicationErrorCode.U072: return ErrorMessageCode.M_USER_02;
            case ApplicationErrorCode.U073: return ErrorMessageCode.M_USER_03;
            case ApplicationErrorCode.U074: return ErrorMessageCode.M_USER_03;
            // U075–U077 are the last U codes. Unlike the rest of the U block, they have no case in
            // CardFaceMessage.
            case ApplicationErrorCode.U075: return ErrorMessageCode.M_USER_23;
            case ApplicationErrorCode.U076: return ErrorMessageCode.M_USER_23;
            case ApplicationErrorCode.U077: return ErrorMessageCode.M_USER_25;
            // T codes map mostly one-to-one onto M_PASS_* keys, with two exceptions. T013 reuses
            // M_PASS_09 along with T009. T016 takes M_PASS_16 after T015 took M_PASS_14, so this
            // switch never returns M_PASS_15.
            case ApplicationErrorCode.T001: return ErrorMessageCode.M_PASS_01;
            case ApplicationErrorCode.T002: return ErrorMessageCode.M_PASS_02;
            case ApplicationErrorCode.T003: return ErrorMessageCode.M_PASS_03;
            case ApplicationErrorCode.T004: return ErrorMessageCode.M_PASS_04;
            case ApplicationErrorCode.T005: return ErrorMessageCode.M_PASS_05;
            case ApplicationErrorCode.T006: return ErrorMessageCode.M_PASS_06;
            case ApplicationErrorCode.T007: return ErrorMessageCode.M_PASS_07;
            case ApplicationErrorCode.T008: return ErrorMessageCode.M_PASS_08;
            case ApplicationErrorCode.T009: return ErrorMessageCode.M_PASS_09;
            case ApplicationErrorCode.T010: return ErrorMessageCode.M_PASS_10;
            case ApplicationErrorCode.T011: return ErrorMessageCode.M_PASS_11;
            case ApplicationErrorCode.T012: return ErrorMessageCode.M_PASS_12;
            case ApplicationErrorCode.T013: return ErrorMessageCode.M_PASS_09;
            case ApplicationErrorCode.T014: return ErrorMessageCode.M_PASS_13;
            case ApplicationErrorCode.T015: return ErrorMessageCode.M_PASS_14;
            case ApplicationErrorCode.T016: return ErrorMessageCode.M_PASS_16;
            // T999 shares M_PASS_99 with the long run of named school-pass codes, the
            // NotImplemented_* codes, LackSelectImage and requestParameterError below.
            case ApplicationErrorCode.T999: return ErrorMessageCode.M_PASS_99;
            // Named codes are paired onto shared keys: POINT_MEMBER_OFF with E_STD_01_010_008
            // (M_USER_26), ApplicationError204 with ErrorDialogFromDateOfUse2 (M_PASS_17), and
            // ApplicationError207 with OverlappingSeasonTicket (M_PASS_18).
            case ApplicationErrorCode.POINT_MEMBER_OFF: return ErrorMessageCode.M_USER_26;
            case ApplicationErrorCode.E_STD_01_010_008: return ErrorMessageCode.M_USER_26;
            case ApplicationErrorCode.ApplicationError204: return ErrorMessageCode.M_PASS_17;
            case ApplicationErrorCode.ErrorDialogFromDateOfUse2: return ErrorMessageCode.M_PASS_17;
            case ApplicationErrorCode.ApplicationError207: return ErrorMessageCode.M_PASS_18;
            case ApplicationErrorCode.OverlappingSeasonTicket: return ErrorMessageCode.M_PASS_18;
            case ApplicationErrorCode.SpecialFareMessage: return ErrorMessageCode.M_PASS_19;
            case ApplicationErrorCode.SchoolNewReservationCondition: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.SchoolPass_NoPaymentMethod: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.SchoolPass_HistoryContinue_InProgress: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.SchoolPass_StationStop: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.SchoolPassErrorNoControlInformationFound: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.CheckSchoolPassReservationDeterFailed: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.NotImplemented_05020_000_02_OP: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.NotImplemented_05022_000_02_OP: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.NotImplemented_05023_000_02_OP: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.NotImplemented_05024_000_02_OP: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.NotImplemented_05026_000_02_OP: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.NotImplemented_05028_000_02_OP: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.NotImplemented_05029_000_02_OP: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.NotImplemented_05033_000_02_OP: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.NotImplemented_05034_000_02_OP: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.NotImplemented_05035_000_02_OP: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.NotImplemented_05036_000_02_OP: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.NotImplemented_05037_000_02_OP: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.NotImplemented_05038_000_02_OP: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.LackSelectImage: return ErrorMessageCode.M_PASS_99;
            case ApplicationErrorCode.requestParameterError: return ErrorMessageCode.M_PASS_99;
            // These three named codes join the H catch-alls and all N codes on M_CONN_01, so the
            // dialog cannot tell them apart from an HTTP or exception-derived failure.
            case ApplicationErrorCode.Content_Network_Closed: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.webApiCallElse: return ErrorMessageCode.M_CONN_01;
            case ApplicationErrorCode.WAFunexpectedMaintenanceInformation: return ErrorMessageCode.M_CONN_01;
            // The remaining named codes, including Unknown and TEST, fall back to ERRMSG_OTHER.
            case ApplicationErrorCode.SystemError: return ErrorMessageCode.ERRMSG_OTHER;
            case ApplicationErrorCode.Unknown: return ErrorMessageCode.ERRMSG_OTHER;
            case ApplicationErrorCode.TEST: return ErrorMessageCode.ERRMSG_OTHER;
            case ApplicationErrorCode.CAMERA_INITIALIZE_STARTUP_FAILED: return ErrorMessageCode.ERRMSG_OTHER;
            case ApplicationErrorCode.GetAcquisitionThreeDSecureResult: return ErrorMessageCode.ERRMSG_OTHER;
            // Reached only by a value with no case above, such as an integer cast that matches no
            // member. The text names Message, so this failure can be told apart from the ones
            // thrown by RawValue or CardFaceMessage.
            default: throw new NotImplementedException($"ApplicationErrorCode.Message({code}) not implemented.");
            }
        }
        /// <summary>
        /// Looks up title text from the ErrorMessageCode alone; the ApplicationErrorCode is not
        /// passed on, so codes that share a message key, such as all N codes, pass the same
        /// argument to TitleString. Throws whenever Message throws.
        /// </summary>
        public static string MessageTitleString(this ApplicationErrorCode code) { return code.Message().TitleString(); }
        /// <summary>
        /// Unlike the title path, the body is built by passing MessageString both the message key
        /// and the original code. Two codes that share a key therefore reach MessageString with
        /// different arguments. Throws whenever Message throws.
        /// </summary>
        public static string MessageString(this ApplicationErrorCode code) { return code.Message().MessageString(code); }
        /// <summary>
        /// Chooses the card-face message and has just two outcomes. The H and N blocks give
        /// M_SUIC_08. The C block plus U001–U074 give M_SUIC_07. Every T code, U075–U077 and every
        /// named member reaches the default and throws. Message accepts all of those members, so
        /// the two methods are not interchangeable: check the code's block before choosing the
        /// card-face path.
        /// </summary>
        public static ErrorMessageCode CardFaceMessage(this ApplicationErrorCode code)
        {
            switch (code)
            {
            // All 24 H codes and all 45 N codes fall through to one shared return, so the card
            // face does not tell an HTTP status apart from a thrown exception.
            case ApplicationErrorCode.H001:
            case ApplicationErrorCode.H002:
            case ApplicationErrorCode.H003:
            case ApplicationErrorCode.H004:
            case ApplicationErrorCode.H005:
            case ApplicationErrorCode.H006:
            case ApplicationErrorCode.H007:
            case ApplicationErrorCode.H008:
            case ApplicationErrorCode.H009:
            case ApplicationErrorCode.H010:
            case ApplicationErrorCode.H011:
            case ApplicationErrorCode.H012:
            case ApplicationErrorCode.H013:
            case ApplicationErrorCode.H014:
            case ApplicationErrorCode.H015:
            case ApplicationErrorCode.H016:
            case ApplicationErrorCode.H017:
            case ApplicationErrorCode.H018:
            case ApplicationErrorCode.H019:
            case ApplicationErrorCode.H020:
            case ApplicationErrorCode.H021:
            case ApplicationErrorCode.H022:
            case ApplicationErrorCode.H023:
            case ApplicationErrorCode.H024:
            case ApplicationErrorCode.N001:
            case ApplicationErrorCode.N002:
            case ApplicationErrorCode.N003:
            case ApplicationErrorCode.N004:
            case ApplicationErrorCode.N005:
            case ApplicationErrorCode.N006:
            case ApplicationErrorCode.N007:
            case ApplicationErrorCode.N008:
            case ApplicationErrorCode.N009:
            case ApplicationErrorCode.N010:
            case ApplicationErrorCode.N011:
            case ApplicationErrorCode.N012:
            case ApplicationErrorCode.N013:
            case ApplicationErrorCode.N014:
            case ApplicationErrorCode.N015:
            case ApplicationErrorCode.N016:
            case ApplicationErrorCode.N017:
            case ApplicationErrorCode.N018:
            case ApplicationErrorCode.N019:
            case ApplicationErrorCode.N020:
            case ApplicationErrorCode.N021:
            case ApplicationErrorCode.N022:
            case ApplicationErrorCode.N023:
            case ApplicationErrorCode.N024:
            case ApplicationErrorCode.N025:
            case ApplicationErrorCode.N026:
            case ApplicationErrorCode.N027:
            case ApplicationErrorCode.N028:
            case ApplicationErrorCode.N029:
            case ApplicationErrorCode.N030:
            case ApplicationErrorCode.N031:
            case ApplicationErrorCode.N032:
            case ApplicationErrorCode.N033:
            case ApplicationErrorCode.N034:
            case ApplicationErrorCode.N035:
            case ApplicationErrorCode.N036:
            case ApplicationErrorCode.N037:
            case ApplicationErrorCode.N038:
            case ApplicationErrorCode.N039:
            case ApplicationErrorCode.N040:
            case ApplicationErrorCode.N041:
            case ApplicationErrorCode.N042:
            case ApplicationErrorCode.N043:
            case ApplicationErrorCode.N044:
            case ApplicationErrorCode.N045: return ErrorMessageCode.M_SUIC_08;
            // All twenty C codes and U001 through U074 fall through together. The U list keeps the
            // same U062 and U068 gaps as the other switches.
            case ApplicationErrorCode.C001:
            case ApplicationErrorCode.C002:
            case ApplicationErrorCode.C003:
            case ApplicationErrorCode.C004:
            case ApplicationErrorCode.C005:
            case ApplicationErrorCode.C006:
            case ApplicationErrorCode.C007:
            case ApplicationErrorCode.C008:
            case ApplicationErrorCode.C009:
            case ApplicationErrorCode.C101:
            case ApplicationErrorCode.C102:
            case ApplicationErrorCode.C103:
            case ApplicationErrorCode.C104:
            case ApplicationErrorCode.C105:
            case ApplicationErrorCode.C106:
            case ApplicationErrorCode.C107:
            case ApplicationErrorCode.C108:
            case ApplicationErrorCode.C109:
            case ApplicationErrorCode.C110:
            case ApplicationErrorCode.C111:
            case ApplicationErrorCode.U001:
            case ApplicationErrorCode.U002:
            case ApplicationErrorCode.U003:
            case ApplicationErrorCode.U004:
            case ApplicationErrorCode.U005:
            case ApplicationErrorCode.U006:
            case ApplicationErrorCode.U007:
            case ApplicationErrorCode.U008:
            case ApplicationErrorCode.U009:
            case ApplicationErrorCode.U010:
            case ApplicationErrorCode.U011:
            case ApplicationErrorCode.U012:
            case ApplicationErrorCode.U013:
            case ApplicationErrorCode.U014:
            case ApplicationErrorCode.U015:
            case ApplicationErrorCode.U016:
            case ApplicationErrorCode.U017:
            case ApplicationErrorCode.U018:
            case ApplicationErrorCode.U019:
            case ApplicationErrorCode.U020:
            case ApplicationErrorCode.U021:
            case ApplicationErrorCode.U022:
            case ApplicationErrorCode.U023:
            case ApplicationErrorCode.U024:
            case ApplicationErrorCode.U025:
            case ApplicationErrorCode.U026:
            case ApplicationErrorCode.U027:
            case ApplicationErrorCode.U028:
            case ApplicationErrorCode.U029:
            case ApplicationErrorCode.U030:
            case ApplicationErrorCode.U031:
            case ApplicationErrorCode.U032:
            case ApplicationErrorCode.U033:
            case ApplicationErrorCode.U034:
            case ApplicationErrorCode.U035:
            case ApplicationErrorCode.U036:
            case ApplicationErrorCode.U037:
            case ApplicationErrorCode.U038:
            case ApplicationErrorCode.U039:
            case ApplicationErrorCode.U040:
            case ApplicationErrorCode.U041:
            case ApplicationErrorCode.U042:
            case ApplicationErrorCode.U043:
            case ApplicationErrorCode.U044:
            case ApplicationErrorCode.U045:
            case ApplicationErrorCode.U046:
            case ApplicationErrorCode.U047:
            case ApplicationErrorCode.U048:
            case ApplicationErrorCode.U049:
            case ApplicationErrorCode.U050:
            case ApplicationErrorCode.U051:
            case ApplicationErrorCode.U052:
            case ApplicationErrorCode.U053:
            case ApplicationErrorCode.U054:
            case ApplicationErrorCode.U055:
            case ApplicationErrorCode.U056:
            case ApplicationErrorCode.U057:
            case ApplicationErrorCode.U058:
            case ApplicationErrorCode.U059:
            case ApplicationErrorCode.U060:
            case ApplicationErrorCode.U061:
            case ApplicationErrorCode.U063:
            case ApplicationErrorCode.U064:
            case ApplicationErrorCode.U065:
            case ApplicationErrorCode.U066:
            case ApplicationErrorCode.U067:
            case ApplicationErrorCode.U069:
            case ApplicationErrorCode.U070:
            case ApplicationErrorCode.U071:
            case ApplicationErrorCode.U072:
            case ApplicationErrorCode.U073:
            case ApplicationErrorCode.U074: return ErrorMessageCode.M_SUIC_07;
            // Reached by T codes, U075–U077, every named member and any value that matches no
            // member. The text names CardFaceMessage so the failing switch can be identified.
            default: throw new NotImplementedException($"ApplicationErrorCode.CardFaceMessage({code}) not implemented.");
            }
        }
        /// <summary>
        /// Renders card-face text by passing the card-face key and the original code to
        /// MessageString. Because CardFaceMessage runs first, this throws for the same codes: T001
        /// fails here but succeeds in MessageString.
        /// </summary>
        public static string CardFaceMessageString(this ApplicationErrorCode code) { return code.CardFaceMessage().MessageString(code); }

        /// <summary>
        /// Maps an HTTP status to an H code, or to null for any 2xx status. The checks run in a
        /// fixed order: exact 400–415 (skipping 402), then any remaining 4xx, then exact 500–505,
        /// then any remaining 5xx, then 2xx, and finally H024 for everything else. Range tests use
        /// integer division, which truncates toward zero. 451/100 is 4, giving H016; 507/100 is 5,
        /// giving H023; 204/100 is 2, giving null; 302/100 is 3, so 302 falls to H024, as do 100, 0
        /// and 600.
        /// </summary>
        public static ApplicationErrorCode? FromHttpServerError(this int statusCode)
        {
            switch (statusCode)
            {
            // Exact matches come first. 402 has no case here, so it takes the range path below and
            // becomes H016.
            case 400: return ApplicationErrorCode.H001;
            case 401: return ApplicationErrorCode.H002;
            case 403: return ApplicationErrorCode.H003;
            case 404: return ApplicationErrorCode.H004;
            case 405: return ApplicationErrorCode.H005;
            case 406: return ApplicationErrorCode.H006;
            case 407: return ApplicationErrorCode.H007;
            case 408: return ApplicationErrorCode.H008;
            case 409: return ApplicationErrorCode.H009;
            case 410: return ApplicationErrorCode.H010;
            case 411: return ApplicationErrorCode.H011;
            case 412: return ApplicationErrorCode.H012;
            case 413: return ApplicationErrorCode.H013;
            case 414: return ApplicationErrorCode.H014;
            case 415: return ApplicationErrorCode.H015;
            }
            // Must stay after the exact switch: if it ran first, it would send 400–415 to H016 as
            // well. Example: 418 misses every case above, and 418/100 is 4, so the result is H016.
            if (statusCode / 100 == 4) return ApplicationErrorCode.H016;
            // Reached only for statuses whose quotient is not 4, so the 4xx range check cannot
            // shadow these exact 5xx cases.
            switch (statusCode)
            {
            case 500: return ApplicationErrorCode.H017;
            case 501: return ApplicationErrorCode.H018;
            case 502: return ApplicationErrorCode.H019;
            case 503: return ApplicationErrorCode.H020;
            case 504: return ApplicationErrorCode.H021;
            case 505: return ApplicationErrorCode.H022;
            }
            // Catches 506–599, since each of those divides to 5; for example 599 gives H023.
            if (statusCode / 100 == 5) return ApplicationErrorCode.H023;
            // Comes after the error checks but before the fallback, so every status from 200 to
            // 299, not just 200, returns null. Negative values divide to zero or below and never
            // match here: -200/100 is -2, so -200 goes to H024.
            if (statusCode / 100 == 2) return null;
            // Fallback for 1xx, 3xx, zero, negative values and anything 600 or above; it never
            // returns null.
            return ApplicationErrorCode.H024;
        }

        /// <summary>
        /// Turns a thrown exception into an N code by its runtime type. HttpRequestException or any
        /// subclass gives N001, TaskCanceledException or any subclass gives N004, and everything
        /// else gives N045. A null argument also gives N045, because type patterns never match
        /// null. Unlike the enum switches above, this method never throws and never returns null.
        /// N002, N003 and N005–N044 are never produced here.
        /// </summary>
        public static ApplicationErrorCode FromConnectionLibraryError(this Exception ex)
        {
            switch (ex)
            {
            // Only the outer exception's type is tested. An exception that merely wraps an
            // HttpRequestException as its InnerException still goes to the default.
            case HttpRequestException e: return ApplicationErrorCode.N001;
            // TaskCanceledException derives from OperationCanceledException, but a plain
            // OperationCanceledException is not a TaskCanceledException, so it falls through to
            // N045.
            case TaskCanceledException e: return ApplicationErrorCode.N004;
            // Any other exception type, or null, lands here. In Message it shares M_CONN_01 with
            // N001 and N004, and RawValue turns it into "N045".
            default: return ApplicationErrorCode.N045;
            }
        }
    }

}
