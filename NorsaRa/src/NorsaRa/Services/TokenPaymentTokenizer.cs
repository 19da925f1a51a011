/*
 * Obtains a card payment token by loading a tokenize web page in an off-screen WebView and
 * relaying the page's JavaScript callbacks as a result. GetCreateToken returns a cold observable.
 * Each subscription starts a background task that posts the setup to the main thread, builds a
 * WebView, registers a BRIVARENToken object whose success and error handlers push one
 * TokenPaymentTokenizerResult and complete, and loads the page with the transaction ID.
 * _WebViewClient watches the same load for SSL, network and HTTP errors and, once the page
 * finishes, reports a WebViewError result to the same observer. Exceptions during setup are passed
 * to OnError.
 */
using System;
using System.Threading.Tasks;
using System.Reactive.Linq;
using Android.Webkit;
using Android.Content;
using Android.Views;
using System.Text.RegularExpressions;
using BRIVAREN.Util;
using BRIVAREN.Constants;
using BRIVAREN.Models;
using BRIVAREN.Services;
using Android.Graphics;
using NorsaRa.JSInterface;

namespace NorsaRa.Services
{
    /// <summary>
    /// トークン型決済トークナイザ結果情報クラス
    /// </summary>
    public class TokenPaymentTokenizerResult
    {
        /// <summary>
        /// ログ用 TAG
        /// </summary>
        public const string TAG = "TokenPaymentTokenizerResult";

        /// <summary>
        /// トークン型決済トークナイザ処理結果
        /// </summary>
        public enum eResultType
        {
            /// <summary>
            /// 成功
            /// </summary>
            Success = 0,

            /// <summary>
            /// リカバリ可能なエラー
            /// </summary>
            RecoverableError = 1,

            /// <summary>
            /// リカバリ不可能なエラー
            /// </summary>
            UnrecoverableError = 2,

            /// <summary>
            /// WebView表示エラー
            /// </summary>
            WebViewError = 3
        }

        /// <summary>
        /// トークン型決済トークナイザ処理結果
        /// </summary>
        public eResultType ResultType { get; set; }

        /// <summary>
        /// トークン情報（成功時のみ）
        /// </summary>
        public String Token { get; set; }

        /// <summary>
        /// リカバリ可能なエラー、リカバリ不可能が発生した場合のメッセージ
        /// </summary>
        public String ErrorTitle { get; set; } = "";

        /// <summary>
        /// リカバリ可能なエラー、リカバリ不可能が発生した場合のメッセージ
        /// </summary>
        public String ErrorMessage { get; set; } = "";
    }

    /// <summary>
    /// トークン型決済トークナイザ処理
    /// </summary>
    internal class TokenPaymentTokenizer
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TokenPaymentTokenizer()
        { 
        }

