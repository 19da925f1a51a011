/*
 * Declares request and response types for an announcement display and a recovery start. Each of
 * the two request classes exposes one string under a FormParam name. The response is built from a
 * TargetDataContents: it reads CM_ScreenID and turns each IM_MessageInfo child into a MessageInfo.
 * MessageInfo's factory converts the URL, flag and order texts to typed values at build time. It
 * keeps the start date as text and parses it only when IM_StartDate_Date is read.
 */
using Newtonsoft.Json;
using BRIVAREN.Helper.Form;
using BRIVAREN.Response;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using static BRIVAREN.Helper.Text.TextUtil;

namespace BRIVAREN.Server
{
    #region IF情報

    #region リクエストデータ

    public class CMAnnouncementRequestData
    {
        /// <summary>
        /// 復帰ID
        /// </summary>
        [FormParam(Name = "returnId")]
        public string returnId;
    }

    public class CMRecoveryStartRequestData
    {
        /// <summary>
        /// idm
        /// </summary>
        [FormParam(Name = "CM_Idm")]
        public string CM_Idm;
    }

    #endregion

    #region レスポンスデータ
    #region  200 OK

    /// <summary>
    /// D001_CM_システムメッセージ周知 画面初期表示
    /// </summary>
    public class CMAnnouncementDCResponseData
    {
        /// <summary>
        /// 画面ID
        /// </summary>
        public string CM_ScreenID;

        public List<MessageInfo> IM_MessageInfo = new List<MessageInfo>();
        /// <summary>
        /// One announcement entry. Only the start date is kept as unparsed text, and the other
        /// non-text members are converted by FromTargetDataContents.
        /// </summary>
        public class MessageInfo
        {
            /// <summary>
            /// メッセージID
            /// </summary>
            public string IM_MessageID;
            /// <summary>
            /// タイトル
            /// </summary>
            public string IM_Title;
            /// <summary>
            /// 告知開始日
            /// </summary>
            public string IM_StartDate;
            private string IM_StartDate_Format => @"yyyy/MM/dd";
            /// <summary>
            /// Returns null when IM_StartDate is null, empty or not exactly in yyyy/MM/dd form, so
            /// a one-digit month or day without a leading zero fails because MM and dd need two
            /// digits. In a custom format, '/' is the culture's date separator; the fixed en-US
            /// culture makes it match a literal slash.
            /// </summary>
            public DateTime? IM_StartDate_Date
            {
                get
                {
                    DateTime? date = null;
                    if (!string.IsNullOrEmpty(IM_StartDate))
                    {
                        DateTime buf;
                        if (DateTime.TryParseExact(
                         IM_StartDate,
                         IM_StartDate_Format,
                         new CultureInfo("en-US"),
                         DateTimeStyles.None,
                         out buf
                        ))
                        {
                            // Date drops the time part. A date-only format already parses to
                            // midnight, so the value stays the same.
                            date = buf.Date;
                        }
                    }
                    return date;
                }
            }
            /// <summary>
            /// メッセージ
            /// </summary>
            public string IM_Message;
            /// <summary>
            /// 外部サイトリンクURL
            /// </summary>
            public Uri IM_Url;
            /// <summary>
            /// Empty or absent text gives null. Any other text goes to the Uri constructor, which
            /// throws UriFormatException for text that is not an absolute URI, so such an IM_Url
            /// makes FromTargetDataContents throw.
            /// </summary>
            private static Uri UriOrNull(string value)
                => string.IsNullOrEmpty(value)
                ? null
                : new Uri(value);
            /// <summary>
            /// 新規登録フラ0（登録なし）1（登録あり）
            /// </summary>
            public bool IM_NewFlg;
            /// <summary>
            /// 表示順
            /// </summary>
            public int IM_OrderRow;

            /// <summary>
            /// IM_NewFlg is true only when IntegerOrDefault returns 1, so its fallback 0 gives
            /// false. IM_OrderRow passes "0" rather than "" when the element is absent, with 0 as
            /// the default argument as well.
            /// </summary>
            public static MessageInfo FromTargetDataContents(TargetDataContents IM_MessageInfo)
            {
                var info =
                    new MessageInfo()
                    {
                        IM_MessageID = IM_MessageInfo["IM_MessageID"]?.Text ?? "",
                        IM_Title = IM_MessageInfo["IM_Title"]?.Text ?? "",
                        IM_StartDate = IM_MessageInfo["IM_StartDate"]?.Text ?? "",
                        IM_Message = IM_MessageInfo["IM_Message"]?.Text ?? "",
                        IM_Url = UriOrNull(IM_MessageInfo["IM_Url"]?.Text ?? ""),
                        IM_NewFlg = IntegerOrDefault(IM_MessageInfo["IM_NewFlg"]?.Text ?? "", 0) == 1,
                        IM_OrderRow = IntegerOrDefault(IM_MessageInfo["IM_OrderRow"]?.Text ?? "0", 0),
                    };
                return info;
            }
        }

        /// <summary>
        /// レスポンスデータをデシリアライズするための関数
        /// </summary>
        /// <param name="contents"></param>
        /// <returns></returns>
        public static CMAnnouncementDCResponseData FromTargetDataContents(TargetDataContents contents)
        {
            // Keeps the order of the IM_MessageInfo children as ChildContentsList gives them. A
            // null child list becomes an empty list.
            var response =
                new CMAnnouncementDCResponseData()
                {
                    CM_ScreenID = contents["CM_ScreenID"]?.Text ?? "",
                    IM_MessageInfo = contents
                        .ChildContentsList("IM_MessageInfo")?
                        .Select(x => CMAnnouncementDCResponseData.MessageInfo.FromTargetDataContents(x))
                        .ToList() ?? new List<MessageInfo>(),
                };
            return response;
        }
    }
    #endregion
    #endregion
    #endregion
}
