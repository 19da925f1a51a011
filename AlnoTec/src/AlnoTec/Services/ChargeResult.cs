using Android.OS;
using JP.Fenmevan.Sppay.Sdk.Dto.Charge;

namespace AlnoTec.Services
{
    // 課金・売上確定・リアルタイム課金 の実行結果を格納したクラス
    public class ChargeResult : ChargeResultBase
    {
        // 決済事業者ＩＤ
        public string PayEnterpriserId { get; set; }

        // 決済単位ＩＤ
        public string SettlementUnitId { get; set; }

        // アプリケーションＩＤ
        public string AppId { get; set; }

        // 支払い種別
        public string PaymentType { get; set; }

        // 初回支払い月
        public string StartPaymentMonthFrom { get; set; }

        // リボ回数
        public int? RevolvingCount { get; set; }

        // 初回支払い分金額
        public int? InitialAmount { get; set; }

        // ボーナス月
        public string BonusMonth { get; set; }

        // ボーナス支払い分金額
        public int? AmountPerBonus { get; set; }

        // ボーナス支払い回数
        public int? BonusFreq { get; set; }

        // 課金・売上確定・リアルタイム課金 の実行結果を格納したクラスを初期化を行う
        public ChargeResult()
                : base()
        {

        }

        // 引数の resultDto を用いて課金・売上確定・リアルタイム課金 の実行結果を格納したクラスを初期化を行う
        // resultDto 課金・売上確定・リアルタイム課金 の実行結果を格納したクラス （Dto
        public ChargeResult(CSPChargeResultDto resultDto)
                : base(resultDto)
        {
            // 決済事業者ＩＤ
            PayEnterpriserId = resultDto.PayEnterpriserId;
            // 決済単位ＩＤ
            SettlementUnitId = resultDto.SettlementUnitId;
            // アプリケーションＩＤ
            AppId = resultDto.AppId;
            // 支払い種別
            PaymentType = resultDto.PaymentType;
            // 初回支払い月
            StartPaymentMonthFrom = resultDto.StartPaymentMonthFrom;
            // リボ回数
            RevolvingCount = resultDto.RevolvingCount?.IntValue();
            // 初回支払い分金額
            InitialAmount = resultDto.InitialAmount?.IntValue();
            // ボーナス月
            BonusMonth = resultDto.BonusMonth;
            // ボーナス支払い分金額
            AmountPerBonus = resultDto.AmountPerBonus?.IntValue();
            // ボーナス支払い回数
            BonusFreq = resultDto.BonusFreq?.IntValue();
        }
    }
}
