/*
 * Hosts a web page in an Android WebView and connects it to native screens. The page is loaded
 * only from a fixed host list, with a token header fetched from the view model, and each later
 * load the app starts itself (mp-load links, GET and POST requests) repeats that header. A nested
 * WebViewClient routes link clicks, dialing, mail and the custom mp-load scheme. Two JavaScript
 * interfaces let the page call back for requests, title changes, an external browser, a date
 * picker, and success, cancel or error results. The WebView is set up once per instance from
 * OnStart, after OnCreate has built the view model and subscribed its navigation streams, each of
 * which finishes this activity before opening the next screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.Fragment.App;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.Repositorys;
using NorsaRa.JSInterface;
using Uri = Android.Net.Uri;
using NorsaRa.Component;
using NorsaRa.Models;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;

namespace NorsaRa
{
    [Activity(Label = "WebViewActivity", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class WebViewActivity : BrivarenReactiveActivityBase<WebViewViewModel>, IDatePickerDialogFragmentListener
    {
        /// <summary>
        /// Null until InitWebViewAsync runs from the first OnStart, which is why Finish checks it
        /// before destroying it.
        /// </summary>
        private Android.Webkit.WebView WebView_ { get; set; }
        /// <summary>
        /// Static, so shared by every instance of this activity and read directly by the nested
        /// client; set from the view model before the first load and reused for the headers of GET,
        /// POST and mp-load requests.
        /// </summary>
        private static string BrivarenToken_ { get; set; }
        /// <summary>
        /// Also static; taken from the X_BRIVAREN_RESERVE_INFO extra during initialisation, and
        /// when non-empty it is sent as the X-BRIVAREN-Reserve-Info header alongside the token.
        /// </summary>
        private static string ReservationStatus_ { get; set; }
        /// <summary>
        /// Guards InitWebViewAsync so that returning to the foreground, which calls OnStart again,
        /// does not rebuild the WebView and reload the page.
        /// </summary>
        private bool IsWebViewInitialized = false;
        private string ScreenName_ { get; set; }
        private Toolbar Toolbar_ { get; set; }
        private ImageButton CloseButton_ { get; set; }

        /// <summary>
        /// Hosts are matched exactly, ignoring case and port, both by IsAllowedUrl and by the
        /// client's link check; a subdomain of a listed host does not match.
        /// </summary>
        private static List<string> AllowedDomainList = new List<string>()
        {
            "10.0.2.2",
            "10.194.227.223",
            "10.180.224.172",
            "10.180.224.184",
            "web-dev1.mt.transit.example",
            "web-dev2.mt.transit.example",
            "web-dev3.mt.transit.example",
            "web-dev4.mt.transit.example",
            "web-pre1.staging.example",
            "web-pre2.staging.example",
            "web.mt.transit.example",
            "web.mobile.transit.example"
        };

        /// <summary>
        /// Returns false for null, empty or relative input, because TryCreate with UriKind.Absolute
        /// fails on them; otherwise only the host part is compared, so scheme, port and path never
        /// affect the result.
        /// </summary>
        private static bool IsAllowedUrl(string url)
        {
            return System.Uri.TryCreate(url, UriKind.Absolute, out System.Uri uri)
                && AllowedDomainList.Any(domain => string.Equals(domain, uri.Host, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Decides which links stay inside the WebView, which go to other apps and which are
        /// blocked, and posts Progress events to the background task service on page start and
        /// finish.
        /// </summary>
        class MyWebViewClient : WebViewClient
        {
            private WebViewActivity Activity_ { get; set; }

            public MyWebViewClient(WebViewActivity activity)
            {
                Activity_ = activity;
                // Resolved once per client; the same service receives the Progress true and false
                // pair on every page start and finish.
                BackgroundTaskService_ = BRIVARENStandardDIContainer.Container.GetInstance<IBackgroundTaskService>();
            }

            private IBackgroundTaskService BackgroundTaskService_;

            // URLでページを開こうとしたら最初に呼び出されるメソッド(Android7前)
            //　https://developer.android.com/reference/android/webkit/WebViewClient#shouldOverrideUrlLoading(android.webkit.WebView,%20java.lang.String)
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                // Appends the percent-encoded '#' before parsing, then shares the same decision
                // logic as the newer overload.
                Uri request_url = Uri.Parse(url + Uri.Encode("#"));
                return _ShouldOverrideUrlLoading(view, request_url);
            }

            // URLでページを開こうとしたら最初に呼び出されるメソッド(Android7以降)
            //　https://developer.android.com/reference/android/webkit/WebViewClient#shouldOverrideUrlLoading(android.webkit.WebView,%20android.webkit.WebResourceRequest)
            public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
            {
                return _ShouldOverrideUrlLoading(view, request.Url);
            }

            /// <summary>
            /// Checks run in order and the first match wins: the mp-load, tel and mailto schemes
            /// (matched by prefix) are handled natively and return true. A URL on the allowed host
            /// list returns false, so the WebView loads it itself. Anything else shows
            /// message_01044 and returns true, so the page stays where it is.
            /// </summary>
            private bool _ShouldOverrideUrlLoading(WebView view, Uri url)
            {
                if (url.Scheme.StartsWith("mp-load"))
                {
                    GetUrlWithBrivarenToken(view, url);
                    // Returning true stops the WebView from handling the link itself.
                    // The reload with headers is started through LoadUrl in the call above.
                    return true;
                }
                else if (url.Scheme.StartsWith("tel"))
                {
                    // ACTION_DIAL opens the dialer with the number filled in, without placing the
                    // call.
                    Intent intent = new Intent(Intent.ActionDial, url);
                    Activity_.StartActivity(intent);
                    return true;
                }
                else if (url.Scheme.StartsWith("mailto"))
                {
                    // ACTION_SENDTO with the mailto URI hands the address to a mail app.
                    Intent intent = new Intent(Intent.ActionSendto, url);
                    Activity_.StartActivity(intent);
                    return true;
                }
                else if (AllowedDomainList.Where(domain => string.Equals(domain, url.Host, StringComparison.OrdinalIgnoreCase)).Any())
                {
                    return false;
                }
                Activity_.ShowDialog(Activity_.GetString(Resource.String.message_01044));
                return true;
            }

            private void GetUrlWithBrivarenToken(WebView view, Uri requestUrl)
            {
                IDictionary<string, string> Header = new Dictionary<string, string>();
                Header.Add("X-BRIVAREN-Token", BrivarenToken_);
                if (!string.IsNullOrEmpty(ReservationStatus_))
                {
                    Header.Add("X-BRIVAREN-Reserve-Info", ReservationStatus_);
                }
                // view.Url is the page that held the link, so the rebuilt request stays on that
                // page's origin.
                System.Uri currentWebSite = new System.Uri(view.Url);
                string webUrl = currentWebSite.Scheme + "://" + currentWebSite.Authority;
                Uri url = requestUrl;
                // URLパスはmp-load://以降を結合する
                string toUrl = webUrl + '/' + url.Host + url.Path;
                view.LoadUrl(toUrl, Header);
            }

            //ページ開始時に呼ばれる処理
            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
                // Signals the background task service that a load has started; OnPageFinished
                // sends the matching false.
                BackgroundTaskService_.PostEvent(new BackgroundTaskServiceEventArgs(BackgroundTaskServiceEventArgs.eEventType.Progress, true));
            }

            //ページ終了時に呼ばれる処理
            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                BackgroundTaskService_.PostEvent(new BackgroundTaskServiceEventArgs(BackgroundTaskServiceEventArgs.eEventType.Progress, false));
            }

            /// <summary>
            /// Shows message_01046 through the UI thread and calls neither the base method nor the
            /// handler.
            /// </summary>
            public override void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error)
            {
                Activity_.RunOnUiThread(() =>
                {
                    // エラー、使用不可表示
                    Activity_.ShowDialog(Activity_.GetString(Resource.String.message_01046));
                });
            }
        }

        /// <summary>
        /// Builds the view model and the navigation wiring only; the WebView itself is set up
        /// later, from OnStart.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.WebViewActivity);
            IWebAPI_Repository WebApiRepository_ = BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>();
            ViewModel = new WebViewViewModel(WebApiRepository_);
            // IS_SECTION_CHANGE defaults to false when the extra is absent.
            ViewModel.IsSectionChange = Intent.GetBooleanExtra("IS_SECTION_CHANGE", false);
            var xBrivarenReserveInfo = Intent.GetStringExtra("X_BRIVAREN_RESERVE_INFO");
            // A non-empty reservation value is what marks this as a student pass reservation.
            ViewModel.IsStudentPassReservation = !string.IsNullOrEmpty(xBrivarenReserveInfo);
            Toolbar_ = FindViewById<Toolbar>(Resource.Id.toolbar);
            Toolbar_.SetTitleTextColor(Color.White);
            CloseButton_ = FindViewById<ImageButton>(Resource.Id.closeButton);
            // Closing goes through ExecuteTransitTask like the stream transitions below, and ends
            // in Finish, which also destroys the WebView.
            CloseButton_.Click += (sender, e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    Finish();
                });
            };
            // Each of the four subscriptions follows the same order: finish this activity, start
            // the target screen with the context from the stream, then play the modal animation,
            // so this screen is not left in the back stack.
            ViewModel.TransitionTicketPurchaseConfirmStream.Subscribe(ticketPurchaseContext =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    Finish();
                    Intent intent = TicketPurchaseConfirmActivity.GetTransitionIntent(this, ticketPurchaseContext, true);
                    StartActivity(intent);
                    ActivityAnimationService.AnimateModal(this);
                });
            });
            ViewModel.TransitionTicketSectionChangeConfirmStream.Subscribe(ticketSectionChangeContext =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    Finish();
                    Intent intent = TicketSectionChangeConfirmActivity.GetTransitionIntent(this, ticketSectionChangeContext, true);
                    StartActivity(intent);
                    ActivityAnimationService.AnimateModal(this);
                });
            });
            ViewModel.TransitionBankSelectStream.Subscribe(ticketSectionChangeContext =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    Finish();
                    var intent = TicketSectionChangeRefundConfirmActivity.GetTransitionIntent(this, ticketSectionChangeContext);
                    StartActivity(intent);
                    ActivityAnimationService.AnimateModal(this);
                });
            });
            ViewModel.TransitionTicketPurchaseReservedStudentInputStream.Subscribe(ticketReservationStudentPassContext =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    Finish();
                    Intent intent = TicketPurchaseReservedStudentInputActivity.GetTransitionIntent(this, ticketReservationStudentPassContext);
                    StartActivity(intent);
                    ActivityAnimationService.AnimateModal(this);
                });
            });

        }
        /// <summary>
        /// The close button, back key, cancel from the page and stream transitions all end here.
        /// base.Finish runs first, then the WebView is destroyed if it was initialised, then the
        /// closing animation plays.
        /// </summary>
        public override void Finish()
        {
            base.Finish();

            if (WebView_ != null)
            {
                BRIVARENStandardLoggerUtil.Debug("BRIVAREN_WebViewActivity", "WebView.Destroy()");
                WebView_.Destroy();
            }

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

        // WebView初期化
        private void InitWebViewAsync()
        {
            // WebView取得
            WebView_ = FindViewById<Android.Webkit.WebView>(Resource.Id.webView1);
            // WebViewのWebViewClientオブジェクトをセット
            WebView_.SetWebViewClient(new MyWebViewClient(this));
            // WebViewのWebChromeClientオブジェクトをセット
            WebView_.SetWebChromeClient(new WebChromeClient());

            // 再表示対応 パラメータから URL、Function を取得
            string fqdn = Intent.GetStringExtra("FQDN");
            string function = Intent.GetStringExtra("FUNCTION");
            string url = Intent.GetStringExtra("URL");
            string brivarenToken = Intent.GetStringExtra("PUT_DATA");
            ScreenName_ = Intent.GetStringExtra("SCREEN_NAME");
            // Written to the static field so the nested client and the request handlers see the
            // same value on later loads.
            ReservationStatus_ = Intent.GetStringExtra("X_BRIVAREN_RESERVE_INFO");

            // JSインターフェース定義
            BRIVARENTeiki BRIVARENTeikiInterface = new BRIVARENTeiki();
            // BRIVARENTeiki carries the page's final results (success with a token, cancel, error)
            // and MPWebView its in-page requests; each delegate points at a private method below.
            BRIVARENTeikiInterface.SuccessHandler = new BRIVARENTeiki.InvokeSuccessActionHandler(SuccessHandler);
            BRIVARENTeikiInterface.CancelHandler = new BRIVARENTeiki.InvokeCancelActionHandler(CancelHandler);
            BRIVARENTeikiInterface.ErrorHandler = new BRIVARENTeiki.InvokeErrorActionHandler(ErrorHandler);
            MPWebView MpWebViewInterface = new MPWebView();
            MpWebViewInterface.GetRequestHandler = new MPWebView.InvokeGetRequestActionHandler(GetRequestHandler);
            MpWebViewInterface.PostRequestHandler = new MPWebView.InvokePostRequestActionHandler(PostRequestHandler);
            MpWebViewInterface.SetTitleHandler = new MPWebView.InvokeSetTitleActionHandler(SetTitleHandler);
            MpWebViewInterface.OpenBrowserHandler = new MPWebView.InvokeOpenBrowserActionHandler(OpenBrowserHandler);
            MpWebViewInterface.ShowDatePickerHandler = new MPWebView.InvokeShowDatePicker(ShowDatePickerHandler);

            // These names are the global objects through which scripts in the page reach the two
            // interfaces.
            WebView_.AddJavascriptInterface(BRIVARENTeikiInterface, "BRIVARENTeiki");
            WebView_.AddJavascriptInterface(MpWebViewInterface, "MPWebView");
            WebView_.Settings.UserAgentString = BRIVARENStandardDIContainer.ServerIF.UserAgent;

            // Javascriptを有効にする
            WebView_.Settings.JavaScriptEnabled = true;
            // Passing true also clears the disk cache files, so each first load fetches fresh
            // content.
            WebView_.ClearCache(true);

            // Posting to the main looper defers the load until after OnStart returns, and keeps
            // the WebView calls below on the UI thread, where Android requires them.
            Handler handler = new Handler(MainLooper);
            handler.Post(async () =>
                {
                    await BRIVARENStandardDIContainer.Container.GetInstance<IBackgroundTaskService>().ExecuteBackGroundTask(async () =>
                    {
                        // An unlisted or unparsable URL shows message_01044 and stops before any
                        // token is requested, so nothing is loaded.
                        if (!IsAllowedUrl(url))
                        {
                            ShowDialog(GetString(Resource.String.message_01044));
                            return;
                        }
                        // The token is fetched fresh on each first load and kept in
                        // BrivarenToken_. Later GET and POST requests and mp-load links reuse it.
                        BrivarenToken_ = await ViewModel.GetXPASMOToken();
                        IDictionary<string, string> Header = new Dictionary<string, string>();
                        Header.Add("X-BRIVAREN-Token", BrivarenToken_);
                        if (!string.IsNullOrEmpty(ReservationStatus_))
                        {
                            Header.Add("X-BRIVAREN-Reserve-Info", ReservationStatus_);
                            BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "X-BRIVAREN-Reserve-Info:");
                            BRIVARENStandardLoggerUtil.Debug("WebViewActivity", ReservationStatus_);
                        }
                        BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "LoadUrl:");
                        BRIVARENStandardLoggerUtil.Debug("WebViewActivity", url);
                        // Headers passed to LoadUrl apply to this load only, so GetRequestHandler
                        // and mp-load links build the header set again for their own loads.
                        WebView_.LoadUrl(url, Header);
                    }, true);
                }
            );
        }

        /// <summary>
        /// Called from the page with a token; the call is moved to the main thread, and GetPassInfo
        /// runs inside a task of the shared background service.
        /// </summary>
        private void SuccessHandler(string token)
        {
            Handler handler = new Handler(MainLooper);
            handler.Post(async () =>
            {
                await BRIVARENStandardDIContainer.Container.GetInstance<IBackgroundTaskService>().ExecuteBackGroundTask(async () =>
                {
                    await ViewModel.GetPassInfo(token);
                }, true);
            });
        }

        /// <summary>
        /// Finish is posted to the UI thread because calls from the page's JavaScript interfaces
        /// can arrive on another thread.
        /// </summary>
        private void CancelHandler()
        {
            RunOnUiThread(() =>
            {
                Finish();
            });
        }

        /// <summary>
        /// Shows the page's message in a dialog that back and outside taps do not dismiss. Its only
        /// button returns to MainActivity, with ClearTop removing the activities above an existing
        /// MainActivity, this one included.
        /// </summary>
        private void ErrorHandler(string errorMessage)
        {
            new AlertDialog.Builder(this)
                .SetMessage(errorMessage)
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.confirmation_01021, (s1, e1) =>
                {
                    RunOnUiThread(() =>
                    {
                        Intent intent = new Intent(this, typeof(MainActivity));
                        intent.AddFlags(ActivityFlags.ClearTop);
                        StartActivity(intent);
                        ActivityAnimationService.AnimateGoTop(this);
                    });
                }).Show();
        }

        /// <summary>
        /// Replaces the toolbar title with the text supplied by the page; the toolbar is changed
        /// only on the UI thread.
        /// </summary>
        private void SetTitleHandler(string title)
        {
            BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "SetTitleHandler()");
            BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "title:" + title);

            RunOnUiThread(() =>
            {
                Toolbar_.Title = title;
            });
        }

        // ブラウザで開く
        private void OpenBrowserHandler(string url)
        {
            BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "OpenBrowserHandler()");
            BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "url:" + url);

            RunOnUiThread(() =>
            {
                // Nothing happens unless the page now shown is on a listed host; the address to
                // open is passed to ACTION_VIEW as given.
                if (!IsAllowedUrl(WebView_.Url))
                {
                    return;
                }
                Uri uri = Uri.Parse(url);
                Intent intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            });
        }

        // 日付選択
        private void ShowDatePickerHandler(string tagId, string min, string max)
        {
            BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "ShowDatePickerHandler()");
            BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "tagId:" + tagId);
            BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "min:" + min);
            BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "max:" + max);

            // These fields back the listener methods GetFromDate, GetToDate and
            // DatePickerDialogFragmentOnDateSet, so they are set before the dialog is shown. Only
            // one request is tracked at a time: a second call before a date is chosen overwrites
            // the tag and limits.
            TagId_ = tagId;
            MinDateString_ = min;
            MaxDateString_ = max;

            DatePickerDialogFragment dateDialogFragment = new DatePickerDialogFragment();
            dateDialogFragment.Show(this.SupportFragmentManager, "datePicker");
        }

        // WebView.loadUrl()
        private void GetRequestHandler(string path)
        {
            BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "GetRequestHandler()");
            BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "path:" + path);

            RunOnUiThread(() =>
                {
                    if (!IsAllowedUrl(WebView_.Url))
                    {
                        return;
                    }
                    System.Uri currentWebSite = new System.Uri(WebView_.Url);
                    string webUrl = currentWebSite.GetLeftPart(UriPartial.Authority);
                    string requestUrl = webUrl + path;
                    if (!IsAllowedUrl(requestUrl))
                    {
                        return;
                    }

                    IDictionary<string, string> Header = new Dictionary<string, string>();
                    Header.Add("X-BRIVAREN-Token", BrivarenToken_);
                    if (!string.IsNullOrEmpty(ReservationStatus_))
                    {
                        Header.Add("X-BRIVAREN-Reserve-Info", ReservationStatus_);
                    }
                    WebView_.LoadUrl(requestUrl, Header);
                }
            );
        }

        /// <summary>
        /// Sends the POST with HttpClient, adding the same token and reservation headers, and shows
        /// the response body in the WebView.
        /// </summary>
        private void PostRequestHandler(string action, string postMassage, string contentType)
        {
            BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "PostRequestHandler()");
            BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "action:" + action);
            BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "postMassage:" + postMassage);
            BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "contentType:" + contentType);
            // The awaits inside this lambda resume on the UI thread, which LoadDataWithBaseURL and
            // Dismiss need.
            RunOnUiThread(async () =>
            {
                if (!IsAllowedUrl(WebView_.Url))
                {
                    return;
                }
                System.Uri currentWebSite = new System.Uri(WebView_.Url);
                string webUrl = currentWebSite.GetLeftPart(UriPartial.Authority);
                string url = webUrl + action;
                // This is the same two-step host check as in GetRequestHandler: the page shown and
                // the action URL built from it must both be listed.
                if (!IsAllowedUrl(url))
                {
                    return;
                }

                using (var client = new HttpClient())
                {
                    var progressDialogFragmentForAction = new ProgressDialogFragment();
                    // The dialog is dismissed in finally, so it closes both after success and
                    // after a caught exception.
                    progressDialogFragmentForAction.Show(SupportFragmentManager, "progress");

                    try
                    {
                        var request = new HttpRequestMessage
                        {
                            RequestUri = new System.Uri(url),
                            Method = HttpMethod.Post,
                            Headers = { { "X-BRIVAREN-Token", BrivarenToken_ } },
                            Content = new StringContent(postMassage, Encoding.UTF8, contentType)
                        };
                        if (!string.IsNullOrEmpty(ReservationStatus_))
                        {
                            request.Headers.Add("X-BRIVAREN-Reserve-Info", ReservationStatus_);
                        }
                        // The body is read and displayed whatever the status code.
                        var response = await client.SendAsync(request);
                        string param = await response.Content.ReadAsStringAsync();
                        // Using the request URL as the base lets relative links, scripts and
                        // images in the returned HTML resolve against it.
                        WebView_.LoadDataWithBaseURL(url, param, "text/html", "utf-8", null);
                    }
                    catch (Exception e)
                    {
                        // Any failure, network errors included, shows the exception message as a
                        // long toast and leaves the current page in place.
                        Toast.MakeText(this, e.Message, ToastLength.Long).Show();
                    }
                    finally
                    {
                        progressDialogFragmentForAction.Dismiss();
                    }
                }
            });
        }

        /// <summary>
        /// Back always closes the activity instead of stepping back through the WebView's history.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                Finish();
                return true;
            }
            else
            {
                return base.OnKeyDown(keyCode, e);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// A notice that cannot be cancelled, whose OK button only dismisses it; it is used for
        /// blocked URLs and SSL errors.
        /// </summary>
        private void ShowDialog(string message)
        {
            new AlertDialog.Builder(this)
                .SetMessage(message)
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.confirmation_01021, (s1, e1) =>
                {
                    // OK Buttonタップ後の処理
                }).Show();
        }

        /// <summary>
        /// Raw strings from the page; they are parsed only when the listener methods below ask for
        /// them.
        /// </summary>
        private string MinDateString_ { get; set; }
        private string MaxDateString_ { get; set; }
        private string TagId_ { get; set; }

        // 最小日付
        public DateTime? GetFromDate()
        {
            // Returns null for a missing or empty limit and for text that DateTime.Parse rejects;
            // parsing uses the current culture.
            try
            {
                if (!string.IsNullOrEmpty(MinDateString_))
                {
                    return DateTime.Parse(MinDateString_);
                }
            }
            catch (FormatException)
            {
                return null;
            }
            return null;
        }

        // 最大日付
        public DateTime? GetToDate()
        {
            // Same rules as GetFromDate, applied to the upper limit.
            try
            {
                if (!string.IsNullOrEmpty(MaxDateString_))
                {
                    return DateTime.Parse(MaxDateString_);
                }
            }
            catch (FormatException)
            {
                return null;
            }
            return null;
        }

        // 現在日付
        public DateTime? GetCurrentDate()
        {
            // Local device time, including the time of day.
            return DateTime.Now;
        }

        /// <summary>
        /// Writes the chosen date back to the page in two ways: it sets the value of the element
        /// whose id is TagId_, then calls the page's on_date_selected function with the same id and
        /// date.
        /// </summary>
        public void DatePickerDialogFragmentOnDateSet(DateTime selectDate)
        {
            // Invariant formatting gives a fixed yyyy-MM-dd form whatever the device locale, with
            // month and day zero-padded, so the 5th of March ends in "-03-05".
            string selectDateStr = selectDate.ToString("yyyy-MM-dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            // Escapes for a double-quoted JavaScript string. Backslashes are escaped first, then
            // quotes, so the backslashes added for quotes are not doubled again: a"b becomes a\"b
            // and a\b becomes a\\b. A null tag stays null and is written as an empty string.
            string tagId = TagId_?.Replace("\\", "\\\\").Replace("\"", "\\\"");

            // Viewに値を渡す
            {
                string script = "document.getElementById(\"" + tagId + "\").value = \"" + selectDateStr + "\"";
                BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "executeScript:");
                BRIVARENStandardLoggerUtil.Debug("WebViewActivity", script);
                // The null callback discards the script's result.
                WebView_.EvaluateJavascript(script, null);
            }

            // Viewに値を渡す2
            {
                string format = "on_date_selected(\"{0}\", \"{1}\");";
                string script = string.Format(format, tagId, selectDateStr);
                BRIVARENStandardLoggerUtil.Debug("WebViewActivity", "executeScript:");
                BRIVARENStandardLoggerUtil.Debug("WebViewActivity", script);
                WebView_.EvaluateJavascript(script, null);
            }
        }
    } // class WebViewActivity
} // namespace NorsaRa
