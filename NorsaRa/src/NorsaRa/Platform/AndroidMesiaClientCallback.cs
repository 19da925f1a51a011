/*
 * Connects the Mesia client to the Android app. It opens the Mesia screen, stores the base
 * variable in the container's holder, answers card questions from app state and from pass
 * properties cached by InitWalletAsync, and shows dialogs on the current activity. Quit, error and
 * data responses are posted as client events. The start and end of communication become progress
 * on and off events of the background task service. Card-state answers return null or zero until
 * InitWalletAsync has loaded properties, so it must run before a script asks for them.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Android.Content;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.Models.BRIVAREN;
using BRIVAREN.Response;
using BRIVAREN.Server;
using LordeLor;
using NorsaRa.Services;
using NorsaRa.ViewBase;

namespace NorsaRa.Platform
{
    /// <summary>
    /// MesiaClientのコールバック。
    /// Mesia画面はMesiaActivityExで開き、終了・データ応答・エラーはイベントソースへ、通信中はバックグラウンドタスクの
    /// プログレスとして通知する。カードの状態は、スクリプトの実行前にInitWalletAsyncで読んだ表示中のカードのもの。
    /// </summary>
    public class AndroidMesiaClientCallback : IAndroidMesiaClientCallback, IMesiaClientCommunicateCallback
    {
        private IAndroidMesiaClientEventSource EventSource_;
        private IBackgroundTaskService BackgroundTaskService_;

        /// <summary>
        /// 表示中のカードの状態（InitWalletAsyncで読み込む。カードが無ければnull）
        /// </summary>
        private BRIVARENPassProperties PassProperties_;

        public AndroidMesiaClientCallback(IAndroidMesiaClientEventSource eventSource, IBackgroundTaskService backgroundTaskService)
        {
            EventSource_ = eventSource;
            BackgroundTaskService_ = backgroundTaskService;
        }

        /// <summary>
        /// 表示中のカードの状態を読み込む
        /// </summary>
        public async Task InitWalletAsync()
        {
            // With no current Cid, PassProperties_ is set to null, so properties from a card shown
            // earlier are not kept.
            var cid = AppState.GetInstance().CurrentBRIVARENCardCid;
            PassProperties_ = string.IsNullOrEmpty(cid)
                ? null
                : await BRIVARENStandardDIContainer.Container.GetInstance<IPASMOProvider>().GetBRIVARENPassPropertiesAsync(cid);
        }

        public void CreateMesiaActivity(Context context)
        {
            var intent = new Intent(context, typeof(MesiaActivityEx));
            context.StartActivity(intent);
        }

        public void UpdateBaseVariable(string baseVariable)
        {
            // Each call overwrites the holder's BaseVariable with the new value.
            BRIVARENStandardDIContainer.Container.GetInstance<IBaseVariableHolder>().BaseVariable = baseVariable;
        }

        public void Quit() => EventSource_.PostEvent(new AndroidMesiaClientEventArgs(eAndroidMesiaClientEvent.Quit));

        public void OnError(MesiaException exception) => EventSource_.PostEvent(new AndroidMesiaClientEventArgs(eAndroidMesiaClientEvent.Error, error: exception));

        public Task<ContentsProcessingResult> ProcessResponseAsync(byte[] content)
        {
            // データ応答（TargetDataContents）はアプリが処理し、それ以外はMesia画面としてクライアントが処理する
            if (ResponseType.Detect(content) is TargetDataContents dataContents)
            {
                EventSource_.PostEvent(new AndroidMesiaClientEventArgs(eAndroidMesiaClientEvent.DataContents, dataContents));
                // Processed signals that the app has taken this content and the client should not
                // handle it as a Mesia screen.
                return Task.FromResult(ContentsProcessingResult.Processed);
            }
            return Task.FromResult(ContentsProcessingResult.Unprocessed);
        }

        public string GetSelectedIDm() => AppState.GetInstance().CurrentBRIVARENCardIdm;

        public string GetCID() => AppState.GetInstance().CurrentBRIVARENCardCid;

        /// <summary>
        /// Returns 0 both when no properties are loaded and for a zero balance, so a caller cannot
        /// tell these two cases apart.
        /// </summary>
        public int GetBalance() => (int)(PassProperties_?.TransitBalance ?? 0);

        /// <summary>
        /// Returns null when nothing is loaded or the type is not Local, Green or Bullet; otherwise
        /// returns the matching flag from the cached properties.
        /// </summary>
        public bool? GetPunchingState(GetPunchingStateType type)
        {
            if (PassProperties_ == null)
            {
                return null;
            }
            switch (type)
            {
                case GetPunchingStateType.Local:
                    return PassProperties_.IsInStation;
                case GetPunchingStateType.Green:
                    return PassProperties_.IsGreenCarTicketUsed;
                case GetPunchingStateType.Bullet:
                    return PassProperties_.IsInBulletTrainStation;
            }
            return null;
        }

        /// <summary>
        /// These three return null when no card properties are loaded, through the ?. operator.
        /// </summary>
        public bool? IsBalanceAllowedForCommute() => PassProperties_?.IsBalanceAllowedForCommute;

        public bool? IsLowBalanceGateNotificationEnabled() => PassProperties_?.IsLowBalanceGateNotificationEnabled;

        public bool? IsBlackListed() => PassProperties_?.NegaState;

        /// <summary>
        /// OK runs onOkClicked; a null callback just closes the dialog.
        /// </summary>
        public void PresentInfoDialog(string title, string message, string okTitle, Action onOkClicked)
        {
            ShowDialog(builder => builder
                .SetPositiveButton(okTitle, (s, e) => onOkClicked?.Invoke()), title, message);
        }

        public void PresentYesNoDialog(string title, string message, string yesTitle, string noTitle, Action onYesClicked)
        {
            // No only closes the dialog; only Yes calls back.
            ShowDialog(builder => builder
                .SetPositiveButton(yesTitle, (s, e) => onYesClicked?.Invoke())
                .SetNegativeButton(noTitle, (s, e) => { }), title, message);
        }

        public void PresentYesNoCancelDialog(string title, string message, string yesTitle, string noTitle, string cancelTitle, Action onYesClicked)
        {
            // No and Cancel both only dismiss the dialog, so the caller cannot tell them apart.
            ShowDialog(builder => builder
                .SetPositiveButton(yesTitle, (s, e) => onYesClicked?.Invoke())
                .SetNegativeButton(noTitle, (s, e) => { })
                .SetNeutralButton(cancelTitle, (s, e) => { }), title, message);
        }

        public void OnBeginCommunicate()
        {
            // Posts Progress with true; OnEndCommunicate posts the matching false.
            BackgroundTaskService_.PostEvent(new BackgroundTaskServiceEventArgs(BackgroundTaskServiceEventArgs.eEventType.Progress, true));
        }

        public void OnEndCommunicate()
        {
            BackgroundTaskService_.PostEvent(new BackgroundTaskServiceEventArgs(BackgroundTaskServiceEventArgs.eEventType.Progress, false));
        }

        /// <summary>
        /// 表示中の画面にダイアログを出す
        /// </summary>
        private static void ShowDialog(Action<Android.App.AlertDialog.Builder> setButtons, string title, string message)
        {
            // With no current activity the dialog is dropped, and none of its callbacks ever run.
            var activity = NorsaRaApplication.CurrentActivity;
            activity?.RunOnUiThread(() =>
            {
                // The builder runs inside RunOnUiThread and uses the captured activity.
                // SetCancelable(false) means the user has to press one of the buttons.
                var builder = new Android.App.AlertDialog.Builder(activity)
                    .SetTitle(title)
                    .SetMessage(message)
                    .SetCancelable(false);
                setButtons(builder);
                builder.Show();
            });
        }
    }
}
