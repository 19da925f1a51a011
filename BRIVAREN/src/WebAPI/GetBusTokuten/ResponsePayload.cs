using System.Collections.Generic;
using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.GetBusTokuten
{
    #region Request

    /// <summary>
    /// リクエストペイロード
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// カード情報
        /// </summary>
        [JsonProperty("cardList")]
        public List<RequestCardInfo> CardInfos = new List<RequestCardInfo>();
    }

    /// <summary>
    /// カード情報
    /// </summary>
    public class RequestCardInfo
    {
        /// <summary>
        /// IDm
        /// </summary>
        [JsonProperty("idm")]
        public string IDm;

        /// <summary>
        /// cyber ID
        /// </summary>
        [JsonProperty("cid")]
        public string Cid;
    }

    #endregion

    #region Response

    /// <summary>
    /// レスポンスペイロード
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// カード情報
        /// </summary>
        [JsonProperty("cardList")]
        public List<ResponseCardInfo> CardInfos;
    }

    /// <summary>
    /// カード情報
    /// </summary>
    public class ResponseCardInfo
    {
        /// <summary>
        /// IDｍ
        /// </summary>
        [JsonProperty("idm")]
        public string IDm;

        /// <summary>
        /// Cyber ID
        /// </summary>
        [JsonProperty("cid")]
        public string Cid;

        /// <summary>
        /// 連携データ
        /// </summary>
        [JsonProperty("linkageData")]
        public string LinkageData;
    }

    #endregion
}
