using Android.Webkit;

using Java.Interop;

namespace NorsaRa.JSInterface
{
	/// <summary>
	/// JsInterface
	/// </summary>
	internal class BRIVARENTeiki : Java.Lang.Object
	{
		/// <summary>
		/// Success passes the page's string on unchanged, as JSON or token alike; this class never
		/// parses it.
		/// </summary>
		public delegate void InvokeSuccessActionHandler(string json);

		public delegate void InvokeErrorActionHandler(string errorMessage);
		public delegate void InvokeCancelActionHandler();

		/// <summary>
		/// 正常時ハンドラ
		/// </summary>
		public InvokeSuccessActionHandler SuccessHandler { get; set; }

		/// <summary>
		/// キャンセル時のハンドラ
		/// </summary>
		public InvokeCancelActionHandler CancelHandler { get; set; }

		/// <summary>
		/// 回復不可エラー時ハンドラ
		/// </summary>
		public InvokeErrorActionHandler ErrorHandler { get; set; }

		/// <summary>
		/// Success
		/// </summary>
		/// <param name="token">トークン</param>
		[Export("success")]
		[JavascriptInterface]
		public void success(string token)
		{
			// All three handlers must be set before the page loads, as none of these calls checks
			// for null.
			this.SuccessHandler.Invoke(token);
		}

		/// <summary>
		/// Cancel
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
	}
}
