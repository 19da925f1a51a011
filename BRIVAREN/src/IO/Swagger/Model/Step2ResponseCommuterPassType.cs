/*
 * Holds the two commuter-pass types, exchanged in JSON as "worker" or "student" through
 * StringEnumConverter.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum Step2ResponseCommuterPassType
    {
        [EnumMember(Value = "worker")]
        Worker = 1,

        [EnumMember(Value = "student")]
        Student = 2
    }
}
