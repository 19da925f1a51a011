/*
 * Declares request and response types for ticket lookups, each keyed by an IDm value. Request
 * classes expose strings under FormParam names, and enum and list fields are rendered through
 * read-only string properties. The two response classes are built by static FromTargetDataContents
 * factories. These factories map numeric codes to enums through EnumOrDefault or EnumOrNull and
 * map display texts to enums through private dictionary lookups. They copy the remaining texts as
 * they are, so, unlike in the other response files, those text fields stay null when their element
 * is absent.
 */
using Newtonsoft.Json;
using BRIVAREN.Helper.Form;
using BRIVAREN.Response;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using static BRIVAREN.Helper.Text.TextUtil;

namespace BRIVAREN.Server
{
    #region IF情報

    #region リクエストデータ

    /// <summary>
    /// D004_定期券_使用中券制限表
    /// </summary>
    public class DCPassRequestData
    {
        /// <summary>
        /// idm
        /// </summary>
        [FormParam(Name = "TK_IDm")]
        public string TK_IDm;
    }

    /// <summary>
    /// D006_グリーン券_使用中券制限表
    /// </summary>
    public class DCGreenTicketRequestData
    {
        /// <summary>
        /// idm
        /// </summary>
        [FormParam(Name = "GR_IDm")]
        public string GR_IDm;

        /// <summary>
        /// プレゼント/ポイント交換チェック
        /// </summary>
        public PresentCheck GR_PresentCheck = PresentCheck.DontCheck;
        /// <summary>
        /// Renders GR_PresentCheck as its integer text. The field defaults to DontCheck, so this
        /// yields "0" unless it is set to Check, which gives "1".
        /// </summary>
        [FormParam(Name = "GR_PresentCheck")]
        public string _GR_PresentCheck => ((int)GR_PresentCheck).ToString();
        /// <summary>
        /// Only 0 and 1 are defined. A value cast from another number would still be rendered as
        /// that number.
        /// </summary>
        public enum PresentCheck
        {
            DontCheck = 0,
            Check = 1,
        }
    }

    /// <summary>
    /// D008_エキスプレス券_使用中券制限表
    /// </summary>
    public class DCExpressTicketRequestData
    {
        /// <summary>
        /// idm
        /// </summary>
        [FormParam(Name = "ET_IDm")]
        public string ET_IDm;
    }

    /// <summary>
    /// _AT_IDm trims each entry and joins the entries with single spaces, so [" A1", "B2 "] gives
    /// "A1 B2" and an empty list gives "". The number of entries is not checked here.
    /// </summary>
    public class DCAllTicketRequestData
    {
        /// <summary>
        /// IDm (スペース区切りで15個)
        /// </summary>
        [FormParam(Name = "AT_IDm")]
        public string _AT_IDm => string.Join(" ", AT_IDm.Select(x => x.Trim()));
        /// <summary>
        /// Entries are stored as added. Trimming happens only when _AT_IDm is read, so the list
        /// itself may keep surrounding spaces.
        /// </summary>
        public List<string> AT_IDm = new List<string>();
    }

    #endregion

    #region レスポンスデータ

    #region  200 OK

    /// <summary>
    /// D005_定期券_使用中券制限解除券
    /// </summary>
    public class DCPassResponseData
    {
        /// <summary>
        /// 検出結果
        /// </summary>
        public Condition TK_Condition;
        /// <summary>
        /// Leading zeros such as 01 or 09 are plain decimal literals in C#, so the members are 0 to
        /// 5 and 9. The factory passes none as the default argument to EnumOrDefault for an absent
        /// TK_Condition element.
        /// </summary>
        public enum Condition
        {
            none = 0,
            work = 01,
            school = 02,
            green = 03,
            shinkansen = 04, // 新幹線定期券
            shinkansenSchool = 05, // 新幹線通学定期券
            unfinished = 09,
        }

        /// <summary>
        // 定期区間2の種別
        /// </summary>
        public SecondSection? TK_SecondSection;
        /// <summary>
        /// TK_SecondSection is nullable and read with EnumOrNull. Code that reads it has to handle
        /// null as a state separate from none (0).
        /// </summary>
        public enum SecondSection
        {
            none = 0,
            work = 1,
            school = 2,
        }

