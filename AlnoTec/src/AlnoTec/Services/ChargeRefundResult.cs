using Android.OS;
using JP.Fenmevan.Sppay.Sdk.Dto.Charge;
namespace AlnoTec.Services
{
    // 取消・返品 の実行結果を格納したクラス
    public class ChargeRefundResult : ChargeResultBase
    {
        // 売上時端末ＩＤ
        public string SalesTerminalId { get; set; }

        // 売上時加盟店取引ＩＤ
        public string SalesMerchantTransactionId { get; set; }

        // 取引ＩＤ
        public string PaymentTransactionId { get; set; }

        // 売上金額
        public int? SalesAmount { get; set; }

        // 取消・返品 の実行結果を格納したクラスを初期化を行う
        public ChargeRefundResult()
                : base()
        {

        }

        // 引数の resultDto を用いて取消・返品 の実行結果を格納したクラスを初期化を行う
        // resultDto 取消・返品 の実行結果
        public ChargeRefundResult(CSPChargeRefundResultDto resultDto)
                : base(resultDto)
        {
            // 売上時端末ＩＤ
            SalesTerminalId = resultDto.SalesTerminalId;
            // 売上時加盟店取引ＩＤ
            SalesMerchantTransactionId = resultDto.SalesMerchantTransactionId;
            // 取引ＩＤ
            PaymentTransactionId = resultDto.PaymentTransactionId;
            // 売上金額
            SalesAmount = resultDto.SalesAmount?.IntValue();
        }
    }
}
