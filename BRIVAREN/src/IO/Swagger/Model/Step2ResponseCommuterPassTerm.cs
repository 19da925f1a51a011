/*
 * Lists the commuter-pass terms a Step2 response can carry, exchanged in JSON as the numeric
 * strings in EnumMember.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum Step2ResponseCommuterPassTerm
    {
        /// <summary>
        /// The enum numbers are positions, not terms: NUMBER_12 is 4 but serializes as "12". Code
        /// must read the string or the name, not cast the number.
        /// </summary>
        [EnumMember(Value = "1")]
        NUMBER_1 = 1,

        [EnumMember(Value = "3")]
        NUMBER_3 = 2,

        [EnumMember(Value = "6")]
        NUMBER_6 = 3,

        [EnumMember(Value = "12")]
        NUMBER_12 = 4,

        [EnumMember(Value = "21")]
        NUMBER_21 = 5,

        [EnumMember(Value = "22")]
        NUMBER_22 = 6,

        [EnumMember(Value = "23")]
        NUMBER_23 = 7,

        [EnumMember(Value = "30")]
        NUMBER_30 = 8,

        [EnumMember(Value = "31")]
        NUMBER_31 = 9,

        [EnumMember(Value = "41")]
        NUMBER_41 = 10
    }
}
