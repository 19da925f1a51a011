/*
 * Bridges MFI start-activity requests and results through ReactiveUI's MessageBus. While hooked,
 * Intent-type requests on the request contract are rebuilt into a new Intent and started for
 * result with a fixed request code. ActivityResult, which the activity calls from
 * OnActivityResult, turns a result carrying that code into a Code or Error message on the response
 * contract. BeginHook and EndHook add and remove only the request subscription, so ActivityResult
 * works on any instance, hooked or not.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using Android.App;
using Android.Content;
using ReactiveUI;
using BRIVAREN.Util;
using BRIVAREN.Exception;
using NorsaRa.Platform;
using NorsaRa.Services;
using NorsaRa.Utils;
using MFCBindingLibrary.Exceptions;

namespace NorsaRa.ViewBase
{
    /// <summary>
    /// MFI StartActivity Event 接続/切断 処理オブジェクト
    /// </summary>
    internal sealed class MFIDelegateEventProcessor
    {
        const string TAG = nameof(MFIDelegateEventProcessor);

        /// <summary>
        /// ActivityResult compares against this to pick out these launches from the activity's
        /// other results.
        /// </summary>
        private const int RequestCodeMFIStartActivity = 10;

        private Activity Activity { get; }

        // MFIStartActivityEvent購読破棄用
        private IDisposable MFIStartActivityEventDisposable_ { get; set; }

        /// <summary>
        /// MFIStartActivity Event接続用　Function オブジェクト
        /// </summary>
        /// <param name="acitivity"></param>
        public MFIDelegateEventProcessor(Activity acitivity)
        {
            this.Activity = acitivity;
        }

        /// <summary>
        /// MFIStartActivity Event接続
        /// </summary>
        public void BeginHook()
        {
            // The null check keeps one subscription however often BeginHook is called.
            if (this.MFIStartActivityEventDisposable_ == null)
            {
                BRIVARENStandardLoggerUtil.Debug(TAG, $"BeginHook. (Activity:{this.Activity.LocalClassName})");

                // MFI側から要求されたActivityを起動し、結果はOnActivityResultで受け取る
                this.MFIStartActivityEventDisposable_ =
                    MessageBus.Current.Listen<MFIStartActivityEventArgs>("MFIStartActivityRequestEvent")
                        .Where(eventArgs => eventArgs.EventType == MFIStartActivityEventArgs.eEventType.Intent)
                        .Do(eventArgs =>
                        {
                            BRIVARENStandardLoggerUtil.Debug(TAG, "MFIStartActivityEvent received.");
                        })
                        .Subscribe((eventArgs) =>
                        {
                            // MFIから渡されたintentにPutExtraだけすると失われる
                            // コンポーネント名などは呼び出しもとのクラスのままになってしまい結果が得られない
                            // 新しいintentを作成して渡されたintentの一部を再現する
                            var intent = new Intent();
                            // 結果を受け取るメソッドでrequestCode判別できないのでコードを渡す
                            intent.PutExtra("code", eventArgs.Intent.GetIntExtra("code", -1));
                            // コンポーネント名
                            intent.SetComponent(eventArgs.Intent.Component);
                            // Only the code extra, component and action are copied; other extras
                            // or data on the original intent are not carried over.
                            intent.SetAction(eventArgs.Intent.Action);
                            // Launched from the host activity, so the result comes back to that
                            // activity's OnActivityResult.
                            this.Activity.StartActivityForResult(intent, MFIDelegateEventProcessor.RequestCodeMFIStartActivity);
                        });
            }
        }

        /// <summary>
        /// MFIStartActivity Event切断
        /// </summary>
        public void EndHook()
        {
            BRIVARENStandardLoggerUtil.Debug(TAG, $"EndHook. (Activity:{this.Activity.LocalClassName})");
            this.MFIStartActivityEventDisposable_?.Dispose();
            this.MFIStartActivityEventDisposable_ = null;
        }

        /// <summary>
        /// OnActivityResultメソッドから呼ばれる
        /// </summary>
        /// <param name="requestCode"></param>
        /// <param name="resultCode"></param>
        /// <param name="data"></param>
        public void ActivityResult(int requestCode, Result resultCode, Intent data)
        {
            BRIVARENStandardLoggerUtil.Debug(TAG, $"ActivityResult. (Activity:{this.Activity.LocalClassName})");

            if (requestCode == MFIDelegateEventProcessor.RequestCodeMFIStartActivity)
            {
                // Result.FirstUser counts as success here; every other result code, including Ok
                // and Canceled, takes the failure branch.
                if (resultCode == Result.FirstUser)
                {
                    // A null data intent or a missing extra gives code -1.
                    var code = data?.GetIntExtra("code", -1) ?? -1;
                    BRIVARENStandardLoggerUtil.Debug(TAG, $"MFIStartActivity succeededd. (code:{code}).");
                    var mfiEventArgs = new MFIStartActivityEventArgs(MFIStartActivityEventArgs.eEventType.Code, null, code, null);
                    MessageBus.Current.SendMessage(mfiEventArgs, "MFIStartActivityResponseEvent");
                }
                else
                {
                    // errMsg is only logged; the message that is reported comes from mapping the
                    // numeric result code through MfiErrorUtil.
                    var errmsg = data?.GetStringExtra("errMsg") ?? "";
                    BRIVARENStandardLoggerUtil.Debug(TAG, $"MFIStartActivity failed. (resultCode:{resultCode}, errMsg:{errmsg}).");
                    var errorMessageResult = MfiErrorUtil.GetErrorMessageWithActivityResult((int)resultCode);
                    // The failure goes out on the same response contract as a success, with
                    // EventType Error, code 0 and the mapped message wrapped in an
                    // MFIErrorDialogException.
                    var mfiEventArgs = new MFIStartActivityEventArgs(MFIStartActivityEventArgs.eEventType.Error, null, 0, new MFIErrorDialogException(errorMessageResult.ErrorMessage, ""));
                    MessageBus.Current.SendMessage(mfiEventArgs, "MFIStartActivityResponseEvent");
                }
            }
        }
    }
}
