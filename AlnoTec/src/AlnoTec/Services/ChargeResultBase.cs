using Android.OS;
using JP.Fenmevan.Sppay.Sdk.Dto.Charge;

namespace AlnoTec.Services
{
    // 決済系 Result 共通クラス
    public class ChargeResultBase : CafisResult
    {
        // 加盟店ＩＤ
        public string MerchantId { get; set; }

        // 加盟店ユーザＩＤ
        public string MerchantUserId { get; set; }

        // 端末ＩＤ
        public string TerminalId { get; set; }

        // 加盟店取引ＩＤ
        public string MerchantTransactionId { get; set; }

        // アカウント方式
        public string AccountMethod { get; set; }

        // 収納ブランドコード
        public string AcqCode { get; set; }

        // 金額
        public int? Amount { get; set; }

        // アカウント区分
        public string AccountType { get; set; }

        // 承認番号
        public string ApprovalNum { get; set; }

        // 決済提供会社処理日時
        public string FacedSystemProcessingDate { get; set; }

        // 決済系 Result 共通クラスを初期化を行う
        public ChargeResultBase()
                : base()
        {

        }

        // 引数のResultDtoを用いて決済系 Result 共通クラスを初期化を行う
        // resultDto 決済系 Result 共通クラス
        public ChargeResultBase(CSPChargeResultDtoBase resultDto)
                : base(resultDto)
        {
            // 加盟店ＩＤ
            MerchantId = resultDto.MerchantId;
            // 加盟店ユーザＩＤ
            MerchantUserId = resultDto.MerchantUserId;
            // 端末ＩＤ
            TerminalId = resultDto.TerminalId;
            // 加盟店取引ＩＤ
            MerchantTransactionId = resultDto.MerchantTransactionId;
            // アカウント方式
            AccountMethod = resultDto.AccountMethod;
            // 収納ブランドコード
            AcqCode = resultDto.AcqCode;
            // 金額
            Amount = resultDto.Amount?.IntValue();
            // アカウント区分
            AccountType = resultDto.AccountType;
            // 承認番号
            ApprovalNum = resultDto.ApprovalNum;
            // 決済提供会社処理日時
            FacedSystemProcessingDate = resultDto.FacedSystemProcessingDate;
        }
    }
}
