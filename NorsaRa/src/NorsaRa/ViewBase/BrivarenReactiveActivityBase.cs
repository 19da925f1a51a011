/*
 * Adds two things to ReactiveUI's AppCompat activity: event processors that are hooked while the
 * screen is in use, and answers to a view model's interactions. beginHook runs on create, resume
 * and activity result, and endHook runs on pause. On each activation, a BRIVARENViewModelBase view
 * model gets handlers that show Android dialogs, Google Pay or other screens and pass the answer
 * back as the interaction's output. A screen opened for a result is awaited through a
 * TaskCompletionSource kept per request code until OnActivityResult completes it.
 */
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using BRIVAREN.ViewModels.Base;
using Newtonsoft.Json;
using NorsaRa.Constants;
using NorsaRa.Platform.GooglePay;
using ReactiveUI;
using ReactiveUI.AndroidX;

namespace NorsaRa.ViewBase
{
    /// <summary>
    /// アプリの画面の基底クラス（AppCompat上のReactiveUIの画面）。
    /// MesiaActivityExと同じく、表示中（作成・再開・画面結果の受け取りから一時停止まで）だけ
    /// バックグラウンドタスクとMFIデリゲートのイベントを受け取る。
    /// 表示中は、ViewModel（BRIVARENViewModelBase）の対話（ダイアログ、ログイン、Google Pay、3-D Secure（クレジットカード決済・トークン決済））にこの画面が応える。
    /// </summary>
    public class BrivarenReactiveActivityBase<TVM> : ReactiveAppCompatActivity<TVM> where TVM : class
    {
        /// <summary>
        /// Both processors are null while paused; beginHook creates them on demand.
        /// </summary>
        private BackgroundTaskEventProcessor BackgroundTaskEventProcessor_;
        private MFIDelegateEventProcessor MFIDelegateEventProcessor_;

        /// <summary>
        /// 結果を待っている画面（要求コードごと）
        /// </summary>
        private readonly Dictionary<int, TaskCompletionSource<(Result ResultCode, Intent Data)>> ActivityResults_ = new();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            beginHook();
            // The handler runs on each activation, and its disposables are disposed on
            // deactivation, so the handlers are registered afresh each time and never pile up. The
            // type check happens at activation, after subclasses have set ViewModel in their
            // OnCreate.
            this.WhenActivated(disposables =>
            {
                // View models of other types get no interaction handlers from this class.
                if (ViewModel is BRIVARENViewModelBase viewModel)
                {
                    registerInteractions(viewModel, disposables);
                }
            });
        }

        protected override void OnResume()
        {
            base.OnResume();
            // endHook in OnPause drops both processors, so returning to the screen builds new ones
            // here.
            beginHook();
        }

        protected override void OnPause()
        {
            base.OnPause();
            endHook();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // A returning result arrives before OnResume, so the hooks start here to cover the
            // result handling as well.
            beginHook();
            (new MFIDelegateEventProcessor(this)).ActivityResult(requestCode, resultCode, data);
            // Only codes started through startActivityForResultAsync are waiting. Removing the
            // entry before completing it means each pending request completes at most once.
            if (ActivityResults_.Remove(requestCode, out var result))
            {
                result.SetResult((resultCode, data));
            }
        }

        private void beginHook()
        {
            if (BackgroundTaskEventProcessor_ == null)
            {
                BackgroundTaskEventProcessor_ = new BackgroundTaskEventProcessor(this);
            }
            BackgroundTaskEventProcessor_.BeginHook();
            if (MFIDelegateEventProcessor_ == null)
            {
                MFIDelegateEventProcessor_ = new MFIDelegateEventProcessor(this);
            }
            MFIDelegateEventProcessor_.BeginHook();
        }

        private void endHook()
        {
            BackgroundTaskEventProcessor_?.EndHook();
            // Nulling them makes the next beginHook build fresh processors instead of rehooking
            // the old ones.
            BackgroundTaskEventProcessor_ = null;
            MFIDelegateEventProcessor_?.EndHook();
            MFIDelegateEventProcessor_ = null;
        }

