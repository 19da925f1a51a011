using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;

namespace BRIVAREN.WebAPI.RequestRefundProcess
{
    #region Request

    /// <summary>
    /// リクエストペイロード
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// 返金差額の返金方法
        /// </summary>
        [JsonProperty("refundType")]
        [JsonConverter(typeof(EnumNameStringConverter<eRefundType>))]
        public eRefundType RefundType;

        /// <summary>
        /// 銀行コード
        /// </summary>
        [JsonProperty("bankCode")]
        public string BankCode;

        /// <summary>
        /// 支店コード
        /// </summary>
        [JsonProperty("branchCode")]
        public string BranchCode;

        /// <summary>
        /// 預金種別
        /// </summary>
        [JsonProperty("accountType")]
        [JsonConverter(typeof(EnumValueStringConverter<eAccountType>))]
        public eAccountType? AccountType;

        /// <summary>
        /// 口座番号
        /// </summary>
        [JsonProperty("accountNumber")]
        public string AccountNumber;

        /// <summary>
        /// 口座名義人
        /// </summary>
        [JsonProperty("accountName")]
        public string AccountName;
    }

    #endregion

    #region Response

    /// <summary>
    /// レスポンスペイロード
    /// </summary>
    public class ResponsePayload
    {
    }

    #endregion
}
