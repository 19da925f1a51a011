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
    /// Class for Pass Issue Current Condition
    /// </summary>
    [DataContract]
    public class Step2ResponseRailwayCommuterPassCondition : IEquatable<Step2ResponseRailwayCommuterPassCondition>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Step2ResponseRailwayCommuterPassCondition" /> class.
        /// for deserialization.
        /// </summary>
        [JsonConstructorAttribute]
        protected Step2ResponseRailwayCommuterPassCondition() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="Step2ResponseRailwayCommuterPassCondition" /> class.
        /// </summary>
        /// <param name="IsNew">IsNew (required).</param>
        /// <param name="IsContinuation">IsContinuation (required).</param>
        /// <param name="IsChange">IsChange (required).</param>
        /// <param name="IsCancellation">IsCancellation (required).</param>
        /// <param name="IsHistory">IsHistory (required).</param>
        /// <param name="ContinuationPeriod">ContinuationPeriod.</param>
        /// <param name="RailwayCommuterPassHistory">RailwayCommuterPassHistory.</param>
        public Step2ResponseRailwayCommuterPassCondition(bool? IsNew = default(bool?), bool? IsContinuation = default(bool?), bool? IsChange = default(bool?), bool? IsCancellation = default(bool?), bool? IsHistory = default(bool?), List<int?> ContinuationPeriod = default(List<int?>), List<Step2ResponseRailwayCommuterPassHistory> RailwayCommuterPassHistory = default(List<Step2ResponseRailwayCommuterPassHistory>))
        {
            // to ensure "IsNew" is required (not null)
            if (IsNew == null)
            {
                // The five flags are checked in this order, so the exception names the first
                // missing one only. None of the combinations of true and false is restricted here;
                // for example, IsNew and IsCancellation may both be true.
                throw new InvalidDataException("IsNew is a required property for Step2ResponseRailwayCommuterPassCondition and cannot be null");
            }
            else
            {
                this.IsNew = IsNew;
            }
            // to ensure "IsContinuation" is required (not null)
            if (IsContinuation == null)
            {
                throw new InvalidDataException("IsContinuation is a required property for Step2ResponseRailwayCommuterPassCondition and cannot be null");
            }
            else
            {
                this.IsContinuation = IsContinuation;
            }
            // to ensure "IsChange" is required (not null)
            if (IsChange == null)
            {
                throw new InvalidDataException("IsChange is a required property for Step2ResponseRailwayCommuterPassCondition and cannot be null");
            }
            else
            {
                this.IsChange = IsChange;
            }
            // to ensure "IsCancellation" is required (not null)
            if (IsCancellation == null)
            {
                throw new InvalidDataException("IsCancellation is a required property for Step2ResponseRailwayCommuterPassCondition and cannot be null");
            }
            else
            {
                this.IsCancellation = IsCancellation;
            }
            // to ensure "IsHistory" is required (not null)
            if (IsHistory == null)
            {
                throw new InvalidDataException("IsHistory is a required property for Step2ResponseRailwayCommuterPassCondition and cannot be null");
            }
            else
            {
                this.IsHistory = IsHistory;
            }
            // ContinuationPeriod and RailwayCommuterPassHistory are optional. Null stays null
            // rather than becoming an empty list, so callers must handle both null and empty.
            this.ContinuationPeriod = ContinuationPeriod;
            // The history list is kept as the caller's reference. Adding to or removing from it
            // later is visible through this object.
            this.RailwayCommuterPassHistory = RailwayCommuterPassHistory;
        }
        
        /// <summary>
        /// Gets or Sets IsNew
        /// </summary>
        [DataMember(Name="isNew", EmitDefaultValue=false)]
        public bool? IsNew { get; set; }

        /// <summary>
        /// Gets or Sets IsContinuation
        /// </summary>
        [DataMember(Name="isContinuation", EmitDefaultValue=false)]
        public bool? IsContinuation { get; set; }

        /// <summary>
        /// Gets or Sets IsChange
        /// </summary>
        [DataMember(Name="isChange", EmitDefaultValue=false)]
        public bool? IsChange { get; set; }

        /// <summary>
        /// Gets or Sets IsCancellation
        /// </summary>
        [DataMember(Name="isCancellation", EmitDefaultValue=false)]
        public bool? IsCancellation { get; set; }

        /// <summary>
        /// Gets or Sets IsHistory
        /// </summary>
        [DataMember(Name="isHistory", EmitDefaultValue=false)]
        public bool? IsHistory { get; set; }

        /// <summary>
        /// Gets or Sets ContinuationPeriod
        /// </summary>
        [DataMember(Name="continuationPeriod", EmitDefaultValue=false)]
        public List<int?> ContinuationPeriod { get; set; }

        /// <summary>
        /// Gets or Sets RailwayCommuterPassHistory
        /// </summary>
        [DataMember(Name="railwayCommuterPassHistory", EmitDefaultValue=false)]
        public List<Step2ResponseRailwayCommuterPassHistory> RailwayCommuterPassHistory { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The two lists are appended through List's ToString, so this text shows the list type
            // rather than the elements.
            var sb = new StringBuilder();
            sb.Append("class Step2ResponseRailwayCommuterPassCondition {\n");
            sb.Append("  IsNew: ").Append(IsNew).Append("\n");
            sb.Append("  IsContinuation: ").Append(IsContinuation).Append("\n");
            sb.Append("  IsChange: ").Append(IsChange).Append("\n");
            sb.Append("  IsCancellation: ").Append(IsCancellation).Append("\n");
            sb.Append("  IsHistory: ").Append(IsHistory).Append("\n");
            sb.Append("  ContinuationPeriod: ").Append(ContinuationPeriod).Append("\n");
            sb.Append("  RailwayCommuterPassHistory: ").Append(RailwayCommuterPassHistory).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Newtonsoft.Json serializes nested history entries through their own DataMember
            // names. Null lists are omitted from the output.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Non-matching types yield null from the "as" cast and so compare unequal.
            return this.Equals(input as Step2ResponseRailwayCommuterPassCondition);
        }

        /// <summary>
        /// Returns true if Step2ResponseRailwayCommuterPassCondition instances are equal
        /// </summary>
        /// <param name="input">Instance of Step2ResponseRailwayCommuterPassCondition to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(Step2ResponseRailwayCommuterPassCondition input)
        {
            if (input == null)
                return false;

            // The flags use the same null-or-Equals pattern as the other models. The two lists are
            // compared element by element with SequenceEqual, so order matters: lists holding the
            // same periods in a different order are unequal.
            return 
                (
                    this.IsNew == input.IsNew ||
                    (this.IsNew != null &&
                    this.IsNew.Equals(input.IsNew))
                ) && 
                (
                    this.IsContinuation == input.IsContinuation ||
                    (this.IsContinuation != null &&
                    this.IsContinuation.Equals(input.IsContinuation))
                ) && 
                (
                    this.IsChange == input.IsChange ||
                    (this.IsChange != null &&
                    this.IsChange.Equals(input.IsChange))
                ) && 
                (
                    this.IsCancellation == input.IsCancellation ||
                    (this.IsCancellation != null &&
                    this.IsCancellation.Equals(input.IsCancellation))
                ) && 
                (
                    this.IsHistory == input.IsHistory ||
                    (this.IsHistory != null &&
                    this.IsHistory.Equals(input.IsHistory))
                ) && 
                (
                    this.ContinuationPeriod == input.ContinuationPeriod ||
                    this.ContinuationPeriod != null &&
                    input.ContinuationPeriod != null &&
                    this.ContinuationPeriod.SequenceEqual(input.ContinuationPeriod)
                ) && 
                (
                    this.RailwayCommuterPassHistory == input.RailwayCommuterPassHistory ||
                    this.RailwayCommuterPassHistory != null &&
                    input.RailwayCommuterPassHistory != null &&
                    this.RailwayCommuterPassHistory.SequenceEqual(input.RailwayCommuterPassHistory)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The arithmetic wraps on overflow instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.IsNew != null)
                    hashCode = hashCode * 59 + this.IsNew.GetHashCode();
                if (this.IsContinuation != null)
                    hashCode = hashCode * 59 + this.IsContinuation.GetHashCode();
                if (this.IsChange != null)
                    hashCode = hashCode * 59 + this.IsChange.GetHashCode();
                if (this.IsCancellation != null)
                    hashCode = hashCode * 59 + this.IsCancellation.GetHashCode();
                if (this.IsHistory != null)
                    hashCode = hashCode * 59 + this.IsHistory.GetHashCode();
                // The lists contribute the hashes of their elements in order.
                if (this.ContinuationPeriod != null)
                    foreach (var period in this.ContinuationPeriod)
                        hashCode = hashCode * 59 + (period != null ? period.GetHashCode() : 0);
                if (this.RailwayCommuterPassHistory != null)
                    foreach (var history in this.RailwayCommuterPassHistory)
                        hashCode = hashCode * 59 + (history != null ? history.GetHashCode() : 0);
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
            // No extra validation rules apply. The result is always empty.
            yield break;
        }
    }
}
