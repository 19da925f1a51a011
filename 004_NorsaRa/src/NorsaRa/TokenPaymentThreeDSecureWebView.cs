// The 3-D Secure result of a token payment has the shape of the card payment's one: one class serves both.
global using TokenPaymentThreeDSecureWebViewResult = NorsaRa.CreditCardPaymentThreeDSecureWebViewResult;

namespace NorsaRa
{
    /// <summary>
    /// トークン決済の3-D Secure画面（画面本体はリポジトリに無く、ActivityRequestCodeに名前だけがある）
    /// </summary>
    public partial class TokenPaymentThreeDSecureWebViewActivity
    {
        /// <summary>
        /// 3-D Secure画面へ渡す引数
        /// </summary>
        public class TokenPaymentThreeDSecureWebViewActivityArgs
        {
            public string TransID { get; set; }

            /// <summary>
            /// トークン化したカード情報
            /// </summary>
            public string CardInfo { get; set; }
        }
    }
}
