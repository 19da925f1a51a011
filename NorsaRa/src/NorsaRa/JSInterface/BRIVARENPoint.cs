/*
 * An object meant to be added to a WebView as a JavaScript interface, exposing success, cancel,
 * error and open_browser to page script. Each method forwards its call to one delegate property,
 * so the host must set all four handlers beforehand, since a null one throws. WebView runs these
 * calls on a background thread, not the UI thread.
 */
using Android.Webkit;

using Java.Interop;

using System;

namespace NorsaRa.JSInterface
{
	/// <summary>
	/// JsInterface
	/// </summary>
	internal class BRIVARENPoint : Java.Lang.Object
	{
		public delegate void InvokeSuccessActionHandler();

		public delegate void InvokeErrorActionHandler(string errorMessage);
		public delegate void InvokeCancelActionHandler();
		public delegate void InvokeOpenBrowserHandler(string url);

		/// <summary>
		/// 正常終了時のハンドラ
		/// </summary>
		public InvokeSuccessActionHandler SuccessHandler { get; set; }

		/// <summary>
		/// 異常終了時のハンドラ
		/// </summary>
		public InvokeCancelActionHandler CancelHandler { get; set; }

		/// <summary>
		/// エラー時のハンドラ
		/// </summary>
		public InvokeErrorActionHandler ErrorHandler { get; set; }

		/// <summary>
		/// 外部ブラウザに遷移するハンドラ
		/// </summary>
		public InvokeOpenBrowserHandler OpenBrowserHandler { get; set;}

		/// <summary>
		/// 正常時
		/// </summary>
		[Export("success")]
		[JavascriptInterface]
		public void success()
		{
			this.SuccessHandler.Invoke();
		}

		/// <summary>
		/// 異常終了時
		/// </summary>
		[Export("cancel")]
		[JavascriptInterface]
		public void cancel()
		{
			this.CancelHandler.Invoke();
		}

		/// <summary>
		/// 回復不可エラー時
		/// </summary>
		/// <param name="errorMessage">エラーメッセージ</param>
		[Export("error")]
		[JavascriptInterface]
		public void error(string errorMessage)
		{
			this.ErrorHandler.Invoke(errorMessage);
		}

		/// <summary>
		/// 外部ブラウザ起動
		/// </summary>
		[Export("open_browser")]
		[JavascriptInterface]
		public void open_browser(string url)
		{
			// The URL from page script is passed on exactly as given; any choice about opening it
			// is left to OpenBrowserHandler.
			this.OpenBrowserHandler.Invoke(url);
		}
	}
}
