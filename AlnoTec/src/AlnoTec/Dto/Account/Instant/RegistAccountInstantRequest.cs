namespace AlnoTec.Services
{
    /// <summary>
    /// 口座情報登録（リアルタイム口座）のリクエスト情報です。
    /// </summary>
    public class RegistAccountInstantRequest : AccountRequestBase
    {
        /// <summary>
        /// 振込要否フラグを取得または設定します。
        /// </summary>
        public bool? IsRequiredTransfer { get; set; }
        /// <summary>
        /// 金融機関コードを取得または設定します。
        /// </summary>
        public string? BankCode { get; set; }
        /// <summary>
        /// 支店コードを取得または設定します。
        /// </summary>
        public string? BranchCode { get; set; }
        /// <summary>
        /// 預金種別を取得または設定します。
        /// </summary>
        public string? DepositType { get; set; }
        /// <summary>
        /// 口座名を取得または設定します。
        /// </summary>
        public string? AccountName { get; set; }
    }
}
