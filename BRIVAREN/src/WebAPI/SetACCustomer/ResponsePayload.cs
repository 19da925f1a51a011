using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.SetACCustomer
{
    #region Request

    /// <summary>
    /// リクエストペイロード
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// IDi
        /// </summary>
        [JsonProperty("idi")]
        public string IDi;

        /// <summary>
        /// 電話番号
        /// </summary>
        [JsonProperty("phoneNumber")]
        public string PhoneNumber;
        [JsonProperty("sex")]
        public eSex Sex;
    }

    #endregion

    #region Response

    /// <summary>
    /// レスポンスペイロード
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// アクセストークン
        /// </summary>
        [JsonProperty("cAccessToken")]
        public string CAccessToken;
    }

    #endregion
}
