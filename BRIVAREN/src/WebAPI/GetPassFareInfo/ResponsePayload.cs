/*
 * Defines the JSON shape of a pass-fare response: a common section plus one railway-pass and one
 * bus-pass button description, each mapped field by field through Newtonsoft.Json property names.
 * Fares are read as int, and every date, term and type is kept as a raw string, so any parsing or
 * formatting is left to the code that reads them.
 */
using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.GetPassFareInfo
{
    /// <summary>
    /// 乗車券ボタン情報
    /// </summary>
    public class RailwayPassBuyInfo
    {
        [JsonProperty("keyInfo")]
        public string KeyInfo;

        [JsonProperty("issueCompanyName")]
        public string IssueCompanyName;

        [JsonProperty("ticketType")]
        public string TicketType;

        [JsonProperty("sectionName1")]
        public string SectionName1;

        [JsonProperty("sectionName2")]
        public string SectionName2;

        /// <summary>
        /// Stations come in two numbered pairs that match sectionName1 and sectionName2; a member
        /// absent from the JSON leaves its field null.
        /// </summary>
        [JsonProperty("departureStationName1")]
        public string DepartureStationName1;

        [JsonProperty("arrivalStationName1")]
        public string ArrivalStationName1;

        [JsonProperty("departureStationName2")]
        public string DepartureStationName2;

        [JsonProperty("arrivalStationName2")]
        public string ArrivalStationName2;

        [JsonProperty("railwaySectionInfoDisp")]
        public string RailwaySectionInfoDisp;

        [JsonProperty("passType")]
        public string PassType;

        [JsonProperty("termOfValidity")]
        public string TermOfValidity;

        /// <summary>
        /// Start and end dates stay as the text that was sent, because no date converter is
        /// attached here, unlike the payloads that use DateTimeStringConverter.
        /// </summary>
        [JsonProperty("startDate")]
        public string StartDate;

        [JsonProperty("endDate")]
        public string EndDate;

        /// <summary>
        /// Fare is a plain int, so a missing "fare" member leaves 0, which cannot be told apart
        /// from a real zero fare.
        /// </summary>
        [JsonProperty("fare")]
        public int Fare;

        /// <summary>
        /// 有効経過期間
        /// </summary>
        [JsonProperty("omittedTerm")]
        public string OmittedTerm;

        [JsonProperty("schoolPassType")]
        public string SchoolPassType;

        [JsonProperty("routedStationSummaryDisplay")]
        public string RoutedStationSummaryDisplay;
    }

    /// <summary>
    /// バスパス券ボタン情報
    /// </summary>
    public class BusPassBuyInfo
    {
        [JsonProperty("keyInfo")]
        public string KeyInfo;

        [JsonProperty("issueCompanyName")]
        public string IssueCompanyName;

        [JsonProperty("ticketType")]
        public string TicketType;

        /// <summary>
        /// Bus passes carry a single section name and have no station pairs or route display
        /// fields, unlike the railway type above.
        /// </summary>
        [JsonProperty("busSectionName")]
        public string BusSectionName;

        [JsonProperty("passType")]
        public string PassType;

        [JsonProperty("termOfValidity")]
        public string TermOfValidity;

        [JsonProperty("startDate")]
        public string StartDate;

        [JsonProperty("endDate")]
        public string EndDate;

        /// <summary>
        /// As in the railway type, an absent fare reads as 0.
        /// </summary>
        [JsonProperty("fare")]
        public int Fare;

        /// <summary>
        /// 有効経過期間
        /// </summary>
        [JsonProperty("omittedTerm")]
        public string OmittedTerm;

        [JsonProperty("schoolPassType")]
        public string SchoolPassType;
    }

    /// <summary>
    /// レスポンスペイロード
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// 共通部
        /// </summary>
        [JsonProperty("commonInfo")]
        public CommonInfo commonInfo;

        /// <summary>
        /// 乗車券ボタン情報
        /// </summary>
        [JsonProperty("railwayPassBuyInfo")]
        public RailwayPassBuyInfo railwayPassBuyInfo;

        /// <summary>
        /// バスパス券ボタン情報
        /// </summary>
        [JsonProperty("busPassBuyInfo")]
        public BusPassBuyInfo busPassBuyInfo;
    }
}
