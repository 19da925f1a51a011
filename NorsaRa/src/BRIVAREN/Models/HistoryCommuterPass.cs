/*
 * Holds one commuter pass record from a purchase history, read from or written to JSON with
 * Newtonsoft.Json, where each JsonProperty attribute binds a property to a fixed camelCase key.
 * The departure and arrival sides each carry an affiliator and two line/station pairs. The record
 * adds the issuer, type, term, validity and issue dates, fare, continuation flag, adjustment days,
 * pass number and two via points. The class has no logic beyond these attribute mappings.
 */
using System;

using Newtonsoft.Json;

namespace BRIVAREN.Models {
    public class HistoryCommuterPass {
        [JsonProperty( PropertyName = "issuer" )]
        public string Issuer { get; set; }

        [JsonProperty( PropertyName = "departureAffiliator" )]
        public string DepartureAffiliator { get; set; }

        [JsonProperty( PropertyName = "departureLine1" )]
        public string DepartureLine1 { get; set; }

        [JsonProperty( PropertyName = "departureStation1" )]
        public string DepartureStation1 { get; set; }

        [JsonProperty( PropertyName = "departureLine2" )]
        public string DepartureLine2 { get; set; }

        [JsonProperty( PropertyName = "departureStation2" )]
        public string DepartureStation2 { get; set; }

        [JsonProperty( PropertyName = "arrivalAffiliator" )]
        public string ArrivalAffiliator { get; set; }

        [JsonProperty( PropertyName = "arrivalLine1" )]
        public string ArrivalLine1 { get; set; }

        [JsonProperty( PropertyName = "arrivalStation1" )]
        public string ArrivalStation1 { get; set; }

        [JsonProperty( PropertyName = "arrivalLine2" )]
        public string ArrivalLine2 { get; set; }

        [JsonProperty( PropertyName = "arrivalStation2" )]
        public string ArrivalStation2 { get; set; }

        [JsonProperty( PropertyName = "type" )]
        public string Type { get; set; }

        [JsonProperty( PropertyName = "term" )]
        public string Term { get; set; }

        /// <summary>
        /// StartDate, StopDate and IssuedDate are non-nullable, so a key missing from the JSON
        /// leaves DateTime.MinValue, and by default Json.NET raises an error on an explicit null
        /// for them.
        /// </summary>
        [JsonProperty( PropertyName = "startDate" )]
        public DateTime StartDate { get; set; }

        [JsonProperty( PropertyName = "stopDate" )]
        public DateTime StopDate { get; set; }

        [JsonProperty( PropertyName = "fare" )]
        public int Fare { get; set; }

        [JsonProperty( PropertyName = "isContinued" )]
        public bool IsContinued { get; set; }

        /// <summary>
        /// This is the only nullable number here, so an absent or null value stays null instead of
        /// becoming 0.
        /// </summary>
        [JsonProperty( PropertyName = "adjustmentDays" )]
        public int? AdjustmentDays { get; set; }

        [JsonProperty( PropertyName = "passNumber" )]
        public string PassNumber { get; set; }

        [JsonProperty( PropertyName = "via1" )]
        public string Via1 { get; set; }

        [JsonProperty( PropertyName = "via2" )]
        public string Via2 { get; set; }

        [JsonProperty( PropertyName = "issuedDate" )]
        public DateTime IssuedDate { get; set; }

        [JsonProperty( PropertyName = "isAllLine" )]
        public bool IsAllLine { get; set; }
    }
}
