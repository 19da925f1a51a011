/*
 * Reads a registration-check response: plain strings default to empty, and the flag and code
 * fields are parsed through TextUtil into the enums declared here, each with its own fallback.
 */
using BRIVAREN.Helper.Text;
using BRIVAREN.Response;

namespace BRIVAREN.Server
{
    public class SPFenranorRegistInfoCheckResponseData
    {
        public enum NotAvailableFlg
        {
            available = 0,
            notAvailable = 1
        }
        public enum AppUpDecisionCode
        {
            available = 0,
            versionUp = 1,
            versionUpOptional = 2
        }
        public enum UserInfoRegisterFlg
        {
            registered = 0,
            unregistered = 1
        }
        /// <summary>
        /// No member is 0, so default(TransferType) names no member; the factory passes
        /// normalLaunch as the fallback instead.
        /// </summary>
        public enum TransferType
        {
            normalLaunch = 1,
            mailTransfer = 2,
            mailTransferSelectFenranor = 3
        }
        public enum AnonymousFenranorFlg
        {
            anonymous = 1,
            otherwise = 0
        }

        public string SC_SessionID;
        public string CM_ScreenID;
        public string VA_UrlPrefix;
        public NotAvailableFlg VA_NotAvailableFlg;
        public AppUpDecisionCode VA_AppUpDecisionCode;
        public string VA_AppUpURL;
        /// <summary>
        /// The only nullable enum here: it goes through EnumOrNull, so unreadable text leaves it
        /// null rather than picking a member.
        /// </summary>
        public UserInfoRegisterFlg? VA_UserInfoRegisterFlg;
        public TransferType VA_TransferType;
        public string VA_ApplicationStartUrl;
        public string VA_DefaultIDm;
        public AnonymousFenranorFlg VA_AnonymousFenranorFlg;

        /// <summary>
        /// A missing entry is turned into an empty string before each TextUtil call, so those
        /// helpers receive text, never null.
        /// </summary>
        public static SPFenranorRegistInfoCheckResponseData FromTargetDataContents(TargetDataContents contents)
        {
            var result = new SPFenranorRegistInfoCheckResponseData
            {
                SC_SessionID = contents["SC_SessionID"]?.Text ?? "",
                CM_ScreenID = contents["CM_ScreenID"]?.Text ?? "",
                VA_UrlPrefix = contents["VA_UrlPrefix"]?.Text ?? "",
                VA_NotAvailableFlg = TextUtil.EnumOrDefault((contents["VA_NotAvailableFlg"]?.Text ?? ""), NotAvailableFlg.available),
                VA_AppUpDecisionCode = TextUtil.EnumOrDefault((contents["VA_AppUpDecisionCode"]?.Text ?? ""), AppUpDecisionCode.available),
                VA_AppUpURL = contents["VA_AppUpURL"]?.Text ?? "",
                VA_UserInfoRegisterFlg = TextUtil.EnumOrNull<UserInfoRegisterFlg>((contents["VA_UserInfoRegisterFlg"]?.Text ?? "")),
                VA_TransferType = TextUtil.EnumOrDefault((contents["VA_TransferType"]?.Text ?? ""), TransferType.normalLaunch),
                VA_ApplicationStartUrl = contents["VA_ApplicationStartUrl"]?.Text ?? "",
                VA_DefaultIDm = contents["VA_DefaultIDm"]?.Text ?? "",
                VA_AnonymousFenranorFlg = TextUtil.EnumOrDefault((contents["VA_AnonymousFenranorFlg"]?.Text ?? ""), AnonymousFenranorFlg.anonymous)
            };
            return result;
        }
    }
}
