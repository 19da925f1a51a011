using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.GetACSetting
{
    #region Request

    /// <summary>
    /// リクエストペイロード
    /// </summary>
    public class RequestPayload
    {
    }

    #endregion

    #region Response

    /// <summary>
    /// レスポンスペイロード
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// 連携項目
        /// </summary>
        [JsonProperty("linkageData")]
        public string LinkageData;
    }

    #endregion
}
