namespace AlnoTec.Services
{
    /// <summary>
    /// 請求返品のリクエスト情報です。
    /// </summary>
    public class ChargeRefundRequest : ChargeRequestBase
    {
        /// <summary>
        /// 売上対象店舗取引IDを取得または設定します。
        /// </summary>
        public string? SalesMerchantTransactionId { get; set; }
        /// <summary>
        /// 口座識別IDを取得または設定します。
        /// </summary>
        public string? AccountMethod { get; set; }
        /// <summary>
        /// 口座種別を取得または設定します。
        /// </summary>
        public string? AccountType { get; set; }
    }
}
