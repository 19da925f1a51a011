using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BRIVAREN.WebAPI.SSApiToken
{
    /// <summary>リクエスト用 Payload クラス</summary>
    public class Request
    {
        /// <summary>プロファイルID</summary>
        [JsonProperty("profileId")]
        public string ProfileId { get; set; }
    }

    /// <summary>レスポンス用 Payload クラス</summary>
    public class Response
    {
        /// <summary>トークン</summary>
        [JsonProperty("token")]
        public string Token { get; set; }
        /// <summary>レスポンスヘッダ</summary>
        [JsonProperty("header")]
        public WebAPIResponseHeader Header { get; set; } = new WebAPIResponseHeader();
    }
}