        /// <summary>
        /// トークン型決済トークナイザ処理を呼出します。
        /// </summary>
        public IObservable<TokenPaymentTokenizerResult> GetCreateToken(string uri, string marchantId, string tokenKey, BRIVARENToken.CardObjectInfo cardObject, string transId)
        {
            // Nothing runs until something subscribes, and every subscription builds its own
            // WebView and loads the page again.
            return Observable.Create<TokenPaymentTokenizerResult>(observer =>
            {
                // The work starts in the background and subscribing returns at once; the actual
                // setup is then handed to the main thread below.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        // A Handler on the main looper runs the posted lambda on the UI thread,
                        // where Android requires WebView objects to be created and used.
                        using (var handler = new Android.OS.Handler(Android.OS.Looper.MainLooper))
                        {
                            handler.Post(() =>
                            {
                                try
                                {
                                    var webView = new Android.Webkit.WebView(Android.App.Application.Context);
                                    BRIVARENStandardLoggerUtil.Debug("BRIVARENTokenPaymentTokenizerUserAgent", webView.Settings.UserAgentString);
                                    // The client is given the same observer, so page-load failures
                                    // also end this sequence.
                                    var webViewClient = new _WebViewClient(observer);
                                    webView.SetWebViewClient(webViewClient);
                                    
                                    var obj = new BRIVARENToken();
                                    obj.MerchantId = marchantId;
                                    obj.TokenKey = tokenKey;
                                    obj.CardObject = cardObject;

                                    // Called from the page script with the token. Token is set,
                                    // and both error strings stay empty.
                                    obj.SuccessHandler = (token) =>
                                    {
                                        var data = new TokenPaymentTokenizerResult
                                        {
                                            ResultType = TokenPaymentTokenizerResult.eResultType.Success,
                                            Token = token
                                        };
                                        observer.OnNext(data);
                                        observer.OnCompleted();
                                        return;
                                    };

                                    // ErrorMessage carries the page's message, while ErrorTitle
                                    // stays empty and Token stays null; callers tell the outcomes
                                    // apart only through ResultType.
                                    obj.RecoverableErrorHandler = (message) =>
                                    {
                                        var data = new TokenPaymentTokenizerResult
                                        {
                                            ResultType = TokenPaymentTokenizerResult.eResultType.RecoverableError,
                                            ErrorMessage = message
                                        };
                                        observer.OnNext(data);
                                        observer.OnCompleted();
                                        return;
                                    };

                                    // Same shape as the recoverable case, differing only in
                                    // ResultType.
                                    obj.UnrecoverableErrorHandler = (message) =>
                                    {
                                        var data = new TokenPaymentTokenizerResult
                                        {
                                            ResultType = TokenPaymentTokenizerResult.eResultType.UnrecoverableError,
                                            ErrorMessage = message
                                        };
                                        observer.OnNext(data);
                                        observer.OnCompleted();
                                        return;
                                    };

                                    // The page script reaches obj under the name "BRIVARENToken".
                                    // Both the interface and the handlers must be attached before
                                    // LoadUrl, or early callbacks are lost.
                                    webView.AddJavascriptInterface(obj, "BRIVARENToken");

                                    // JavaScript must be enabled before LoadUrl so that the page
                                    // script, and the bridge it calls, can run.
                                    webView.Settings.JavaScriptEnabled = true;
                                    // Clearing the cache, disk files included, keeps the page from
                                    // being served from an earlier cached copy.
                                    webView.ClearCache(true);


                                    // The transaction ID is appended as the only query parameter,
                                    // so uri is expected to carry no query of its own. The value
                                    // is appended exactly as given.
                                    string url = "?TransID=" + transId;
                                    webView.LoadUrl(uri + url);
                                    BRIVARENStandardLoggerUtil.Debug("BRIVARENTokenPaymentTokenizer", "url: " + uri + url);
                                }
                                catch (Exception e)
                                {
                                    // Any failure while building or loading the WebView ends the
                                    // sequence with that exception.
                                    observer.OnError(e);
                                }
                            });
                        }
                    }
                    catch (Exception e)
                    {
                        // Catches failures in creating the Handler or posting to it, which happen
                        // on the background task.
                        observer.OnError(e);
                    }
                });

                // Disposing the subscription does nothing here: the WebView and its handlers stay
                // in place and may still call the observer.
                return System.Reactive.Disposables.Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// WebView ClientのWrapper
        /// </summary>
        internal class _WebViewClient : WebViewClient
        {
            /// <summary>
            /// コンストラクタで指定されたObserver
            /// </summary>
            private IObserver<TokenPaymentTokenizerResult> Observer { get; }

            /// <summary>
            /// リソースエラー・HTTPエラー 受信フラグ
            /// <para> true =  リソースエラー/ HTTPエラー受信済み：　false = リソースエラー/　HTTPエラー未受信</para>
            /// </summary>
            private bool IsError { get; set; }

