/*
 * Adds account-related fields shared by the account result types to the outcome fields of
 * CafisResult. The parameterless constructor leaves every field null for code that fills the
 * object itself. The DTO constructor first lets CafisResult convert the shared outcome fields,
 * then copies the merchant, account and optional-data values straight across. Derived results
 * chain to this constructor before copying their own fields.
 */
using JP.Fenmevan.Sppay.Sdk.Dto.Account;

namespace AlnoTec.Services
{
    /// <summary>
    /// 口座情報参照/口座情報参照（リアルタイム）/口座情報削除/口座情報無効化/口座情報登録/口座情報登録（リアルタイム）/口座情報変更/口座情報変更（リアルタイム）/口座情報OTA/口座情報残高参照の結果の情報の基底クラスです。
    /// </summary>
    public class AccountResultBase : CafisResult
    {
        /// <summary>
        /// 店舗IDを取得または設定します。
        /// </summary>
        public string? MerchantId { get; set; }
        /// <summary>
        /// 店舗利用者IDを取得または設定します。
        /// </summary>
        public string? MerchantUserId { get; set; }
        /// <summary>
        /// 口座識別IDを取得または設定します。
        /// </summary>
        public string? AccountMethod { get; set; }
        /// <summary>
        /// 口座種別を取得または設定します。
        /// </summary>
        public string? AccountType { get; set; }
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

        /// <summary>
        /// 新しいオブジェクトを初期化します。
        /// </summary>
        public AccountResultBase() : base()
        {
        }

        /// <summary>
        /// 指定された結果のJavaBindingオブジェクトの情報を使用して、オブジェクトを初期化します。
        /// </summary>
        /// <param name="resultDto">結果のJavaBindingオブジェクト。</param>
        public AccountResultBase(CSPAccountResultDto resultDto) : base(resultDto)
        {
            // These values are copied as they are, with no conversion or validation, so a null in
            // the DTO stays null here. By the time these lines run, the base constructor has
            // already set Result, StatusCode and the message fields.
            MerchantId = resultDto.MerchantId;
            MerchantUserId = resultDto.MerchantUserId;
            AccountMethod = resultDto.AccountMethod;
            AccountType = resultDto.AccountType;
            OptionalData1 = resultDto.OptionalData1;
            OptionalData2 = resultDto.OptionalData2;
            OptionalData3 = resultDto.OptionalData3;
            OptionalData4 = resultDto.OptionalData4;
            OptionalData5 = resultDto.OptionalData5;
        }
    }
}
