using System.Diagnostics.CodeAnalysis;

namespace AlnoTec.Services
{
    /// <summary>
    /// 口座情報登録/口座情報登録（リアルタイム）/口座情報変更/口座情報変更（リアルタイム）のリクエスト情報の基底クラスです。
    /// </summary>
    public class AccountRequestBase
    {
        /// <summary>
        /// 口座識別IDを取得または設定します。
        /// </summary>
        public string? AccountMethod { get; set; }
        /// <summary>
        /// 口座種別を取得または設定します。
        /// </summary>
        public string? AccountType { get; set; }
        /// <summary>
        /// 口座番号を取得または設定します。
        /// </summary>
        public string? AccountNum { get; set; }
        /// <summary>
        /// アクティベーション要否フラグを取得または設定します。
        /// </summary>
        public bool? Activation { get; set; }
        /// <summary>
        /// 口座ラベルを取得または設定します。
        /// </summary>
        public string? AccountLabel { get; set; }
        /// <summary>
        /// 有効期限要否フラグを取得または設定します。
        /// </summary>
        public bool? ExpiryDateFlag { get; set; }
        /// <summary>
        /// カード属性要否フラグを取得または設定します。
        /// </summary>
        public bool? CardAttributeFlag { get; set; }
        /// <summary>
        /// 汎用データ1を取得または設定します。
        /// </summary>
        public string? OptionalData1 { get; set; }
        /// <summary>
        /// 汎用データ2を取得または設定します。
        /// </summary>
        public string? OptionalData2 { get; set; }
        /// <summary>
        /// 汎用データ3を取得または設定します。
        /// </summary>
        public string? OptionalData3 { get; set; }
        /// <summary>
        /// 汎用データ4を取得または設定します。
        /// </summary>
        public string? OptionalData4 { get; set; }
        /// <summary>
        /// 汎用データ5を取得または設定します。
        /// </summary>
        public string? OptionalData5 { get; set; }
    }
}
