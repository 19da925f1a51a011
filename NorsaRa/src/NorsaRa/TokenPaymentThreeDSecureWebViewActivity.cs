/*
 * Runs the 3-D Secure step for a tokenized card inside a WebView. The transaction id and card info
 * are posted as a form to the URL from the API settings, and the page reports back by calling the
 * object registered as BRIVARENThreeDSecure. A success finishes with Result.Ok and the auth id.
 * Either error first shows the page's message in a dialog that back cannot dismiss, and its OK
 * finishes with Result.Canceled and the error type. Each result goes back as JSON in an extra that
 * BrivarenReactiveActivityBase reads.
 */
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Interfaces;
using BRIVAREN.Util;
using LanneTia;
using Newtonsoft.Json;
using eResultType = NorsaRa.CreditCardPaymentThreeDSecureWebViewResult.eResultType;

namespace NorsaRa
{
    /// <summary>
    /// トークン決済の3-D Secure画面。取引IDとトークン化したカード情報を認証ページへ送り、ページがBRIVARENThreeDSecureで
    /// 知らせる結果を、クレジットカード決済の3-D Secureと同じ結果（CreditCardPaymentThreeDSecureWebViewResult）で呼出元へ返す。
    /// 閉じる・戻るはキャンセル（結果なし）。
    /// </summary>
    [Activity(Label = "TokenPaymentThreeDSecureWebViewActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TokenPaymentThreeDSecureWebViewActivity : Activity
    {
        private const string TAG = "TokenPaymentThreeDSecureWebViewActivity";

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

            public static string Intent_ExtraName = "TokenPaymentThreeDSecureWebViewActivityArgs";
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.CreditCardPaymentThreeDSecureWebviewContainer);

            FindViewById<Toolbar>(Resource.Id.toolbar).SetTitleTextColor(Android.Graphics.Color.White);
            // Finishing here sets no result, so the caller gets no data intent and treats it as a
            // cancel.
            FindViewById<ImageButton>(Resource.Id.close_button).Click += (sender, e) => Finish();

            var jsInterface = new JSInterface.BRIVARENThreeDSecure();
            // The page calls the bridge off the UI thread, so finishing is posted to the UI thread
            // here; the error handlers post through ShowErrorDialog instead.
            jsInterface.SuccessHandler = authId => RunOnUiThread(() => FinishWithResult(Result.Ok, eResultType.Success, authId));
            jsInterface.RecoverableErrorHandler = message => ShowErrorDialog(message, eResultType.RecoverableError);
            jsInterface.UnrecoverableErrorHandler = message => ShowErrorDialog(message, eResultType.UnrecoverableError);

            var webView = FindViewById<WebView>(Resource.Id.threeDSecureWebView);
            // A plain WebViewClient keeps the page's own navigations inside this WebView rather
            // than passing them to a browser.
            webView.SetWebViewClient(new WebViewClient());
            // Added before PostUrl, because a bridge becomes visible only to pages loaded after it
            // is added.
            webView.AddJavascriptInterface(jsInterface, "BRIVARENThreeDSecure");
            webView.Settings.JavaScriptEnabled = true;
            webView.ClearCache(true);

            var args = JsonConvert.DeserializeObject<TokenPaymentThreeDSecureWebViewActivityArgs>(Intent.GetStringExtra(TokenPaymentThreeDSecureWebViewActivityArgs.Intent_ExtraName));
            var url = BRIVARENStandardDIContainer.Container.GetInstance<IAPIParams>().TokenPaymentThreeDSecureWebViewURL;
            // Both values go through URLEncoded and are joined as TransID=…&CardInfo=…, then sent
            // as UTF-8 bytes in a POST.
            webView.PostUrl(url, Encoding.UTF8.GetBytes($"TransID={args.TransID.URLEncoded()}&CardInfo={args.CardInfo.URLEncoded()}"));
            // Only the transaction id is logged; the card info stays out of the log.
            BRIVARENStandardLoggerUtil.Debug(TAG, "postData:TransID=" + args.TransID);
        }

        private void ShowErrorDialog(string errorMessage, eResultType resultType)
        {
            BRIVARENStandardLoggerUtil.Debug(TAG, "errorMessage:" + errorMessage);
            RunOnUiThread(() => new AlertDialog.Builder(this)
                .SetMessage(errorMessage)
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.common_button_ok, (s, e) => FinishWithResult(Result.Canceled, resultType))
                .Show());
        }

        /// <summary>
        /// Shared ending for success and both errors. The extra key is the result type's name,
        /// which threeDSecureAsync in the base activity reads, and authId stays null for errors.
        /// </summary>
        private void FinishWithResult(Result resultCode, eResultType resultType, string authId = null)
        {
            var intent = new Intent();
            intent.PutExtra(nameof(CreditCardPaymentThreeDSecureWebViewResult), JsonConvert.SerializeObject(new CreditCardPaymentThreeDSecureWebViewResult { ResultType = resultType, AuthId = authId }));
            SetResult(resultCode, intent);
            Finish();
        }

        public static Intent GetTransitionIntent(Activity activity, TokenPaymentThreeDSecureWebViewActivityArgs args)
        {
            var intent = new Intent(activity, typeof(TokenPaymentThreeDSecureWebViewActivity));
            intent.PutExtra(TokenPaymentThreeDSecureWebViewActivityArgs.Intent_ExtraName, JsonConvert.SerializeObject(args));
            return intent;
        }
    }
}
