/*
 * Collects device information through a native collector wrapper and POSTs it, wrapped in a JSON
 * request, to a given URI from a WebView. Post returns an observable whose work starts only on
 * subscription. A background task runs the collector and builds the UTF-8 body, then hands WebView
 * creation and PostUrl to the main looper. The nested WebViewClient watches the load of the target
 * URI and records errors from the POST to that URI, or any SSL error. When that page finishes, it
 * either signals OnError or emits true and completes.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.OS;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using BRIVAREN.Util;

namespace NorsaRa.Services
{
	public class CafisBrainService : BRIVAREN.Services.ICafisBrainService
	{
		/// <summary>
		/// Creates a new collector on each call, using the application context and the fixed
		/// channel string, and returns what Collect yields for the given timeout.
		/// </summary>
		private string collect(long timeout)
		{
            var c = Application.Context;
			var riskCollectorWrapper = new Cafis.Brain.Wrapper.RiskCollectorWrapper();
			riskCollectorWrapper.NewInstance(c, "CBFE");    // 引数のCLIENT_CHANNELは環境別に値が変わるため、1stVer暫定的にハードコードで対応
                                                            // CBFE：ダイレクト用
                                                            // CBPC：ウェブ用
            BRIVARENStandardLoggerUtil.Debug("CafisBrainService","RiskCollectorWrapper instantiated. clientChannel: CBFE");
			return riskCollectorWrapper.Collect(timeout);
		}

		/// <summary>
		/// Builds a header object (authTicket, empty timeStamp, activeMode "0", idm) and a payload
		/// object (UserNumber, terminalInfo), nests both under one request, and logs the resulting
		/// JSON.
		/// </summary>
		private string createPostData(string authTicket, string idm, int userNumber, string terminalInfo)
		{
			JObject request = new JObject();

			JObject header = new JObject();
			header.Add("authTicket", authTicket);
			header.Add("timeStamp", "");
			header.Add("activeMode", "0");
			header.Add("idm", idm);
			request.Add("header", header);

			JObject payload = new JObject();
			payload.Add("UserNumber", userNumber);
			payload.Add("terminalInfo", terminalInfo);
			request.Add("payload", payload);

            BRIVARENStandardLoggerUtil.Debug("CafisBrainService","postData:\n" + request);
			return request.ToString();
		}

		public IObservable<bool> Post(string uri, string authTicket, string idm, int userNumber, long timeout)
		{
			// Each subscription starts its own collection and POST, and all results reach the
			// subscriber only through the observer.
			return Observable.Create<bool>
			(
				(observer) =>
				{
					// CafisBrainのAPI経由でデバイス情報を取得する(つまり、アプリからCafisBrainを直接呼ばないとだめだよ、ってこと)
					Task.Factory.StartNew(() =>
					{
						// Failures in collecting or building the body happen on the background
						// task, so they are sent to the observer as OnError.
						try
						{
							var terminalInfo = collect(timeout);
                            BRIVARENStandardLoggerUtil.Debug("CafisBrainService","RiskCollectorWrapper.Collect() succeeded. terminalInfo: " + terminalInfo);

							// セスキャPOSTを頑張って作ります
							byte[] payload = Encoding.UTF8.GetBytes(createPostData(authTicket, idm, userNumber, terminalInfo));

							// WebView.PostUrl()はメインスレッドで呼ぶ必要がある
                            using (Handler handler = new Handler(Looper.MainLooper))
                            {
                                //UI thread call
                                handler.Post(() =>
                                {
                                    // This lambda runs later on the main thread, outside the outer
                                    // try, so it needs its own catch to report WebView failures.
                                    try
                                    {
                                        var webView = new WebView(global::Android.App.Application.Context);
                                        // UserAgentをログに表示する
                                        BRIVARENStandardLoggerUtil.Debug("BRIVARENCafisBrainUserAgent",webView.Settings.UserAgentString);

                                        // 必要に応じてWebViewClientを実装
                                        var webViewClient = new _WebViewClient(uri, observer);
                                        // The client receives the observer, so the outcome is
                                        // delivered from the WebView callbacks, not from this
                                        // method.
                                        webView.SetWebViewClient(webViewClient);

                                        //cafisブレインのAPI経由でセスキャ情報をPOSTする
                                        webView.PostUrl(uri, payload);
                                    }
                                    catch (Exception ex)
                                    {
                                        observer.OnError(ex);
                                    }
                                });
                            }
						}
						catch (Exception ex)
						{
							observer.OnError(ex);
						}
					});
					return Disposable.Create(() => { });
				}
			);
		}

		/** WebViewClientを実装したクラスSample */
		internal class _WebViewClient : WebViewClient
		{
			//WebView.PostUrlに指定したUriを保持しておく
			private string TargetUri { get; }
			private IObserver<bool> Observer { get; }

			//一時的に失敗したかどうかを保持
			bool IsError { get; set; }

			public _WebViewClient(string uri, IObserver<bool> observer)
			{
				TargetUri = uri;
				Observer = observer;
			}

			//WebViewで高速でTapするとキー入力になって不本意に遷移しまくることがあるので抑止する。
			public override bool ShouldOverrideKeyEvent(global::Android.Webkit.WebView view, KeyEvent e)
			{
				// Returning true consumes every key event, so the WebView never acts on key input.
				return true;
			}

			//リダイレクトで移動しようとした場合は処理を止めておく。
			public override bool ShouldOverrideUrlLoading(global::Android.Webkit.WebView view, IWebResourceRequest request)
			{
				// Returning true stops the WebView from loading any navigation it would start
				// itself, so redirects away from the target never load.
				return true;
			}

			/** 
			 * ページロードが開始されたときによばれる
			 **/
			public override void OnPageStarted(global::Android.Webkit.WebView view, string url, global::Android.Graphics.Bitmap favicon)
			{
				//一時的なエラーがでていたかどうかを無視できるようにエラーフラグを初期化しておく。
				IsError = false;
			}

			/** 
			 * ページのロードが完了したときによばれる
			 **/
			public override void OnPageFinished(global::Android.Webkit.WebView view, string url)
			{
				// The case-insensitive URI check below ignores every other finished URL, so the
				// observer is signalled only for the target page.
				base.OnPageFinished(view, url);

				//指定されたUriと読み込んだUriを比較して、違っていたら処理しない
				if (String.Compare(TargetUri, url, true) != 0)
				{
					return;
				}

				// OnPageStarted cleared IsError, so only errors recorded during this load lead to
				// OnError.
				if (IsError == true)
				{
					Observer.OnError(new CafisBrainException("WebView POST error."));
					return;
				}
				Observer.OnNext(true);
				Observer.OnCompleted();

			}

			/** 
			 * リソースの読み込みでエラーが発生したときによばれるらしい
			 **/
			public override void OnReceivedError(global::Android.Webkit.WebView view, IWebResourceRequest request, WebResourceError error)
			{
				base.OnReceivedError(view, request, error);

				//POSTでリクエストしたリソースでエラーが発生していなければエラーにはしない
				if (String.Compare(request.Method, "POST", true) != 0)
				{
					// Non-POST requests return here, so subresource loads never mark the load as
					// failed.
					return;
				}

				//ターゲットUriでエラーが発生していなければエラーにはしない
				if (String.Compare(TargetUri, request.Url.ToString(), true) != 0)
				{
					return;
				}

				//自分が指定したリクエストを同期的に実行してエラーが発生したので、エラーにしましょう
				IsError = true;
			}

			/** 
			 * リソースの読み込みでHttpエラー(404とか403とか)が発生したときによばれるらしい
			 **/
			public override void OnReceivedHttpError(global::Android.Webkit.WebView view, IWebResourceRequest request, WebResourceResponse errorResponse)
			{
				// For the target POST, HTTP error statuses mark failure the same way as the
				// network errors above.
				base.OnReceivedHttpError(view, request, errorResponse);

				//POSTでリクエストしたリソースでエラーが発生していなければエラーにはしない
				if (String.Compare(request.Method, "POST", true) != 0)
				{
					return;
				}

				//ターゲットUriでエラーが発生していなければエラーにはしない
				if (String.Compare(TargetUri, request.Url.ToString(), true) != 0)
				{
					return;
				}

				//自分が指定したリクエストを同期的に実行してエラーが発生したので、エラーにしましょう
				IsError = true;
			}

			/** 
			 * 他のリソース読み込みでSSLエラーが発生したときによばれる
			 **/
			public override void OnReceivedSslError(global::Android.Webkit.WebView view, SslErrorHandler handler, Android.Net.Http.SslError error)
			{
				base.OnReceivedSslError(view, handler, error);
				// Any SSL error marks the load as failed, whatever request or method it came from.
				IsError = true;
			}
		}
	}
}
