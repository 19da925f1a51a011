/*
 * Names the screen a Step1 response points to. Through StringEnumConverter each member is read and
 * written as its EnumMember string, such as "noService" for NoService.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum Step1ResponseScreenID
    {
        /// <summary>
        /// Numbering starts at 1, so the value 0 names no screen.
        /// </summary>
        [EnumMember(Value = "main")]
        Main = 1,

        [EnumMember(Value = "welcome")]
        Welcome = 2,

        [EnumMember(Value = "issue")]
        Issue = 3,

        [EnumMember(Value = "signUp")]
        SignUp = 4,

        [EnumMember(Value = "reset")]
        Reset = 5,

        [EnumMember(Value = "login")]
        Login = 6,

        [EnumMember(Value = "update")]
        Update = 7,

        [EnumMember(Value = "noService")]
        NoService = 8,

        [EnumMember(Value = "autoCharge")]
        AutoCharge = 9
    }
}
