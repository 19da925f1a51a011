/*
 * Models a reply made of a header and an envelope. The envelope lists railway and bus commuter
 * passes, and each kind has its own condition object. JsonProperty attributes fix each property's
 * JSON key, so renaming a C# property leaves the wire format unchanged.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    public class Step2ResponseEnvelope
    {
        [JsonProperty("railwayCommuterPass")]
        public List<Step2ResponseRailwayCommuterPass> RailwayCommuterPass { get; set; }

        [JsonProperty("busCommuterPass")]
        public List<Step2ResponseBusCommuterPass> BusCommuterPass { get; set; }

        [JsonProperty("railwayCommuterPassCondition")]
        public Step2ResponseRailwayCommuterPassCondition RailwayCommuterPassCondition { get; set; }

        [JsonProperty("busCommuterPassCondition")]
        public Step2ResponseBusCommuterPassCondition BusCommuterPassCondition { get; set; }
    }

    public class Step2Response
    {
        [JsonProperty("header")]
        public StepResponseHeader Header { get; set; }

        [JsonProperty("envelope")]
        public Step2ResponseEnvelope Envelope { get; set; }
    }
}