        #region NEXT：定期区間1の乗車駅
        /// <summary>
        // 定期区間1の乗車駅
        /// </summary>
        public string TK_DepStationName1;
        #endregion
        #region NEXT：定期区間1の降車駅
        /// <summary>
        // 定期区間1の降車駅
        /// </summary>
        public string TK_ArrStationName1;
        #endregion
        #region NEXT：定期区間2の乗車駅
        /// <summary>
        // 定期区間2の乗車駅
        /// </summary>
        public string TK_DepStationName2;
        #endregion
        #region NEXT：定期区間2の降車駅
        /// <summary>
        // 定期区間2の降車駅
        /// </summary>
        public string TK_ArrStationName2;
        #endregion
        #region NEXT：定期種別1
        /// <summary>
        /// 定期種別1
        /// </summary>
        public PassType1? TK_PassType1;
        /// <summary>
        /// Maps display text to PassType1 by exact, case-sensitive match. Unlisted text, including
        /// the "" passed for an absent element, gives null, because the nullable key makes
        /// FirstOrDefault return null instead of work (0).
        /// </summary>
        private static PassType1? ParsePassType1(string text)
        {
            Dictionary<PassType1?, string> texts = new Dictionary<PassType1?, string>
                {
                    { PassType1.work, "通勤" },
                    { PassType1.school, "通学" },
                    { PassType1.green, "グリーン" },
                    { PassType1.shinkansen, "新幹線定期" }, // 新幹線定期券
                    { PassType1.shinkansenSchool, "新幹線通学定期" }, // 新幹線通学定期券
                };
            var result = texts
                .Where(kvp => kvp.Value.Equals(text))
                .Select(kvp => kvp.Key)
                .FirstOrDefault();
            return result;
        }
        /// <summary>
        /// PassType1 starts at 0 for work while Condition.work is 1. The two enums do not line up
        /// by value, so casting Condition.work to PassType1 gives school.
        /// </summary>
        public enum PassType1
        {
            work = 0,
            school = 1,
            green = 2,
            shinkansen = 3, // "新幹線定期"
            shinkansenSchool = 4,
        }
        #endregion
        #region NEXT：定期種別2
        /// <summary>
        /// 定期種別2
        /// </summary>
        public PassType2? TK_PassType2;
        /// <summary>
        /// Only the two texts for work and school are recognised. Every other text, including ""
        /// for an absent element, gives null rather than work.
        /// </summary>
        private static PassType2? ParsePassType2(string text)
        {
            Dictionary<PassType2?, string> texts = new Dictionary<PassType2?, string>
                {
                    { PassType2.work, "通勤" },
                    { PassType2.school, "通学" },
                };
            var result = texts
                .Where(kvp => kvp.Value.Equals(text))
                .Select(kvp => kvp.Key)
                .FirstOrDefault();
            return result;
        }
        /// <summary>
        /// Uses the same numbers as the first two PassType1 members, 0 and 1, so a cast between
        /// them keeps the meaning only for these two.
        /// </summary>
        public enum PassType2
        {
            work = 0,
            school = 1,
        }
        #endregion

        #region 有効日数
        /// <summary>
        /// 有効日数
        /// </summary>
        public string TK_TermOfValidity;
        #endregion
        #region 初回使用年月日
        /// <summary>
        /// 初回使用年月日
        /// (YYYY/MM/DD)
        /// </summary>
        public string TK_StartDateForUsing;
        #endregion
        #region 最終使用年月日
        /// <summary>
        /// 最終使用年月日
        /// (YYYY/MM/DD)
        /// </summary>
        public string TK_EndDateForUsing;
        #endregion
        #region 運賃
        /// <summary>
        /// 運賃
        /// 半角最大7桁
        /// </summary>
        public string TK_Fare;
        #endregion

        #region 継続定期券の継続
        /// <summary>
        /// 継続定期券の継続
        /// NO：仮印字無し
        /// YES：仮印字
        /// </summary>
        public string TK_ContinuedPass;
        #endregion

