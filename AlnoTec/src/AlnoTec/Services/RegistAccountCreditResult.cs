using System.Text.Json.Serialization;
using Android.OS;
using JP.Fenmevan.Sppay.Sdk.Enums;

namespace AlnoTec.Services
{
    //  クレジットアカウント登録 処理結果情報
    public class RegistAccountCreditResult : AccountResultBase
    {
        //  銀行側での締めの日付	
        public string BankProcessingDate { get; set; }
        //  銀行側での締めの時刻	
        public string BankProcessingTime { get; set; }
        //  銀行側での処理番号	
        public string BankProcessingNumber { get; set; }
        //  アカウント識別名	
        public string AccountLabel { get; set; }
        //  アカウント番号	
        public string AccountNum { get; set; }
        //  銀行コード	
        public string BankCode { get; set; }
        //  支店コード
        public string BranchCode { get; set; }
        //  預金種別	
        public string DepositType { get; set; }
        //  銀行アプリケーションの起動URL	
        public string FinanceURL { get; set; }
        //  方式	
        public string Method { get; set; }
        //  パス情報	
        public string PassingData { get; set; }
        //  セッション情報	
        public string SessionInfo { get; set; }
        //  カード会社コードを格納します。
        public string CardCompanyId { get; set; }
        //  カード会社名を格納します。
        public string CardCompanyName { get; set; }
        //  カード属性コードを格納します。
        public string CardAttributeCode { get; set; }
        //  カード属性名を格納します。
        public string CardAttributeLabel { get; set; }
        //  提携社コードを格納します。
        public string AllianceCode { get; set; }
        //  カード有効期限を格納します。
        public string ExpiryDate { get; set; }

        //  クレジットアカウント登録 処理結果情報の初期化を行う
        public RegistAccountCreditResult():base()
        {
        }

        // RegistAccountCreditResult の初期化を行う
        // resultDto クレジットアカウント登録 処理結果情報
        public RegistAccountCreditResult(JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto resultDto):base(resultDto)
        {
            //  銀行側での締めの日付
            BankProcessingDate = resultDto.BankProcessingDate;
            //  銀行側での締めの時刻
            BankProcessingTime = resultDto.BankProcessingTime;
            //  銀行側での処理番号
            BankProcessingNumber = resultDto.BankProcessingNumber;
            //  アカウント識別名
            AccountLabel = resultDto.AccountLabel;
            //  アカウント番号
            AccountNum = resultDto.AccountNum;
            //  銀行コード
            BankCode = resultDto.BankCode;
            //  支店コード
            BranchCode = resultDto.BranchCode;
            //  預金種別
            DepositType = resultDto.DepositType;
            //  銀行アプリケーションの起動URL
            FinanceURL = resultDto.FinanceURL;
            //  方式
            Method = resultDto.Method;
            //  パス情報
            PassingData = resultDto.PassingData;
            //  セッション情報
            SessionInfo = resultDto.SessionInfo;
            //  カード会社コードを格納します。
            CardCompanyId = resultDto.CardCompanyId;
            //  カード会社名を格納します。
            CardCompanyName = resultDto.CardCompanyName;
            //  カード属性コードを格納します。
            CardAttributeCode = resultDto.CardAttributeCode;
            //  カード属性名を格納します。
            CardAttributeLabel = resultDto.CardAttributeLabel;
            //  提携社コードを格納します。
            AllianceCode = resultDto.AllianceCode;
            //  カード有効期限を格納します。
            ExpiryDate = resultDto.ExpiryDate;
        }
    }
}
