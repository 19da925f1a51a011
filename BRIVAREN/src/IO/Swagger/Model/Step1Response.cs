/*
 * Newtonsoft.Json maps a Step1 reply shaped like
 * {"header":{"errorCode":0},"envelope":{"screenID":…,"baseVariable":…,"sessionID":…}} onto these
 * classes through their JsonProperty names.
 */
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Reply header of the Step1/2/3 flow; ErrorCode 0 means success.
    /// </summary>
    public class StepResponseHeader
    {
        [JsonProperty("errorCode")]
        public int ErrorCode { get; set; }
    }

    public class Step1ResponseEnvelope
    {
        /// <summary>
        /// Nullable, so a reply without screenID leaves this null and not a default value.
        /// </summary>
        [JsonProperty("screenID")]
        public Step1ResponseScreenID? ScreenID { get; set; }

        [JsonProperty("baseVariable")]
        public string BaseVariable { get; set; }

        [JsonProperty("sessionID")]
        public string SessionID { get; set; }
    }

    public class Step1Response
    {
        [JsonProperty("header")]
        public StepResponseHeader Header { get; set; }

        [JsonProperty("envelope")]
        public Step1ResponseEnvelope Envelope { get; set; }
    }
}
