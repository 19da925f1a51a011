using System;

using Android.Webkit;

using Java.Interop;

using BRIVAREN.Util;

namespace NorsaRa.JSInterface
{
	/// <summary>
	/// JSInterface for MPWebView
	/// </summary>
	internal class MPWebView : Java.Lang.Object
	{
		/// <summary>
		/// Raised from get_request with the path the page asked for.
		/// </summary>
		public delegate void InvokeGetRequestActionHandler(string path);

		public delegate void InvokePostRequestActionHandler(string action, string postMassage, string contentType);

		public delegate void InvokeSetTitleActionHandler(string title);

		public delegate void InvokeOpenBrowserActionHandler(string title);

		public delegate void InvokeShowDatePicker(string tagId, string min, string max);

		/// <summary>
		/// GetRequestのハンドラ
		/// </summary>
		public InvokeGetRequestActionHandler GetRequestHandler { get; set; }

		/// <summary>
		/// POSTRequestのハンドラ
		/// </summary>
		public InvokePostRequestActionHandler PostRequestHandler { get; set; }

		/// <summary>
		/// SetTitleのハンドラ
		/// </summary>
		public InvokeSetTitleActionHandler SetTitleHandler { get; set; }

		/// <summary>
		/// OpenBrowserのハンドラ
		/// </summary>
		public InvokeOpenBrowserActionHandler OpenBrowserHandler { get; set; }

		/// <summary>
		/// 日付ピッカー呼び出し時に使用する
		/// </summary>
		public InvokeShowDatePicker ShowDatePickerHandler { get; set; }

		/// <summary>
		/// GetRequest
		/// <param name="path">GETリクエスト先のパス</param>
		/// </summary>
		[Export("get_request")]
		[JavascriptInterface]
		public void get_request(string path)
		{
			// The page calls this through the bridge, so an unset handler throws here instead of
			// in page script.
			this.GetRequestHandler.Invoke(path);
		}

		/// <summary>
		/// POSTRequest
		/// <param name="action">POSTRequestのpath</param>
		/// <param name="postMassage">POSTするJSONデータ</param>
		/// <param name="contentType">MIMEタイプ</param>
		/// </summary>
		[Export("post_request")]
		[JavascriptInterface]
		public void post_request(string action, string postMassage, string contentType)
		{
			// The three strings go on unchanged; any parsing of the JSON body is left to the
			// handler.
			this.PostRequestHandler.Invoke(action, postMassage, contentType);
		}

		/// <summary>
		/// set_title
		/// </summary>
		/// <param name="title">タイトル</param>
		[Export("set_title")]
		[JavascriptInterface]
		public void set_title(string title)
		{
			// The handler must be set before the page loads, or this call fails with a null
			// reference.
			this.SetTitleHandler.Invoke(title);
		}

		/// <summary>
		/// open_browser</summary>
		/// <param name="url">遷移先URL</param>
		[Export("open_browser")]
		[JavascriptInterface]
		public void open_browser(string url)
		{
			// The url is handed to the handler as given, with no check on its form here.
			this.OpenBrowserHandler.Invoke(url);
		}

		/// <summary>
		/// 日付ピッカーを表示する
		/// </summary>
		/// <param name="tagId">日付ピッカーから返却される値を格納する画面の項目Id</param>
		/// <param name="min">最小日付 yyyymmdd</param>
		/// <param name="max">最大日付 yyyymmdd</param>
		[Export("show_date_picker")]
		[JavascriptInterface]
		public void show_date_picker(string tagId, string min, string max)
		{
			// min and max stay as yyyymmdd strings here; turning them into dates is the handler's
			// job.
			this.ShowDatePickerHandler.Invoke(tagId, min, max);
		}
	}
}
