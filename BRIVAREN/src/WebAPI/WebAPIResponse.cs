using Newtonsoft.Json;

using BRIVAREN.WebAPI.Converters;

namespace BRIVAREN.WebAPI
{
    /// <summary>Web サービス API のレスポンスヘッダーのベースクラス</summary>
    public class WebAPIResponseHeader
    {
        /// <summary>[プロパティ] 認証用ワンタイムトークン</summary>
        [JsonProperty("authTicket")]
        public string AuthTicket { get; set; }

        /// <summary>[プロパティ] 要求の処理結果</summary>
        [JsonProperty("resultCode")]
        public string ResultCode { get; set; }

        /// <summary>[プロパティ] メッセージコード</summary>
        [JsonProperty("resultMessageCode")]
        public string ResultMessageCode { get; set; }

        /// <summary>[プロパティ] メッセージ</summary>
        [JsonProperty("resultMessage")]
        public string ResultMessage { get; set; }

        /// <summary>[プロパティ] 送信日時</summary>
        [JsonProperty("timeStamp")]
        public string TimeStamp { get; set; }

        /// <summary>[プロパティ] モード</summary>
        [JsonProperty("activeMode")]
        [JsonConverter(typeof(EnumValueStringConverter<WebAPIActiveMode>))]
        public WebAPIActiveMode? ActiveMode { get; set; }
    }

    /// <summary>Web サービス API レスポンスモデルのベースクラス</summary>
    /// <typeparam name="TPayload"></typeparam>
    public class WebAPIResponse<TPayload>: IWebAPIResponse where TPayload: class, new()
    {
        /// <summary>[プロパティ] レスポンスヘッダー</summary>
        [JsonProperty("header")]
        public WebAPIResponseHeader Header { get; set; } = new WebAPIResponseHeader();

        /// <summary>[プロパティ] レスポンスペイロード</summary>
        [JsonProperty("payload")]
        public TPayload Payload { get; set; } = new TPayload();
    }
}
