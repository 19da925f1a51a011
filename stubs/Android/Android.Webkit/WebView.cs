// Stand-in for the Android host: android.webkit. There is no web engine: a WebView keeps the URL, data and
// JavaScript interfaces it is given, and a load tells its WebViewClient that the page started and finished.
// Scripts evaluate to "null".
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
	[Register ("android/webkit/WebView", DoNotGenerateAcw = true)]
	public partial class WebView : Android.Widget.FrameLayout
	{
		public WebView (Context context) : base (context) { }
		public WebView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public WebView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected WebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		WebViewClient client = new WebViewClient ();
		public WebSettings Settings { get; } = new WebSettings ();
		public string Url { get; private set; }
		public string Data { get; private set; }
		/// <summary>The form body of the last PostUrl (null after other loads).</summary>
		public byte [] PostData { get; private set; }
		public WebChromeClient WebChromeClient { get; private set; }
		public IDictionary<string, Java.Lang.Object> JavascriptInterfaces { get; } = new Dictionary<string, Java.Lang.Object> ();
		public bool IsDestroyed { get; private set; }
		/// <summary>The WebView that loaded a page last (one the app keeps out of any screen is found only here).</summary>
		public static WebView LastLoaded { get; private set; }

		public void SetWebViewClient (WebViewClient client) => this.client = client ?? new WebViewClient ();
		public void SetWebChromeClient (WebChromeClient client) => WebChromeClient = client;
		public void AddJavascriptInterface (Java.Lang.Object @object, string name) => JavascriptInterfaces [name] = @object;

		void Load (string url, byte [] postData = null)
		{
			Url = url;
			PostData = postData;
			LastLoaded = this;
			// Both client callbacks run at once and in order inside the load call, with nothing
			// fetched; on Android the page loads asynchronously, and the callbacks come later on
			// the UI thread.
			client.OnPageStarted (this, url, null);
			client.OnPageFinished (this, url);
		}

		public void LoadUrl (string url) => Load (url);
		/// <summary>
		/// The extra headers are dropped here; Android sends them with the request.
		/// </summary>
		public void LoadUrl (string url, IDictionary<string, string> additionalHttpHeaders) => Load (url);
		public void PostUrl (string url, byte [] postData) => Load (url, postData);

		public void LoadDataWithBaseURL (string baseUrl, string data, string mimeType, string encoding, string historyUrl)
		{
			Data = data;
			Load (baseUrl ?? "about:blank");
		}

		/// <summary>
		/// The script is never run: the callback always gets the string "null", and it gets it
		/// straight away. Android evaluates the script in the page and passes the JSON result back
		/// asynchronously.
		/// </summary>
		public void EvaluateJavascript (string script, IValueCallback resultCallback) => resultCallback?.OnReceiveValue (new Java.Lang.String ("null"));
		/// <summary>
		/// Does nothing in this stub.
		/// </summary>
		public void ClearCache (bool includeDiskFiles) { }
		public void Destroy () => IsDestroyed = true;
	}

	[Register ("android/webkit/WebSettings", DoNotGenerateAcw = true)]
	public partial class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android 14; stand-in) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Mobile Safari/537.36";
	}


	[Register ("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
	public partial class WebViewClient : Java.Lang.Object
	{
		public virtual bool ShouldOverrideUrlLoading (WebView view, string url) => false;
		public virtual bool ShouldOverrideUrlLoading (WebView view, IWebResourceRequest request) => ShouldOverrideUrlLoading (view, request?.Url?.ToString ());
		public virtual bool ShouldOverrideKeyEvent (WebView view, KeyEvent e) => false;
		public virtual void OnPageStarted (WebView view, string url, Android.Graphics.Bitmap favicon) { }
		public virtual void OnPageFinished (WebView view, string url) { }
		public virtual void OnReceivedError (WebView view, IWebResourceRequest request, WebResourceError error) { }
		public virtual void OnReceivedHttpError (WebView view, IWebResourceRequest request, WebResourceResponse errorResponse) { }
		public virtual void OnReceivedSslError (WebView view, SslErrorHandler handler, Android.Net.Http.SslError error) => handler?.Cancel ();
	}

	[Register ("android/webkit/WebChromeClient", DoNotGenerateAcw = true)]
	public partial class WebChromeClient : Java.Lang.Object { }

	[Register ("android/webkit/WebResourceRequest", DoNotGenerateAcw = true)]
	public partial interface IWebResourceRequest : IJavaObject
	{
		Android.Net.Uri Url { get; }
		string Method { get; }
		IDictionary<string, string> RequestHeaders { get; }
	}

	[Register ("android/webkit/WebResourceError", DoNotGenerateAcw = true)]
	public partial class WebResourceError : Java.Lang.Object
	{
		public int ErrorCode { get; set; }
		public Java.Lang.ICharSequence DescriptionFormatted { get; set; }
	}

	[Register ("android/webkit/WebResourceResponse", DoNotGenerateAcw = true)]
	public partial class WebResourceResponse : Java.Lang.Object
	{
		public int StatusCode { get; set; }
	}

	[Register ("android/webkit/SslErrorHandler", DoNotGenerateAcw = true)]
	public partial class SslErrorHandler : Java.Lang.Object
	{
		public bool Proceeded { get; private set; }
		public void Cancel () => Proceeded = false;
	}

	[Register ("android/webkit/ValueCallback", DoNotGenerateAcw = true)]
	public partial interface IValueCallback : IJavaObject
	{
		void OnReceiveValue (Java.Lang.Object value);
	}

	[AttributeUsage (AttributeTargets.Method)]
	public sealed partial class JavascriptInterfaceAttribute : Attribute { }
}

namespace Android.Net.Http
{
	[Register ("android/net/http/SslError", DoNotGenerateAcw = true)]
	public partial class SslError : Java.Lang.Object
	{
		public string Url { get; set; }
	}

}
