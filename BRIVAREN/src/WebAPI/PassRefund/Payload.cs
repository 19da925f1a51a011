using System;
using BRIVAREN.WebAPI.Converters;
using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.PassRefund
{
    #region 入力パラメータ
    /// <summary>
    /// 入力パラメータ
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// パス種別
        /// </summary>
        [JsonProperty("passType")]
        [JsonConverter(typeof(EnumValueStringConverter<ePassType>))]
        public ePassType PassType;

        /// <summary>
        /// 払戻方法
        /// </summary>
        [JsonProperty("refundType")]
        [JsonConverter(typeof(EnumValueStringConverter<eRefundType>))]
        public eRefundType RefundType;

        /// <summary>
        ///  預金口座情報
        /// </summary>
        [JsonProperty("bankAccountInformation")]
        public BankAccountInfo BankAccountInformation;
    }

    /// <summary>
    /// 預金口座情報
    /// </summary>
    public class BankAccountInfo
    {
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
        /// 口座種別
        /// </summary>
        [JsonIgnore]
        public eAccountType? AccountType;

        /// <summary>
        /// 口座種別（リクエスト電文用、列挙型から数値型に変換）
        /// </summary>
        [JsonProperty("accountType")]
        public string _AccountType => (AccountType != null) ? Convert.ToInt32(AccountType).ToString() : "";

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

    #region 出力パラメータ
    /// <summary>
    ///出力パラメータ
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// 処理要求値情報
        /// </summary>
        [JsonProperty("valueType")]
        public string ValueType;

        /// <summary>
        /// 処理要求事業者ID
        /// </summary>
        [JsonProperty("operationBusinessId")]
        public string OperationBusinessId;

        /// <summary>
        /// 処理要求処理ID
        /// </summary>
        [JsonProperty("processInfoId")]
        public string ProcessInfoId;

        /// <summary>
        /// 処理要求連携情報
        /// </summary>
        [JsonProperty("linkageData")]
        public string LinkageData;
    }
    #endregion
}
