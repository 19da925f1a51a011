using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BRIVAREN.WebAPI.GetCard
{
    /// <summary>リクエスト用 Payload クラス</summary>
    public class RequestPayload
    {
        /// <summary>ワンタイムパスワード取得用 利用者番号</summary>
        [JsonProperty("userNumber")]
        public string UserNumber;

        /// <summary>SEのタイプ</summary>
        [JsonProperty("seType")]
        public string SeType;

        /// <summary>SE-ID</summary>
        [JsonProperty("seId")]
        public string SeId;

        /// <summary>SEP-ID</summary>
        [JsonProperty("sepId")]
        public string SepId;

    }

    /// <summary>レスポンス用 Payload クラス</summary>
    public class ResponsePayload
    {
        /// <summary>ワンタイムパスワード</summary>
        [JsonProperty("otp")]
        public string Otp;

        /// <summary>カード番号</summary>
        [JsonProperty("cardNumber")]
        public string CardNumber;

        /// <summary>リンケージデータ</summary>
        [JsonProperty("linkageData")]
        public string LinkageData;
    }
}
