/*
 * Holds one railway commuter pass record from a step-two response and converts it between .NET
 * objects and JSON through Json.NET data-contract attributes. The public constructor is the
 * checked way to build one: it throws InvalidDataException at the first required argument that is
 * null. The protected constructor is marked for Json.NET, which lets deserialization fill the
 * properties through their setters without those checks. Every property stays publicly settable,
 * so a required member can still become null later. ToString, ToJson, Equals and GetHashCode all
 * read the same twenty-four members. Step2ResponseRailwayCommuterPassHistory embeds one of these
 * records, so its equality and hashing depend on this class's.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Class for Pass Issue Information
    /// </summary>
    [DataContract]
    public class Step2ResponseRailwayCommuterPass : IEquatable<Step2ResponseRailwayCommuterPass>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Step2ResponseRailwayCommuterPass" /> class.
        /// for deserialization.
        /// </summary>
        [JsonConstructorAttribute]
        protected Step2ResponseRailwayCommuterPass() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="Step2ResponseRailwayCommuterPass" /> class.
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
        /// <param name="DepartureLine1">DepartureLine1 (required).</param>
        /// <param name="DepartureStation1">DepartureStation1 (required).</param>
        /// <param name="Via1">Via1.</param>
        /// <param name="ArrivalLine1">ArrivalLine1 (required).</param>
        /// <param name="ArrivalStation1">ArrivalStation1 (required).</param>
        /// <param name="DepartureLine2">DepartureLine2.</param>
        /// <param name="DepartureStation2">DepartureStation2.</param>
        /// <param name="Via2">Via2.</param>
        /// <param name="ArrivalLine2">ArrivalLine2.</param>
        /// <param name="ArrivalStation2">ArrivalStation2.</param>
        /// <param name="Information">Information.</param>
        /// <param name="BusCommuterPass">BusCommuterPass.</param>
        /// <param name="EncodeData">EncodeData.</param>
        public Step2ResponseRailwayCommuterPass(string InternalKey = default(string), string PassNumber = default(string), string Issuer = default(string), Step2ResponseCommuterPassType Type = default(Step2ResponseCommuterPassType), Step2ResponseCommuterPassTerm Term = default(Step2ResponseCommuterPassTerm), int? Fare = default(int?), DateTime? IssuedDate = default(DateTime?), DateTime? StartDate = default(DateTime?), DateTime? StopDate = default(DateTime?), bool? IsContinued = default(bool?), int? AdjustmentDays = default(int?), string DepartureLine1 = default(string), string DepartureStation1 = default(string), string Via1 = default(string), string ArrivalLine1 = default(string), string ArrivalStation1 = default(string), string DepartureLine2 = default(string), string DepartureStation2 = default(string), string Via2 = default(string), string ArrivalLine2 = default(string), string ArrivalStation2 = default(string), string Information = default(string), Step2ResponseBusCommuterPass BusCommuterPass = default(Step2ResponseBusCommuterPass), byte[] EncodeData = default(byte[]))
        {
            // to ensure "PassNumber" is required (not null)
            if (PassNumber == null)
            {
                // Checks run in parameter order, so when several required arguments are null the
                // exception names only the first. An empty string passes, because only null is
                // rejected.
                throw new InvalidDataException("PassNumber is a required property for Step2ResponseRailwayCommuterPass and cannot be null");
            }
            else
            {
                // The parameter has the same name as the property, so the this. qualifier is what
                // makes the value go to the property rather than back to the parameter.
                this.PassNumber = PassNumber;
            }
            // to ensure "Issuer" is required (not null)
            if (Issuer == null)
            {
                // A null Issuer throws after PassNumber has already been assigned, but the partly
                // filled instance never reaches the caller because the constructor does not
                // complete.
                throw new InvalidDataException("Issuer is a required property for Step2ResponseRailwayCommuterPass and cannot be null");
            }
            else
            {
                // Strings are immutable, so storing the caller's reference here cannot let the
                // caller change this record's Issuer afterwards.
                this.Issuer = Issuer;
            }
            // Type and Term are stored as given with no null test, so they are not part of the
            // required-argument checks even though the parameter docs mark them required.
            this.Type = Type;
            this.Term = Term;
            // to ensure "Fare" is required (not null)
            if (Fare == null)
            {
                // Each of these nullable parameters defaults to null, so leaving Fare out of the
                // call throws just as passing null does. Only null is rejected, so a Fare of 0, or
                // a negative one, is accepted unchanged.
                throw new InvalidDataException("Fare is a required property for Step2ResponseRailwayCommuterPass and cannot be null");
            }
            else
            {
                // Fare stays nullable after assignment because the property can be set to null
                // later through its setter.
                this.Fare = Fare;
            }
            // to ensure "IssuedDate" is required (not null)
            if (IssuedDate == null)
            {
                // The three dates are only tested for null. Nothing here checks that StartDate
                // comes before StopDate, or that IssuedDate precedes either one, so a StopDate one
                // day before StartDate is stored as it is.
                throw new InvalidDataException("IssuedDate is a required property for Step2ResponseRailwayCommuterPass and cannot be null");
            }
            else
            {
                this.IssuedDate = IssuedDate;
            }
            // to ensure "StartDate" is required (not null)
            if (StartDate == null)
            {
                // StartDate is checked after IssuedDate, so if both are null the exception message
                // names IssuedDate.
                throw new InvalidDataException("StartDate is a required property for Step2ResponseRailwayCommuterPass and cannot be null");
            }
            else
            {
                this.StartDate = StartDate;
            }
            // to ensure "StopDate" is required (not null)
            if (StopDate == null)
            {
                throw new InvalidDataException("StopDate is a required property for Step2ResponseRailwayCommuterPass and cannot be null");
            }
            else
            {
                this.StopDate = StopDate;
            }
            // to ensure "IsContinued" is required (not null)
            if (IsContinued == null)
            {
                // False is a valid IsContinued value; only a missing value (null) throws.
                throw new InvalidDataException("IsContinued is a required property for Step2ResponseRailwayCommuterPass and cannot be null");
            }
            else
            {
                this.IsContinued = IsContinued;
            }
            // to ensure "AdjustmentDays" is required (not null)
            if (AdjustmentDays == null)
            {
                // AdjustmentDays has no range check, so any int, including 0 or a negative count,
                // is kept.
                throw new InvalidDataException("AdjustmentDays is a required property for Step2ResponseRailwayCommuterPass and cannot be null");
            }
            else
            {
                this.AdjustmentDays = AdjustmentDays;
            }
            // to ensure "DepartureLine1" is required (not null)
            if (DepartureLine1 == null)
            {
                // On the route, only the first leg's departure line, departure station, arrival
                // line and arrival station are required. Via1 and every second-leg member may be
                // null.
                throw new InvalidDataException("DepartureLine1 is a required property for Step2ResponseRailwayCommuterPass and cannot be null");
            }
            else
            {
                this.DepartureLine1 = DepartureLine1;
            }
            // to ensure "DepartureStation1" is required (not null)
            if (DepartureStation1 == null)
            {
                // As with the other strings, an empty or whitespace-only station name passes this
                // test.
                throw new InvalidDataException("DepartureStation1 is a required property for Step2ResponseRailwayCommuterPass and cannot be null");
            }
            else
            {
                this.DepartureStation1 = DepartureStation1;
            }
            // to ensure "ArrivalLine1" is required (not null)
            if (ArrivalLine1 == null)
            {
                throw new InvalidDataException("ArrivalLine1 is a required property for Step2ResponseRailwayCommuterPass and cannot be null");
            }
            else
            {
                this.ArrivalLine1 = ArrivalLine1;
            }
            // to ensure "ArrivalStation1" is required (not null)
            if (ArrivalStation1 == null)
            {
                // ArrivalStation1 is the last required check, so reaching the next block means all
                // twelve tested arguments were non-null.
                throw new InvalidDataException("ArrivalStation1 is a required property for Step2ResponseRailwayCommuterPass and cannot be null");
            }
            else
            {
                this.ArrivalStation1 = ArrivalStation1;
            }
            // The optional members are copied only after every check has passed, and each may be
            // null. An omitted argument leaves its member null, and ToJson then leaves that member
            // out of the output.
            this.InternalKey = InternalKey;
            this.Via1 = Via1;
            // The second leg is not checked as a unit, so any mix of set and null values among its
            // five members is kept.
            this.DepartureLine2 = DepartureLine2;
            this.DepartureStation2 = DepartureStation2;
            this.Via2 = Via2;
            this.ArrivalLine2 = ArrivalLine2;
            this.ArrivalStation2 = ArrivalStation2;
            // Information is optional free text with no length or content check.
            this.Information = Information;
            // BusCommuterPass holds the same object the caller passed, so any later change the
            // caller makes to that object shows through this record.
            this.BusCommuterPass = BusCommuterPass;
            // EncodeData keeps the caller's array, not a copy, so writes to that array after
            // construction change this record's bytes too.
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
        [JsonConverter(typeof(IO.Swagger.Client.SwaggerDateConverter))]
        public DateTime? IssuedDate { get; set; }

        /// <summary>
        /// Gets or Sets StartDate
        /// </summary>
        [DataMember(Name="startDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(IO.Swagger.Client.SwaggerDateConverter))]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Gets or Sets StopDate
        /// </summary>
        [DataMember(Name="stopDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(IO.Swagger.Client.SwaggerDateConverter))]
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
        /// Gets or Sets DepartureLine1
        /// </summary>
        [DataMember(Name="departureLine1", EmitDefaultValue=false)]
        public string DepartureLine1 { get; set; }

        /// <summary>
        /// Gets or Sets DepartureStation1
        /// </summary>
        [DataMember(Name="departureStation1", EmitDefaultValue=false)]
        public string DepartureStation1 { get; set; }

        /// <summary>
        /// Gets or Sets Via1
        /// </summary>
        [DataMember(Name="via1", EmitDefaultValue=false)]
        public string Via1 { get; set; }

        /// <summary>
        /// Gets or Sets ArrivalLine1
        /// </summary>
        [DataMember(Name="arrivalLine1", EmitDefaultValue=false)]
        public string ArrivalLine1 { get; set; }

        /// <summary>
        /// Gets or Sets ArrivalStation1
        /// </summary>
        [DataMember(Name="arrivalStation1", EmitDefaultValue=false)]
        public string ArrivalStation1 { get; set; }

        /// <summary>
        /// Gets or Sets DepartureLine2
        /// </summary>
        [DataMember(Name="departureLine2", EmitDefaultValue=false)]
        public string DepartureLine2 { get; set; }

        /// <summary>
        /// Gets or Sets DepartureStation2
        /// </summary>
        [DataMember(Name="departureStation2", EmitDefaultValue=false)]
        public string DepartureStation2 { get; set; }

        /// <summary>
        /// Gets or Sets Via2
        /// </summary>
        [DataMember(Name="via2", EmitDefaultValue=false)]
        public string Via2 { get; set; }

        /// <summary>
        /// Gets or Sets ArrivalLine2
        /// </summary>
        [DataMember(Name="arrivalLine2", EmitDefaultValue=false)]
        public string ArrivalLine2 { get; set; }

        /// <summary>
        /// Gets or Sets ArrivalStation2
        /// </summary>
        [DataMember(Name="arrivalStation2", EmitDefaultValue=false)]
        public string ArrivalStation2 { get; set; }

        /// <summary>
        /// Gets or Sets Information
        /// </summary>
        [DataMember(Name="information", EmitDefaultValue=false)]
        public string Information { get; set; }

        /// <summary>
        /// Gets or Sets BusCommuterPass
        /// </summary>
        [DataMember(Name="busCommuterPass", EmitDefaultValue=false)]
        public Step2ResponseBusCommuterPass BusCommuterPass { get; set; }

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
            // Builds a multi-line, human-readable dump with one indented "Name: value" line per
            // member. It is separate from the JSON form and is not meant to be parsed back.
            var sb = new StringBuilder();
            sb.Append("class Step2ResponseRailwayCommuterPass {\n");
            // StringBuilder.Append(object) appends nothing for null, so a missing member prints as
            // an empty value, the same as an empty string would.
            sb.Append("  InternalKey: ").Append(InternalKey).Append("\n");
            sb.Append("  PassNumber: ").Append(PassNumber).Append("\n");
            sb.Append("  Issuer: ").Append(Issuer).Append("\n");
            // Type and Term print through their own ToString.
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Term: ").Append(Term).Append("\n");
            sb.Append("  Fare: ").Append(Fare).Append("\n");
            // The dates are appended through DateTime's ToString, which uses the current culture,
            // so this text can differ between machines set to different cultures. The JSON form
            // goes through its converter instead.
            sb.Append("  IssuedDate: ").Append(IssuedDate).Append("\n");
            sb.Append("  StartDate: ").Append(StartDate).Append("\n");
            sb.Append("  StopDate: ").Append(StopDate).Append("\n");
            sb.Append("  IsContinued: ").Append(IsContinued).Append("\n");
            sb.Append("  AdjustmentDays: ").Append(AdjustmentDays).Append("\n");
            sb.Append("  DepartureLine1: ").Append(DepartureLine1).Append("\n");
            sb.Append("  DepartureStation1: ").Append(DepartureStation1).Append("\n");
            sb.Append("  Via1: ").Append(Via1).Append("\n");
            sb.Append("  ArrivalLine1: ").Append(ArrivalLine1).Append("\n");
            sb.Append("  ArrivalStation1: ").Append(ArrivalStation1).Append("\n");
            sb.Append("  DepartureLine2: ").Append(DepartureLine2).Append("\n");
            sb.Append("  DepartureStation2: ").Append(DepartureStation2).Append("\n");
            sb.Append("  Via2: ").Append(Via2).Append("\n");
            sb.Append("  ArrivalLine2: ").Append(ArrivalLine2).Append("\n");
            sb.Append("  ArrivalStation2: ").Append(ArrivalStation2).Append("\n");
            sb.Append("  Information: ").Append(Information).Append("\n");
            // BusCommuterPass prints through its own ToString, and that text is placed inline on
            // this line.
            sb.Append("  BusCommuterPass: ").Append(BusCommuterPass).Append("\n");
            // An array's ToString returns its type name, so whenever EncodeData is set this line
            // shows System.Byte[] rather than the bytes.
            sb.Append("  EncodeData: ").Append(EncodeData).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Json.NET honours the DataContract and DataMember attributes, so the output uses the
            // camel-case names given in DataMember. With EmitDefaultValue=false it leaves out any
            // member whose value equals its type's default, which is null for the strings,
            // nullables, array and nested pass. The dates go through SwaggerDateConverter as their
            // attributes direct. EncodeData is written as a base64 string, which is how Json.NET
            // writes byte arrays.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null for a null argument or for any object that is not a
            // Step2ResponseRailwayCommuterPass, and the typed overload returns false for null, so
            // such comparisons return false instead of throwing.
            return this.Equals(input as Step2ResponseRailwayCommuterPass);
        }

        /// <summary>
        /// Returns true if Step2ResponseRailwayCommuterPass instances are equal
        /// </summary>
        /// <param name="input">Instance of Step2ResponseRailwayCommuterPass to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(Step2ResponseRailwayCommuterPass input)
        {
            // A null argument is never equal. There is no early true for the same reference, so
            // comparing an instance with itself still walks every member.
            if (input == null)
                return false;

            // The member tests are joined with &&, so comparison stops at the first mismatch. For
            // each member, == handles the case where both are null and, for strings and nullables,
            // the case of equal values. Otherwise Equals runs only when this side is non-null, so
            // null here against a value there gives false. Strings compare ordinally and
            // case-sensitively, so "Tokyo" and "tokyo" differ. BusCommuterPass falls back on its
            // own Equals.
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
                    this.DepartureLine1 == input.DepartureLine1 ||
                    (this.DepartureLine1 != null &&
                    this.DepartureLine1.Equals(input.DepartureLine1))
                ) && 
                (
                    this.DepartureStation1 == input.DepartureStation1 ||
                    (this.DepartureStation1 != null &&
                    this.DepartureStation1.Equals(input.DepartureStation1))
                ) && 
                (
                    this.Via1 == input.Via1 ||
                    (this.Via1 != null &&
                    this.Via1.Equals(input.Via1))
                ) && 
                (
                    this.ArrivalLine1 == input.ArrivalLine1 ||
                    (this.ArrivalLine1 != null &&
                    this.ArrivalLine1.Equals(input.ArrivalLine1))
                ) && 
                (
                    this.ArrivalStation1 == input.ArrivalStation1 ||
                    (this.ArrivalStation1 != null &&
                    this.ArrivalStation1.Equals(input.ArrivalStation1))
                ) && 
                (
                    this.DepartureLine2 == input.DepartureLine2 ||
                    (this.DepartureLine2 != null &&
                    this.DepartureLine2.Equals(input.DepartureLine2))
                ) && 
                (
                    this.DepartureStation2 == input.DepartureStation2 ||
                    (this.DepartureStation2 != null &&
                    this.DepartureStation2.Equals(input.DepartureStation2))
                ) && 
                (
                    this.Via2 == input.Via2 ||
                    (this.Via2 != null &&
                    this.Via2.Equals(input.Via2))
                ) && 
                (
                    this.ArrivalLine2 == input.ArrivalLine2 ||
                    (this.ArrivalLine2 != null &&
                    this.ArrivalLine2.Equals(input.ArrivalLine2))
                ) && 
                (
                    this.ArrivalStation2 == input.ArrivalStation2 ||
                    (this.ArrivalStation2 != null &&
                    this.ArrivalStation2.Equals(input.ArrivalStation2))
                ) && 
                (
                    this.Information == input.Information ||
                    (this.Information != null &&
                    this.Information.Equals(input.Information))
                ) && 
                (
                    this.BusCommuterPass == input.BusCommuterPass ||
                    (this.BusCommuterPass != null &&
                    this.BusCommuterPass.Equals(input.BusCommuterPass))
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
            // The unchecked block keeps the running multiply-by-59 from throwing OverflowException
            // even if the project is compiled with overflow checking turned on.
            unchecked // Overflow is fine, just wrap
            {
                // Worked example: starting from 41, one member with hash h gives 41 * 59 + h =
                // 2419 + h. A second member with hash h2 gives (2419 + h) * 59 + h2. Earlier
                // members are multiplied by more powers of 59, so the order of the members affects
                // the result.
                int hashCode = 41;
                // A null member is skipped, not folded in as zero. Two instances that match
                // everywhere except that one has InternalKey with hash h and PassNumber null, and
                // the other the reverse, therefore get the same code. Such collisions are allowed,
                // and Equals still tells the two apart.
                if (this.InternalKey != null)
                    hashCode = hashCode * 59 + this.InternalKey.GetHashCode();
                if (this.PassNumber != null)
                    hashCode = hashCode * 59 + this.PassNumber.GetHashCode();
                if (this.Issuer != null)
                    hashCode = hashCode * 59 + this.Issuer.GetHashCode();
                // Type and Term are folded in without a null test, so they always take part in the
                // hash.
                hashCode = hashCode * 59 + this.Type.GetHashCode();
                hashCode = hashCode * 59 + this.Term.GetHashCode();
                if (this.Fare != null)
                    hashCode = hashCode * 59 + this.Fare.GetHashCode();
                // A DateTime? with a value hashes by that value, so two dates that compare equal
                // also hash equally, which keeps hashing in line with Equals for these members.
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
                // String hashes depend on the characters, so two separate strings with the same
                // text add the same amount here, matching the ordinal comparison in Equals.
                if (this.DepartureLine1 != null)
                    hashCode = hashCode * 59 + this.DepartureLine1.GetHashCode();
                if (this.DepartureStation1 != null)
                    hashCode = hashCode * 59 + this.DepartureStation1.GetHashCode();
                if (this.Via1 != null)
                    hashCode = hashCode * 59 + this.Via1.GetHashCode();
                if (this.ArrivalLine1 != null)
                    hashCode = hashCode * 59 + this.ArrivalLine1.GetHashCode();
                if (this.ArrivalStation1 != null)
                    hashCode = hashCode * 59 + this.ArrivalStation1.GetHashCode();
                if (this.DepartureLine2 != null)
                    hashCode = hashCode * 59 + this.DepartureLine2.GetHashCode();
                if (this.DepartureStation2 != null)
                    hashCode = hashCode * 59 + this.DepartureStation2.GetHashCode();
                if (this.Via2 != null)
                    hashCode = hashCode * 59 + this.Via2.GetHashCode();
                if (this.ArrivalLine2 != null)
                    hashCode = hashCode * 59 + this.ArrivalLine2.GetHashCode();
                if (this.ArrivalStation2 != null)
                    hashCode = hashCode * 59 + this.ArrivalStation2.GetHashCode();
                if (this.Information != null)
                    hashCode = hashCode * 59 + this.Information.GetHashCode();
                // BusCommuterPass adds whatever its own GetHashCode returns.
                if (this.BusCommuterPass != null)
                    hashCode = hashCode * 59 + this.BusCommuterPass.GetHashCode();
                if (this.EncodeData != null)
                    hashCode = hashCode * 59 + this.EncodeData.GetHashCode();
                // Every member is settable, so the code changes whenever a member changes. An
                // instance used as a dictionary key or set element must not be modified while it
                // is stored there, or lookups will miss it.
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
            // Returns an empty sequence, so DataAnnotations validation reports no errors for this
            // object, even when a required member was set to null after construction. The
            // constructor's checks are the only ones in this class. As an explicit interface
            // implementation, this method can only be reached through an IValidatableObject
            // reference.
            yield break;
        }
    }
}
