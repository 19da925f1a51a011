using System.Collections.Generic;
using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.GetBankInformation
{
    #region Request

    /// <summary>
    /// リクエストペイロード
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// 銀行名(検索文字列)
        /// </summary>
        [JsonProperty("searchBankName")]
        public string SearchBankName;
    }

    #endregion

    #region Response

    /// <summary>
    /// 銀行情報
    /// </summary>
    public class BankInformation
    {
        /// <summary>
        /// 銀行コード
        /// </summary>
        [JsonProperty("bankCode")]
        public string BankCode;

        /// <summary>
        /// 銀行名
        /// </summary>
        [JsonProperty("bankName")]
        public string BankName;
    }

    /// <summary>
    /// レスポンスペイロード
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// 銀行情報エリア
        /// </summary>
        [JsonProperty("bankInformation")]
        public List<BankInformation> BankInformations = new List<BankInformation>();
    }

    #endregion
}
