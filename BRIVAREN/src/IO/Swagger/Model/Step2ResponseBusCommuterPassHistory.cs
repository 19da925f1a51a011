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
    /// BusCommuterPassHistory
    /// </summary>
    [DataContract]
    public class Step2ResponseBusCommuterPassHistory :  IEquatable<Step2ResponseBusCommuterPassHistory>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Step2ResponseBusCommuterPassHistory" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected Step2ResponseBusCommuterPassHistory() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Step2ResponseBusCommuterPassHistory" /> class.
        /// </summary>
        /// <param name="HistoryPeriod">HistoryPeriod (required).</param>
        /// <param name="BusCommuterPass">BusCommuterPass (required).</param>
        public Step2ResponseBusCommuterPassHistory(List<Step2ResponsePeriod> HistoryPeriod = null, Step2ResponseBusCommuterPass BusCommuterPass = null)
        {
            // to ensure "HistoryPeriod" is required (not null)
            if (HistoryPeriod == null)
            {
                // The history period list must be present but may be empty. The list is stored by
                // reference, not copied.
                throw new InvalidDataException("HistoryPeriod is a required property for Step2ResponseBusCommuterPassHistory and cannot be null");
            }
            else
            {
                this.HistoryPeriod = HistoryPeriod;
            }
            // to ensure "BusCommuterPass" is required (not null)
            if (BusCommuterPass == null)
            {
                // Every history entry must carry a pass. That pass's own required fields were
                // already enforced when it was constructed.
                throw new InvalidDataException("BusCommuterPass is a required property for Step2ResponseBusCommuterPassHistory and cannot be null");
            }
            else
            {
                this.BusCommuterPass = BusCommuterPass;
            }
        }
        
        /// <summary>
        /// Gets or Sets HistoryPeriod
        /// </summary>
        [DataMember(Name="historyPeriod", EmitDefaultValue=false)]
        public List<Step2ResponsePeriod> HistoryPeriod { get; set; }

        /// <summary>
        /// Gets or Sets BusCommuterPass
        /// </summary>
        [DataMember(Name="busCommuterPass", EmitDefaultValue=false)]
        public Step2ResponseBusCommuterPass BusCommuterPass { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class Step2ResponseBusCommuterPassHistory {\n");
            sb.Append("  HistoryPeriod: ").Append(HistoryPeriod).Append("\n");
            sb.Append("  BusCommuterPass: ").Append(BusCommuterPass).Append("\n");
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
            return this.Equals(input as Step2ResponseBusCommuterPassHistory);
        }

        /// <summary>
        /// Returns true if Step2ResponseBusCommuterPassHistory instances are equal
        /// </summary>
        /// <param name="input">Instance of Step2ResponseBusCommuterPassHistory to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(Step2ResponseBusCommuterPassHistory input)
        {
            if (input == null)
                return false;

            // Periods compare element by element in order, using Step2ResponsePeriod's Equals. Two
            // histories with the same periods in a different order are not equal.
            return 
                (
                    this.HistoryPeriod == input.HistoryPeriod ||
                    this.HistoryPeriod != null &&
                    this.HistoryPeriod.SequenceEqual(input.HistoryPeriod)
                ) && 
                (
                    this.BusCommuterPass == input.BusCommuterPass ||
                    (this.BusCommuterPass != null &&
                    this.BusCommuterPass.Equals(input.BusCommuterPass))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The hash uses the same 41/59 fold. A null period list or pass contributes nothing.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.HistoryPeriod != null)
                    foreach (var period in this.HistoryPeriod)
                        hashCode = hashCode * 59 + (period != null ? period.GetHashCode() : 0);
                if (this.BusCommuterPass != null)
                    hashCode = hashCode * 59 + this.BusCommuterPass.GetHashCode();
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
