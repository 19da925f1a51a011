/*
 * Subscribes one activity to the background task service's event stream and turns each event into
 * UI on the main thread: a reference-counted progress dialog, a plain message dialog, or an error
 * dialog chosen by the exception's type. BeginHook and EndHook bracket the subscription, and
 * IsHooked_ decides whether a progress dialog may still be created. EndHook also resets the
 * counter and closes any open dialog. Show events raise ProgressCount at once; hide events lower
 * it at once but report back only after 750 ms, and the dialog closes only if the count is still
 * zero at that moment. Depending on the error, OK closes the dialog, returns to MainActivity, or
 * restarts through SplashActivity; some MFI errors instead offer an update.
 */
using System;
using System.Reactive.Linq;
using System.Text;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using MFCBindingLibrary;
using MFCBindingLibrary.Exceptions;
using BRIVAREN.Constants;
using BRIVAREN.Dependency;
using BRIVAREN.Exception;
using BRIVAREN.Models;
using BRIVAREN.Services;
using BRIVAREN.Util;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.Utils;
using Realms.Sync;
using Com.Torvaria.Mfc;
using ReactiveUI;

namespace NorsaRa.ViewBase
{
    /// <summary>
    /// Background In Progress Event 接続/切断 処理オブジェクト
    /// </summary>
    internal sealed class BackgroundTaskEventProcessor
    {
        const string TAG = "BackgroundTaskEventProcessor";

        /// <summary>
        /// Host activity, used as the dialog context, as the owner of the fragment manager, and for
        /// IsDestroyed checks before a progress fragment is shown or dismissed.
        /// </summary>
        private AppCompatActivity Activity { get; }

        // プログレス ダイアログ
        private ProgressDialogFragment ProgressDialogFragment { get; set; }
        // Background Event購読破棄用
        private IDisposable BackgroundEventDisposable_ { get; set; }
        // 接続済みフラグ
        private bool IsHooked_ { get; set; }
        /// <summary>
        /// ダイアログ表示中フラグ
        /// </summary>
        public static bool IsDialogProcessing { get; set; } = false;
        /// <summary>
        ///  プログレスカウンター
        /// </summary>
        private uint ProgressCount;
        /// <summary>
        /// プログレスカウンター用ロックオブジェクト
        /// </summary>
        private object ProgressCountLock = new object();

        /// <summary>
        /// Background Event接続用　Function オブジェクト
        /// </summary>
        /// <param name="acitivity"></param>
        public BackgroundTaskEventProcessor(AppCompatActivity acitivity)
        {
            // Construction does not subscribe; nothing happens until BeginHook is called.
            this.Activity = acitivity;
        }

        /// <summary>
        /// Background Event接続
        /// </summary>
        public void BeginHook()
        {
            // The null check makes repeated BeginHook calls keep a single subscription, so an
            // activity may call it from several lifecycle callbacks.
            if (BackgroundEventDisposable_ == null)
            {
                BRIVARENStandardLoggerUtil.Debug(TAG, $"BeginHook. (Activity:{this.Activity.LocalClassName})");

                var backgroundTaskService = BRIVARENStandardDIContainer.Container.GetInstance<IBackgroundTaskService>();
                // ObserveOn moves every event to the main thread because each handler touches
                // dialogs or fragments.
                this.BackgroundEventDisposable_ = backgroundTaskService.Event.ObserveOn(RxApp.MainThreadScheduler)
                    .Subscribe(this.processBackgroundTaskEvent);
                // Set only after the subscription exists; showProgressDialog refuses to create a
                // dialog while this is false.
                this.IsHooked_ = true;
            }
        }

        /// <summary>
        /// Background Event切断
        /// </summary>
        public void EndHook()
        {
            BRIVARENStandardLoggerUtil.Debug(TAG, $"EndHook. (Activity:{this.Activity.LocalClassName})");
            // Disposing stops further events; nulling the field lets a later BeginHook subscribe
            // again.
            this.BackgroundEventDisposable_?.Dispose();
            this.BackgroundEventDisposable_ = null;

            // 切断した時点で、 幻のProgressが表示されていた場合、切断のイベントを扱われないので、非表示する
            // このケースは Background に行く場合よく発生する
            this.ProgressCount = 0;
            // A delayed hide still pending after this point finds the count at zero and the
            // fragment null, so its dismiss path does nothing.
            this.dismissProgressDialog();

            // Cleared last, so a show already queued on the main thread is rejected by
            // showProgressDialog instead of opening a dialog after disconnection.
            this.IsHooked_ = false;
        }

