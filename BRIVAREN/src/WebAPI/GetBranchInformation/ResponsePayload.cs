using System.Collections.Generic;
using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.GetBranchInformation
{
    #region Request

    /// <summary>
    /// リクエストペイロード
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// 銀行コード
        /// </summary>
        [JsonProperty("bankCode")]
        public string BankCode;

        /// <summary>
        /// 支店名(検索文字列)
        /// </summary>
        [JsonProperty("searchBranchName")]
        public string SearchBranchName;
    }

    #endregion

    #region Response

    /// <summary>
    /// 支店情報
    /// </summary>
    public class BranchInformation
    {
        /// <summary>
        /// 支店コード
        /// </summary>
        [JsonProperty("branchCode")]
        public string BranchCode;

        /// <summary>
        /// 支店名
        /// </summary>
        [JsonProperty("branchName")]
        public string BranchName;
    }

    /// <summary>
    /// レスポンスペイロード
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// 支店情報エリア
        /// </summary>
        [JsonProperty("branchInformation")]
        public List<BranchInformation> BranchInformations = new List<BranchInformation>();
    }

    #endregion
}
