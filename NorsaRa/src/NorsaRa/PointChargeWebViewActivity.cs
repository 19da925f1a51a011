/*
 * Loads the chosen provider's page in a WebView by POSTing the corporate token and balance from
 * the intent's PointChargeContext. The URL for that provider comes from IAPIParams. The page
 * reports back through a JavaScript object registered as BRIVARENPoint. On success the view model
 * completes the charge. Cancel closes the screen, an error shows a dialog that closes it, and a
 * link opens in the browser. When the view model's result stream emits, MainActivity is started
 * with a reload flag.
 */
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Interfaces;
using Newtonsoft.Json;
using NorsaRa.JSInterface;
using NorsaRa.Models;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;

namespace NorsaRa
{
    /// <summary>
    /// ポイントチャージ：事業者のポイントチャージ画面（WebView）。法人トークンと残高を事業者のページへ送り、ページはJSインタフェース
    /// BRIVARENPoint で結果を返す。成功時はチャージ完了を待ってメインへ戻る。
    /// </summary>
    [Activity(Label = "PointChargeWebViewActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PointChargeWebViewActivity : BrivarenReactiveActivityBase<PointChargeWebViewViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public WebView WebView { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_point_charge_web_view);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            WebView = FindViewById<WebView>(Resource.Id.pointChargeWebView);
            Toolbar.SetNavigationIcon(Resource.Drawable.back_arrow);
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            ViewModel = new PointChargeWebViewViewModel(BRIVARENStandardDIContainer.Container.GetInstance<IPointChargeService>());
            // If MainActivity is already in the task, ClearTop closes every screen above it,
            // including this one. The isNeedReload extra asks MainActivity to refresh.
            ViewModel.PointChargeResultStream.Subscribe(_ => RunOnUiThread(() =>
            {
                var intent = new Intent(this, typeof(MainActivity));
                intent.AddFlags(ActivityFlags.ClearTop);
                intent.PutExtra("isNeedReload", true);
                StartActivity(intent);
            }));

            // JavaScript bridge calls arrive off the UI thread, so each handler posts its work
            // with RunOnUiThread before touching views or finishing.
            var jsInterface = new BRIVARENPoint
            {
                SuccessHandler = () => RunOnUiThread(async () => await ViewModel.WebViewSuccess()),
                CancelHandler = () => RunOnUiThread(Finish),
                ErrorHandler = message => RunOnUiThread(() => new AlertDialog.Builder(this)
                    .SetMessage(message)
                    .SetCancelable(false)
                    .SetPositiveButton(Resource.String.common_button_ok, (s, e) => Finish())
                    .Show()),
                OpenBrowserHandler = url => RunOnUiThread(() => StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(url)))),
            };
            // The interface is registered before the first load, so the page can reach
            // BRIVARENPoint from its first script.
            WebView.AddJavascriptInterface(jsInterface, "BRIVARENPoint");
            WebView.Settings.JavaScriptEnabled = true;

            var context = JsonConvert.DeserializeObject<PointChargeContext>(Intent.GetStringExtra(nameof(PointChargeContext)));
            // Only the token is percent-escaped, and a null token is sent as empty. For example,
            // token a b and balance 1500 give corporateToken=a%20b&balance=1500.
            var postData = $"corporateToken={Uri.EscapeDataString(context.Token ?? "")}&balance={context.Balance}";
            WebView.PostUrl(ServiceProviderUrl(context.ServiceProvider), Encoding.UTF8.GetBytes(postData));
        }

        /// <summary>事業者ごとのWebView URL（アプリの設定）。</summary>
        static string ServiceProviderUrl(PointChargeContext.ServiceProviderType serviceProvider)
        {
            var apiParams = BRIVARENStandardDIContainer.Container.GetInstance<IAPIParams>();
            // Any value not matched by the earlier arms, including an undefined enum value, gets
            // the final default arm's URL.
            return serviceProvider switch
            {
                PointChargeContext.ServiceProviderType.Odakyu => apiParams.OdakyuWebViewURL,
                PointChargeContext.ServiceProviderType.Tobu => apiParams.TobuWebViewURL,
                PointChargeContext.ServiceProviderType.Keikyu => apiParams.KeikyuWebViewURL,
                PointChargeContext.ServiceProviderType.Seibu => apiParams.SeibuWebViewURL,
                PointChargeContext.ServiceProviderType.Metro => apiParams.MetroWebViewURL,
                _ => apiParams.KeioWebViewURL,
            };
        }

        public static Intent GetTransitionIntent(Activity activity, PointChargeContext pointChargeContext)
        {
            var intent = new Intent(activity, typeof(PointChargeWebViewActivity));
            intent.PutExtra(nameof(PointChargeContext), JsonConvert.SerializeObject(pointChargeContext));
            return intent;
        }
    }
}
