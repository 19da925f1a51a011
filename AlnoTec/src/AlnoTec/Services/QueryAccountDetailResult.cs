/*
 * Turns an account-detail query DTO into plain .NET objects. QueryAccountDetailResult passes the
 * DTO to the AccountResultBase constructor. Then, if the DTO carries account method info, it wraps
 * that info in a QueryAccountMethodInfo, which copies each field one to one. Strings are copied as
 * they come. The two flags are converted with BooleanValue() through a null-conditional call, so a
 * flag absent from the DTO stays null instead of becoming false, and callers get three states:
 * true, false or unknown.
 */
using Android.OS;
using JP.Fenmevan.Sppay.Sdk.Enums;
using JP.Fenmevan.Sppay.Sdk.Dto.Account;

namespace AlnoTec.Services
{
    // アカウント情報詳細参照 アカウント情報
    public class QueryAccountMethodInfo
    {
        // アカウント方式
        public string AccountMethod { get; set; }
        // アカウント区分
        public string AccountType { get; set; }
        // アカウント番号
        public string AccountNum { get; set; }
        // 銀行コード
        public string BankCode { get; set; }
        // 支店コード
        public string BranchCode { get; set; }
        // 預金種別
        public string DepositType { get; set; }
        // アカウント有効フラグ
        public bool? IsValid { get; set; }
        // アカウント識別名
        public string AccountLabel { get; set; }
        // カード有効期限
        public string ExpiryDate { get; set; }
        // カード会社コード
        public string CardCompanyId { get; set; }
        // カード会社名
        public string CardCompanyName { get; set; }
        // カード属性コード
        public string CardAttributeCode { get; set; }
        // カード属性名
        public string CardAttributeLabel { get; set; }
        // 提携社コード
        public string AllianceCode { get; set; }
        // 残高照会可能フラグ
        public bool? BalanceReferFlag { get; set; }

        // アカウント情報詳細参照 アカウント情報 の初期化を行う
        public QueryAccountMethodInfo():base()
        {
        }

        // 引数のアカウント情報詳細参照 アカウント情報を用いて初期化を行う
        // accountMethod アカウント情報 詳細結果 Dto
        public QueryAccountMethodInfo(CSPAccountMethodInfo accountMethod):base()
        {
            // アカウント方式
            AccountMethod = accountMethod.AccountMethod;
            // アカウント区分
            AccountType = accountMethod.AccountType;
            // アカウント番号
            AccountNum = accountMethod.AccountNum;
            // 銀行コード
            BankCode = accountMethod.BankCode;
            // 支店コード
            BranchCode = accountMethod.BranchCode;
            // 預金種別
            DepositType = accountMethod.DepositType;
            // アカウント有効フラグ
            IsValid = accountMethod.IsValid?.BooleanValue();
            // アカウント識別名
            AccountLabel = accountMethod.AccountLabel;
            // カード有効期限
            ExpiryDate = accountMethod.ExpiryDate;
            // カード会社コード
            CardCompanyId = accountMethod.CardCompanyId;
            // カード会社名
            CardCompanyName = accountMethod.CardCompanyName;
            // カード属性コード
            CardAttributeCode = accountMethod.CardAttributeCode;
            // カード属性名
            CardAttributeLabel = accountMethod.CardAttributeLabel;
            // 提携社コード
            AllianceCode = accountMethod.AllianceCode;
            // 残高照会可能フラグ
            BalanceReferFlag = accountMethod.BalanceReferFlag?.BooleanValue();
        }
    }

    // アカウント情報の詳細を返却するResult
    public class QueryAccountDetailResult : AccountResultBase
    {
        /// <summary>
        /// The single account record for the query. It stays null when the DTO has no
        /// AccountMethodInfo, so callers must check for null before reading its fields.
        /// </summary>
        public QueryAccountMethodInfo SearchResult { get; set; }
        // アカウント情報の詳細を返却するResult を初期化を行う
        public QueryAccountDetailResult() : base()
        {
        }

        // 引数のアカウント情報の詳細を返却するResult を用いて初期化を行う
        // resultDto アカウント情報 詳細参照 処理結果情報 Dto
        public QueryAccountDetailResult(JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountQueryDetailResultDto resultDto) : base(resultDto)
        {
            // The guard is needed because the QueryAccountMethodInfo constructor dereferences its
            // argument field by field and would throw on null. Skipping it leaves SearchResult
            // null.
            if(resultDto.AccountMethodInfo != null)
            {
                // The wrapper's properties are assigned here, once, so it holds the values the DTO
                // had at construction time. A later reassignment on the DTO is not seen through
                // SearchResult.
                SearchResult = new QueryAccountMethodInfo(resultDto.AccountMethodInfo);
            }

        }
    }
}
