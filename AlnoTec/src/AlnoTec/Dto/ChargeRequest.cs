using JP.Fenmevan.Sppay.Sdk.Dto.Attribute;

namespace AlnoTec.Services
{
    /// <summary>
    /// 請求のリクエスト情報です。
    /// </summary>
    public class ChargeRequest : ChargeRequestBase
    {
        /// <summary>
        /// 精算単位IDを取得または設定します。
        /// </summary>
        [CSPStringValidation(MaxByteLength = 10)]
        public string? SettlementUnitId { get; set; }
        /// <summary>
        /// アプリIDを取得または設定します。
        /// </summary>
        [CSPStringValidation(MaxByteLength = 32)]
        public string? AppId { get; set; }
        /// <summary>
        /// 口座識別IDを取得または設定します。
        /// </summary>
        public string? AccountMethod { get; set; }
        /// <summary>
        /// カード属性要否フラグを取得または設定します。
        /// </summary>
        public bool? IsRequiredAttribute { get; set; }
        /// <summary>
        /// 口座種別を取得または設定します。
        /// </summary>
        public string? AccountType { get; set; }
        /// <summary>
        /// 支払種別を取得または設定します。
        /// </summary>
        public string? PaymentType { get; set; }
        /// <summary>
        /// 開始支払月を取得または設定します。
        /// </summary>
        [CSPStringValidation(IsNumber = true)]
        public string? StartPaymentMonthFrom { get; set; }
        /// <summary>
        /// リボ回数を取得または設定します。
        /// </summary>
        public int? RevolvingCount { get; set; }
        /// <summary>
        /// 初回支払金額を取得または設定します。
        /// </summary>
        public int? InitialAmount { get; set; }
        /// <summary>
        /// ボーナス月を取得または設定します。
        /// </summary>
        [CSPStringValidation(IsNumber = true)]
        public string? BonusMonth { get; set; }
        /// <summary>
        /// ボーナス毎支払金額を取得または設定します。
        /// </summary>
        public int? AmountPerBonus { get; set; }
        /// <summary>
        /// ボーナス回数を取得または設定します。
        /// </summary>
        public int? BonusFreq { get; set; }
        /// <summary>
        /// カードセキュリティコードを取得または設定します。
        /// </summary>
        [CSPStringValidation(IsNumber = true)]
        public string? Cvv { get; set; }
    }
}
