/*
 * Reply model that holds only the common header, read from JSON "header".
 */
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    public class Step3Response
    {
        [JsonProperty("header")]
        public StepResponseHeader Header { get; set; }
    }
}
