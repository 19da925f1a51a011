using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.UpdateACSetting
{
    #region Request

    /// <summary>
    /// リクエストペイロード
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// オートチャージ金額
        /// </summary>
        [JsonProperty("autoChargeAmount")]
        public int AutoChargeAmount;

        /// <summary>
        /// オートチャージ実行金額
        /// </summary>
        [JsonProperty("autoChargeExecutionAmount")]
        public int AutoChargeExecutionAmount;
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
