/*
 * Holds a pass request whose TK_ButtonID defaults to TKPurchaseRefund, and a payment confirmation
 * form that sends a settlement token.
 */
using BRIVAREN.Helper.Form;
using System;
using System.ComponentModel.DataAnnotations;

namespace BRIVAREN.Server
{
    public class TKAIPassPurchaseRefundRequestData : ITKAIPassRequestData
    {
        [FormParam(Name = "TK_IDm")]
        public String TK_IDm { set; get; }
        [FormParam(Name = "TK_ButtonID")]
        public String TK_ButtonID { set; get; } = "TKPurchaseRefund";
    }
    public class TKConfirmPayRequestData
    {
        [FormParam(Name = "baseVariable")] public string baseVariable;
        /// <summary>
        /// A null or empty token sends an empty string, otherwise its Base64 text.
        /// </summary>
        [FormParam(Name = "TK_SettlementToken")] public string _TK_SettlementToken { get { return this.TK_SettlementToken != null && this.TK_SettlementToken.Length > 0 ? Convert.ToBase64String(this.TK_SettlementToken) : ""; } }
        [FormParam(Name = "TK_SettlementMode")] public string TK_SettlementMode = "Pay";
        [FormParam(Name = "payButton")] public string payButton = "1";

        /// <summary>
        /// Raw bytes; only the Base64 property above carries a FormParam name.
        /// </summary>
        public byte[] TK_SettlementToken;
    }
}
