/*
 * Form payloads for the Green ticket screens. One is a menu request through
 * IGRAIGreenTicketRequestData with the GRPurchaseRefund button ID. The other is a pay confirmation
 * that sends the settlement token as Base64 with payButton "1" and mode "Pay".
 */
using System;
using BRIVAREN.Helper.Form;
using BRIVAREN.Constants;

namespace BRIVAREN.Server
{
    /// <summary>
    /// 匿名グリーン券購入払戻情報_新規会員一覧画面からのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class GRAIGreenTicketPurchaseRefundRequestData : IGRAIGreenTicketRequestData
    {
        [FormParam(Name = "GR_IDm")]
        public string GR_IDm { get; set; }  // 表示画面中に表示させる対象カードIDｍ
        [FormParam(Name = "GR_ButtonID")]
        public string GR_ButtonID { get; set; } = "GRPurchaseRefund";
    }

    /// <summary>
    /// グリーン券情報払戻情報_新規会員一覧画面からのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class GRConfirmPayRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        public byte[] GR_SettlementToken;
        /// <summary>
        /// A null or empty token posts as "". Otherwise it is standard padded Base64; for example,
        /// the two bytes 255, 255 give "//8=".
        /// </summary>
        [FormParam(Name = "GR_SettlementToken")]
        public string _GR_SettlementToken { get => (null != GR_SettlementToken && 0 < GR_SettlementToken.Length) ? Convert.ToBase64String(GR_SettlementToken) : ""; }
        [FormParam(Name = "payButton")]
        public string payButton = "1";
        [FormParam(Name = "GR_SettlementMode")]
        public string GR_SettlementMode = "Pay";
    }
}
