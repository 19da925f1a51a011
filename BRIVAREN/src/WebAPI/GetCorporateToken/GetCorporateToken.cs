using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.GetCorporateToken
{
    public class RequestPayload
    {
        /// <summary>
        /// Not serialized; _CorporateCode sends the member name instead, for example KEIO goes out
        /// as "KEIO".
        /// </summary>
        [JsonIgnore]
        public eCorporateCode CorporateCode;

        /// <summary>
        /// Renaming a member changes the wire value; a number with no defined name gives null.
        /// </summary>
        [JsonProperty("corporateCode")]
        public string _CorporateCode => Enum.GetName(typeof(eCorporateCode), CorporateCode);

        /// <summary>
        /// オートチャージ残額
        /// </summary>
        [JsonProperty("balance")]
        public string Balance { get; set; }
    }

    /// <summary>
    /// The numbers aren't sent, only the names, so the names must stay as they are.
    /// </summary>
    public enum eCorporateCode
    {
        /// <summary>
        /// 小田急
        /// </summary>
        ODAKYU = 0,

        /// <summary>
        /// 東武
        /// </summary>
        TOBU = 1,

        /// <summary>
        /// 京急
        /// </summary>
        KEIKYU = 2,

        /// <summary>
        /// 西武
        /// </summary>
        SEIBU = 3,

        /// <summary>
        /// メトロ
        /// </summary>
        METRO = 4,

        /// <summary>
        /// 京王
        /// </summary>
        KEIO = 5
    }

    public class ResponsePayload
    {
        /// <summary>
        /// Pass会社にて発行されたトークン
        /// </summary>
        [JsonProperty("corporateToken")]
        public string CorporateToken;
    }
}