        /// <summary>
        /// 処理中ならダイアログのResumeだけ
        /// </summary>
        public void ResumeProgress()
        {
            // Asks the service to resume progress only when the static dialog flag is off and this
            // instance counts no outstanding progress; what the service then emits comes back
            // through processBackgroundTaskEvent.
            if(IsDialogProcessing)
            {
                return;
            }

            if (this.ProgressCount >= 1)
            {
                return;
            }

            var backgroundTaskService = BRIVARENStandardDIContainer.Container.GetInstance<IBackgroundTaskService>();
            backgroundTaskService.ResumeProgress();
        }

        #region BackGroundEvent Process
        /// <summary>
        /// Background Event処理
        /// </summary>
        private void processBackgroundTaskEvent(BackgroundTaskServiceEventArgs eventArgs)
        {
            // The three checks are separate ifs on EventType, and any other event type is ignored.
            if (eventArgs.EventType == BackgroundTaskServiceEventArgs.eEventType.ShowProgress)
            {
                this.processShowProgressEvent(eventArgs.ShowProgress);
            }

            if (eventArgs.EventType == BackgroundTaskServiceEventArgs.eEventType.Message)
            {
                this.processMessageEvent(eventArgs.Title, eventArgs.Message);
            }
            if (eventArgs.EventType == BackgroundTaskServiceEventArgs.eEventType.Error)
            {
                this.processErrorEvent(eventArgs.Error);
            }
        }
        #region ShowProgress Event
        /// <summary>
        /// ShowProgress Event処理
        /// </summary>
        /// <param name="showProgress"></param>
        private void processShowProgressEvent(bool showProgress)
        {
            // A show raises the count and reports true whenever the count is nonzero, which opens
            // the dialog unless one is already up.
            if (showProgress)
            {
                // MainThreadScheduler を使用し、Mainスレッドで実行されるよう設定
                this.incrementProgressCount()
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .Subscribe(show =>
                    {
                        if (show)
                        {
                            // showProgressDialog itself checks for an existing fragment, so
                            // several overlapping shows still produce one dialog.
                            this.showProgressDialog();
                        }
                    });
            }
            else
            {

                BRIVARENStandardLoggerUtil.Debug(TAG, $"" +
                    $"decrementProgressCount - begin. (ProgressCount:{this.ProgressCount}," +
                    $"Activity:{this.Activity.LocalClassName})");

                // 遅延後に別スレッドから実行されるため
                // MainThreadScheduler を使用し、Mainスレッドで実行されるよう設定
                this.decrementProgressCount()
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .Subscribe(dismiss =>
                    {
                        // The flag was computed when the decrement ran, so the count is checked
                        // again here. Example: count 1, a hide drops it to 0 and schedules true; a
                        // show within 750 ms brings it back to 1 while the dialog is still open;
                        // when the delayed true arrives, checkShowProgress is true and the dialog
                        // stays.
                        if (dismiss && !this.checkShowProgress())
                        {
                            this.dismissProgressDialog();
                        }
                    });
            }
        }
        /// <summary>
        /// プログレスダイアログ表示
        /// </summary>
        private void showProgressDialog()
        {
            // Only one fragment exists at a time; further shows are absorbed by the count rather
            // than stacking dialogs.
            if (this.ProgressDialogFragment == null)
            {
                BRIVARENStandardLoggerUtil.Debug(TAG, $"ProgressDialog - show. (Activity:{this.Activity.LocalClassName})");
                BRIVARENStandardLoggerUtil.Debug(TAG, $"ProgressDialog - show. (IsHooked_:{this.IsHooked_})");
                if (!this.IsHooked_)
                {
                    // 切断済みの場合は、処理しない
                    return;
                }

                // A destroyed activity cannot host the fragment, so the show is skipped and
                // ProgressDialogFragment stays null.
                if (!Activity.IsDestroyed)
                {
                    this.ProgressDialogFragment = new NorsaRa.Component.ProgressDialogFragment();
                    // The fragment is stored before any hide can arrive, so dismissProgressDialog
                    // can find and close it.
                    this.ProgressDialogFragment.Show(this.Activity.SupportFragmentManager, "progress");
                }
            }
        }
        /// <summary>
        /// プログレスダイアログ非表示
        /// </summary>
        private void dismissProgressDialog()
        {
            if (this.ProgressDialogFragment != null)
            {
                BRIVARENStandardLoggerUtil.Debug(TAG, $"ProgressDialog - hide. (Activity:{this.Activity.LocalClassName})");
                if (!Activity.IsDestroyed)
                {
                    this.ProgressDialogFragment.Dismiss();
                }
                // The reference is cleared even when Dismiss was skipped on a destroyed activity,
                // so the next show on a live activity creates a new fragment.
                this.ProgressDialogFragment = null;
            }
        }
        private IObservable<bool> incrementProgressCount()
        {
            lock (this.ProgressCountLock)
            {
                this.ProgressCount++;
                BRIVARENStandardLoggerUtil.Debug(TAG, $"incrementProgressCount - begin. (ProgressCount:{this.ProgressCount},Activity:{this.Activity.LocalClassName})");
            }
            // The increment happens at call time, not on subscription; Observable.Return only
            // wraps the flag read after the lock is released.
            return Observable.Return(this.checkShowProgress());
        }
        private IObservable<bool> decrementProgressCount()
        {
            var decrementObservable = Observable.Create<bool>(observer =>
            {
                lock (this.ProgressCountLock)
                {
                    // The unsigned count would wrap to uint.MaxValue on a hide with no matching
                    // show, for example one arriving after EndHook zeroed it, so it is never
                    // lowered below zero.
                    if (this.ProgressCount > 0)
                    {
                        // 処理中のプロセス数を減らす
                        this.ProgressCount--;
                    }

                }
                // Emits true when this hide brought the count to zero, meaning the dialog may be
                // closed.
                observer.OnNext(!this.checkShowProgress());
                observer.OnCompleted();
                // There is nothing to cancel, so an empty disposable is returned.
                return System.Reactive.Disposables.Disposable.Create(() => { });
            });
            // リクエスト結果レスポンスの直後にボタン活性化処理が実行され二重処理が発生するため
            // 解消のため　0.75秒　遅延を入れる
            return decrementObservable.Delay(TimeSpan.FromMilliseconds(750));
        }
        /// <summary>
        /// ダイアログ表示制御
        /// </summary>
        /// <returns>表示する状態＝True、非表示する状態=False</returns>
        private bool checkShowProgress()
        {
            // True exactly when ProgressCount is nonzero; for example 2 gives true and 0 gives
            // false.
            bool isHideProgress = false;
            if (this.ProgressCount == 0)
            {
                isHideProgress = true;
            }
            return !isHideProgress;
        }
        #endregion ShowProgress Event
        #region Message Event
        /// <summary>
        /// Message Event処理
        /// </summary>
        void processMessageEvent(string title, string message)
        {
            // Message events always get a non-cancelable OK dialog that does not navigate.
            this.showMessageDialog(title, message, false);
        }
        #endregion Message Event
        #region Error Event
        /// <summary>
        /// Error Event処理
        /// </summary>
        void processErrorEvent(System.Exception ex)
        {
            BRIVARENStandardLoggerUtil.Debug(TAG, "processErrorEvent()");
            // Cases are tried from top to bottom, so the first listed type the exception matches
            // chooses the handler; any exception matching none gets the generic system-error
            // dialog.
            switch (ex)
            {
                case OperationTerminateException operationTerminateException:
                    this.processOperationTerminateException(operationTerminateException);
                    break;
                case ServerIFOnMessageException serverIFOnMessageException:
                    this.processServerIFOnMessageException(serverIFOnMessageException);
                    break;
                case WebAPIErrorMessageDialogException webAPIErrorMessageDialogException:
                    this.processWebAPIErrorMessageDialogException(webAPIErrorMessageDialogException);
                    break;
                case WebAPIErrorNeedRebootException webAPIErrorNeedRebootException:
                    this.processWebAPIErrorNeedRebootException(webAPIErrorNeedRebootException);
                    break;
                case WebAPIRetryableException webAPIRetryableException:
                    this.processWebAPIRetryableException(webAPIRetryableException);
                    break;
                case CAFISErrorDialogException cafisErrorDialogException:
                    this.processCAFISErrorDialogException(cafisErrorDialogException);
                    break;
                case CAFISErrorNeedRebootException cafisErrorNeedRebootException:
                    this.processCAFISErrorNeedRebootException(cafisErrorNeedRebootException);
                    break;
                case FlowLimitDialogException flowLimitDialogException:
                    this.processFlowLimitDialogException(flowLimitDialogException);
                    break;
                case InvalidServerResponseException invalidServerResponseException:
                    this.processInvalidServerResponseException(invalidServerResponseException);
                    break;
                case Com.Torvaria.Mfc.FelicaException felicaException:
                    this.processFelicaException(felicaException);
                    break;
                case MFCBindingLibrary.Exceptions.MfiException mfiException:
                    this.processMfiException(mfiException);
                    break;
                case BRIVAREN.Exceptions.ApplicationError applicationError:
                    this.processApplicationError(applicationError);
                    break;
                case BRIVAREN.Exception.MFIErrorDialogException mFIErrorDialogException:
                    this.processMFIErrorDialogException(mFIErrorDialogException);
                    break;
                default:
                    this.processException(ex);
                    break;
            }
        }
        /// <summary>
        /// MESIA審査処理への強制遷移エラー
        /// </summary>
        private void processOperationTerminateException(OperationTerminateException ex)
        {
            // Only logged; no dialog is shown for this exception.
            BRIVARENStandardLoggerUtil.Debug(TAG, "Operation terminated by MESIA.");
        }
        /// <summary>
        /// ディスパッチャ処理中に複数回処理される場合の２回目以降にスローされるエラー
        /// </summary>
        /// <param name="ex"></param>
        private void processServerIFOnMessageException(ServerIFOnMessageException ex)
        {
            // Display is handed to MsMessageResponseDataUtil using the response data carried by
            // the exception.
            MsMessageResponseDataUtil.ShowMsMessageDialog(ex.MessageResponseData);
        }
        private void processWebAPIErrorMessageDialogException(WebAPIErrorMessageDialogException ex)
        {
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.WebAPIResultCodeString);
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.ResultMessage);
            // The exception's IsNeedMoveTop decides whether OK returns the user to MainActivity.
            this.showMessageDialog(ex.Title, ex.ResultMessage, ex.IsNeedMoveTop);
        }
        private void processWebAPIErrorNeedRebootException(WebAPIErrorNeedRebootException ex)
        {
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.WebAPIResultCodeString);
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.ResultMessage);
            // The announcement flag is stored in the AppState singleton before the dialog opens,
            // so it is already set when OK restarts the app through SplashActivity.
            AppState.GetInstance().IsShowAnnouncementPopup = ex.IsShowAnnouncementPopup;
            this.showMessageDialogWithReboot(ex.Title, ex.ResultMessage);
        }
        private void processWebAPIRetryableException(WebAPIRetryableException ex)
        {
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.WebAPIResultCodeString);
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.ResultMessage);
            // Retryable errors always return to the top screen when OK is pressed.
            this.showMessageDialog(ex.Title, ex.ResultMessage, true);
        }
        private void processCAFISErrorDialogException(CAFISErrorDialogException ex)
        {
            BRIVARENStandardLoggerUtil.Debug(TAG, "catch CAFISErrorDialogException:");
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.ResultMessage);
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.StackTrace);
            // A plain dialog with no navigation on OK.
            this.showMessageDialog(ex.Title, ex.ResultMessage, false);
        }
        private void processCAFISErrorNeedRebootException(CAFISErrorNeedRebootException ex)
        {
            BRIVARENStandardLoggerUtil.Debug(TAG, "catch CAFISErrorNeedRebootException:");
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.ResultMessage);
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.StackTrace);
            // The same restart dialog as the Web API reboot case, but AppState is left unchanged.
            this.showMessageDialogWithReboot(ex.Title, ex.ResultMessage);
        }
        private void processFlowLimitDialogException(FlowLimitDialogException ex)
        {
            BRIVARENStandardLoggerUtil.Debug(TAG, "catch FlowLimitDialogException:");
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.ResultMessage);
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.StackTrace);
            // A plain dialog with no navigation on OK.
            this.showMessageDialog(ex.Title, ex.ResultMessage, false);
        }
        private void processApplicationError(BRIVAREN.Exceptions.ApplicationError ex)
        {
            BRIVARENStandardLoggerUtil.Debug(TAG, "catch ApplicationError:");
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.Code.MessageString());
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.StackTrace);
            // Title and message come from the error code; if building them or the dialog throws,
            // the catch shows the generic system-error dialog instead.
            try
            {
                var title = ex.Code.MessageTitleString();
                var message = ex.Code.MessageString();

                showMessageDialog(title, message, false);
            }
            catch
            {
                this.processException(ex);
            }
        }
        /// <summary>
        /// MFI処理失敗通知
        /// </summary>
        /// <param name="ex"></param>
        private void processMFIErrorDialogException(MFIErrorDialogException ex)
        {
            BRIVARENStandardLoggerUtil.Debug(TAG, "catch MFIErrorDialogException:");
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.ResultMessage);
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.StackTrace);
            // A plain dialog with no navigation on OK.
            this.showMessageDialog(ex.Title, ex.ResultMessage, false);
        }
        private void processFelicaException(FelicaException ex)
        {
            // アプリが落ちないように下のようなJava例外が発生しても（「ダミーの商品が呼び出せません。」だけが何度か続く場合があった）落ちずにAndroidの処理にまかせる
            // JAVA_EXCEPTION 例外内容：ダミーの商品が呼び出せません。
            // java.lang.NullPointerException: jp.mfac.scard.core.SCardManager.send

            string message = "catch FelicaException:";
            message += "Id:" + ex.ID.ToString() + "\n";
            message += "Type:" + ex.Type.ToString() + "\n";
            message += "Id:" + ex.ID.ToString() + "\n";
            message += "StatusFlag1:" + ex.StatusFlag1.ToString() + "\n";
            message += "StatusFlag2:" + ex.StatusFlag2.ToString() + "\n";
            message += "Message:" + ex.Message + "\n";
            BRIVARENStandardLoggerUtil.Debug(TAG, message);
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.StackTrace);
            // The title stays empty; the dialog shows only the message that MfiErrorUtil derives
            // from the exception.
            string title = "";
            // The mapped result carries the message, the dialog type checked by
            // processMfiVersionUp, and whether to return to the top screen.
            var errorInfo = MfiErrorUtil.GetErrorMessage(ex);
            // ダイアログでおきるJAvaExceptionの場合は後続処理で適切なメッセージを表示するのでスルー
            //   例 ４５０ 復帰した後に「ダイアログを開く」を2回（続けて２回は開いた後に閉じていない）すると発生しそこで復帰させているが適切なメッセージがでるので通常流れを行う
            if (processMfiVersionUp(errorInfo)) return;
            // Reached only when no update dialog was shown; IsNeedMoveTop from the mapped result
            // decides whether OK returns to MainActivity.
            this.showMessageDialog(title, errorInfo.ErrorMessage, errorInfo.IsNeedMoveTop);
        }

        private void processMfiException(MfiException ex)
        {
            string message = "catch MfiException:";
            message += "Code:" + ex.Code.ToString() + "\n";
            message += "Message:" + ex.Message + "\n";
            BRIVARENStandardLoggerUtil.Debug(TAG, message);
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.StackTrace);
            string title = "";
            // Mapped the same way as the Felica case, through MfiErrorUtil.
            var errorInfo = MfiErrorUtil.GetErrorMessage(ex);
            // ダイアログでおきるJAvaExceptionの場合は後続処理で適切なメッセージを表示するのでスルー
            //   例 ４５０ 復帰した後に「ダイアログを開く」を2回（続けて２回は開いた後に閉じていない）すると発生しそこで復帰させているが適切なメッセージがでるので通常流れを行う
            if (processMfiVersionUp(errorInfo)) return;
            // Unlike the Felica path, this dialog never navigates when OK is pressed.
            this.showMessageDialog(title, errorInfo.ErrorMessage, false);
        }

        private bool processMfiVersionUp(MfiErrorUtil.MfiErrorMessageResult message)
        {
            // Returns true after showing one of the two update dialogs, so the caller skips its
            // own error dialog; any other dialog type returns false and shows nothing here.
            bool updated = false;
            if (message.ErrorDialogType == MfiErrorUtil.MfiErrorMessageResult.DialogType.OsaifuKetaiUpdate)
            {
                updated = true;
                this.showUpdateOsaifuKetaiDialog(message);
            }
            else if (message.ErrorDialogType == MfiErrorUtil.MfiErrorMessageResult.DialogType.MFCUpdate)
            {
                updated = true;
                this.showUpdateMFCDialog(message);
            }
            return updated;
        }
        private void processInvalidServerResponseException(InvalidServerResponseException ex)
        {
            // The response content is not used; a fixed need-reboot message is shown, and OK
            // neither navigates nor restarts.
            this.showMessageDialog("", Android.App.Application.Context.GetString(NorsaRa.Resource.String.MessageApplicationErrorNeedRebootMessage), false);
        }
        private void processException(System.Exception ex)
        {
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.Message);
            BRIVARENStandardLoggerUtil.Debug(TAG, ex.StackTrace);
            // The title comes from SystemError and the message from Unknown, so every unrecognized
            // exception shows the same fixed text.
            this.showMessageDialog(ApplicationErrorCode.SystemError.MessageTitleString(), ApplicationErrorCode.Unknown.MessageString(), false);
        }
        #endregion Error Event

        #region MessageDialog
        private void showMessageDialog(string title, string message, bool moveTop)
        {
            // The build version is logged before every message dialog.
            var versionInfoService = BRIVARENStandardDIContainer.Container.GetInstance<IVersionInfoService>();
            BRIVARENStandardLoggerUtil.Debug(TAG, $"App Version:{versionInfoService.BuildVersion}");

            // SetCancelable(false) means the dialog closes only through its OK button.
            var builder = new AndroidX.AppCompat.App.AlertDialog.Builder(this.Activity)
                .SetTitle(title)
                .SetMessage(message)
                .SetCancelable(false)
                .SetPositiveButton(NorsaRa.Resource.String.AlertOk, (s1, e1) =>
                {
                    // With moveTop, MainActivity starts in a new, cleared task with isNeedReload
                    // set, which replaces the current activity stack.
                    if (moveTop)
                    {
                        var intent = new Intent(this.Activity, typeof(MainActivity));
                        intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                        intent.PutExtra("isNeedReload", true);
                        this.Activity.StartActivity(intent);
                        // Runs right after StartActivity so the top-screen transition animation
                        // applies to this switch.
                        ActivityAnimationService.AnimateGoTop(this.Activity);
                    }
                });
            // ダイアログ表示
            builder.Show();
        }

        private void showMessageDialogWithReboot(string title, string message)
        {
            var versionInfoService = BRIVARENStandardDIContainer.Container.GetInstance<IVersionInfoService>();
            BRIVARENStandardLoggerUtil.Debug(TAG, $"App Version:{versionInfoService.BuildVersion}");

            var builder = new AndroidX.AppCompat.App.AlertDialog.Builder(this.Activity)
                .SetTitle(title)
                .SetMessage(message)
                .SetCancelable(false)
                .SetPositiveButton(NorsaRa.Resource.String.AlertOk, (s1, e1) =>
                {
                    // OK restarts the app through SplashActivity; the dialog has no other button.
                    SplashActivity.Restart(this.Activity, true);
                });

            builder.Show();
        }
        private void showUpdateOsaifuKetaiDialog(MfiErrorUtil.MfiErrorMessageResult message)
        {
            void positiveClickHandler(object sender, DialogClickEventArgs e)
            {
                // ActivityNotFoundException is swallowed, so if nothing can handle the update
                // request the dialog simply closes.
                try
                {
                    OsaifuKetaiUtil.UpdateOsaifuKetaiApp(this.Activity);
                }
                catch (ActivityNotFoundException)
                {
                    // 無い想定だけど一応スルー
                }
            }
            // Cancel only closes the dialog, with no further action.
            void negativeClickHandler(object sender, DialogClickEventArgs e)
            {
                // スルー
            }

            // Not cancelable, so the user must choose update or cancel.
            var builder = new AlertDialog.Builder(this.Activity)
                .SetMessage(message.ErrorMessage)
                .SetCancelable(false)
                .SetPositiveButton(NorsaRa.Resource.String.AlertUpdate, positiveClickHandler)
                .SetNegativeButton(NorsaRa.Resource.String.AlertCancel, negativeClickHandler);
            builder.Show();
        }
        /// <summary>
        /// Same shape as showUpdateOsaifuKetaiDialog; only the OsaifuKetaiUtil call behind the
        /// update button differs.
        /// </summary>
        private void showUpdateMFCDialog(MfiErrorUtil.MfiErrorMessageResult message)
        {
            void positiveClickHandler(object sender, DialogClickEventArgs e)
            {
                try
                {
                    // As in the other update dialog, a missing handler activity is swallowed.
                    OsaifuKetaiUtil.UpdateMfc(this.Activity);
                }
                catch (ActivityNotFoundException)
                {
                    // 無い想定だけど一応スルー
                }
            }
            void negativeClickHandler(object sender, DialogClickEventArgs e)
            {
                // スルー
            }

            var builder = new AlertDialog.Builder(this.Activity)
                .SetMessage(message.ErrorMessage)
                .SetCancelable(false)
                .SetPositiveButton(NorsaRa.Resource.String.AlertUpdate, positiveClickHandler)
                .SetNegativeButton(NorsaRa.Resource.String.AlertCancel, negativeClickHandler);
            builder.Show();
        }
        #endregion MessageDialog
        #endregion BackGroundEvent Process
    }
}
