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
    /// Class for Pass Issue History
    /// </summary>
    [DataContract]
    public class Step2ResponseRailwayCommuterPassHistory : IEquatable<Step2ResponseRailwayCommuterPassHistory>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Step2ResponseRailwayCommuterPassHistory" /> class.
        /// for deserialization.
        /// </summary>
        [JsonConstructorAttribute]
        protected Step2ResponseRailwayCommuterPassHistory() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="Step2ResponseRailwayCommuterPassHistory" /> class.
        /// </summary>
        /// <param name="HistoryPeriod">HistoryPeriod (required).</param>
        /// <param name="RailwayCommuterPass">RailwayCommuterPass (required).</param>
        public Step2ResponseRailwayCommuterPassHistory(List<Step2ResponsePeriod> HistoryPeriod = default(List<Step2ResponsePeriod>), Step2ResponseRailwayCommuterPass RailwayCommuterPass = default(Step2ResponseRailwayCommuterPass))
        {
            // to ensure "HistoryPeriod" is required (not null)
            if (HistoryPeriod == null)
            {
                // A history entry must carry both a period list and a pass. An empty period list
                // is accepted; only null is rejected.
                throw new InvalidDataException("HistoryPeriod is a required property for Step2ResponseRailwayCommuterPassHistory and cannot be null");
            }
            else
            {
                this.HistoryPeriod = HistoryPeriod;
            }
            // to ensure "RailwayCommuterPass" is required (not null)
            if (RailwayCommuterPass == null)
            {
                // This check runs after the period check, so when both arguments are null the
                // message reports HistoryPeriod.
                throw new InvalidDataException("RailwayCommuterPass is a required property for Step2ResponseRailwayCommuterPassHistory and cannot be null");
            }
            else
            {
                // The pass is stored by reference, and its own constructor has already enforced
                // its required fields if it was built through that path.
                this.RailwayCommuterPass = RailwayCommuterPass;
            }
        }
        
        /// <summary>
        /// Gets or Sets HistoryPeriod
        /// </summary>
        [DataMember(Name="historyPeriod", EmitDefaultValue=false)]
        public List<Step2ResponsePeriod> HistoryPeriod { get; set; }

        /// <summary>
        /// Gets or Sets RailwayCommuterPass
        /// </summary>
        [DataMember(Name="railwayCommuterPass", EmitDefaultValue=false)]
        public Step2ResponseRailwayCommuterPass RailwayCommuterPass { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class Step2ResponseRailwayCommuterPassHistory {\n");
            // The period list prints as its type name, while the nested pass prints its full
            // block.
            sb.Append("  HistoryPeriod: ").Append(HistoryPeriod).Append("\n");
            sb.Append("  RailwayCommuterPass: ").Append(RailwayCommuterPass).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Produces the nested pass inside this object's JSON, using the same date converter
            // for its dates.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as Step2ResponseRailwayCommuterPassHistory);
        }

        /// <summary>
        /// Returns true if Step2ResponseRailwayCommuterPassHistory instances are equal
        /// </summary>
        /// <param name="input">Instance of Step2ResponseRailwayCommuterPassHistory to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(Step2ResponseRailwayCommuterPassHistory input)
        {
            if (input == null)
                return false;

            // Periods must match element by element and in the same order. The pass is compared
            // through its own Equals, so its members decide the result.
            return 
                (
                    this.HistoryPeriod == input.HistoryPeriod ||
                    this.HistoryPeriod != null &&
                    input.HistoryPeriod != null &&
                    this.HistoryPeriod.SequenceEqual(input.HistoryPeriod)
                ) && 
                (
                    this.RailwayCommuterPass == input.RailwayCommuterPass ||
                    (this.RailwayCommuterPass != null &&
                    this.RailwayCommuterPass.Equals(input.RailwayCommuterPass))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                // The period list contributes the hashes of its elements in order, and the pass
                // contributes the hash of its members.
                if (this.HistoryPeriod != null)
                    foreach (var period in this.HistoryPeriod)
                        hashCode = hashCode * 59 + (period != null ? period.GetHashCode() : 0);
                if (this.RailwayCommuterPass != null)
                    hashCode = hashCode * 59 + this.RailwayCommuterPass.GetHashCode();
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
            // Returns nothing, so only the constructor's null checks constrain this model.
            yield break;
        }
    }
}
