namespace AlnoTec.Services
{
    /// <summary>
    /// 口座情報登録（クレジット口座）のリクエスト情報です。
    /// </summary>
    public class RegistAccountCreditRequest : AccountRequestBase
    {
        /// <summary>
        /// 本人認証要否フラグを取得または設定します。
        /// </summary>
        public bool? IsRequiredAuth { get; set; }
        /// <summary>
        /// カード有効期限を取得または設定します。
        /// </summary>
        public string? ExpiryDate { get; set; }
        /// <summary>
        /// カードセキュリティコードを取得または設定します。
        /// </summary>
        public string? Cvv { get; set; }
        /// <summary>
        /// カード属性判定種別を取得または設定します。
        /// </summary>
        public string? CardAttributeJudgeType { get; set; }
        /// <summary>
        /// カード名義を取得または設定します。
        /// </summary>
        public string? CardholderName { get; set; }
        /// <summary>
        /// 名義人メールアドレスを取得または設定します。
        /// </summary>
        public string? CardholderEmailAddress { get; set; }
        /// <summary>
        /// 名義人携帯電話番号を取得または設定します。
        /// </summary>
        public string? CardholderCellNum { get; set; }
        /// <summary>
        /// 3DS要否フラグを取得または設定します。
        /// </summary>
        public bool? IsThreeDSecure { get; set; }
    }
}
