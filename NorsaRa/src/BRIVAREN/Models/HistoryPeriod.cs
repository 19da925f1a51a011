/*
 * Binds a history period's integer term and optional from/to dates to JSON keys; missing dates
 * stay null.
 */
using System;
using Newtonsoft.Json;

namespace BRIVAREN.Models {
    public class HistoryPeriod {
        [JsonProperty( PropertyName = "term" )]
        public int Term { get; set; }

        [JsonProperty( PropertyName = "from" )]
        public DateTime? From { get; set; }

        [JsonProperty( PropertyName = "to" )]
        public DateTime? To { get; set; }
    }
}
