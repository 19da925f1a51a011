/*
 * Runs a MesiaXML document through the Mesia client on a background task and reacts to the events
 * raised by the client's event source. Subscriptions are made first and held in one
 * CompositeDisposable, which each new initialization disposes and replaces, so only the latest
 * handlers and callback stay live. Quit events restart through the splash screen and errors flag
 * the app for reload. Data contents first update the held base variable, then go to an optional
 * caller callback and, unless it claims them, to proceed. proceed maps the contents' screen ID to
 * a screen transition, a dialog or an SE access whose result can loop back into proceed.
 */
using System;
using System.Threading.Tasks;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.Content;
using AndroidX.AppCompat.App;
using BRIVAREN.Interfaces;
using BRIVAREN.Server;
using BRIVAREN.Response;
using LordeLor;
using BRIVAREN.Util;
using BRIVAREN.Constants;
using NorsaRa.Services;
using NorsaRa.Utils;
using BRIVAREN.Dependency;
using BRIVAREN.Models;

namespace NorsaRa.Platform
{
    /// <summary>
    /// OnMesiaXMLアクションの実装クラス
    /// </summary>
    public class OnMesiaXMLAction : IOnMesiaXMLAction
    {
        /// <summary>
        /// バックグラウンドタスク管理サービス
        /// </summary>
        IBackgroundTaskService BackgroundTaskService_;

        /// <summary>
        /// LordeLorサービス
        /// </summary>
        IAndroidMesiaClientService MesiaClientService_;

        /// <summary>
        /// イベントソース
        /// </summary>
        IAndroidMesiaClientEventSource AndroidMesiaClientEventSource_;

