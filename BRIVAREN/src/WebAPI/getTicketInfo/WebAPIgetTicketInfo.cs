/*
 * Describes the JSON exchanged by a ticket-information call. The request names cards by idm, cid
 * and history data, together with a type, a param and a target list. The response returns a list
 * of card entries plus a list of notices. Json.NET maps every member by its JsonProperty key, and
 * the nested classes form a tree: CardList holds DisplayInformation, the current railway and bus
 * commuter passes, their past passes and usage-history rows, while Info and ContinuedPurchaseInfo
 * are reused for operation flags. ParseStringConverter converts long values carried as JSON
 * strings wherever a serializer is given it.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.getTicketInfo
{
    /// <summary>
    /// No member has an initializer, so unset strings and lists go out as JSON null under
    /// Json.NET's default null handling rather than being left out.
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// Keys are matched to the wire format exactly as written; renaming a C# property changes
        /// nothing on the wire, but editing a key string changes what is sent.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("param")]
        public string Param { get; set; }

        /// <summary>
        /// Target is sent as a JSON array of strings, as null when never assigned, and as [] when
        /// given an empty list.
        /// </summary>
        [JsonProperty("target")]
        public List<string> Target { get; set; }

        /// <summary>
        /// Each entry becomes an object with idm, cid and historyData keys, the same three keys the
        /// registration check request uses for its cards.
        /// </summary>
        [JsonProperty("cardList")]
        public List<RequestCardList> CardList { get; set; }
    }
    /// <summary>
    /// Holds one card's identifiers and history as strings; nothing here converts or checks them,
    /// so each value is sent exactly as assigned.
    /// </summary>
    public class RequestCardList
    {
        [JsonProperty("idm")]
        public string Idm { get; set; }

        [JsonProperty("cid")]
        public string Cid { get; set; }

        [JsonProperty("historyData")]
        public string HistoryData { get; set; }
    }

    /// <summary>
    /// Both lists stay null when the response omits them, so readers must check for null before
    /// iterating; there is no empty-list initializer here.
    /// </summary>
    public class ResponsePayload
    {
        [JsonProperty("cardList")]
        public List<CardList> CardList { get; set; }

        /// <summary>
        /// Notices stand apart from cards; no member links a notice to a CardList entry.
        /// </summary>
        [JsonProperty("noticeList")]
        public List<NoticeList> NoticeList { get; set; }

    }

    /// <summary>
    /// One card in the response. Value-typed members such as CardFaceId, the long flags and the
    /// bools fall back to 0 or false when their key is missing, so an absent flag reads the same as
    /// an explicit zero.
    /// </summary>
    public class CardList
    {
        [JsonProperty("cardFaceId")]
        public int CardFaceId { get; set; }

        [JsonProperty("schoolPassReservationDeterFlag")]
        public long SchoolPassReservationDeterFlag { get; set; }

        [JsonProperty("railwayUnapproved")]
        public long RailwayUnapproved { get; set; }

        [JsonProperty("busUnapproved")]
        public long BusUnapproved { get; set; }

        /// <summary>
        /// Available and IsUnfinished are non-nullable bools: a missing key gives false, and a JSON
        /// null fails deserialization under default settings.
        /// </summary>
        [JsonProperty("available")]
        public bool Available { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("idm")]
        public string Idm { get; set; }

        [JsonProperty("cid")]
        public string Cid { get; set; }

        [JsonProperty("idi")]
        public string Idi { get; set; }

        /// <summary>
        /// Id and CardId are separate keys, "id" and "cardID"; the second keeps its capital ID on
        /// the wire.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("cardID")]
        public string CardId { get; set; }

        [JsonProperty("isUnfinished")]
        public bool IsUnfinished { get; set; }

        /// <summary>
        /// Nested objects such as DisplayInformation and the two commuter passes are null when
        /// absent, which differs from an object whose fields are all default.
        /// </summary>
        [JsonProperty("displayInformation")]
        public DisplayInformation DisplayInformation { get; set; }

        [JsonProperty("railwayCommuterPass")]
        public RailwayCommuterPass RailwayCommuterPass { get; set; }

        [JsonProperty("busCommuterPass")]
        public BusCommuterPass BusCommuterPass { get; set; }

        /// <summary>
        /// The three history lists are each null when their key is missing, while a JSON [] gives
        /// an empty list.
        /// </summary>
        [JsonProperty("usageHistory")]
        public List<UsageHistory> UsageHistory { get; set; }

        [JsonProperty("railwayCommuterPassHistory")]
        public List<RailwayCommuterPassHistory> RailwayCommuterPassHistory { get; set; }

        [JsonProperty("busCommuterPassHistory")]
        public List<BusCommuterPassHistory> BusCommuterPassHistory { get; set; }

        /// <summary>
        /// PurchaseReservationStatus is a card-level code, separate from the
        /// purchaseReservationInfo object that each commuter pass carries.
        /// </summary>
        [JsonProperty("purchaseReservationStatus")]
        public long PurchaseReservationStatus { get; set; }
    }

    /// <summary>
    /// Current bus commuter pass on the card. Its section and company keys start with "t", while
    /// BusCommuterPassHistory uses the same names without it, so the two classes cannot share one
    /// JSON shape.
    /// </summary>
    public class BusCommuterPass
    {
        [JsonProperty("expiredFlag")]
        public long ExpiredFlag { get; set; }

        [JsonProperty("omittedTerm")]
        public string OmittedTerm { get; set; }

        [JsonProperty("omittedTermFlag")]
        public long OmittedTermFlag { get; set; }

        [JsonProperty("schoolPassType")]
        public string SchoolPassType { get; set; }

        /// <summary>
        /// Info is reused for reservation, new purchase and refund, each carrying an operation flag
        /// and a no-operation type.
        /// </summary>
        [JsonProperty("purchaseReservationInfo")]
        public Info PurchaseReservationInfo { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("validityTerm")]
        public string ValidityTerm { get; set; }

        [JsonProperty("tBusSectionName01")]
        public string TBusSectionName01 { get; set; }

        [JsonProperty("tBusSectionName")]
        public string TBusSectionName { get; set; }

        [JsonProperty("tBusIssueCompanyName")]
        public string TBusIssueCompanyName { get; set; }

        /// <summary>
        /// A missing date key leaves default(DateTimeOffset), the year-1 minimum, which can be
        /// compared against to tell an absent date apart.
        /// </summary>
        [JsonProperty("startDate")]
        public DateTimeOffset StartDate { get; set; }

        [JsonProperty("endDate")]
        public DateTimeOffset EndDate { get; set; }

        [JsonProperty("continuedPass")]
        public bool ContinuedPass { get; set; }

        [JsonProperty("contactFare")]
        public long ContactFare { get; set; }

        [JsonProperty("passDate")]
        public DateTimeOffset PassDate { get; set; }

        [JsonProperty("faceFlg")]
        public long FaceFlg { get; set; }

        [JsonProperty("usingFlg")]
        public long UsingFlg { get; set; }

        [JsonProperty("contactPassFlag")]
        public long ContactPassFlag { get; set; }

        [JsonProperty("newPurchasePossibleInfo")]
        public Info NewPurchasePossibleInfo { get; set; }

        /// <summary>
        /// ContinuedPurchaseInfo adds only ContinueTerm to the two Info fields, so a continued
        /// purchase carries one extra number beside the operation flags.
        /// </summary>
        [JsonProperty("continuedPurchaseInfo")]
        public ContinuedPurchaseInfo ContinuedPurchaseInfo { get; set; }

        [JsonProperty("refundInfo")]
        public Info RefundInfo { get; set; }
    }

    public class ContinuedPurchaseInfo
    {
        [JsonProperty("operationFlg")]
        public long OperationFlg { get; set; }

        [JsonProperty("noOperationType")]
        public long NoOperationType { get; set; }

        [JsonProperty("continueTerm")]
        public long ContinueTerm { get; set; }
    }

    /// <summary>
    /// Shared shape for several operation-availability objects in passes and histories; changing it
    /// changes all of them at once.
    /// </summary>
    public class Info
    {
        [JsonProperty("operationFlg")]
        public long OperationFlg { get; set; }

        [JsonProperty("noOperationType")]
        public long NoOperationType { get; set; }
    }

    /// <summary>
    /// Past bus pass entry. In place of the expiry, usage and face flags it carries ResultCode and
    /// a single HistoryPurchasePossibleInfo.
    /// </summary>
    public class BusCommuterPassHistory
    {
        [JsonProperty("schoolPassType")]
        public string SchoolPassType { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("validityTerm")]
        public string ValidityTerm { get; set; }

        [JsonProperty("busSectionName01")]
        public string BusSectionName01 { get; set; }

        [JsonProperty("busIssueCompanyName")]
        public string BusIssueCompanyName { get; set; }

        [JsonProperty("startDate")]
        public DateTimeOffset StartDate { get; set; }

        [JsonProperty("endDate")]
        public DateTimeOffset EndDate { get; set; }

        [JsonProperty("continuedPass")]
        public bool ContinuedPass { get; set; }

        [JsonProperty("contactFare")]
        public long ContactFare { get; set; }

        [JsonProperty("passDate")]
        public DateTimeOffset PassDate { get; set; }

        /// <summary>
        /// ResultCode here is a long, unlike the string resultCode in the response header.
        /// </summary>
        [JsonProperty("resultCode")]
        public long ResultCode { get; set; }

        [JsonProperty("contactPassFlag")]
        public long ContactPassFlag { get; set; }

        [JsonProperty("historyPurchasePossibleInfo")]
        public Info HistoryPurchasePossibleInfo { get; set; }
    }

    /// <summary>
    /// Card display text and icons: seven text slots, Div1 to Div7, and four numeric icon areas,
    /// all passed through without interpretation.
    /// </summary>
    public class DisplayInformation
    {
        /// <summary>
        /// Visible is false when the key is absent.
        /// </summary>
        [JsonProperty("visible")]
        public bool Visible { get; set; }

        [JsonProperty("div1")]
        public string Div1 { get; set; }

        [JsonProperty("div2")]
        public string Div2 { get; set; }

        [JsonProperty("div3")]
        public string Div3 { get; set; }

        [JsonProperty("div4")]
        public string Div4 { get; set; }

        [JsonProperty("div5")]
        public string Div5 { get; set; }

        [JsonProperty("div6")]
        public string Div6 { get; set; }

        [JsonProperty("div7")]
        public string Div7 { get; set; }

        /// <summary>
        /// Icon areas are numeric codes held as long; a missing key produces 0.
        /// </summary>
        [JsonProperty("iconArea1")]
        public long IconArea1 { get; set; }

        [JsonProperty("iconArea2")]
        public long IconArea2 { get; set; }

        [JsonProperty("iconArea3")]
        public long IconArea3 { get; set; }

        [JsonProperty("iconArea4")]
        public long IconArea4 { get; set; }
    }

    /// <summary>
    /// Current railway commuter pass. It holds two start and arrival station pairs and more change,
    /// refund and credit fields than the bus pass. Its section and company keys carry the "t"
    /// prefix that the history class drops.
    /// </summary>
    public class RailwayCommuterPass
    {
        [JsonProperty("expiredFlag")]
        public long ExpiredFlag { get; set; }

        [JsonProperty("omittedTerm")]
        public string OmittedTerm { get; set; }

        [JsonProperty("omittedTermFlag")]
        public long OmittedTermFlag { get; set; }

        [JsonProperty("schoolPassType")]
        public string SchoolPassType { get; set; }

        [JsonProperty("purchaseReservationInfo")]
        public Info PurchaseReservationInfo { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("validityTerm")]
        public string ValidityTerm { get; set; }

        [JsonProperty("tRailwaySectionName01")]
        public string TRailwaySectionName01 { get; set; }

        [JsonProperty("tRailwaySectionName1")]
        public string TRailwaySectionName1 { get; set; }

        [JsonProperty("tRailwaySectionName2")]
        public string TRailwaySectionName2 { get; set; }

        [JsonProperty("tRailwayStartStationName1")]
        public string TRailwayStartStationName1 { get; set; }

        [JsonProperty("tRailwayArivalStationName1")]
        public string TRailwayArivalStationName1 { get; set; }

        [JsonProperty("tRailwayStartStationName2")]
        public string TRailwayStartStationName2 { get; set; }

        [JsonProperty("tRailwayArivalStationName2")]
        public string TRailwayArivalStationName2 { get; set; }

        [JsonProperty("railwaySectionInfoTicket")]
        public string RailwaySectionInfoTicket { get; set; }

        [JsonProperty("tRailwayIssueCompanyName")]
        public string TRailwayIssueCompanyName { get; set; }

        /// <summary>
        /// The start date key here is startDateForUsing, whereas the bus pass uses startDate.
        /// </summary>
        [JsonProperty("startDateForUsing")]
        public DateTimeOffset StartDateForUsing { get; set; }

        [JsonProperty("endDate")]
        public DateTimeOffset EndDate { get; set; }

        [JsonProperty("continuedPass")]
        public bool ContinuedPass { get; set; }

        [JsonProperty("adjustmentDayCount")]
        public long AdjustmentDayCount { get; set; }

        [JsonProperty("passNumber")]
        public string PassNumber { get; set; }

        [JsonProperty("railwayViaPrintInfo")]
        public string RailwayViaPrintInfo { get; set; }

        [JsonProperty("contactFare")]
        public long ContactFare { get; set; }

        [JsonProperty("originalDate")]
        public DateTimeOffset OriginalDate { get; set; }

        [JsonProperty("faceFlg")]
        public long FaceFlg { get; set; }

        [JsonProperty("usingFlg")]
        public long UsingFlg { get; set; }

        [JsonProperty("contactPassFlag")]
        public long ContactPassFlag { get; set; }

        [JsonProperty("newPurchasePossibleInfo")]
        public Info NewPurchasePossibleInfo { get; set; }

        [JsonProperty("continuedPurchaseInfo")]
        public ContinuedPurchaseInfo ContinuedPurchaseInfo { get; set; }

        [JsonProperty("changeSectionInfo")]
        public Info ChangeSectionInfo { get; set; }

        [JsonProperty("refundInfo")]
        public Info RefundInfo { get; set; }

        /// <summary>
        /// ChangeSectionNotes is free text, while ChangeSectionInfo above holds the flags for the
        /// same operation.
        /// </summary>
        [JsonProperty("changeSectionNotes")]
        public string ChangeSectionNotes { get; set; }

        [JsonProperty("creditNasiFlg")]
        public long CreditNasiFlg { get; set; }
    }

    /// <summary>
    /// Past railway pass entry, with keys lacking the "t" prefix and with railwaySectionInfoDisp in
    /// place of the current pass's railwaySectionInfoTicket.
    /// </summary>
    public class RailwayCommuterPassHistory
    {
        [JsonProperty("schoolPassType")]
        public string SchoolPassType { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("validityTerm")]
        public string ValidityTerm { get; set; }

        [JsonProperty("railwaySectionName01")]
        public string RailwaySectionName01 { get; set; }

        [JsonProperty("railwayStartStationName")]
        public string RailwayStartStationName { get; set; }

        [JsonProperty("railwayArivalStationName")]
        public string RailwayArivalStationName { get; set; }

        [JsonProperty("railwayStartStationName2")]
        public string RailwayStartStationName2 { get; set; }

        [JsonProperty("railwayArivalStationName2")]
        public string RailwayArivalStationName2 { get; set; }

        [JsonProperty("railwaySectionInfoDisp")]
        public string RailwaySectionInfoDisp { get; set; }

        [JsonProperty("railwayIssueCompanyName")]
        public string RailwayIssueCompanyName { get; set; }

        [JsonProperty("startDateForUsing")]
        public DateTimeOffset StartDateForUsing { get; set; }

        [JsonProperty("endDate")]
        public DateTimeOffset EndDate { get; set; }

        [JsonProperty("continuedPass")]
        public bool ContinuedPass { get; set; }

        [JsonProperty("adjustmentDayCount")]
        public long AdjustmentDayCount { get; set; }

        [JsonProperty("passNumber")]
        public string PassNumber { get; set; }

        [JsonProperty("railwayViaPrintInfo")]
        public string RailwayViaPrintInfo { get; set; }

        [JsonProperty("contactFare")]
        public long ContactFare { get; set; }

        [JsonProperty("originalDate")]
        public DateTimeOffset OriginalDate { get; set; }

        [JsonProperty("resultCode")]
        public long ResultCode { get; set; }

        [JsonProperty("contactPassFlag")]
        public long ContactPassFlag { get; set; }

        [JsonProperty("historyPurchasePossibleInfo")]
        public Info HistoryPurchasePossibleInfo { get; set; }
    }

    /// <summary>
    /// ResultStatus, ReasonCode and ErrorMessage describe the outcome of this history, and
    /// RirekihyojiData holds the rows. SfHistoryCount is sent separately, and nothing here ties it
    /// to the number of rows.
    /// </summary>
    public class UsageHistory
    {
        [JsonProperty("resultStatus")]
        public long ResultStatus { get; set; }

        [JsonProperty("reasonCode")]
        public string ReasonCode { get; set; }

        [JsonProperty("errorMessage")]
        public string ErrorMessage { get; set; }

        [JsonProperty("sfHistoryCount")]
        public long SfHistoryCount { get; set; }

        [JsonProperty("rirekihyojiData")]
        public List<RirekihyojiDatum> RirekihyojiData { get; set; }
    }

    /// <summary>
    /// One history row with every value as a string; only Zangaku is transformed on assignment, and
    /// the rest are kept as received.
    /// </summary>
    public class RirekihyojiDatum
    {
        [JsonProperty("tsukihi")]
        public string Tsukihi { get; set; }

        [JsonProperty("syubetsu1")]
        public string Syubetsu1 { get; set; }

        [JsonProperty("ekimei1")]
        public string Ekimei1 { get; set; }

        [JsonProperty("syubetsu2")]
        public string Syubetsu2 { get; set; }

        [JsonProperty("ekimei2")]
        public string Ekimei2 { get; set; }

        /// <summary>
        /// Backing field for Zangaku; decoding happens only through the property setter, so
        /// assigning this field directly skips it.
        /// </summary>
        private string zangaku;

        [JsonProperty("zangaku")]
        public string Zangaku
        {
            // HTML entities are decoded on assignment, for example "&yen;1,000" is stored as
            // "¥1,000". The getter returns the decoded text. Assigning an already decoded value
            // decodes it again, so "&amp;lt;" becomes "&lt;" on the first set and "<" on a second
            // set.
            get => zangaku; set
            {
                // Null and the empty string skip HtmlDecode and are stored unchanged, so the
                // getter returns null or "" exactly as received.
                if (value != null && value != "")
                {
                    // Numeric entities decode as well, so "&#165;500" is stored as "¥500".
                    zangaku = System.Web.HttpUtility.HtmlDecode(value);
                }
                else
                {
                    zangaku = value;
                }
            }
        }

        /// <summary>
        /// Sagaku has a plain setter, so any entities in it stay encoded, unlike Zangaku.
        /// </summary>
        [JsonProperty("sagaku")]
        public string Sagaku { get; set; }
    }

    /// <summary>
    /// Notice entry. The popup and campaign members are nullable, so a missing key gives null,
    /// which can be told apart from false or 0. The other value members fall back to false, 0 or
    /// default(DateTimeOffset).
    /// </summary>
    public class NoticeList
    {
        [JsonProperty("popupDisplayFlag")]
        public bool? PopupDisplayFlag { get; set; }

        [JsonProperty("appleCampaignFlag")]
        public bool? AppleCampaignFlag { get; set; }

        /// <summary>
        /// The C# name AppleCampaignENDPOINT maps to the key appleCampaignEndpoint; only the key
        /// matters on the wire.
        /// </summary>
        [JsonProperty("appleCampaignEndpoint")]
        public string AppleCampaignENDPOINT { get; set; }

        [JsonProperty("appleCampaignLinkURLType")]
        public int? AppleCampaignLinkURLType { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Order is a long value supplied by the server; this class does not sort notices itself.
        /// </summary>
        [JsonProperty("order")]
        public long Order { get; set; }

        [JsonProperty("isNew")]
        public bool IsNew { get; set; }

        /// <summary>
        /// TimeStamp is parsed into a DateTimeOffset here, while the request and response headers
        /// keep their timeStamp as a string.
        /// </summary>
        [JsonProperty("timeStamp")]
        public DateTimeOffset TimeStamp { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("link")]
        public string Link { get; set; }
    }


    /// <summary>
    /// Converts long and long? values that travel as JSON strings: reading "42" yields 42, and
    /// writing 42 emits "42".
    /// </summary>
    internal class ParseStringConverter : JsonConverter
    {
        /// <summary>
        /// Only long and long? qualify; int and other types are left to other converters.
        /// </summary>
        public override bool CanConvert(Type t) => t == typeof(long) || t == typeof(long?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            // A JSON null returns null before any string is read, so long? members become null.
            if (reader.TokenType == JsonToken.Null) return null;
            var value = serializer.Deserialize<string>(reader);
            long l;
            // Int64.TryParse allows surrounding whitespace and a leading sign, so " -7 " gives -7,
            // while "1,000", "1.5" and values beyond the long range fail.
            if (Int64.TryParse(value, out l))
            {
                return l;
            }
            // Any unparsable string, including the empty string, ends deserialization with this
            // plain Exception.
            throw new Exception("Cannot unmarshal type long");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            if (untypedValue == null)
            {
                // A null value is written as JSON null rather than as a string.
                serializer.Serialize(writer, null);
                return;
            }
            // The unboxing cast expects a long; a long? with a value arrives boxed as long, so it
            // passes as well.
            var value = (long)untypedValue;
            // ToString() produces the digits, and serializing that string quotes it, so 123 is
            // written as "123".
            serializer.Serialize(writer, value.ToString());
            return;
        }

        /// <summary>
        /// One shared instance; the converter has no other fields, so the instance carries no
        /// per-call state.
        /// </summary>
        public static readonly ParseStringConverter Singleton = new ParseStringConverter();
    }
}
