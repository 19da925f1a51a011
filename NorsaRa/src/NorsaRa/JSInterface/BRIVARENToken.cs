using System;

using Android.Webkit;

using Java.Interop;

using Newtonsoft.Json;

using BRIVAREN.Util;

using Java.Lang;


namespace NorsaRa.JSInterface
{
	/// <summary>
	/// JsInterface
	/// </summary>
	public class BRIVARENToken : Java.Lang.Object
	{
		/// <summary>
		/// Page script pulls its inputs from the getters, then reports the result through one of
		/// the three callbacks.
		/// </summary>
		public delegate void InvokeRecoverableErrorActionHandler(string errorMessage);
		public delegate void InvokeSuccessActionHandler(string token);

		public delegate void InvokeUnrecoverableErrorActionHandler(string errorMessage);

		/// <summary>
		/// CardObjectは拡張プロパティで返却しているのでそのインフォ
		/// </summary>
		public class CardObjectInfo
		{
			/// <summary>
			/// カード番号(半角数字)
			/// </summary>
			public string card_number { get; set; }

			/// <summary>
			/// カード有効期限 year
			/// </summary>
			public string expire_year { get; set; }

			/// <summary>
			/// カード有効期限 month
			/// </summary>
			public string expire_month { get; set; }

			/// <summary>
			/// 認証情報
			/// </summary>
			public string cvc { get; set; }

			/// <summary>
			/// カード名義人
			/// </summary>
			public string name { get; set; }
		}

		/// <summary>
		/// 認証情報　この拡張プロパティから取得をします
		/// </summary>
		[Export("getMerchantId")]
		[JavascriptInterface]
		public string getMerchantId()
		{
			// The page reads this through the bridge; it stays null until the owner sets
			// MerchantId.
			return MerchantId;
		}

		/// <summary>
		/// トークンキー　この拡張プロパティから取得をします
		/// </summary>
		[Export("getTokenKey")]
		[JavascriptInterface]
		public string getTokenKey()
		{
			// The value is returned as set, so it has to be assigned before the page asks for it.
			return TokenKey;
		}

		/// <summary>
		/// カード情報　この拡張プロパティから取得をします
		/// </summary>
		[Export("getCardObject")]
		[JavascriptInterface]
		public string getCardObject()
		{
			// The card data goes out as snake_case JSON named after the properties; a null
			// CardObject serialises to "null".
			var json = JsonConvert.SerializeObject(CardObject);
			// Only the length is logged, so the card number and cvc stay out of the log.
			BRIVARENStandardLoggerUtil.Debug($"{nameof(BRIVARENToken)}.{nameof(getCardObject)}", json == null ? "" : $"length={json.Length}");
			return json;
		}

		/// <summary>
		/// Success
		/// </summary>
		/// <param name="token">成功時のトークン</param>
		[Export("success")]
		[JavascriptInterface]
		public void success(string token)
		{
			// Card tokenising ends here; the handler gets the token the page produced.
			this.SuccessHandler.Invoke(token);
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

		/// <summary>
		/// 認証情報
		/// </summary>
		public string MerchantId { get; set; }

		/// <summary>
		/// トークンキー
		/// </summary>
		public string TokenKey { get; set; }

		/// <summary>
		/// カード情報
		/// </summary>
		public CardObjectInfo CardObject { get; set; }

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

	}
}
