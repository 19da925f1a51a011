/*
 * Carries a bank code and four nullable flags on top of the common account result fields. The DTO
 * constructor chains through AccountResultBase and CafisResult before converting its own fields,
 * so the outcome and account fields are set first.
 */
using JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant;

namespace AlnoTec.Services
{
    /// <summary>
    /// 入力情報参照（リアルタイム口座）の結果の情報です。
    /// </summary>
    public class QueryAccountInstantInputInformationResult : AccountResultBase
    {
        /// <summary>
        /// 金融機関コードを取得または設定します。
        /// </summary>
        public string? BankCode { get; set; }
        /// <summary>
        /// 支店コード入力要否フラグを取得または設定します。
        /// </summary>
        public bool? BranchCodeFlag { get; set; }
        /// <summary>
        /// 預金種別入力要否フラグを取得または設定します。
        /// </summary>
        public bool? DepositTypeFlag { get; set; }
        /// <summary>
        /// 口座番号入力要否フラグを取得または設定します。
        /// </summary>
        public bool? AccountNumFlag { get; set; }
        /// <summary>
        /// 口座名入力要否フラグを取得または設定します。
        /// </summary>
        public bool? AccountNameFlag { get; set; }

        /// <summary>
        /// 新しいオブジェクトを初期化します。
        /// </summary>
        public QueryAccountInstantInputInformationResult()
        {
        }

        /// <summary>
        /// 指定された結果のJavaBindingオブジェクトの情報を使用して、オブジェクトを初期化します。
        /// </summary>
        /// <param name="resultDto">結果のJavaBindingオブジェクト。</param>
        public QueryAccountInstantInputInformationResult(CSPAccountInstantInputInformationQueryResultDto resultDto) : base(resultDto)
        {
            BankCode = resultDto.BankCode;
            // Each Java Boolean flag is unboxed only when it is present, so a flag missing from
            // the DTO stays null instead of becoming false, and callers can tell "not given" from
            // "not required".
            BranchCodeFlag = resultDto.BranchCodeFlag?.BooleanValue();
            DepositTypeFlag = resultDto.DepositTypeFlag?.BooleanValue();
            AccountNumFlag = resultDto.AccountNumFlag?.BooleanValue();
            AccountNameFlag = resultDto.AccountNameFlag?.BooleanValue();
        }
    }
}
