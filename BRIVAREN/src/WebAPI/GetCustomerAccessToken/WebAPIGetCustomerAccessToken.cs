using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BRIVAREN.WebAPI.GetCustomerAccessToken
{
    /// <summary>リクエスト用 Payload クラス</summary>
    public class RequestPayload
    {
        /// <summary>代表ユーザー番号</summary>
        [JsonProperty("representUserNumber")]
        public ulong RepresentUserNumber;
    }

    /// <summary>レスポンス用 Payload クラス</summary>
    public class ResponsePayload
    {
        /// <summary>顧客認可トークン</summary>
        [JsonProperty("cAccessToken")]
        public string CAccessToken;
    }
}
