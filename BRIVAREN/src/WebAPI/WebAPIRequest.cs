using Newtonsoft.Json;

using BRIVAREN.WebAPI.Converters;

namespace BRIVAREN.WebAPI
{
    /// <summary>Web サービス API のリクエストヘッダーのベースクラス</summary>
    public class WebAPIRequestHeader
    {
        /// <summary>[プロパティ] 認証用ワンタイムトークン</summary>
        [JsonProperty("authTicket")]
        public string AuthTicket { get; set; }

        /// <summary>[プロパティ] 要求の送信日時</summary>
        [JsonProperty("timeStamp")]
        public string TimeStamp { get; set; }

        /// <summary>[プロパティ] モード</summary>
        [JsonProperty("activeMode")]
        [JsonConverter(typeof(EnumValueStringConverter<WebAPIActiveMode>))]
        public WebAPIActiveMode ActiveMode { get; set; }

        /// <summary>[プロパティ] Idm</summary>
        [JsonProperty("idm")]
        public string IDm { get; set; }

        /// <summary>コンストラクタ</summary>
        public WebAPIRequestHeader()
        {
        }
    }

    /// <summary>Web サービス API のリクエストモデルのベースクラス</summary>
    /// <typeparam name="TPayload"></typeparam>
    public class WebAPIRequest<TPayload> where TPayload: class, new()
    {
        /// <summary>[プロパティ] リクエストヘッダー</summary>
        [JsonProperty("header")]
        public WebAPIRequestHeader Header { get; set; } = new WebAPIRequestHeader();

        /// <summary>[プロパティ] リクエストペイロード</summary>
        [JsonProperty("payload")]
        public TPayload Payload { get; set; } = new TPayload();
    }
}