        private void registerInteractions(BRIVARENViewModelBase viewModel, CompositeDisposable disposables)
        {
            // No negative text is passed, so the dialog has only the OK button and the output is
            // always true.
            viewModel.MessageDialogInteraction.RegisterHandler(async context =>
                context.SetOutput(await showDialogAsync(context.Input.Title, context.Input.Message, context.Input.OKButtonString, null)))
                .DisposeWith(disposables);
            viewModel.YesNoDialogInteraction.RegisterHandler(async context =>
                context.SetOutput(await showDialogAsync(context.Input.Title, context.Input.Message, context.Input.OKButtonString, GetString(Resource.String.cancel))))
                .DisposeWith(disposables);
            // The input is the message itself, and the empty title leaves the dialog untitled.
            viewModel.RecoveryMessageDialogInteraction.RegisterHandler(async context =>
                context.SetOutput(await showDialogAsync("", context.Input, GetString(Resource.String.ok), GetString(Resource.String.cancel))))
                .DisposeWith(disposables);
            viewModel.NoticeDialogInteraction.RegisterHandler(async context =>
            {
                var view = LayoutInflater.Inflate(Resource.Layout.dialog_notice, null);
                // The notice layout is shown under the text, and its check box is read after the
                // dialog closes. The output therefore carries both which button was pressed and
                // whether the box was ticked.
                var isPressOK = await showDialogAsync(context.Input.Title, context.Input.Text, GetString(Resource.String.ok), GetString(Resource.String.close), view);
                context.SetOutput(new NoticeDialogInteractionResult(isPressOK, view.FindViewById<Android.Widget.CheckBox>(Resource.Id.notice_not_show_next_checkbox).Checked));
            }).DisposeWith(disposables);
            viewModel.LoginInteraction.RegisterHandler(async context =>
            {
                var result = await startActivityForResultAsync(new Intent(this, typeof(LoginActivity)), ActivityRequestCode.LoginActivity);
                // Anything but Result.Ok, including leaving the login screen by back, counts as
                // not logged in.
                context.SetOutput(result.ResultCode == Result.Ok);
            }).DisposeWith(disposables);
            viewModel.IsReadyToPayInteraction.RegisterHandler(async context =>
                context.SetOutput(await PaymentsUtil.IsReadyToPayAsync(this)))
                .DisposeWith(disposables);
            viewModel.GooglePaySheetInteraction.RegisterHandler(async context =>
                context.SetOutput(await PaymentsUtil.ShowPaymentSheetAsync(this, context.Input)))
                .DisposeWith(disposables);
            // Both 3-D Secure kinds share threeDSecureAsync, and their separate request codes keep
            // their pending results apart.
            viewModel.CreditCardPaymentThreeDSecureInteraction.RegisterHandler(async context =>
                context.SetOutput(await threeDSecureAsync(CreditCardPaymentThreeDSecureWebViewActivity.GetTransitionIntent(this, context.Input), ActivityRequestCode.CreditCardPaymentThreeDSecureWebViewActivity)))
                .DisposeWith(disposables);
            viewModel.TokenPaymentThreeDSecureInteraction.RegisterHandler(async context =>
                context.SetOutput(await threeDSecureAsync(TokenPaymentThreeDSecureWebViewActivity.GetTransitionIntent(this, context.Input), ActivityRequestCode.TokenPaymentThreeDSecureWebViewActivity)))
                .DisposeWith(disposables);
        }

        /// <summary>
        /// 3-D Secure画面（クレジットカード決済・トークン決済）を開き、その結果を返す（結果なしで閉じたらキャンセル）
        /// </summary>
        private async Task<CreditCardPaymentThreeDSecureWebViewResult> threeDSecureAsync(Intent intent, ActivityRequestCode requestCode)
        {
            // Data is null when the screen finished without SetResult, as the token payment close
            // button does; that, or a missing extra, gives a Cancel result.
            var json = (await startActivityForResultAsync(intent, requestCode)).Data?.GetStringExtra(nameof(CreditCardPaymentThreeDSecureWebViewResult));
            return json == null
                ? new CreditCardPaymentThreeDSecureWebViewResult { ResultType = CreditCardPaymentThreeDSecureWebViewResult.eResultType.Cancel }
                : JsonConvert.DeserializeObject<CreditCardPaymentThreeDSecureWebViewResult>(json);
        }

        /// <summary>
        /// ダイアログを出し、肯定ボタンでtrue、否定ボタンでfalseを返す（否定ボタンの文言がnullなら肯定ボタンのみ、viewがあれば本文の下に出す）
        /// </summary>
        private Task<bool> showDialogAsync(string title, string message, string positive, string negative, Android.Views.View view = null)
        {
            var completion = new TaskCompletionSource<bool>();
            // The dialog is not cancelable, so the task completes only through a button, and
            // TrySetResult ignores any later tap instead of throwing.
            var builder = new Android.App.AlertDialog.Builder(this)
                .SetMessage(message)
                .SetCancelable(false)
                .SetPositiveButton(positive, (s, e) => completion.TrySetResult(true));
            // A null or empty title leaves the dialog untitled.
            if (!string.IsNullOrEmpty(title))
            {
                builder.SetTitle(title);
            }
            if (view != null)
            {
                builder.SetView(view);
            }
            // A null negative text leaves a single-button dialog whose task can only become true.
            if (negative != null)
            {
                builder.SetNegativeButton(negative, (s, e) => completion.TrySetResult(false));
            }
            builder.Show();
            return completion.Task;
        }

        private Task<(Result ResultCode, Intent Data)> startActivityForResultAsync(Intent intent, ActivityRequestCode requestCode)
        {
            var completion = new TaskCompletionSource<(Result ResultCode, Intent Data)>();
            // The entry is registered before the activity starts, so the result cannot come back
            // ahead of it. A second request with the same code replaces the first, and only the
            // newer task is completed.
            ActivityResults_[(int)requestCode] = completion;
            StartActivityForResult(intent, (int)requestCode);
            return completion.Task;
        }
    }
}
