/*
 * Plain JSON-mapped record for one usage history entry, not a Realm object, with each property
 * bound by JsonProperty to a key of the same name; every value except Valid is kept as a string.
 */
using Newtonsoft.Json;

namespace BRIVAREN.Models
{
    public class UsageHistoryRecord
    {
        [JsonProperty("Valid")]
        public bool Valid { get; set; }
        [JsonProperty("ErrorMessage")]
        public string ErrorMessage { get; set; }
        [JsonProperty("Date")]
        public string Date { get; set; }
        [JsonProperty("Type1")]
        public string Type1 { get; set; }
        [JsonProperty("Type2")]
        public string Type2 { get; set; }
        [JsonProperty("Place1")]
        public string Place1 { get; set; }
        [JsonProperty("Place2")]
        public string Place2 { get; set; }
        /// <summary>
        /// Balance and Amount stay as unparsed text, so numeric use needs parsing.
        /// </summary>
        [JsonProperty("Balance")]
        public string Balance { get; set; }
        [JsonProperty("Amount")]
        public string Amount { get; set; }
    }
}
