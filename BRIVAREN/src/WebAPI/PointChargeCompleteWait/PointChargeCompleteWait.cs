/*
 * Request body for the point charge completion wait API, serialized by Newtonsoft.Json under the
 * JsonProperty names. The response payload has no fields.
 */
using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.PointChargeCompleteWait
{
    public class RequestPayload
    {
        /// <summary>
        /// BRIVAREN-SF-APIのvalueTypeと同じ値にすること
        /// </summary>
        [JsonProperty("valueType")]
        public string ValueType { get; set; }

        [JsonProperty("operationBusinessId")]
        public string OperationBusinessId { get; set; }

        /// <summary>
        /// 処理区分IDの採番
        /// </summary>
        [JsonProperty("processInfoId")]
        public string ProcessInfoId { get; set; }
    }

    public class ResponsePayload
    {
    }
}