        /// <summary>
        /// Disposableリソース管理
        /// </summary>
        private CompositeDisposable Disposables { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="backgroundTaskService">バックグラウンドタスク管理サービス</param>
        /// <param name="mesiaClientService">LordeLorサービス</param>
        /// <param name="androidMesiaClientEventSource">イベントソース</param>
        public OnMesiaXMLAction(IBackgroundTaskService backgroundTaskService, IAndroidMesiaClientService mesiaClientService, IAndroidMesiaClientEventSource androidMesiaClientEventSource)
        {
            BackgroundTaskService_ = backgroundTaskService;
            MesiaClientService_ = mesiaClientService;
            AndroidMesiaClientEventSource_ = androidMesiaClientEventSource;
        }

        /// <summary>
        /// MesiaXMLを処理する
        /// </summary>
        /// <param name="mesiaXML">XML</param>
        /// <param name="onDataContensFunc">DataContentsを受け取ったときに呼ばれるFuncをセット（省略可）<seealso cref="OnDataContents(TargetDataContents, Func{TargetDataContents, bool})"/></param>
        public async Task OnMesiaXMLAsync(MesiaXML mesiaXML, Func<TargetDataContents, bool> onDataContensFunc)
        {
            var _ = MesiaClientService_.MesiaClient;
            // Subscriptions are set up before the background run starts, so events raised while
            // the document is processed reach the handlers.
            InitAndroidMesiaClientEventSource(onDataContensFunc: onDataContensFunc);
            await BackgroundTaskService_.ExecuteBackGroundTask(async () => await ProcessMesiaXMLDocumentAsync(mesiaXML), true);
        }

        /// <summary>
        /// AndroidMesiaClientEventSourceの初期化
        /// </summary>
        /// <param name="onDataContensFunc">DataContentsを受け取ったときに呼ばれるFuncをセット（省略可）<seealso cref="OnDataContents(TargetDataContents, Func{TargetDataContents, bool})"/></param>
        public void InitAndroidMesiaClientEventSource(Func<TargetDataContents, bool> onDataContensFunc = null)
        {
            // Disposing the previous set ends the subscriptions from an earlier call, so repeated
            // calls do not stack handlers and each event is handled once; the first call finds
            // null and skips this.
            Disposables?.Dispose();
            Disposables = new CompositeDisposable();

            // Each of the three pipelines passes one event kind, logs it, then dispatches it;
            // other event kinds are ignored.
            AndroidMesiaClientEventSource_.Event
                .Where(result => result.Result == eAndroidMesiaClientEvent.Quit)
                .Do(_ => BRIVARENStandardLoggerUtil.Debug(nameof(OnMesiaXMLAction), "OnQuit"))
                .Subscribe(_ => OnQuit())
                .DisposeWith(Disposables);

            AndroidMesiaClientEventSource_.Event
                .Where(result => result.Result == eAndroidMesiaClientEvent.DataContents)
                .Do(_ => BRIVARENStandardLoggerUtil.Debug(nameof(OnMesiaXMLAction), "DataContents"))
                .Subscribe(result => OnDataContents(result.DataContents, onDataContensFunc: onDataContensFunc))
                .DisposeWith(Disposables);

            AndroidMesiaClientEventSource_.Event
                .Where(result => result.Result == eAndroidMesiaClientEvent.Error)
                .Do(_ => BRIVARENStandardLoggerUtil.Debug(nameof(OnMesiaXMLAction), "Error"))
                .Subscribe(result => OnError(result.Error))
                .DisposeWith(Disposables);
        }

        /// <summary>
        /// MesiaXMLを処理する
        /// </summary>
        /// <param name="mesiaXML">XML</param>
        private async Task ProcessMesiaXMLDocumentAsync(MesiaXML mesiaXML)
        {
            var mesiaClient = MesiaClientService_.MesiaClient;

            // The wallet initialization completes before the document is handed to the client.
            await MesiaClientService_.MesiaClientCallback.InitWalletAsync();

            // A script started with no current activity passes null here.
            await mesiaClient
                .ProcessMesiaXMLDocumentAsync(NorsaRaApplication.CurrentActivity, mesiaXML.XML, mesiaXML.RequestURI);
        }

        /// <summary>
        /// OnQuit時の動作の内容を定義
        /// </summary>
        private void OnQuit() => Quit();

        /// <summary>
        /// OnDataContens時の動作の内容を定義
        /// </summary>
        /// <param name="dataContents">TargetDataContents</param>
        /// <param name="onDataContensFunc">DataContentsを受け取ったときに呼ばれるFuncをセット（省略可）<seealso cref="proceed(TargetDataContents)"/></param>
        private void OnDataContents(TargetDataContents dataContents, Func<TargetDataContents, bool> onDataContensFunc)
        {
            // BaseVariable用処理
            var baseVariable = dataContents.BaseVariable;
            // A null or empty base variable leaves the held value as it was.
            if (!string.IsNullOrEmpty(baseVariable))
            {
                BRIVARENStandardDIContainer.Container.GetInstance<IBaseVariableHolder>().BaseVariable = baseVariable;
            }

            // onDataContensFuncで代用
            if (onDataContensFunc?.Invoke(dataContents) == true)
            {
                return;
            }

            // Reached when there is no callback or it returns false; a true result means the
            // callback handled the contents, so screen routing is skipped.
            proceed(dataContents);
        }

        /// <summary>
        /// OnError時の動作の内容を定義
        /// </summary>
        /// <param name="exception">MesiaException</param>
        private void OnError(MesiaException exception)
        {
            BRIVARENStandardLoggerUtil.Debug(nameof(OnMesiaXMLAction), "OnError");
            // A null exception logs a null stack trace rather than throwing.
            BRIVARENStandardLoggerUtil.Debug(nameof(OnMesiaXMLAction), exception?.StackTrace);

            // Only the reload flag is set; no screen change happens on error.
            AppState.GetInstance().IsNeedReload = true;
        }

        /// <summary>
        /// 回収元アプリに戻る
        /// </summary>
        private void Quit()
        {
            // With no current AppCompatActivity the quit does nothing.
            if (NorsaRaApplication.CurrentAppCompatActivity is not AppCompatActivity currentActivity)
            {
                return;
            }

            // The announcement flag is set before the splash restart is called, with a signed-in
            // check requested.
            AppState.GetInstance().IsShowAnnouncementPopup = true;
            SplashActivity.Restart(currentActivity, isNeedCheckSignedIn: true);
        }

        /// <summary>
        /// メインに戻る
        /// </summary>
        private void ReturnToMain()
        {
            if (NorsaRaApplication.CurrentAppCompatActivity is not AppCompatActivity currentActivity)
            {
                return;
            }

            // Opens MainActivity with the ClearTask flag and an isNeedReload extra set to true,
            // then plays the go-to-top animation on the current activity.
            var intent = new Intent(currentActivity, typeof(MainActivity));
            intent.AddFlags(ActivityFlags.ClearTask);
            intent.PutExtra("isNeedReload", true);
            currentActivity.StartActivity(intent);
            ActivityAnimationService.AnimateGoTop(currentActivity);
        }

        /// <summary>
        /// ネイティブアプリケーションの前画面に戻る
        /// </summary>
        private void ReturnToLastNative()
        {
            // Finishes the current activity, so the user returns to whatever native screen lies
            // beneath it.
            NorsaRaApplication.CurrentActivity.Finish();
        }

        /// <summary>
        /// 提供処理
        /// </summary>
        /// <param name="targetDataContents">TargetDataContents</param>
        private void proceed(TargetDataContents targetDataContents)
        {
            var screenIDStr = targetDataContents.ScreenID;

            // Contents without a screen ID are logged and ignored.
            if (string.IsNullOrEmpty(screenIDStr))
            {
                BRIVARENStandardLoggerUtil.Debug(nameof(AndroidMesiaClientCallback), "ScreenID not found");
                return;
            }

            var screenID = ScreenIDExtensions.FromRawValue(screenIDStr);
            // A screen ID string that FromRawValue cannot map yields null and is logged as
            // unknown.
            if (screenID == null)
            {
                BRIVARENStandardLoggerUtil.Debug(nameof(AndroidMesiaClientCallback), "Unknown ScreenID: " + screenIDStr);
                return;
            }

            if (screenID != null)
            {
                // Grouped cases share one target: the four lock and charge writes return to main,
                // and the listed CNR006 screens plus CNR006_Back close the current activity.
                switch (screenID)
                {
                    case ScreenID.MMA001_Init_Start:
                        restart();
                        break;
                    case ScreenID.CNR006_WriteStoredFareLockWhileETC:
                        // Only parses the contents into response data; no screen change follows
                        // for this screen.
                        SFAIStoredFareHistoryResponseData.FromTargetDataContents(targetDataContents);
                        break;
                    case ScreenID.CNR006_WriteTeikiSessionLock:
                    case ScreenID.CNR006_WriteStoredFareCardLock:
                    case ScreenID.CNR006_WriteSfRest:
                    case ScreenID.CNR006_WriteSfCharge:
                        ReturnToMain();
                        break;
                    case ScreenID.CNR006_INIT1:
                    case ScreenID.CNR006_ISO:
                    case ScreenID.CNR006_LockJudge:
                    case ScreenID.CNR006_TndEmy:
                    case ScreenID.CNR006_TndTrk:
                    case ScreenID.CNR006_TeikiHistoryLimit:
                    case ScreenID.CNR006_TndSuc:
                    case ScreenID.CNR006_SFAreaUnderControl:
                        ReturnToLastNative();
                        break;
                    case ScreenID.CNR006_WriteMemberCard:
                        upgradeCompleted();
                        break;
                    case ScreenID.CNR006_WriteSfAccessCard:
                        sfChargeComplete(targetDataContents);
                        break;
                    case ScreenID.SPP004_AgreementRefusal:
                    {
                        var message = "";
                        businessProcessCompleted(message);
                        break;
                    }
                    case ScreenID.SPP004_WriteTeikiPurchase:
                        teikiPurchaseCompletedToMesia(targetDataContents);
                        break;
                    case ScreenID.SPP004_Quit:
                    {
                        var message = "";
                        businessProcessCompleted(message);
                        break;
                    }
                    case ScreenID.SPP003_SPNewInitPre:
                        SPNewInitPreResponseData.FromTargetDataContents(targetDataContents);
                        break;
                    case ScreenID.SPP003_PreUserLoginOnDisplay:
                    {
                        var responseData = SPPreUserLoginOnDisplayResponseData.FromTargetDataContents(targetDataContents);
                        _ = responseData.VA_AuthTicketDelFlg;
                        // The inner block runs only when the mail-transfer flag is set and the URL
                        // is non-empty and parses as an absolute URI; a relative or empty URL
                        // skips it.
                        if (responseData.VA_MailTransferFlg
                            && !string.IsNullOrEmpty(responseData.VA_MailTransferUrl)
                            && Uri.TryCreate(responseData.VA_MailTransferUrl, UriKind.Absolute, out _))
                        {
                            _ = responseData.VA_DefaultIDm;
                        }
                        break;
                    }
                    case ScreenID.MsMessage:
                        // The response data is built from the contents and shown as a dialog
                        // rather than a new screen.
                        onMsMessageResponseData(new MsMessageResponseData(targetDataContents));
                        break;
                    case ScreenID.CNR006_Back:
                        ReturnToLastNative();
                        break;
                    case ScreenID.NextDaySFCompleteWithCreditCard:
                        // The flag passed to the completion screen is true only for the
                        // credit-card variant of this screen ID.
                        nextDaySFComplete(true);
                        break;
                    case ScreenID.NextDaySFComplete:
                        nextDaySFComplete(false);
                        break;
                    case ScreenID.SEAccessStart:
                        // Invoking the async lambda through an Action starts the SE access without
                        // awaiting it, so proceed returns before that work finishes.
                        new Action(async () => await seAccessStartAsync(targetDataContents)).Invoke();
                        break;
                    case ScreenID.SPP004_WriteBasicInfoChange:
                        onBasicInfoChangeComplete();
                        break;
                    case ScreenID.ADSC999:
                        onADSC999();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// アプリケーション起動
        /// </summary>
        /// <param name="launchURL">definedLaunchCertURI</param>
        private void start(Uri launchURL)
        {
        }

        /// <summary>
        /// アプリケーション再起動
        /// </summary>
        private void restart(bool isSignedIn = false)
        {
            // キル&起動したかったけど、IOSの仕様上できない
            start(null);
        }

        /// <summary>
        /// 会員格上げ回収完了画面への遷移
        /// </summary>
        private void upgradeCompleted()
        {
            // No current AppCompatActivity means no transition.
            if (NorsaRaApplication.CurrentAppCompatActivity is not AppCompatActivity currentActivity)
            {
                return;
            }
            var intent = new Intent(currentActivity, typeof(MemberUpgradeRecoveryCompleteActivity));
            currentActivity.StartActivity(intent);
        }

        /// <summary>
        /// SF充当完了画面への遷移
        /// </summary>
        /// <param name="targetDataContents">SF充当結果</param>
        private void sfChargeComplete(TargetDataContents targetDataContents)
        {
        }

        /// <summary>
        /// 業務手続き完了画面への遷移
        /// </summary>
        private void businessProcessCompleted(string message)
        {
        }

        /// <summary>
        /// 定期の購入完了（MESIA完了）画面への遷移
        /// </summary>
        private void teikiPurchaseCompletedToMesia(TargetDataContents targetDataContents)
        {
        }

        /// <summary>
        /// 翌日券SF充当完了画面への遷移
        /// </summary>
        private void nextDaySFComplete(bool IsNeedCreditCardButton)
        {
            if (NorsaRaApplication.CurrentAppCompatActivity is not AppCompatActivity currentActivity)
            {
                return;
            }

            // The intent comes from the completion activity's own factory, which receives the
            // credit-card button flag.
            var intent = NextDaySFCompleteActivity.GetTransitionIntent(currentActivity, IsNeedCreditCardButton);
            currentActivity.StartActivity(intent);
        }

        /// <summary>
        /// チャージ（非SF）実行実行
        /// </summary>
        async Task seAccessStartAsync(TargetDataContents dataContents)
        {
            // The whole SE access runs inside the background task service, with the same true
            // argument as the document processing.
            await BackgroundTaskService_.ExecuteBackGroundTask(async () =>
            {
                var responseData = SEAccessStartResponseData.FromTargetDataContents(dataContents);

                var businessID = responseData.KH_BusinessID; 
                var linkageData = responseData.KH_LinkageData;

                var container = BRIVARENStandardDIContainer.Container;
                var _seAccessService = container.GetInstance<ISEAccessService>();
                // Business ID "1" is a balance charge: the balance after the charge is saved for
                // the current card's IDm and MainActivity is opened with it. Any other ID feeds
                // the returned contents back into proceed, so a further screen ID, or another
                // SEAccessStart, is handled the same way.
                if (businessID == "1")
                {
                    var balance = (await _seAccessService.SEAccessAsync(linkageData)).SF_BalanceAfterCharge;
                    var cardListService = container.GetInstance<IPASMOCardListService>();
                    cardListService.UpdateBrivarenInfoBalanceInRealm(AppState.GetInstance().CurrentBRIVARENCardIdm, balance);

                    // The application context is used here rather than an activity, and Android
                    // requires NewTask when starting an activity from a non-activity context;
                    // ClearTask also drops the existing task's activities.
                    var context = global::Android.App.Application.Context;
                    var intent = new Intent(context, typeof(MainActivity));
                    intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                    // MainActivity receives the new balance under the ChangeBalance extra.
                    intent.PutExtra("ChangeBalance", balance);
                    context.StartActivity(intent);
                }
                else
                {
                    // The contents the service returns are routed exactly like contents from a
                    // DataContents event.
                    var targetContents = await _seAccessService.SEAccessAsyncReturnTargetContents(linkageData);
                    proceed(targetContents);
                }
            }, true);
        }

        /// <summary>
        /// 基本情報変更内容変更完了画面への遷移
        /// </summary>
        private void onBasicInfoChangeComplete()
        {
            // Same guard as the other transitions: with no current AppCompatActivity, nothing
            // happens.
            if (NorsaRaApplication.CurrentAppCompatActivity is not AppCompatActivity currentActivity)
            {
                return;
            }
            var intent = new Intent(currentActivity, typeof(BasicInfoChangeCompleteActivity));
            currentActivity.StartActivity(intent);
        }

        /// <summary>
        /// カード削除完了画面への遷移
        /// </summary>
        private void onADSC999()
        {
            // With no current AppCompatActivity the card deletion completion screen is not opened.
            if (NorsaRaApplication.CurrentAppCompatActivity is not AppCompatActivity currentActivity)
            {
                return;
            }
            var intent = new Intent(currentActivity, typeof(CardDeleteCompleteActivity));
            currentActivity.StartActivity(intent);
        }

        /// <summary>
        /// PASMO有効期限延長メッセージダイアログの表示
        /// </summary>
        private void onMsMessageResponseData(MsMessageResponseData messageResponseData)
        {
            // The dialog is handed off to the shared utility with the parsed message data.
            MsMessageResponseDataUtil.ShowMsMessageDialog(messageResponseData);
        }
    }
}
