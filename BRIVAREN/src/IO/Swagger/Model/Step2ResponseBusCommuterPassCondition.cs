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
    /// BusCommuterPassCondition
    /// </summary>
    [DataContract]
    public class Step2ResponseBusCommuterPassCondition :  IEquatable<Step2ResponseBusCommuterPassCondition>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Step2ResponseBusCommuterPassCondition" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected Step2ResponseBusCommuterPassCondition() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Step2ResponseBusCommuterPassCondition" /> class.
        /// </summary>
        /// <param name="IsNew">IsNew (required).</param>
        /// <param name="IsContinuation">IsContinuation (required).</param>
        /// <param name="IsChange">IsChange (required).</param>
        /// <param name="IsCancellation">IsCancellation (required).</param>
        /// <param name="IsHistory">IsHistory (required).</param>
        /// <param name="ContinuationPeriod">ContinuationPeriod.</param>
        /// <param name="BusCommuterPassHistory">BusCommuterPassHistory.</param>
        public Step2ResponseBusCommuterPassCondition(bool? IsNew = null, bool? IsContinuation = null, bool? IsChange = null, bool? IsCancellation = null, bool? IsHistory = null, List<int?> ContinuationPeriod = null, List<Step2ResponseBusCommuterPassHistory> BusCommuterPassHistory = null)
        {
            // to ensure "IsNew" is required (not null)
            if (IsNew == null)
            {
                // The five flags are checked in parameter order, and the first null one raises the
                // error. A false value is accepted. Only a missing value is rejected.
                throw new InvalidDataException("IsNew is a required property for Step2ResponseBusCommuterPassCondition and cannot be null");
            }
            else
            {
                // Each flag is a separate nullable value; nothing here stops several of them being
                // true together.
                this.IsNew = IsNew;
            }
            // to ensure "IsContinuation" is required (not null)
            if (IsContinuation == null)
            {
                throw new InvalidDataException("IsContinuation is a required property for Step2ResponseBusCommuterPassCondition and cannot be null");
            }
            else
            {
                this.IsContinuation = IsContinuation;
            }
            // to ensure "IsChange" is required (not null)
            if (IsChange == null)
            {
                throw new InvalidDataException("IsChange is a required property for Step2ResponseBusCommuterPassCondition and cannot be null");
            }
            else
            {
                this.IsChange = IsChange;
            }
            // to ensure "IsCancellation" is required (not null)
            if (IsCancellation == null)
            {
                throw new InvalidDataException("IsCancellation is a required property for Step2ResponseBusCommuterPassCondition and cannot be null");
            }
            else
            {
                this.IsCancellation = IsCancellation;
            }
            // to ensure "IsHistory" is required (not null)
            if (IsHistory == null)
            {
                throw new InvalidDataException("IsHistory is a required property for Step2ResponseBusCommuterPassCondition and cannot be null");
            }
            else
            {
                this.IsHistory = IsHistory;
            }
            // Both lists are optional and are stored by reference, not copied. Null and empty are
            // kept distinct: null is left out of the JSON, while an empty list is written as [].
            this.ContinuationPeriod = ContinuationPeriod;
            this.BusCommuterPassHistory = BusCommuterPassHistory;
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
        /// Gets or Sets BusCommuterPassHistory
        /// </summary>
        [DataMember(Name="busCommuterPassHistory", EmitDefaultValue=false)]
        public List<Step2ResponseBusCommuterPassHistory> BusCommuterPassHistory { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class Step2ResponseBusCommuterPassCondition {\n");
            sb.Append("  IsNew: ").Append(IsNew).Append("\n");
            sb.Append("  IsContinuation: ").Append(IsContinuation).Append("\n");
            sb.Append("  IsChange: ").Append(IsChange).Append("\n");
            sb.Append("  IsCancellation: ").Append(IsCancellation).Append("\n");
            sb.Append("  IsHistory: ").Append(IsHistory).Append("\n");
            // A list appends only its type name here, not its elements.
            sb.Append("  ContinuationPeriod: ").Append(ContinuationPeriod).Append("\n");
            sb.Append("  BusCommuterPassHistory: ").Append(BusCommuterPassHistory).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as Step2ResponseBusCommuterPassCondition);
        }

        /// <summary>
        /// Returns true if Step2ResponseBusCommuterPassCondition instances are equal
        /// </summary>
        /// <param name="input">Instance of Step2ResponseBusCommuterPassCondition to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(Step2ResponseBusCommuterPassCondition input)
        {
            if (input == null)
                return false;

            // Flags compare as nullable values. Both being null counts as equal, and null never
            // equals true or false.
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
                    this.ContinuationPeriod.SequenceEqual(input.ContinuationPeriod)
                ) && 
                (
                    this.BusCommuterPassHistory == input.BusCommuterPassHistory ||
                    this.BusCommuterPassHistory != null &&
                    this.BusCommuterPassHistory.SequenceEqual(input.BusCommuterPassHistory)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The hash uses the same 41/59 fold as the other models. Each flag that is set
            // contributes, and null flags are skipped.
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
                if (this.ContinuationPeriod != null)
                    foreach (var period in this.ContinuationPeriod)
                        hashCode = hashCode * 59 + (period != null ? period.GetHashCode() : 0);
                if (this.BusCommuterPassHistory != null)
                    foreach (var history in this.BusCommuterPassHistory)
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
            // No rules are checked, so validation reports no errors for any instance.
            yield break;
        }
    }

}
