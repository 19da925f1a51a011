/*
 * Declares form request payloads and response models for an input step, a confirm step and a
 * register step. Request classes hold string fields tagged with FormParam names, and the enum and
 * int values reach a form name only through read-only string properties placed beside them.
 * Response classes are built from a TargetDataContents by static FromTargetDataContents factories.
 * These factories read named elements, turn each absent element into "", and map each
 * AD_CreditCardInfo child through ADCreditCardInfo.FromTargetDataContents. ADCreditCardInfo keeps
 * raw text and works out an expiry date and a card-type enum from it each time they are read.
 */
using Newtonsoft.Json;
using BRIVAREN.Helper.Form;
using BRIVAREN.Response;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using static BRIVAREN.Helper.Text.TextUtil;

namespace BRIVAREN.Server
{
    #region IF情報

    #region リクエストデータ
    /// <summary>
    /// Request for the initial display, carrying two plain string values, baseVariable and AD_Idm,
    /// which stay null unless assigned.
    /// </summary>
    public class ADAddFenranorInputOnDisplayRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;

        /// <summary>
        /// idm
        /// </summary>
        [FormParam(Name = "AD_Idm")]
        public string AD_Idm;
    }

    /// <summary>
    /// Input-step request. EN_FenranorType and AD_RadioButtonId have no FormParam attribute
    /// themselves, and their values are exposed under form names only through the string properties
    /// next to them.
    /// </summary>
    public class ADAddFenranorInputRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;

        /// <summary>
        /// 利用区分
        /// </summary>
        public FenranorType EN_FenranorType;
        /// <summary>
        /// Renders the enum as its underlying integer text, so personalized gives "1", commuterPass
        /// "2" and PiTaPa "3". A value cast from another number is rendered the same way, so 7
        /// gives "7".
        /// </summary>
        [FormParam(Name = "EN_FenranorType")]
        public string _EN_FenranorType => ((int)EN_FenranorType).ToString();

        /// <summary>
        /// 記名名称
        /// </summary>
        [FormParam(Name = "AD_FenranorCardName", Default = "名称未登録")]
        public string AD_FenranorCardName;

        /// <summary>
        /// カードラジオボタンID
        /// </summary>
        public int AD_RadioButtonId = 0;
        /// <summary>
        /// Text form of AD_RadioButtonId. The field starts at 0, so this yields "0" unless the
        /// field is set, and 2 gives "2".
        /// </summary>
        [FormParam(Name = "AD_RadioButtonId")]
        public string _AD_RadioButtonId => AD_RadioButtonId.ToString();

        /// <summary>
        /// クレジットカード番号
        /// </summary>
        [FormParam(Name = "AD_CardNumber", Default = "")]
        public string AD_CardNumber;

        /// <summary>
        /// 有効期限（月）
        /// </summary>
        [FormParam(Name = "AD_CardPeriod_Month", Default = "")]
        public string AD_CardPeriod_Month;
        
        /// <summary>
        /// 有効期限（年）
        /// </summary>
        [FormParam(Name = "AD_CardPeriod_Year", Default = "")]
        public string AD_CardPeriod_Year;

        /// <summary>
        /// ボタン種別（"NEXT"）
        /// </summary>
        [FormParam(Name = "NEXT")]
        public string NEXT = "NEXT";

        /// <summary>
        /// Numbering starts at 1, so default(FenranorType) is 0, which matches no member. An
        /// instance whose EN_FenranorType is never assigned therefore renders "0" through
        /// _EN_FenranorType.
        /// </summary>
        public enum FenranorType
        {
            personalized = 1,
            commuterPass = 2, // かようパス
            PiTaPa = 3,
        }
    }

    /// <summary>
    /// Next-button request. The NEXT field is preset to the text "NEXT", so the button value is
    /// present without any assignment.
    /// </summary>
    public class ADAddFenranorConfirmNextRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;

        /// <summary>
        /// ボタン種別（"NEXT"）
        /// </summary>
        [FormParam(Name = "NEXT")]
        public string NEXT = "NEXT";
    }

    /// <summary>
    /// Register-button request. The REGISTER field is preset to "REGISTER" in the same way as NEXT
    /// in the other requests.
    /// </summary>
    public class ADAddFenranorConfirmRegisterRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;

        /// <summary>
        /// ボタン種別（"REGISTER"）
        /// </summary>
        [FormParam(Name = "REGISTER")]
        public string REGISTER = "REGISTER";
    }

    #endregion

    #region レスポンスデータ

    #region 共通で使うもの

    /// <summary>
    /// One card entry kept as raw response text. CardPeriodDate and AD_CardType are computed from
    /// AD_CardPeriod and AD_CardTypeName on every read, so changing those fields changes the
    /// derived values too.
    /// </summary>
    public class ADCreditCardInfo
    {
        public string CardPeriodDateFormat => "yyyyMM";

        /// <summary>
        /// カード種別のIndex (Nullが返ることはない)
        /// </summary>
        public int AD_RadioButtonId;

        /// <summary>
        /// カード種別名
        /// </summary>
        public string AD_CardTypeName;

        /// <summary>
        /// クレジットカード番号
        /// </summary>
        public string AD_CardNumber;

        /// <summary>
        /// 有効期限
        /// </summary>
        public string AD_CardPeriod;
        /// <summary>
        /// Returns null when AD_CardPeriod is null, empty, or not exactly four year digits followed
        /// by two month digits. A month of 13, or a text of only five digits, gives null. Otherwise
        /// it returns day 1 of that month at midnight. The fixed en-US culture keeps the result
        /// independent of the current thread culture.
        /// </summary>
        public DateTime? CardPeriodDate
        {
            get
            {
                DateTime? date = null;
                if (!string.IsNullOrEmpty(AD_CardPeriod))
                {
                    DateTime buf;
                    if (DateTime.TryParseExact(
                         AD_CardPeriod,
                         CardPeriodDateFormat,
                         new CultureInfo("en-US"),
                         DateTimeStyles.None,
                         out buf
                        ))
                    {
                        date = buf;
                    }
                }
                return date;
            }
        }

        /// <summary>
        /// 利用可否フラタ
        /// </summary>
        public UseAvailableFlg AD_UseAvailableFlg;
        public enum UseAvailableFlg
        {
            unavailable = 0,
            available = 1,
        }

        /// <summary>
        /// Reverse lookup from the display name to the enum. The match is exact and case-sensitive,
        /// so "Visa", "VISA " or a null name gives null. Because the key type is nullable,
        /// FirstOrDefault returns null on no match rather than CardType.view (0). The dictionary is
        /// rebuilt on every read.
        /// </summary>
        public CardType? AD_CardType
        {
            get
            {
                Dictionary<CardType?, string> texts = new Dictionary<CardType?, string>
                {
                    { CardType.view, "VIEW" },
                    { CardType.viewCorporation, "VIEW法人" },
                    { CardType.jcb, "JCB" },
                    { CardType.visa, "VISA" },
                    { CardType.master, "Master" },
                    { CardType.amex, "AMEX" },
                    { CardType.diners, "Diners" },
                    { CardType.express, "エクスプレス・カード" },
                };
                var result = texts
                    .Where(kvp => kvp.Value.Equals(this.AD_CardTypeName))
                    .Select(kvp => kvp.Key)
                    .FirstOrDefault();
                return result;
            }
        }
        public enum CardType
        {
            view = 0,
            viewCorporation = 1,
            jcb = 2,
            visa = 3,
            master = 4,
            amex = 5,
            diners = 6,
            express = 7,
        }

        /// <summary>
        /// An absent element becomes "" for the three text fields. AD_RadioButtonId goes through
        /// IntegerOrDefault with 0 as the default argument. The availability flag goes through
        /// EnumOrDefault with available as the default argument, so a missing flag is passed as ""
        /// together with the value available.
        /// </summary>
        public static ADCreditCardInfo FromTargetDataContents(TargetDataContents creditCardInfoElement)
        {
            var creditCardInfo =
                new ADCreditCardInfo()
                {
                    AD_RadioButtonId = IntegerOrDefault(creditCardInfoElement["AD_RadioButtonId"]?.Text ?? "", 0),
                    AD_CardTypeName = creditCardInfoElement["AD_CardTypeName"]?.Text ?? "",
                    AD_CardNumber = creditCardInfoElement["AD_CardNumber"]?.Text ?? "",
                    AD_CardPeriod = creditCardInfoElement["AD_CardPeriod"]?.Text ?? "",
                    AD_UseAvailableFlg = EnumOrDefault<UseAvailableFlg>(
                        creditCardInfoElement["AD_UseAvailableFlg"]?.Text ?? "",
                        UseAvailableFlg.available),
                };
            return creditCardInfo;
        }
    }

    #endregion

    #region  200 OK

    /// <summary>
    /// SF0008AD020_イレギュラー登録 画面初期表示
    /// </summary>
    public class ADAddFenranorInputOnDisplayResponseData
    {
        /// <summary>
        /// Starts as an empty list, so a freshly constructed instance has no null list.
        /// </summary>
        public List<ADCreditCardInfo> AD_CreditCardInfo = new List<ADCreditCardInfo>();

        /// <summary>
        /// Maps the AD_CreditCardInfo children in the order ChildContentsList gives them. When
        /// ChildContentsList returns null, the result holds an empty list instead.
        /// </summary>
        public static ADAddFenranorInputOnDisplayResponseData FromTargetDataContents(TargetDataContents contents)
        {
            var data =
                new ADAddFenranorInputOnDisplayResponseData()
                {
                    AD_CreditCardInfo = contents
                        .ChildContentsList("AD_CreditCardInfo")?
                        .Select(x => ADCreditCardInfo.FromTargetDataContents(x))
                        .ToList() ?? new List<ADCreditCardInfo>(),
                };
            return data;
        }
    }

    /// <summary>
    /// SF0009AD040_イレギュラー登録 入力エラー返却
    /// </summary>
    public class ADAddFenranorInputOnErrorResponseData
    {
        /// <summary>
        /// Card list for the error case, filled the same way as in the initial-display response.
        /// </summary>
        public List<ADCreditCardInfo> AD_CreditCardInfo = new List<ADCreditCardInfo>();
        public string AD_ErrorInputNumber;
        public string AD_ReplacedFenranorCardName;
        public string AD_ReplacedReminderAnswer;

        /// <summary>
        /// Same card mapping as the initial-display factory. The three error-related texts become
        /// "" when their element is absent.
        /// </summary>
        public static ADAddFenranorInputOnErrorResponseData FromTargetDataContents(TargetDataContents contents)
        {
            var data =
                new ADAddFenranorInputOnErrorResponseData()
                {
                    AD_CreditCardInfo = contents
                        .ChildContentsList("AD_CreditCardInfo")?
                        .Select(x => ADCreditCardInfo.FromTargetDataContents(x))
                        .ToList() ?? new List<ADCreditCardInfo>(),
                    AD_ErrorInputNumber = contents["AD_ErrorInputNumber"]?.Text ?? "",
                    AD_ReplacedFenranorCardName = contents["AD_ReplacedFenranorCardName"]?.Text ?? "",
                    AD_ReplacedReminderAnswer = contents["AD_ReplacedReminderAnswer"]?.Text ?? "",
                };
            return data;
        }

    }

    /// <summary>
    /// 画面遷移
    /// SF0010AD050_イレギュラー登録 登録確認
    /// </summary>
    public class ADAddFenranorConfirmOnDisplayResponseData
    {
        public string AD_FenranorCardName;
        public string AD_MailAddress1;
        public string AD_Password;
        public string AD_ReminderQuestion;
        public string AD_ReminderAnswer;
        public string AD_CardNumber;
        public string AD_CardPeriod;

        /// <summary>
        /// Copies all seven texts by element name. Each absent element becomes "", so none of these
        /// fields is null after this factory runs.
        /// </summary>
        public static ADAddFenranorConfirmOnDisplayResponseData FromTargetDataContents(TargetDataContents contents)
        {
            var data =
                new ADAddFenranorConfirmOnDisplayResponseData()
                {
                    AD_FenranorCardName = contents["AD_FenranorCardName"]?.Text ?? "",
                    AD_MailAddress1 = contents["AD_MailAddress1"]?.Text ?? "",
                    AD_Password = contents["AD_Password"]?.Text ?? "",
                    AD_ReminderQuestion = contents["AD_ReminderQuestion"]?.Text ?? "",
                    AD_ReminderAnswer = contents["AD_ReminderAnswer"]?.Text ?? "",
                    AD_CardNumber = contents["AD_CardNumber"]?.Text ?? "",
                    AD_CardPeriod = contents["AD_CardPeriod"]?.Text ?? "",
                };
            return data;
        }
    }




    #endregion

    #region 3xx

    /// <summary>
    /// Holds the target screen and its raw contents as given, without parsing the contents into
    /// typed fields.
    /// </summary>
    public class ADAddFenranorInputResponseData
    {
        public Constants.ScreenID AD_ScreenID;
        public TargetDataContents AD_Contents;
    }

    /// <summary>
    /// Holds only the target screen ID.
    /// </summary>
    public class ADAddFenranorConfirmNextResponseData
    {
        public Constants.ScreenID AD_ScreenID;
    }


    #endregion

    #endregion
    #endregion
}
