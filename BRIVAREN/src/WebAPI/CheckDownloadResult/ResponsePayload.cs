using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.CheckDownloadResult
{
    #region Request

    /// <summary>
    /// リクエストペイロード
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// valueType(リクエストペイロード)
        /// </summary>
        [JsonProperty("valueType")]
        public string ValueType;

        /// <summary>
        /// オペレーション業務ID
        /// </summary>
        [JsonProperty("operationBusinessId")]
        public string OperationBusinessId;

        /// <summary>
        /// 処理ID
        /// </summary>
        [JsonProperty("processInfoId")]
        public string ProcessInfoId;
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
