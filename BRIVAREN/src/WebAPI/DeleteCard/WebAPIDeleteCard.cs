using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BRIVAREN.WebAPI.DeleteCard
{
    /// <summary>リクエスト用 Payload クラス</summary>
    public class RequestPayload
    {
    }

    /// <summary>レスポンス用 Payload クラス</summary>
    public class ResponsePayload
    {
        /// <summary>リンケージデータ</summary>
        [JsonProperty("linkageData")]
        public string LinkageData;
    }
}
