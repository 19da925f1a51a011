using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BRIVAREN.WebAPI.UpdateSettlementTerminal
{
    /// <summary>リクエスト用 Payload クラス</summary>
    public class RequestPayload
    {
        /// <summary>ワンタイムパスワード取得用 利用者番号</summary>
        [JsonProperty("UserNumber")]
        public ulong UserNumber;

        /// <summary>クレジット決済端末情報</summary>
        [JsonProperty("terminalInfo")]
        public string TerminalInfo;
    }

    /// <summary>レスポンス用 Payload クラス</summary>
    public class ResponsePayload
    {
    }
}
