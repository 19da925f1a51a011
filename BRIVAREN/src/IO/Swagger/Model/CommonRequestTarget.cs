/*
 * Names the parts of data a common request can target. StringEnumConverter makes Json.NET write
 * and read each member as its EnumMember string, not its number.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum CommonRequestTarget
    {
        /// <summary>
        /// Star goes out as the literal "*". Because numbering starts at 1,
        /// default(CommonRequestTarget) is 0 and matches no member.
        /// </summary>
        [EnumMember(Value = "*")]
        Star = 1,

        [EnumMember(Value = "displayInformation")]
        DisplayInformation = 2,

        [EnumMember(Value = "ailwayCommuterPas")]
        AilwayCommuterPas = 3,

        [EnumMember(Value = "busCommuterPas")]
        BusCommuterPas = 4,

        [EnumMember(Value = "usageHistor")]
        UsageHistor = 5,

        [EnumMember(Value = "railwayCommuterPassHistor")]
        RailwayCommuterPassHistor = 6,

        [EnumMember(Value = "busCommuterPassHistory")]
        BusCommuterPassHistory = 7,

        [EnumMember(Value = "railwayCommuterPassTask")]
        RailwayCommuterPassTask = 8,

        [EnumMember(Value = "busCommuterPassTask")]
        BusCommuterPassTask = 9,

        [EnumMember(Value = "noticeList")]
        NoticeList = 10
    }
}
