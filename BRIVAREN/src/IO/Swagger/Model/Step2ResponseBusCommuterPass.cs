/*
 * Models one bus commuter pass record as a data-contract object with two ways in: Json.NET builds
 * it through the protected parameterless constructor marked as the JSON constructor and then sets
 * properties, while callers use the public constructor, which throws InvalidDataException when a
 * field it treats as required is null. Every property has a public setter, so the required rule
 * holds only at construction time and is skipped entirely for JSON input. ToString and ToJson
 * render the current values. Equals and GetHashCode cover all properties field by field, and
 * Step2ResponseBusCommuterPassHistory calls them, so changes here also change how history entries
 * compare and hash.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using IO.Swagger.Client;

namespace IO.Swagger.Model {
    /// <summary>
    /// BusCommuterPass
    /// </summary>
    [DataContract]
    public class Step2ResponseBusCommuterPass :  IEquatable<Step2ResponseBusCommuterPass>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Step2ResponseBusCommuterPass" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected Step2ResponseBusCommuterPass() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Step2ResponseBusCommuterPass" /> class.
        /// </summary>
        /// <param name="InternalKey">InternalKey.</param>
        /// <param name="PassNumber">PassNumber (required).</param>
        /// <param name="Issuer">Issuer (required).</param>
        /// <param name="Type">Type (required).</param>
        /// <param name="Term">Term (required).</param>
        /// <param name="Fare">Fare (required).</param>
        /// <param name="IssuedDate">IssuedDate (required).</param>
        /// <param name="StartDate">StartDate (required).</param>
        /// <param name="StopDate">StopDate (required).</param>
        /// <param name="IsContinued">IsContinued (required).</param>
        /// <param name="AdjustmentDays">AdjustmentDays (required).</param>
        /// <param name="IsAllLine">IsAllLine (required).</param>
        /// <param name="DepartureLine">DepartureLine (required).</param>
        /// <param name="DepartureStation">DepartureStation.</param>
        /// <param name="ArrivalLine">ArrivalLine.</param>
        /// <param name="ArrivalStation">ArrivalStation.</param>
        /// <param name="Information">Information.</param>
        /// <param name="EncodeData">EncodeData.</param>
        public Step2ResponseBusCommuterPass(string InternalKey = null, string PassNumber = null, string Issuer = null, Step2ResponseCommuterPassType Type = default(Step2ResponseCommuterPassType), Step2ResponseCommuterPassTerm Term = default(Step2ResponseCommuterPassTerm), int? Fare = null, DateTime? IssuedDate = null, DateTime? StartDate = null, DateTime? StopDate = null, bool? IsContinued = null, int? AdjustmentDays = null, bool? IsAllLine = null, string DepartureLine = null, string DepartureStation = null, string ArrivalLine = null, string ArrivalStation = null, string Information = null, byte[] EncodeData = null)
        {
            // to ensure "PassNumber" is required (not null)
            if (PassNumber == null)
            {
                // The checks run in parameter order, so when several required values are missing
                // the exception names only the first one, and no instance is produced. An empty
                // string passes, because only null is rejected.
                throw new InvalidDataException("PassNumber is a required property for Step2ResponseBusCommuterPass and cannot be null");
            }
            else
            {
                // Stored exactly as given; no trimming, length or format check is applied.
                this.PassNumber = PassNumber;
            }
            // to ensure "Issuer" is required (not null)
            if (Issuer == null)
            {
                // Issuer is checked second, so a call missing both PassNumber and Issuer reports
                // PassNumber, not Issuer.
                throw new InvalidDataException("Issuer is a required property for Step2ResponseBusCommuterPass and cannot be null");
            }
            else
            {
                this.Issuer = Issuer;
            }
            // Type and Term are assigned without a null test; when a caller omits them they take
            // the default(...) value of their types instead of causing an exception.
            this.Type = Type;
            this.Term = Term;
            // to ensure "Fare" is required (not null)
            if (Fare == null)
            {
                // Fare is nullable only so that a missing value can be detected here. A fare of 0
                // or a negative number passes, because the only refused value is null.
                throw new InvalidDataException("Fare is a required property for Step2ResponseBusCommuterPass and cannot be null");
            }
            else
            {
                this.Fare = Fare;
            }
            // to ensure "IssuedDate" is required (not null)
            if (IssuedDate == null)
            {
                // Only presence is checked for the three dates. Nothing compares IssuedDate,
                // StartDate and StopDate with one another, so any ordering of them is accepted.
                throw new InvalidDataException("IssuedDate is a required property for Step2ResponseBusCommuterPass and cannot be null");
            }
            else
            {
                this.IssuedDate = IssuedDate;
            }
            // to ensure "StartDate" is required (not null)
            if (StartDate == null)
            {
                throw new InvalidDataException("StartDate is a required property for Step2ResponseBusCommuterPass and cannot be null");
            }
            else
            {
                this.StartDate = StartDate;
            }
            // to ensure "StopDate" is required (not null)
            if (StopDate == null)
            {
                // StopDate is the last of the three dates to be checked, so it is reported only
                // when IssuedDate and StartDate were both supplied.
                throw new InvalidDataException("StopDate is a required property for Step2ResponseBusCommuterPass and cannot be null");
            }
            else
            {
                this.StopDate = StopDate;
            }
            // to ensure "IsContinued" is required (not null)
            if (IsContinued == null)
            {
                // A false value passes this check, the same as true; only a missing value is
                // refused.
                throw new InvalidDataException("IsContinued is a required property for Step2ResponseBusCommuterPass and cannot be null");
            }
            else
            {
                this.IsContinued = IsContinued;
            }
            // to ensure "AdjustmentDays" is required (not null)
            if (AdjustmentDays == null)
            {
                // AdjustmentDays has no range check, so 0 and negative counts are stored as given.
                throw new InvalidDataException("AdjustmentDays is a required property for Step2ResponseBusCommuterPass and cannot be null");
            }
            else
            {
                this.AdjustmentDays = AdjustmentDays;
            }
            // to ensure "IsAllLine" is required (not null)
            if (IsAllLine == null)
            {
                // Like IsContinued, this flag is refused only when absent, so false is an accepted
                // answer.
                throw new InvalidDataException("IsAllLine is a required property for Step2ResponseBusCommuterPass and cannot be null");
            }
            else
            {
                this.IsAllLine = IsAllLine;
            }
            // to ensure "DepartureLine" is required (not null)
            if (DepartureLine == null)
            {
                // DepartureLine is required while DepartureStation, ArrivalLine and ArrivalStation
                // are optional, so a valid instance may carry only a departure line.
                throw new InvalidDataException("DepartureLine is a required property for Step2ResponseBusCommuterPass and cannot be null");
            }
            else
            {
                this.DepartureLine = DepartureLine;
            }
            // Optional values, InternalKey among them, are assigned last with no checks and may
            // stay null.
            this.InternalKey = InternalKey;
            this.DepartureStation = DepartureStation;
            this.ArrivalLine = ArrivalLine;
            this.ArrivalStation = ArrivalStation;
            this.Information = Information;
            // The caller's array reference is kept rather than copied, so later writes to that
            // array are visible through this object and in its JSON output.
            this.EncodeData = EncodeData;
        }
        
        /// <summary>
        /// Gets or Sets InternalKey
        /// </summary>
        [DataMember(Name="internalKey", EmitDefaultValue=false)]
        public string InternalKey { get; set; }

        /// <summary>
        /// Gets or Sets PassNumber
        /// </summary>
        [DataMember(Name="passNumber", EmitDefaultValue=false)]
        public string PassNumber { get; set; }

        /// <summary>
        /// Gets or Sets Issuer
        /// </summary>
        [DataMember(Name="issuer", EmitDefaultValue=false)]
        public string Issuer { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public Step2ResponseCommuterPassType Type { get; set; }

        /// <summary>
        /// Gets or Sets Term
        /// </summary>
        [DataMember(Name="term", EmitDefaultValue=false)]
        public Step2ResponseCommuterPassTerm Term { get; set; }

        /// <summary>
        /// Gets or Sets Fare
        /// </summary>
        [DataMember(Name="fare", EmitDefaultValue=false)]
        public int? Fare { get; set; }

        /// <summary>
        /// Gets or Sets IssuedDate
        /// </summary>
        [DataMember(Name="issuedDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? IssuedDate { get; set; }

        /// <summary>
        /// Gets or Sets StartDate
        /// </summary>
        [DataMember(Name="startDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Gets or Sets StopDate
        /// </summary>
        [DataMember(Name="stopDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? StopDate { get; set; }

        /// <summary>
        /// Gets or Sets IsContinued
        /// </summary>
        [DataMember(Name="isContinued", EmitDefaultValue=false)]
        public bool? IsContinued { get; set; }

        /// <summary>
        /// Gets or Sets AdjustmentDays
        /// </summary>
        [DataMember(Name="adjustmentDays", EmitDefaultValue=false)]
        public int? AdjustmentDays { get; set; }

        /// <summary>
        /// Gets or Sets IsAllLine
        /// </summary>
        [DataMember(Name="isAllLine", EmitDefaultValue=false)]
        public bool? IsAllLine { get; set; }

        /// <summary>
        /// Gets or Sets DepartureLine
        /// </summary>
        [DataMember(Name="departureLine", EmitDefaultValue=false)]
        public string DepartureLine { get; set; }

        /// <summary>
        /// Gets or Sets DepartureStation
        /// </summary>
        [DataMember(Name="departureStation", EmitDefaultValue=false)]
        public string DepartureStation { get; set; }

        /// <summary>
        /// Gets or Sets ArrivalLine
        /// </summary>
        [DataMember(Name="arrivalLine", EmitDefaultValue=false)]
        public string ArrivalLine { get; set; }

        /// <summary>
        /// Gets or Sets ArrivalStation
        /// </summary>
        [DataMember(Name="arrivalStation", EmitDefaultValue=false)]
        public string ArrivalStation { get; set; }

        /// <summary>
        /// Gets or Sets Information
        /// </summary>
        [DataMember(Name="information", EmitDefaultValue=false)]
        public string Information { get; set; }

        /// <summary>
        /// Gets or Sets EncodeData
        /// </summary>
        [DataMember(Name="encodeData", EmitDefaultValue=false)]
        public byte[] EncodeData { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a readable dump with one "Name: value" line per property in declaration
            // order. A null property appends nothing, leaving the text after the colon empty.
            var sb = new StringBuilder();
            sb.Append("class Step2ResponseBusCommuterPass {\n");
            sb.Append("  InternalKey: ").Append(InternalKey).Append("\n");
            sb.Append("  PassNumber: ").Append(PassNumber).Append("\n");
            sb.Append("  Issuer: ").Append(Issuer).Append("\n");
            // Type and Term are appended through their own ToString, so their text depends on
            // those types.
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Term: ").Append(Term).Append("\n");
            sb.Append("  Fare: ").Append(Fare).Append("\n");
            // Nullable dates go through StringBuilder.Append(object), so they appear in the
            // current culture's default DateTime text, not the form the JSON converter writes.
            sb.Append("  IssuedDate: ").Append(IssuedDate).Append("\n");
            sb.Append("  StartDate: ").Append(StartDate).Append("\n");
            sb.Append("  StopDate: ").Append(StopDate).Append("\n");
            sb.Append("  IsContinued: ").Append(IsContinued).Append("\n");
            sb.Append("  AdjustmentDays: ").Append(AdjustmentDays).Append("\n");
            sb.Append("  IsAllLine: ").Append(IsAllLine).Append("\n");
            sb.Append("  DepartureLine: ").Append(DepartureLine).Append("\n");
            sb.Append("  DepartureStation: ").Append(DepartureStation).Append("\n");
            sb.Append("  ArrivalLine: ").Append(ArrivalLine).Append("\n");
            sb.Append("  ArrivalStation: ").Append(ArrivalStation).Append("\n");
            sb.Append("  Information: ").Append(Information).Append("\n");
            sb.Append("  EncodeData: ").Append(EncodeData).Append("\n");
            sb.Append("}\n");
            // The block ends with a closing brace and newline; Step2ResponseBusCommuterPassHistory
            // embeds this whole block inside its own dump.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Serializes with Json.NET and indentation. The DataMember names supply the camelCase
            // keys, EmitDefaultValue=false leaves null properties out, and the three dates are
            // written through SwaggerDateConverter.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null or an object of any other type into null, which the typed
            // overload answers with false.
            return this.Equals(input as Step2ResponseBusCommuterPass);
        }

        /// <summary>
        /// Returns true if Step2ResponseBusCommuterPass instances are equal
        /// </summary>
        /// <param name="input">Instance of Step2ResponseBusCommuterPass to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(Step2ResponseBusCommuterPass input)
        {
            // A null argument is never equal. Passing the same instance still walks every field
            // and returns true.
            if (input == null)
                return false;

            // Each property matches when both sides are equal by ==, which also covers both being
            // null, or when this side is non-null and its Equals agrees. All eighteen comparisons
            // must hold. Strings compare ordinally and case-sensitively, and nullable numbers,
            // flags and dates compare by value, so Fare 1000 on one instance equals Fare 1000 on
            // another. The && chain stops at the first mismatch.
            return 
                (
                    this.InternalKey == input.InternalKey ||
                    (this.InternalKey != null &&
                    this.InternalKey.Equals(input.InternalKey))
                ) && 
                (
                    this.PassNumber == input.PassNumber ||
                    (this.PassNumber != null &&
                    this.PassNumber.Equals(input.PassNumber))
                ) && 
                (
                    this.Issuer == input.Issuer ||
                    (this.Issuer != null &&
                    this.Issuer.Equals(input.Issuer))
                ) && 
                (
                    this.Type == input.Type ||
                    this.Type.Equals(input.Type)
                ) && 
                (
                    this.Term == input.Term ||
                    this.Term.Equals(input.Term)
                ) && 
                (
                    this.Fare == input.Fare ||
                    (this.Fare != null &&
                    this.Fare.Equals(input.Fare))
                ) && 
                (
                    this.IssuedDate == input.IssuedDate ||
                    (this.IssuedDate != null &&
                    this.IssuedDate.Equals(input.IssuedDate))
                ) && 
                (
                    this.StartDate == input.StartDate ||
                    (this.StartDate != null &&
                    this.StartDate.Equals(input.StartDate))
                ) && 
                (
                    this.StopDate == input.StopDate ||
                    (this.StopDate != null &&
                    this.StopDate.Equals(input.StopDate))
                ) && 
                (
                    this.IsContinued == input.IsContinued ||
                    (this.IsContinued != null &&
                    this.IsContinued.Equals(input.IsContinued))
                ) && 
                (
                    this.AdjustmentDays == input.AdjustmentDays ||
                    (this.AdjustmentDays != null &&
                    this.AdjustmentDays.Equals(input.AdjustmentDays))
                ) && 
                (
                    this.IsAllLine == input.IsAllLine ||
                    (this.IsAllLine != null &&
                    this.IsAllLine.Equals(input.IsAllLine))
                ) && 
                (
                    this.DepartureLine == input.DepartureLine ||
                    (this.DepartureLine != null &&
                    this.DepartureLine.Equals(input.DepartureLine))
                ) && 
                (
                    this.DepartureStation == input.DepartureStation ||
                    (this.DepartureStation != null &&
                    this.DepartureStation.Equals(input.DepartureStation))
                ) && 
                (
                    this.ArrivalLine == input.ArrivalLine ||
                    (this.ArrivalLine != null &&
                    this.ArrivalLine.Equals(input.ArrivalLine))
                ) && 
                (
                    this.ArrivalStation == input.ArrivalStation ||
                    (this.ArrivalStation != null &&
                    this.ArrivalStation.Equals(input.ArrivalStation))
                ) && 
                (
                    this.Information == input.Information ||
                    (this.Information != null &&
                    this.Information.Equals(input.Information))
                ) && 
                (
                    this.EncodeData == input.EncodeData ||
                    (this.EncodeData != null &&
                    this.EncodeData.Equals(input.EncodeData))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiply-and-add wrap around the int range instead of
            // throwing OverflowException when the build uses checked arithmetic.
            unchecked // Overflow is fine, just wrap
            {
                // The hash starts at 41, and each included field replaces it with hash * 59 +
                // fieldHash. After a first field with hash h the value is 41 * 59 + h = 2419 + h,
                // and every later field multiplies again by 59, so the order of fields changes the
                // result.
                int hashCode = 41;
                // A null field is skipped entirely, not mixed in as zero. Equal instances still
                // hash alike because Equals treats two nulls as a match. Equals and this method
                // cover the same properties, so adding or removing a property means updating both
                // together.
                if (this.InternalKey != null)
                    hashCode = hashCode * 59 + this.InternalKey.GetHashCode();
                if (this.PassNumber != null)
                    hashCode = hashCode * 59 + this.PassNumber.GetHashCode();
                if (this.Issuer != null)
                    hashCode = hashCode * 59 + this.Issuer.GetHashCode();
                // Type and Term are mixed in unconditionally, in the same order they hold in
                // Equals, which also compares them without a null guard.
                hashCode = hashCode * 59 + this.Type.GetHashCode();
                hashCode = hashCode * 59 + this.Term.GetHashCode();
                // Nullable values hash by their underlying value, so two instances with equal
                // fares contribute the same amount here.
                if (this.Fare != null)
                    hashCode = hashCode * 59 + this.Fare.GetHashCode();
                if (this.IssuedDate != null)
                    hashCode = hashCode * 59 + this.IssuedDate.GetHashCode();
                if (this.StartDate != null)
                    hashCode = hashCode * 59 + this.StartDate.GetHashCode();
                if (this.StopDate != null)
                    hashCode = hashCode * 59 + this.StopDate.GetHashCode();
                if (this.IsContinued != null)
                    hashCode = hashCode * 59 + this.IsContinued.GetHashCode();
                if (this.AdjustmentDays != null)
                    hashCode = hashCode * 59 + this.AdjustmentDays.GetHashCode();
                if (this.IsAllLine != null)
                    hashCode = hashCode * 59 + this.IsAllLine.GetHashCode();
                // String hashes depend on the text, matching the ordinal comparison in Equals. Two
                // equal strings therefore always add the same term.
                if (this.DepartureLine != null)
                    hashCode = hashCode * 59 + this.DepartureLine.GetHashCode();
                if (this.DepartureStation != null)
                    hashCode = hashCode * 59 + this.DepartureStation.GetHashCode();
                if (this.ArrivalLine != null)
                    hashCode = hashCode * 59 + this.ArrivalLine.GetHashCode();
                if (this.ArrivalStation != null)
                    hashCode = hashCode * 59 + this.ArrivalStation.GetHashCode();
                if (this.Information != null)
                    hashCode = hashCode * 59 + this.Information.GetHashCode();
                if (this.EncodeData != null)
                    hashCode = hashCode * 59 + this.EncodeData.GetHashCode();
                // The result depends on settable properties, so it changes whenever a field
                // changes. An instance used as a dictionary key or set member must not be modified
                // while it is stored there.
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields an empty sequence at once, so DataAnnotations validation reports no errors
            // for this type. The constructor's null checks are the only rules the class applies.
            yield break;
        }
    }

}
