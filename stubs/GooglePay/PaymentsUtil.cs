// Stand-in for Google Pay (an outside payment service that this host does not have): the app's Google Pay helper
// that its code calls, with the members it uses. Google Pay is never ready here, so the app keeps its Google Pay
// buttons hidden and pays by its other means; a payment sheet asked for anyway ends as cancelled.
// Compiled into NorsaRa (NorsaRa/NorsaRa.csproj).
using System.Threading.Tasks;
using Android.App;
using BRIVAREN.Dependency;
using BRIVAREN.Interfaces;

namespace NorsaRa.Platform.GooglePay
{
    public static class PaymentsUtil
    {
        /// <summary>
        /// What the payment sheet is asked to charge
        /// </summary>
        public class PaymentDataRequestArgs
        {
            public int Price { get; set; }

            public string GatewayMerchantId { get; set; }
        }

        /// <summary>
        /// The payment sheet's answer: cancelled, or the payment token
        /// </summary>
        public class GooglePaySheetResult
        {
            public bool IsCancel { get; set; }

            public string Token { get; set; }
        }

        public static PaymentDataRequestArgs makePaymentDataRequestArgs(int price, string gatewayMerchantId) =>
            new PaymentDataRequestArgs { Price = price, GatewayMerchantId = gatewayMerchantId };

        /// <summary>
        /// Whether Google Pay can pay on this device: never on this host.
        /// </summary>
        public static Task<bool> IsReadyToPayAsync(Activity activity) => Task.FromResult(false);

        /// <summary>
        /// Shows the payment sheet: with no Google Pay here, the sheet ends as cancelled, with no token.
        /// </summary>
        public static Task<GooglePaySheetResult> ShowPaymentSheetAsync(Activity activity, PaymentDataRequestArgs args) =>
            Task.FromResult(new GooglePaySheetResult { IsCancel = true });
    }

    public static class GooglePayConstants
    {
        /// <summary>
        /// Gateway merchant id of a stored-fare charge: the app's setting (merchantID)
        /// </summary>
        public static string GATEWAY_MERCHANT_ID_FOR_CHARGE =>
            BRIVARENStandardDIContainer.Container.GetInstance<IAppPropertiesProvider>().AppProps.MerchantID;
    }
}
