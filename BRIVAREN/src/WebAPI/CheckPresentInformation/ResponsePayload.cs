using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.CheckPresentInformation
{
    #region Request

    /// <summary>
    /// リクエストペイロード
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// プレゼント(予定)の申込券
        /// </summary>
        [JsonProperty("presentNumber")]
        public string PresentNumber;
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
