using System.Collections.Generic;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Request of the Step1/2/3 JSON flow: which parts of the card's data the server should send.
    /// </summary>
    public class CommonRequest
    {
        [JsonProperty("target")]
        public List<CommonRequestTarget> Target { get; set; }

        [JsonProperty("baseVariable")]
        public string BaseVariable { get; set; }
    }
}
