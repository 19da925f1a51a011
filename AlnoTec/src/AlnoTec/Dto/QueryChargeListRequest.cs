using System;
using JP.Fenmevan.Sppay.Sdk.Dto.Attribute;

namespace AlnoTec.Services
{
    /// <summary>
    /// 請求一覧のリクエスト情報です。
    /// </summary>
    public class QueryChargeListRequest
    {
        /// <summary>
        /// 店舗IDを取得または設定します。
        /// </summary>
        [CSPStringValidation(MaxByteLength = 11, IsNumber = true)]
        public string? MerchantId { get; set; }
        /// <summary>
        /// 検索対象端末IDを取得または設定します。
        /// </summary>
        [CSPStringValidation(MaxByteLength = 32, IsEuc = true)]
        public string? SearchTerminalId { get; set; }
        /// <summary>
        /// 検索対象処理日時（開始）を取得または設定します。
        /// </summary>
        [CSPDateTimeValidation(Format = "yyyyMMddHHmmss")]
        public DateTime SearchDateFrom { get; set; }
        /// <summary>
        /// 検索対象処理日時（終了）を取得または設定します。
        /// </summary>
        [CSPDateTimeValidation(Format = "yyyyMMddHHmmss")]
        public DateTime SearchDateTo { get; set; }
        /// <summary>
        /// 検索条件を取得または設定します。
        /// </summary>
        public string? SearchIndex { get; set; }

        /// <summary>
        /// 最大取得件数を取得または設定します。
        /// </summary>
        public int MaxNum { get; set; }
    }
}
