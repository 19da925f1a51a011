/*
 * Form payloads for the Express ticket screens. Two menu requests implement
 * IETAIExpressTicketRequestData and differ only in their default ET_ButtonID. The pay request
 * posts the settlement token in Base64 with payButton "1" and mode "Pay".
 */
using System;
using BRIVAREN.Helper.Form;
using BRIVAREN.Constants;

namespace BRIVAREN.Server
{
    /// <summary>
    /// 匿名ETAIエクスプレスチケット購入払戻情報_新規会員一覧画面からのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class ETAIExpressTicketPurchaseRefundRequestData : IETAIExpressTicketRequestData
    {
        [FormParam(Name = "ET_IDm")]
        public string ET_IDm { get; set; }   // 表示画面中に表示させる対象カードIDｍ
        /// <summary>
        /// This auto-property has an initializer, so each new instance starts with
        /// ETPurchaseRefund, but a caller holding the interface can assign another value.
        /// </summary>
        [FormParam(Name = "ET_ButtonID")]
        public string ET_ButtonID { get; set; } = "ETPurchaseRefund";
    }

    /// <summary>
    /// (匿名)ETAIエクスプレスチケット情報_新規会員一覧画面からのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class ETAIExpressTicketQuickPurchaseRequestData : IETAIExpressTicketRequestData
    {
        [FormParam(Name = "ET_IDm")]
        public string ET_IDm { get; set; }  // 表示画面中に表示させる対象カードIDｍ
        [FormParam(Name = "ET_ButtonID")]
        public string ET_ButtonID { get; set; } = "ETQuickPurchase";
    }

    /// <summary>
    /// ETAIエクスプレスチケット情報支払い_支払う画面からのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class ETTicketPayRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        public byte[] ET_SettlementToken;
        /// <summary>
        /// A null or empty token gives an empty string, never the Base64 of zero bytes.
        /// </summary>
        [FormParam(Name = "ET_SettlementToken")]
        public string _ET_SettlementToken { get => (null != ET_SettlementToken && 0 < ET_SettlementToken.Length) ? Convert.ToBase64String(ET_SettlementToken) : ""; }
        [FormParam(Name = "payButton")]
        public string payButton = "1";
        [FormParam(Name = "ET_SettlementMode")]
        public string ET_SettlementMode = "Pay";
    }
}
