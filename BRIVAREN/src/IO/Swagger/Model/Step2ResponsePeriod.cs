using System;
using Newtonsoft.Json;
using IO.Swagger.Client;

namespace IO.Swagger.Model
{
    /// <summary>
    /// One period of a pass history; two periods are equal when both dates are.
    /// </summary>
    public class Step2ResponsePeriod : IEquatable<Step2ResponsePeriod>
    {
        [JsonProperty("startDate")]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? StartDate { get; set; }

        [JsonProperty("stopDate")]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? StopDate { get; set; }

        public bool Equals(Step2ResponsePeriod input) => input != null && StartDate == input.StartDate && StopDate == input.StopDate;

        public override bool Equals(object input) => Equals(input as Step2ResponsePeriod);

        public override int GetHashCode() => HashCode.Combine(StartDate, StopDate);
    }
}
