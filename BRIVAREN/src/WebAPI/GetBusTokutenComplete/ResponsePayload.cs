using System.Collections.Generic;
using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;

namespace BRIVAREN.WebAPI.GetBusTokutenComplete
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
        /// IDｍ
        /// </summary>
        [JsonProperty("idm")]
        public string IDm;

        /// <summary>
        /// Cyber ID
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
        /// ＩＤｍ
        /// </summary>
        [JsonProperty("idm")]
        public string IDm;

        /// <summary>
        /// 記名CYBER ID
        /// </summary>
        [JsonProperty("cid")]
        public string Cid;

        /// <summary>
        /// バスポイント情報
        /// </summary>
        [JsonProperty("busPoint")]
        public BusPoint BusPoint;
    }

    /// <summary>
    /// バスポイント情報
    /// </summary>
    public class BusPoint
    {
        /// <summary>
        /// 付与日
        /// </summary>
        [JsonProperty("startDate")]
        [JsonConverter(typeof(DateTimeStringConverter_YYYY_MM_DD))]
        public System.DateTime? StartDate;

        /// <summary>
        /// 通常ポイント
        /// </summary>
        [JsonProperty("point")]
        [JsonConverter(typeof(IntStringConverter))]
        public int? Point;

        /// <summary>
        /// 発行日
        /// </summary>
        [JsonProperty("issuedDate")]
        [JsonConverter(typeof(DateTimeStringConverter_YYYY_MM_DD))]
        public System.DateTime? IssuedDate;

        /// <summary>
        /// リザーブポイントの残額
        /// </summary>
        [JsonProperty("balance")]
        [JsonConverter(typeof(IntStringConverter))]
        public int? Balance;
    }

    #endregion
}
