/*
 * An object meant to be added to a WebView as a JavaScript interface. Page script calls success,
 * recoverableError or unrecoverableError by those exported names, and each call forwards its
 * string to the matching delegate property. The host must assign all three handlers first, because
 * each method invokes its delegate directly and a null one throws a NullReferenceException.
 */
using Android.Webkit;

using Java.Interop;

namespace NorsaRa.JSInterface
{
	/// <summary>
	/// JsInterface
	/// </summary>
	public class BRIVARENCreditThreeDSecure : Java.Lang.Object
	{
		public delegate void InvokeRecoverableErrorActionHandler(string errorMessage);
		public delegate void InvokeSuccessActionHandler(string authId);

		public delegate void InvokeUnrecoverableErrorActionHandler(string errorMessage);

		/// <summary>
		/// 正常時ハンドラ
		/// </summary>
		public InvokeSuccessActionHandler SuccessHandler { get; set; }

		/// <summary>
		/// 回復可能エラー時ハンドラ
		/// </summary>
		public InvokeRecoverableErrorActionHandler RecoverableErrorHandler { get; set; }

		/// <summary>
		/// 回復不可エラー時ハンドラ
		/// </summary>
		public InvokeUnrecoverableErrorActionHandler UnrecoverableErrorHandler { get; set; }

		/// <summary>
		/// Success
		/// </summary>
		/// <param name="authId">成功時のトークン</param>
		[Export("success")]
		[JavascriptInterface]
		public void success(string authId)
		{
			// WebView calls JavascriptInterface methods on a background thread, so a handler that
			// touches views must switch to the UI thread itself.
			this.SuccessHandler.Invoke(authId);
		}

		/// <summary>
		/// 回復可能エラー時
		/// </summary>
		/// <param name="errorMessage">エラーメッセージ</param>
		[Export("recoverableError")]
		[JavascriptInterface]
		public void recoverableError(string errorMessage)
		{
			this.RecoverableErrorHandler.Invoke(errorMessage);
		}

		/// <summary>
		/// 回復不可エラー時
		/// </summary>
		/// <param name="errorMessage">エラーメッセージ</param>
		[Export("unrecoverableError")]
		[JavascriptInterface]
		public void unrecoverableError(string errorMessage)
		{
			this.UnrecoverableErrorHandler.Invoke(errorMessage);
		}
	}
}