            /// <summary>
            /// SSLエラー受信フラグ
            /// <para> true =  SSLエラー受信済み：　false = SSLエラー未受信</para>
            /// </summary>
            private bool IsSSLError { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="observer">viewmodelの結果通知用</param>
            public _WebViewClient(IObserver<TokenPaymentTokenizerResult> observer)
            {
                // Both error flags start false and are only ever set to true, so an error seen
                // during the load is reported when the page finishes.
                Observer = observer;
                IsError = false;
                IsSSLError = false;
            }

            /// <inheritdoc/>
            public override bool ShouldOverrideKeyEvent(WebView view, KeyEvent e)
            {
                // Returning true tells the WebView not to handle key events itself.
                return true;
            }

            /// <inheritdoc/>
            public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
            {
                // Returning true cancels every navigation the page starts. This keeps the WebView
                // on the page given to LoadUrl, which does not pass through this method.
                return true;
            }

            /// <inheritdoc/>
            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
            }

            /// <inheritdoc/>
            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);

                // ページ内容を取得してログに出力する。
                string script = "document.getElementsByTagName('html')[0].innerHTML";
                // The page HTML is fetched only for the debug log; the callback runs later and
                // does not affect the result.
                view.EvaluateJavascript(script, new ValueCallback());

                // The SSL flag is checked first, so it wins when both flags are set. With neither
                // flag set, nothing is emitted here and the result comes from the page script
                // through the BRIVARENToken handlers.
                if (IsSSLError)
                {
                    var errorTitle = Android.App.Application.Context.GetString(Resource.String.web_view_ssl_error_title);
                    var errorMsg = Android.App.Application.Context.GetString(Resource.String.web_view_ssl_error_message);
                    var data = new TokenPaymentTokenizerResult
                    {
                        ResultType = TokenPaymentTokenizerResult.eResultType.WebViewError,
                        ErrorTitle = errorTitle,
                        ErrorMessage = errorMsg
                    };
                    Observer.OnNext(data);
                    Observer.OnCompleted();
                }
                else if (IsError)
                {
                    // The title reuses the SSL-error title string, while the message comes from
                    // the network-closed application error code.
                    var errorTitle = Android.App.Application.Context.GetString(Resource.String.web_view_ssl_error_title);
                    var errorMsg = ApplicationErrorCode.Content_Network_Closed.MessageString();
                    var data = new TokenPaymentTokenizerResult
                    {
                        ResultType = TokenPaymentTokenizerResult.eResultType.WebViewError,
                        ErrorTitle = errorTitle,
                        ErrorMessage = errorMsg
                    };
                    Observer.OnNext(data);
                    Observer.OnCompleted();
                }
            }

            /// <inheritdoc/>
            public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
            {
                base.OnReceivedError(view, request, error);
                // Failures fetching a favicon are ignored, so a missing icon does not fail
                // tokenization.
                if (IsExclusionFavicon(request.Url.ToString()))
                {
                    return;
                }
                BRIVARENStandardLoggerUtil.Debug("Token_WebView", "OnReceivedError");
                IsError = true;
            }

            /// <inheritdoc/>
            public override void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse)
            {
                base.OnReceivedHttpError(view, request, errorResponse);
                if (IsExclusionFavicon(request.Url.ToString()))
                {
                    return;
                }
                BRIVARENStandardLoggerUtil.Debug("Token_WebView", "OnReceivedHttpError");
                // HTTP error statuses on any resource other than a favicon count the same as load
                // errors.
                IsError = true;
            }

            /// <inheritdoc/>
            public override void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error)
            {
                BRIVARENStandardLoggerUtil.Debug("Token_WebView", "OnReceivedSslError");
                // The base implementation cancels the request. Unlike the other error callbacks,
                // favicon requests are not excluded here.
                base.OnReceivedSslError(view, handler, error);
                IsSSLError = true;
            }

            private bool IsExclusionFavicon(string url)
            {
                // A null URL counts as not a favicon, and any URL containing "/favicon.ico"
                // matches, wherever that text appears.
                return url?.Contains("/favicon.ico") ?? false ;
            }

            private class ValueCallback : Java.Lang.Object, Android.Webkit.IValueCallback
            {
                public void OnReceiveValue(Java.Lang.Object value)
                {
                    // EvaluateJavascript returns the value as a JSON string literal, so unescaping
                    // turns sequences such as \n and \" back into plain text for the log.
                    BRIVARENStandardLoggerUtil.Debug("Token_WebView", Regex.Unescape(value.ToString()));
                }
            }
        }
    }
}