        #region 新幹線新経路
        #region 出発駅名
        /// <summary>
        /// 新幹線新経路
        /// 出発駅名
        /// </summary>
        public string TK_GDepStationName;
        #endregion
        #region 到着駅名
        /// <summary>
        /// 新幹線新経路
        /// 到着駅名
        /// </summary>
        public string TK_GArrStationName;
        #endregion

        #region 新幹線新経路指定
        #region 出発駅名
        /// <summary>
        /// 新幹線新経路指定
        /// 出発駅名
        /// </summary>
        public string TK_SDepStationName;
        #endregion
        #region 到着駅名
        /// <summary>
        /// 新幹線新経路指定
        /// 到着駅名
        /// </summary>
        public string TK_SArrStationName;
        #endregion
        #endregion
        #endregion

        #region 経由印字
        /// <summary>
        /// 経由印字
        /// </summary>
        public string TK_PassRouted;
        #endregion
        #region 購入年月日
        /// <summary>
        /// 購入年月日
        /// (YYYY/MM/DD)
        /// </summary>
        public string TK_OriginalDate;
        #endregion
        #region 首券追番
        /// <summary>
        /// 首券追番
        /// </summary>
        public string TK_PassNumber;
        #endregion
        #region 日数調整
        /// <summary>
        /// 日数調整
        /// </summary>
        public string TK_AdjustmentDays;
        #endregion
        #region 名前印字
        /// <summary>
        /// 名前印字
        /// 半角最大10桁
        /// </summary>
        public string TK_Name;
        #endregion
        #region 年齢印字
        /// <summary>
        /// 年齢印字
        /// 半角最大3桁
        /// </summary>
        public string TK_Age;
        #endregion
        #region 性別印字
        /// <summary>
        /// 性別印字
        /// 「M：男性」
        /// 「F：女性」
        /// </summary>
        public string TK_Sex;
        #endregion

        /// <summary>
        /// The codes go through EnumOrDefault or EnumOrNull, and the pass types go through the
        /// private text maps. Every other field copies Text directly without a ?? "" fallback, so
        /// an absent element leaves that field null rather than "", unlike in the other response
        /// factories.
        /// </summary>
        public static DCPassResponseData FromTargetDataContents(TargetDataContents contents)
        {
            var passData =
                new DCPassResponseData()
                {
                    TK_Condition = EnumOrDefault<Condition>(contents["TK_Condition"]?.Text ?? "", Condition.none),
                    TK_SecondSection = EnumOrNull<SecondSection>(contents["TK_SecondSection"]?.Text ?? ""),
                    TK_DepStationName1 = contents["TK_DepStationName1"]?.Text,
                    TK_ArrStationName1 = contents["TK_ArrStationName1"]?.Text,
                    TK_DepStationName2 = contents["TK_DepStationName2"]?.Text,
                    TK_ArrStationName2 = contents["TK_ArrStationName2"]?.Text,
                    TK_PassType1 = ParsePassType1((contents["TK_PassType1"]?.Text ?? "")),
                    TK_PassType2 = ParsePassType2((contents["TK_PassType2"]?.Text ?? "")),
                    TK_TermOfValidity = contents["TK_TermOfValidity"]?.Text,
                    TK_StartDateForUsing = contents["TK_StartDateForUsing"]?.Text,
                    TK_EndDateForUsing = contents["TK_EndDateForUsing"]?.Text,
                    TK_Fare = contents["TK_Fare"]?.Text,
                    TK_ContinuedPass = contents["TK_ContinuedPass"]?.Text,
                    TK_GDepStationName = contents["TK_GDepStationName"]?.Text,
                    TK_GArrStationName = contents["TK_GArrStationName"]?.Text,
                    TK_SDepStationName = contents["TK_SDepStationName"]?.Text,
                    TK_SArrStationName = contents["TK_SArrStationName"]?.Text,
                    TK_PassRouted = contents["TK_PassRouted"]?.Text,
                    TK_OriginalDate = contents["TK_OriginalDate"]?.Text,
                    TK_PassNumber = contents["TK_PassNumber"]?.Text,
                    TK_AdjustmentDays = contents["TK_AdjustmentDays"]?.Text,
                    TK_Name = contents["TK_Name"]?.Text,
                    TK_Age = contents["TK_Age"]?.Text,
                    TK_Sex = contents["TK_Sex"]?.Text,
                };
            return passData;
        }
    }

