using System;

using Android.Webkit;

using Java.Interop;

namespace NorsaRa.JSInterface
{
	/// <summary>
	/// JsInterface
	/// </summary>
	public class BRIVARENThreeDSecure : Java.Lang.Object
	{
		/// <summary>
		/// This has the same members as BRIVARENCreditThreeDSecure, so the page script can target
		/// either one.
		/// </summary>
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
			// Called off the UI thread; a handler left unassigned throws back into the page call.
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
