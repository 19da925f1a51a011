using System;
using Newtonsoft.Json;
using BRIVAREN.WebAPI.GetPassInfo;

namespace BRIVAREN.Models
{
    /// <summary>
    /// チケット払い戻しコンテキストクラス
    /// </summary>
    public class TicketRefundContext
    {
        /// <summary>
        /// Key under which this context travels as an Intent extra; it is a mutable static, so
        /// reassigning it would break senders and receivers that read it separately.
        /// </summary>
        public static string Intent_ExtraName = "TicketRefundContext";
        /// <summary>
        /// 払戻方法種別区分
        /// </summary>
        public enum eRefundType
        {
            /// <summary>
            /// The numeric values are what gets serialized, so renumbering would misread contexts
            /// already stored or passed as JSON.
            /// </summary>
            CreditCard = 0,
            Bank = 1,
            GooglePay = 2,
            /// <summary>
            /// ② クレジットカード登録 ＋ クレジットカード決済の場合
            /// </summary>
            CreditCardToken = 3,
            /// <summary>
            /// The section-change screen names the default (card payment) refund this way.
            /// </summary>
            None = CreditCard
        }
        /// <summary>
        /// The JsonProperty names are fixed so that renaming a C# property does not change the
        /// serialized key.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RefundType")]
        public eRefundType RefundType { get; set; }

        [Newtonsoft.Json.JsonProperty("GetPassInfoResponse")]
        public ResponsePayload GetPassInfoResponse { get; set; }
        [Newtonsoft.Json.JsonProperty("RefundBankAccountInfo")]
        public BankAccountInfo RefundBankAccountInfo { get; set; }

        /// <summary>
        /// The parameterless constructor remains for the JSON deserializer; application code should
        /// use the constructor that takes a ResponsePayload.
        /// </summary>
        [Obsolete]
        public TicketRefundContext() { }
        /// <summary>
        /// GetPassInfoResponse is set only here; the bank account and refund type are filled in
        /// later by the caller.
        /// </summary>
        public TicketRefundContext(ResponsePayload responsePayload)
        {
            GetPassInfoResponse = responsePayload;
        }

        /// <summary>
        /// 払戻先銀行の情報
        /// </summary>
        public class BankAccountInfo
        {
            /// <summary>
            /// 口座番号
            /// </summary>
            [Newtonsoft.Json.JsonProperty("BankAccountNumber")]
            public string BankAccountNumber;
            /// <summary>
            /// 名義
            /// </summary>
            [Newtonsoft.Json.JsonProperty("BankAccountName")]
            public string BankAccountName;


            // NOTE: ここからが新パターンの画面遷移に対応したデータバインド
            /// <summary>
            /// 金融機関コード
            /// </summary>
            [Newtonsoft.Json.JsonProperty("BankCode")]
            public string BankCode { get; set; }
            /// <summary>
            /// 金融機関名
            /// 払戻先銀行名まで保持する
            /// </summary>
            [Newtonsoft.Json.JsonProperty("BankName")]
            public string BankName { get; set; }
            /// <summary>
            /// 支店コード
            /// </summary>
            [Newtonsoft.Json.JsonProperty("BankBranchCode")]
            public string BankBranchCode { get; set; }
            /// <summary>
            /// 支店名
            /// 払戻先支店名まで保持する
            /// </summary>
            [Newtonsoft.Json.JsonProperty("BankBranchName")]
            public string BankBranchName { get; set; }

            /// <summary>
            /// 口座種別
            /// </summary>
            [Newtonsoft.Json.JsonProperty("BankAccountType")]
            public eBankAccountType BankAccountType { get; set; }
            /// <summary>
            /// 口座種別
            /// 途中で定数定義を分けるとMFC側で表示を維持するのがゆるくなるので、数値型にしておく
            /// </summary>
            public enum eBankAccountType
            {
                /// <summary>
                /// 普通預金
                /// </summary>
                Normal = 1,
                /// <summary>
                /// 当座預金
                /// </summary>
                Current = 2
            }
        }
    }
}