    /// <summary>
    /// D007_グリーン券_使用中券制限解除表
    /// </summary>
    public class DCGreenTicketResponseData
    {
        /// <summary>
        /// 検出結果（00,01,09）
        /// </summary>
        public Condition GR_Condition;
        /// <summary>
        /// Defines 0, 1 and 9. none is also the default argument given to EnumOrDefault when the
        /// factory reads GR_Condition.
        /// </summary>
        public enum Condition
        {
            none = 0,
            exist = 1,
            unfinished = 9,
        }

        #region 乗車駅
        /// <summary>
        /// 乗車駅
        /// </summary>
        public string GR_DepStationName;
        #endregion

        #region 降車駅
        /// <summary>
        /// 降車駅
        /// </summary>
        public string GR_ArrStationName;
        #endregion

        #region 発売日
        /// <summary>
        /// 発売日
        /// </summary>
        public string GR_IssueDate;
        #endregion

        #region 特急料金
        /// <summary>
        /// 特急料金
        /// 半角7桁
        /// </summary>
        public string GR_Fare;
        #endregion

        #region 料金区分
        /// <summary>
        /// 料金区分
        /// </summary>
        public FareType? GR_FareType;
        /// <summary>
        /// Maps three display texts to FareType by exact match. Any other text, including "" for an
        /// absent element, gives null rather than presentExchange (0), because the key type is
        /// nullable.
        /// </summary>
        private static FareType? ParseFareType(string text)
        {
            Dictionary<FareType?, string> texts = new Dictionary<FareType?, string>
                {
                    { FareType.presentExchange, "プレゼント/ポイント交換" },
                    { FareType.weekDay, "平日料金" },
                    { FareType.holiday, "ホリデー料金" },
                };
            var result = texts
                .Where(kvp => kvp.Value.Equals(text))
                .Select(kvp => kvp.Key)
                .FirstOrDefault();
            return result;
        }
        /// <summary>
        /// presentExchange is 0, so code must not treat a null GR_FareType as equal to
        /// presentExchange.
        /// </summary>
        public enum FareType
        {
            presentExchange = 0,
            weekDay = 1,
            holiday = 2,
        }
        #endregion

        /// <summary>
        /// プレゼント/ポイント交換チェック
        /// </summary>
        public PresentCheckResult GR_PresentCheckResult;
        /// <summary>
        /// Only 0 and 1 are defined. The factory uses none as the default argument when reading
        /// GR_PresentCheckResult.
        /// </summary>
        public enum PresentCheckResult
        {
            none = 0,
            exist = 1,
        }

        /// <summary>
        /// GR_Condition and GR_PresentCheckResult are given none as the default argument, and
        /// GR_FareType can be null. The four station, date and fare texts stay null when their
        /// element is absent.
        /// </summary>
        public static DCGreenTicketResponseData FromTargetDataContents(TargetDataContents contents)
        {
            var responseData =
                new DCGreenTicketResponseData()
                {
                    GR_Condition = EnumOrDefault<Condition>(contents["GR_Condition"]?.Text ?? "", Condition.none),
                    GR_DepStationName = contents["GR_DepStationName"]?.Text,
                    GR_ArrStationName = contents["GR_ArrStationName"]?.Text,
                    GR_IssueDate = contents["GR_IssueDate"]?.Text,
                    GR_Fare = contents["GR_Fare"]?.Text,
                    GR_FareType = ParseFareType(contents["GR_FareType"]?.Text ?? ""),
                    GR_PresentCheckResult = EnumOrDefault<PresentCheckResult>(contents["GR_PresentCheckResult"]?.Text ?? "", PresentCheckResult.none),
                };
            return responseData;
        }
    }

    #endregion

    #endregion
    #endregion
}
