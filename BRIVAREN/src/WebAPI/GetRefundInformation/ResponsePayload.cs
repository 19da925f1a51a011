/*
 * Defines the request that asks for refund information, with the refund method and bank account
 * details, and the response that holds the route, purchase date, fees, refund amount and payout
 * details. Two response members arrive as Japanese display strings and are turned into enums by
 * write-only properties. Newtonsoft calls each setter during deserialization, a lookup table maps
 * the text to an enum value, and text that does not match keeps the earlier value. The enum fields
 * themselves are ignored by the serializer, so only those setters or direct assignment set them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;

namespace BRIVAREN.WebAPI.GetRefundInformation
{
    #region Request

    /// <summary>
    /// リクエストペイロード
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// 返金差額の返金方法
        /// </summary>
        [JsonProperty("refundType")]
        [JsonConverter(typeof(EnumNameStringConverter<eRefundType>))]
        public eRefundType RefundType;

        /// <summary>
        /// 銀行コード
        /// </summary>
        [JsonProperty("bankCode")]
        public string BankCode;

        /// <summary>
        /// 支店コード
        /// </summary>
        [JsonProperty("branchCode")]
        public string BranchCode;

        /// <summary>
        /// 預金種別
        /// </summary>
        [JsonProperty("accountType")]
        [JsonConverter(typeof(EnumValueStringConverter<eAccountType>))]
        public eAccountType AccountType;

        /// <summary>
        /// 口座番号
        /// </summary>
        [JsonProperty("accountNumber")]
        public string AccountNumber;

        /// <summary>
        /// The account holder's family and given names are sent as two separate members here, while
        /// the response returns one accountName.
        /// </summary>
        [JsonProperty("accountLastName")]
        public string AccountLastName;

        [JsonProperty("accountFirstName")]
        public string AccountFirstName;
    }

    #endregion

    #region Response

    /// <summary>
    /// レスポンスペイロード
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// 払いもどし情報
        /// </summary>
        [JsonProperty("departureStationName")]
        public string DepartureStationName;

        /// <summary>
        /// 払いもどし情報
        /// </summary>
        [JsonProperty("arrivalStationName")]
        public string ArrivalStationName;

        /// <summary>
        /// 払いもどし情報
        /// </summary>
        [JsonProperty("purchasedDate")]
        [JsonConverter(typeof(DateTimeStringConverter_YYYY_MM_DD))] // ２バイト指定はC#で対応できないので、直接年月日を指定する
        public DateTime? PurchasedDate;

        /// <summary>
        /// グリーン料金
        /// </summary>
        [JsonProperty("greenFare")]
        public int GreenFare;

        /// <summary>
        /// グリーン料金区分
        /// </summary>
        [JsonIgnore]
        public eGreenFareType GreenFareType;

        /// <summary>
        /// 手数料(券面額)
        /// </summary>
        [JsonProperty("refundFee")]
        public int RefundFee;

        /// <summary>
        /// 払いもどし額
        /// </summary>
        [JsonProperty("refundAmount")]
        public int RefundAmount;

        /// <summary>
        /// 払いもどし方法
        /// </summary>
        [JsonIgnore]
        public eRefundTypeName RefundTypeName;

        /// <summary>
        /// クレジットカードブランド名
        /// </summary>
        [JsonProperty("cardBrand")]
        public string CardBrand;

        /// <summary>
        /// クレジットカード番号
        /// </summary>
        [JsonProperty("cardNumber")]
        public string CardNumber;

        /// <summary>
        /// 口座名義人
        /// </summary>
        [JsonProperty("accountName")]
        public string AccountName;

        #region GreenFareTypeの判読

        // String→Enumの変換は上手く行かない為、ここで変換メソッドを用意
        static eGreenFareType? ParseGreenFareType(string text)
        {
            // The table is rebuilt on every call and maps each enum to its display text, so the
            // lookup searches the values, not the keys.
            Dictionary<eGreenFareType, string> dic = new Dictionary<eGreenFareType, string>()
            {
                { eGreenFareType.weekday,   "平日料金" },
                { eGreenFareType.holiday,   "ホリデー料金" },
            };

            // Example: "ホリデー料金" matches the holiday entry and yields holiday. Any other text,
            // including null, matches nothing, and FirstOrDefault returns null only because each
            // key is cast to a nullable enum first; without the cast it would return the enum's
            // default value.
            return dic.Where(kvp => kvp.Value.Equals(text)).Select(kvp => (eGreenFareType?)kvp.Key).FirstOrDefault();
        }

        /// <summary>
        /// グリーン料金区分(文字列)
        /// </summary>
        [JsonProperty("greenFareType")]
        public string _GreenFareType
        {
            // Having no getter, this property is read from JSON but never written back out when
            // the object is serialized.
            set
            {
                eGreenFareType? glrType = ParseGreenFareType(value);
                // An unknown or null "greenFareType" leaves glrType null, and GreenFareType then
                // keeps its current value.
                this.GreenFareType = glrType.GetValueOrDefault(this.GreenFareType);
            }
        }

        #endregion

        #region RefundTypeNameの判読

        // String→Enumの変換は上手く行かない為、ここで変換メソッドを用意
        static eRefundTypeName? ParseRefundTypeName(string text)
        {
            // Matching uses Equals, so it is exact and case-sensitive: "apple pay" would not match
            // the applePay entry.
            Dictionary<eRefundTypeName, string> dic = new Dictionary<eRefundTypeName, string>()
            {
                { eRefundTypeName.creditCard,   "クレジットカード" },
                { eRefundTypeName.applePay,     "Apple Pay" },
                { eRefundTypeName.bankAccount,  "口座振込" },
            };

            // Returns null for unmatched text, which the setter below turns into keeping the
            // current RefundTypeName.
            return dic.Where(kvp => kvp.Value.Equals(text)).Select(kvp => (eRefundTypeName?)kvp.Key).FirstOrDefault();
        }

        /// <summary>
        /// 払いもどし方法(文字列)
        /// </summary>
        [JsonProperty("refundTypeName")]
        public string _RefundTypeName
        {
            // Until a recognized string arrives, RefundTypeName stays at the enum's default value,
            // because the field has no other initializer.
            set
            {
                eRefundTypeName? rtnName = ParseRefundTypeName(value);
                // An unrecognized or null "refundTypeName" leaves RefundTypeName at its current
                // value.
                this.RefundTypeName = rtnName.GetValueOrDefault(this.RefundTypeName);
            }
        }

        #endregion
    }

    #endregion
}
