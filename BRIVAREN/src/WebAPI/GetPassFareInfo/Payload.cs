/*
 * Describes the pass fare request and response. TPassBuyInfo holds the key, start date, end date
 * and term for a railway or bus pass, and is reused under lowercase keys in TPassInfo and
 * camelCase keys in RequestPayload. Its Term enum is kept out of JSON and sent as its integer
 * value through _Term, or as an empty string when unset. CommonInfo is the response side, and
 * turns the startDateForUsingPassage flag string into a boolean.
 */
using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;
using System;

namespace BRIVAREN.WebAPI.GetPassFareInfo
{
    #region 定期券価格情報
    /// <summary>
    /// 定期券価格情報
    /// </summary>
    public class TPassInfo
    {
        /// <summary>
        /// 鉄道定期購入情報
        /// </summary>
        [JsonProperty("railwaytpassbuyinfo")]
        public TPassBuyInfo RailwayTPassBuyInfo;

        /// <summary>
        /// バス定期購入情報
        /// </summary>
        [JsonProperty("bustpassbuyinfo")]
        public TPassBuyInfo BusTPassBuyInfo;
    }

    /// <summary>
    /// 定期券価格購入情報
    /// </summary>
    public class TPassBuyInfo
    {
        /// <summary>
        /// 定期券情報キー情報
        /// </summary>
        [JsonProperty("keyInfo")]
        public string KeyInfo;

        /// <summary>
        /// 導入開始日
        /// </summary>
        [JsonProperty("startDate")]
        public string StartDate;

        /// <summary>
        /// Like StartDate, carried as a raw string with no parsing or format check.
        /// </summary>
        [JsonProperty("endDate")]
        public string EndDate;

        /// <summary>
        /// 期値
        /// </summary>
        [JsonIgnore]
        public eTermType? Term;

        /// <summary>
        /// 期値（リクエスト電文用、列挙型から数値型に変換）
        /// </summary>
        [JsonProperty("term")]
        public string _Term => (Term != null) ? Convert.ToInt32(Term).ToString() : "";

    }
    #endregion

    #region リクエストパラメータ
    /// <summary>
    /// リクエストパラメータ
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// チケット区分
        /// </summary>
        [JsonProperty("ticketDistinguish")]
        [JsonConverter(typeof(EnumValueStringConverter<eTicketDistinguish>))]
        public eTicketDistinguish TicketDistinguish;

        /// <summary>
        /// 処理条件
        /// </summary>
        [JsonProperty("processingType")]
        [JsonConverter(typeof(EnumValueStringConverter<eProcessingType>))]
        public eProcessingType ProcessingType;

        /// <summary>
        /// 鉄道定期購入情報
        /// </summary>
        [JsonProperty("railwayPassBuyInfo")]
        public TPassBuyInfo RailwayPassBuyInfo;

        /// <summary>
        /// バス定期購入情報
        /// </summary>
        [JsonProperty("busPassBuyInfo")]
        public TPassBuyInfo BusPassBuyInfo;
    }
    #endregion

    #region レスポンスパラメータ

    /// <summary>
    /// 処理条件及び導入開始日程による利用開始日のレスポンスパラメータ
    /// </summary>
    public class CommonInfo
    {
        /// <summary>
        /// 処理条件
        /// </summary>
        [JsonProperty("processingType")]
        [JsonConverter(typeof(EnumValueStringConverter<eProcessingType>))]
        public eProcessingType? ProcessingType;

        /// <summary>
        /// 導入開始日程による利用開始日（「1」：導入開始日程、「2」：利用開始日指定なし）
        /// </summary>
        [JsonProperty("startDateForUsingPassage")]
        public string _StartDateForUsingPassage;

        /// <summary>
        /// 利用指定日
        /// </summary>
        [JsonIgnore]
        public bool StartDateForUsingPassage
        {
            get
            {
                // When the flag is missing, the null-conditional gives null, which is not equal to
                // 0, so the result is false; "1" gives true and "2" gives false.
                return _StartDateForUsingPassage?.CompareTo("1") == 0;
            }
        }

        /// <summary>
        /// 通学定期予約誘導（「0」：誘導なし）・証明欄確認方法が証明書
        /// </summary>
        [JsonProperty("schoolPassReservationInduction")]
        public string SchoolPassReservationInduction;

        /// <summary>
        /// Read directly as a JSON boolean, unlike the string flags beside it; if the key is
        /// absent, the field stays false.
        /// </summary>
        [JsonProperty("schoolPassCertificateConfirm")]
        public bool SchoolPassCertificateConfirm;
    }

    #endregion
}
