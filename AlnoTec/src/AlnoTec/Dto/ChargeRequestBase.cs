using JP.Fenmevan.Sppay.Sdk.Dto.Attribute;

namespace AlnoTec.Services
{
    /// <summary>
    /// 請求/請求返品のリクエスト情報の基底クラスです。
    /// </summary>
    public class ChargeRequestBase
    {
        /// <summary>
        /// 店舗IDを取得または設定します。
        /// </summary>
        [CSPStringValidation(MaxByteLength = 11, IsNumber = true)]
        public string? MerchantId { get; set; }
        /// <summary>
        /// 端末IDを取得または設定します。
        /// </summary>
        [CSPStringValidation(MaxByteLength = 32, IsEuc = true)]
        public string? TerminalId { get; set; }
        /// <summary>
        /// 店舗取引IDを取得または設定します。
        /// </summary>
        public string? MerchantTransactionId { get; set; }
        /// <summary>
        /// 決済金額を取得または設定します。
        /// </summary>
        [CSPStringValidation(MaxByteLength = 10, IsNumber = true)]
        public int? Amount { get; set; }
        /// <summary>
        /// プロセッサ認証鍵Indexを取得または設定します。
        /// </summary>
        public string? ProcessorAuthenticationKeyIndex { get; set; }
        /// <summary>
        /// MACを取得または設定します。
        /// </summary>
        public string? MAC { get; set; }
    }
}
