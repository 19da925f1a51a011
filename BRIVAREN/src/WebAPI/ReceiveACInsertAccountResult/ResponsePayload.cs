using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.ReceiveACInsertAccountResult
{
    #region Request

    /// <summary>
    /// リクエストペイロード
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// ステータスコード
        /// </summary>
        [JsonProperty("statusCode")]
        public string StatusCode;

        /// <summary>
        /// 表示メッセージ
        /// </summary>
        [JsonProperty("errorMessage")]
        public string ErrorMessage;

        /// <summary>
        /// 開発用メッセージ
        /// </summary>
        [JsonProperty("developmentMessage")]
        public string DevelopmentMessage;

        /// <summary>
        /// その他情報
        /// </summary>
        [JsonProperty("moreInfo")]
        public string MoreInfo;

        /// <summary>
        /// 登録方式
        /// </summary>
        [JsonProperty("accountMethod")]
        public string AccountMethod;

        /// <summary>
        /// 券面番号下４桁
        /// </summary>
        [JsonProperty("cardNumberLower4")]
        public string CardNumberLower4;

        /// <summary>
        /// カード有効月
        /// </summary>
        [JsonProperty("cardAvailableDate")]
        public string CardAvailableDate;

        /// <summary>
        /// 電話番号
        /// </summary>
        [JsonProperty("phoneNumber")]
        public string PhoneNumber;
    }

    #endregion

    #region Response

    /// <summary>
    /// レスポンスペイロード
    /// </summary>
    public class ResponsePayload
    {
    }

    #endregion
}
