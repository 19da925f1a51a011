using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;

namespace BRIVAREN.WebAPI.CheckProcessable
{
    #region Request

    /// <summary>
    /// リクエストペイロード
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// 払戻し・フリーゾーン拡張対象処理の種別
        /// </summary>
        [JsonProperty("processingType")]
        [JsonConverter(typeof(EnumNameStringConverter<eProcessingType>))]
        public eProcessingType ProcessingType;
    }

    #endregion

    #region Response

    /// <summary>
    /// レスポンスペイロード
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// 払戻し項目種別
        /// </summary>
        [JsonProperty("refundType")]
        [JsonConverter(typeof(EnumNameStringConverter<eRefundType>))]
        public eRefundType? RefundType;
    }

    #endregion
}
