/*
 * Runs a card payment's 3-D Secure step in a WebView and reports the outcome to the calling
 * activity. GetTransitionIntent packs the arguments as JSON. OnCreate reads the page URL from the
 * IAPIParams in the DI container, and the first OnStart sets up the WebView, registers the script
 * interface and posts the transaction fields to that URL. The page script then calls one of three
 * handlers, while the close button or back key gives Cancel. Each of these sets a result built by
 * MakeResultIntent before Finish destroys the WebView; load and SSL errors only show a dialog.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Runtime;
using Android.Webkit;
using Android.Widget;
using Android.OS;
using Android.Views;
using BRIVAREN;
using NorsaRa.Services;
using BRIVAREN.Util;
using BRIVAREN.Constants;
using BRIVAREN.Interfaces;
using Newtonsoft.Json;
using LanneTia;
using System.Text;
using BRIVAREN.Dependency;

namespace NorsaRa
{
	/// <summary>
	/// Sent back to the caller as JSON. Only Success comes with Result.Ok and an AuthId; the other
	/// three types come with Result.Canceled and a null AuthId.
	/// </summary>
	public class CreditCardPaymentThreeDSecureWebViewResult
	{
		public enum eResultType
		{
			Success,
			Cancel,
			RecoverableError,
			UnrecoverableError
		}
		public const string TAG = "CreditCardPaymentThreeDSecureWebViewResult";

		public eResultType ResultType { get; set; }

		public string AuthId { get; set; }
	}

	[Activity(Label = "CreditCardPaymentThreeDSecureWebViewActivity", ScreenOrientation = ScreenOrientation.Portrait)]
	public class CreditCardPaymentThreeDSecureWebViewActivity : Activity
	{
		private const string TAG = "CreditCardPaymentThreeDSecureWebViewActivity";

		/// <summary>
		/// Reports failures while loading the authentication page as dialogs and logs the page's
		/// HTML after each load. It keeps the activity so it can reach ShowDialog.
		/// </summary>
		private class MyWebViewClient : WebViewClient
		{
			private const string TAG = "Credit_ThreeDSecure_WebView";

			private class ValueCallback : Java.Lang.Object, IValueCallback
			{
				public void OnReceiveValue(Java.Lang.Object value)
				{
					BRIVARENStandardLoggerUtil.Debug(TAG, System.Text.RegularExpressions.Regex.Unescape(value.ToString()));
				}
			}

			private CreditCardPaymentThreeDSecureWebViewActivity Activity_ { get; set; }

			public MyWebViewClient(CreditCardPaymentThreeDSecureWebViewActivity activity)
			{
				Activity_ = activity;
			}


			public override void OnPageFinished(WebView view, string url)
			{
				base.OnPageFinished(view, url);
				// EvaluateJavascript returns its result as a JSON string literal, so the callback
				// unescapes it before writing the markup to the debug log.
				view.EvaluateJavascript("document.getElementsByTagName('html')[0].innerHTML", new ValueCallback());
			}

			public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
			{
				base.OnReceivedError(view, request, error);
				// A failed favicon request on its own does not raise the error dialog.
				if(IsExclusionFavicon(request.Url.ToString())){
					return;
				}

				BRIVARENStandardLoggerUtil.Debug(TAG, "OnReceivedError");
				// The dialog only informs the user. Its OK button does nothing more, so the
				// activity stays open and sets no result.
				Activity_.ShowDialog(ApplicationErrorCode.GetAcquisitionThreeDSecureResult.MessageString(), Activity_.GetString(Resource.String.common_dialog_title2));
			}
			public override void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse)
			{
				base.OnReceivedHttpError(view, request, errorResponse);
				if(IsExclusionFavicon(request.Url.ToString())){
					return;
				}

				BRIVARENStandardLoggerUtil.Debug(TAG, "OnReceivedHttpError");
				Activity_.ShowDialog(ApplicationErrorCode.GetAcquisitionThreeDSecureResult.MessageString(), Activity_.GetString(Resource.String.common_dialog_title2));
			}

			public override void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error)
			{
				BRIVARENStandardLoggerUtil.Debug(TAG, "OnReceivedSslError");
				
				// RunOnUiThread makes sure the dialog is built on the main thread.
				Activity_.RunOnUiThread(
					() => { 
						Activity_.ShowDialog(Activity_.GetString(Resource.String.commonErrot_AndroidSSLError), Activity_.GetString(Resource.String.common_dialog_title2)); 
					}
				);
			}

			private bool IsExclusionFavicon(string url){
				return url?.Contains("/favicon.ico") ?? false;
			}
		}

		/// <summary>
		/// Launch arguments, carried as JSON under Intent_ExtraName. GetTransitionIntent writes
		/// them, and they are read back just before the form is posted.
		/// </summary>
		public class CreditCardPaymentThreeDSecureWebViewActivityArgs
		{
			public CreditCardPaymentThreeDSecureWebViewActivityArgs() { }

			public string TransID { get; set; }

			public string AccountMethod { get; set; }

			public string OnetimeAccountToken { get; set; }

			public static string Intent_ExtraName = "CreditCardPaymentThreeDSecureWebViewActivityArgs";
		}

		/// <summary>
		/// Set after the first InitWebViewAsync call, so later OnStart calls, such as on return
		/// from the background, don't load and post the form again.
		/// </summary>
		private bool IsWebViewInitialized;

		private WebView WebView_ { get; set; }
		private Toolbar Toolbar_ { get; set; }
		private ImageButton CloseButton_ { get; set; }
		private string WebViewURL_ { get; set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.CreditCardPaymentThreeDSecureWebviewContainer);

			IAPIParams apiParams = BRIVARENStandardDIContainer.Container.GetInstance<IAPIParams>();
			WebViewURL_ = apiParams.CreditCardPaymentThreeDSecureWebViewURL;

			Toolbar_ = FindViewById<Toolbar>(Resource.Id.toolbar);
			Toolbar_.SetTitleTextColor(Android.Graphics.Color.White);

			CloseButton_ = FindViewById<ImageButton>(Resource.Id.close_button);
			CloseButton_.Click += (sender, e) =>
			{
				SetResult(Result.Canceled, MakeResultIntent(CreditCardPaymentThreeDSecureWebViewResult.eResultType.Cancel));
				Finish();
			};
		}

		public override void Finish()
		{
			// WebView_ is still null if Finish runs before the first OnStart.
			if (WebView_ != null) { 
				// メインスレッドで WebView_.Destroy()を実行
				new Handler(MainLooper).Post(() =>
				{
					// When Finish is called on the main thread, this posted Destroy runs only
					// after base.Finish and the animation call have returned.
					BRIVARENStandardLoggerUtil.Debug(TAG, "WebView.Destroy()");
					WebView_.Destroy();
				});
			}
			base.Finish();
			ActivityAnimationService.AnimateModalBack(this);
		}

		protected override void OnStart()
		{
			base.OnStart();
			if (!IsWebViewInitialized)
			{
				InitWebViewAsync();
				IsWebViewInitialized = true;
			}
		}

		private void InitWebViewAsync()
		{
			// The page script reaches the three handlers through the interface object registered
			// below. That only works once JavaScript is enabled further down.
			WebView_ = FindViewById<WebView>(Resource.Id.threeDSecureWebView);
			WebView_.SetWebViewClient(new MyWebViewClient(this));
			WebView_.SetWebChromeClient(new WebChromeClient());

			var url = WebViewURL_;
			var jsInterface = new JSInterface.BRIVARENCreditThreeDSecure();
			jsInterface.SuccessHandler = SuccessHandler;
			jsInterface.RecoverableErrorHandler = RecoverableErrorHandler;
			jsInterface.UnrecoverableErrorHandler = UnrecoverableErrorHandler;
			// The name "BRIVARENCreditThreeDSecure" is the object the page script calls; changing
			// it breaks the success and error callbacks.
			WebView_.AddJavascriptInterface(jsInterface, "BRIVARENCreditThreeDSecure");

			WebView_.Settings.JavaScriptEnabled = true;
			// Passing true also removes cached files on disk, so the page and its resources are
			// fetched anew.
			WebView_.ClearCache(true);
			// メインスレッドで WebView_.PostUrlを実行
			new Handler(MainLooper).Post(() =>
			{ 
				// Builds a form body shaped like TransID=…&AccountMethod=…&OnetimeAccountToken=…,
				// with the last two values passed through URLEncoded. PostUrl sends it as UTF-8
				// bytes.
				var args = GetFromIntent_CreditCardPaymentThreeDSecureWebViewActivityArgs(Intent);
				var postData = new StringBuilder();
				postData.Append($"TransID={args.TransID}");
				postData.Append($"&AccountMethod={args.AccountMethod.URLEncoded()}");
				postData.Append($"&OnetimeAccountToken={args.OnetimeAccountToken.URLEncoded()}");
				WebView_.PostUrl(url, Encoding.UTF8.GetBytes(postData.ToString()));
				BRIVARENStandardLoggerUtil.Debug(TAG, "url:" + url);
				// Only the URL and TransID are logged; the token is left out.
				BRIVARENStandardLoggerUtil.Debug(TAG, "postData:TransID=" + args.TransID);
			});
		}
		/// <summary>
		/// Called by the page script on success. It returns Result.Ok with the page's authId and
		/// closes.
		/// </summary>
		private void SuccessHandler(string authId)
		{
			BRIVARENStandardLoggerUtil.Debug(TAG, "call success() by javascript");
			BRIVARENStandardLoggerUtil.Debug(TAG, "authId:" + authId);
			SetResult(Result.Ok, MakeResultIntent(CreditCardPaymentThreeDSecureWebViewResult.eResultType.Success, authId));
			Finish();
		}
		/// <summary>
		/// The extra key is the result class name, the same text as that class's TAG. Newtonsoft
		/// writes the enum as a number by default, so Success with authId "A1" becomes
		/// {"ResultType":0,"AuthId":"A1"} and Cancel becomes {"ResultType":1,"AuthId":null}.
		/// </summary>
		private Intent MakeResultIntent(CreditCardPaymentThreeDSecureWebViewResult.eResultType resultType, string authId = null)
		{
			var data = JsonConvert.SerializeObject(
				new CreditCardPaymentThreeDSecureWebViewResult()
				{
					ResultType = resultType,
					AuthId = authId
				}
			);
			var intent = new Intent();
			intent.PutExtra(nameof(CreditCardPaymentThreeDSecureWebViewResult), data);
			return intent;
		}

		private void RecoverableErrorHandler(string errorMessage)
		{
			BRIVARENStandardLoggerUtil.Debug(TAG, "call recoverableError() by javascript");
			BRIVARENStandardLoggerUtil.Debug(TAG, "errorMessage:" + errorMessage);
			// The dialog can't be dismissed without OK, so the user must see the page's message
			// before the RecoverableError result is set and the activity closes.
			new AlertDialog.Builder(this)
				.SetMessage(errorMessage)
				.SetCancelable(false)
				.SetPositiveButton(Resource.String.common_button_ok, (s1, e1) => {
					RunOnUiThread(
						() => { 
							SetResult(Result.Canceled, MakeResultIntent(CreditCardPaymentThreeDSecureWebViewResult.eResultType.RecoverableError)); 
							Finish(); 
						}
					);
				})
				.Show();
				
		}

		private void UnrecoverableErrorHandler(string errorMessage)
		{
			BRIVARENStandardLoggerUtil.Debug(TAG, "call unrecoverableError() by javascript");
			BRIVARENStandardLoggerUtil.Debug(TAG, "errorMessage:" + errorMessage);
			// Same flow as RecoverableErrorHandler, differing only in the UnrecoverableError type
			// that is returned.
			new AlertDialog.Builder(this)
				.SetMessage(errorMessage)
				.SetCancelable(false)
				.SetPositiveButton(Resource.String.common_button_ok, (s1, e1) => {
					RunOnUiThread(
						() => { 
							SetResult(Result.Canceled, MakeResultIntent(CreditCardPaymentThreeDSecureWebViewResult.eResultType.UnrecoverableError)); 
							Finish(); 
						}
					);
				})
				.Show();
		}

		public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
		{
			// Back closes with Cancel, as the close button does. Returning true consumes the key
			// so the default back handling doesn't also run.
			if (keyCode == Keycode.Back)
			{
				SetResult(Result.Canceled, MakeResultIntent(CreditCardPaymentThreeDSecureWebViewResult.eResultType.Cancel));
				Finish();

				return true;
			}
			return base.OnKeyDown(keyCode, e);
		}

		private void ShowDialog(string message, string title = "")
		{
			// Used for load errors. OK only dismisses the dialog, leaving the activity and page
			// open; the title defaults to empty.
			new AlertDialog.Builder(this)
				.SetTitle(title)
				.SetMessage(message)
				.SetCancelable(false)
				.SetPositiveButton(Resource.String.common_button_ok, (s1, e1) => {
				}).Show();
		}

		/// <summary>
		/// Builds the launch intent for this activity. The results set by the handlers reach the
		/// caller only when it starts this activity for a result.
		/// </summary>
		public static Intent GetTransitionIntent(Activity activity, CreditCardPaymentThreeDSecureWebViewActivityArgs args) {
			var intent = new Intent(activity, typeof(CreditCardPaymentThreeDSecureWebViewActivity));
			var data = JsonConvert.SerializeObject(args);
			intent.PutExtra(CreditCardPaymentThreeDSecureWebViewActivityArgs.Intent_ExtraName, data);
			return intent;
		}

		private CreditCardPaymentThreeDSecureWebViewActivityArgs GetFromIntent_CreditCardPaymentThreeDSecureWebViewActivityArgs(Intent intent)
		{
			// Reads back the JSON written by GetTransitionIntent. It is called inside the posted
			// PostUrl block, not in OnCreate.
			return JsonConvert.DeserializeObject<CreditCardPaymentThreeDSecureWebViewActivityArgs>(intent.GetStringExtra(CreditCardPaymentThreeDSecureWebViewActivityArgs.Intent_ExtraName));
		}
	}
}
