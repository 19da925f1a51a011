/*
 * Backs the screen that manages the current card. The constructor loads the card's info and its
 * rail and bus commuter passes, formats the balance, picks the section label and creates one
 * ReactiveCommand per button. Most button handlers take the same path: CheckLoginStateAsync, then
 * a background task run by ExecuteBusyBackGroundTask that checks a flow limit through
 * IWebAPI_Repository, asks RecoveryService_ whether interrupted processing must be dealt with, and
 * only then opens the next screen. That screen is opened either by an AccountSettingsService_ call
 * or by a TransitionEventArgs or TransitionSeasonPassMenuEventArgs posted on MessageBus.Current.
 * The card keys and the commuter pass mode are shared through the AppState singleton, which the
 * handlers read each time they run.
 */
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.WebAPI.CheckGenerallyProgress;
using NorsaRa.Platform;
using NorsaRa.Services;
using NorsaRa.Utils;
using ReactiveUI;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace BRIVAREN.ViewModels
{
    using Exception = System.Exception;
    public class BrivarenManagementViewModel : BRIVARENViewModelBase
    {
        public enum AfterLoginScreen
        {
            RailSeasonPass,
            BusSeasonPass
        }

        /// <summary>
        /// Carried by the transition messages on MessageBus.Current. The five auto charge values
        /// are chosen from the request status in OnClickAutoChargeSettings_Background_, and the two
        /// pass menu values by TransitRailSeasonPassAsync and TransitBusSeasonPassAsync.
        /// </summary>
        public enum eTransitionType
        {
            //オートチャージ設定に係る画面を開くための遷移種別
            AutoChargeAgreement,
            DispOfferIncomplete,
            AutoChargeSettingConfirm,
            AutoChargeExtensionConfirm,
            AutoChargeSettingsChange,

            //定期券メニュー画面を開くための遷移種別
            RailSeasonPassMenu,

            //通勤定期券メニュー画面を開く為の遷移種別
            BusSeasonPassMenu,

            //乗車券予約済み画面を開くための遷移種別
            TicketPurchaseReserved,

            //乗車券メニューに再発行申込みを行った場合の遷移種別
            TicketReissue
        }

        /// <summary>
        /// Message for the auto charge transitions. Json holds the serialized request status
        /// payload, or null for DispOfferIncomplete, which is sent without it.
        /// </summary>
        public class TransitionEventArgs
        {
            public eTransitionType TransitionType;

            public string Json { get; }
            public TransitionEventArgs(eTransitionType transitionType, string json = null)
            {
                TransitionType = transitionType;
                Json = json;
            }
        }

        /// <summary>
        /// 画面遷移用のアーキュメントクラス
        /// </summary>
        public class TransitionSeasonPassMenuEventArgs
        {
            public eTransitionType TransitionType;
            /// <summary>
            /// Holds the purchase reservation status, which is read only after the flow-limit and
            /// recovery checks have passed.
            /// </summary>
            public CheckPurchaseReservationStatusResult ReservationStatus { get; }
            public TransitionSeasonPassMenuEventArgs(eTransitionType transitionType, CheckPurchaseReservationStatusResult reservationStatus)
            {
                TransitionType = transitionType;
                ReservationStatus = reservationStatus;
            }
        }

        /// <summary>
        /// The services are assigned once by the six-argument constructor and read by the button
        /// handlers and their background tasks.
        /// </summary>
        private IPASMOCardListService BRIVARENCardListService_ { get; set; }
        private ILoginService LoginService_ { get; set; }
        private IAccountSettingsService AccountSettingsService_ { get; set; }
        private IRecoveryService RecoveryService_ { get; set; }
        private IAutoChargeService AutoChargeService_ { get; set; }
        public ITicketPurchaseService TicketPurchaseService_ { get; set; }

        /// <summary>
        /// Loaded by the constructor for the current card and may be null; the balance formatting
        /// uses ?. so a null value shows as zero.
        /// </summary>
        public BRIVARENInfo BRIVARENInfo { get; set; }

        /// <summary>
        /// If either pass is non-null, MakeSectionText_ chooses the expiry label instead of the
        /// recommended-information label.
        /// </summary>
        public RailwayCommuterPass RailwayCommuterPass { get; set; }
        public BusCommuterPass BusCommuterPass { get; set; }
        string SectionText_;
        public string SectionText
        {
            get
            {
                return SectionText_;
            }
            set
            {
                // RaiseAndSetIfChanged sends a change notification only when the new text differs
                // from the stored one.
                this.RaiseAndSetIfChanged(ref SectionText_, value);
            }
        }
        string BalanceText_;
        public string BalanceText
        {
            get
            {
                return BalanceText_;
            }
            set
            {
                // Setting this property sends a notification, but the constructor writes
                // BalanceText_ directly, so the first value is set without one.
                this.RaiseAndSetIfChanged(ref BalanceText_, value);
            }
        }
        /// <summary>
        /// Each command wraps an async void handler through ReactiveCommand.Create, so the command
        /// finishes when the handler reaches its first await and does not track the work that
        /// follows.
        /// </summary>
        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> RailSeasonPassButtonClickCommand { get; private set; }
        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> BusSeasonPassButtonClickCommand { get; private set; }
        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> BrivarenNameChangeButtonClickCommand { get; private set; }
        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> CreditCardInfoButtonClickCommand { get; private set; }
        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> AutoChargeSettingButtonClickCommand { get; private set; }
        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> SfSettingButtonClickCommand { get; private set; }
        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> NavigationServiceSettingButtonClickCommand { get; private set; }
        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> BrivarenRefundButtonClickCommand { get; private set; }
        /// <summary>
        /// Leaves every service, command and card property null, and SectionText and BalanceText
        /// unset.
        /// </summary>
        public BrivarenManagementViewModel()
        {

        }

        public BrivarenManagementViewModel(IPASMOCardListService brivarenCardListService, ILoginService loginService, IAccountSettingsService accountSettingsService, IRecoveryService recoveryService, IAutoChargeService autoChargeService, ITicketPurchaseService ticketPurchaseService) : base()
        {
            BRIVARENCardListService_ = brivarenCardListService;
            LoginService_ = loginService;
            AccountSettingsService_ = accountSettingsService;
            RecoveryService_ = recoveryService;
            AutoChargeService_ = autoChargeService;
            TicketPurchaseService_ = ticketPurchaseService;

            // The key is read once, so all three loads below describe the same card even if
            // AppState changes later. A null key is passed to the service unchanged.
            string currentBRIVARENCardIdm = AppState.GetInstance().CurrentBRIVARENCardIdm;
            BRIVARENInfo = BRIVARENCardListService_.LoadBrivarenInfoByRealm(currentBRIVARENCardIdm);
            RailwayCommuterPass = BRIVARENCardListService_.LoadRailwayCommuterPass(currentBRIVARENCardIdm);
            BusCommuterPass = BRIVARENCardListService_.LoadBusCommuterPass(currentBRIVARENCardIdm);

            // Every handler is an instance method and reads services that were assigned above, so
            // the commands must be created after those assignments.
            RailSeasonPassButtonClickCommand = ReactiveCommand.Create(RailSeasonPassButtonClickCommand_);
            BusSeasonPassButtonClickCommand = ReactiveCommand.Create(BusSeasonPassButtonClickCommand_);
            BrivarenNameChangeButtonClickCommand = ReactiveCommand.Create(BrivarenNameChangeButtonClickCommand_);
            CreditCardInfoButtonClickCommand = ReactiveCommand.Create(CreditCardInfoButtonClickCommand_);
            AutoChargeSettingButtonClickCommand = ReactiveCommand.Create(AutoChargeSettingButtonClickCommand_);
            SfSettingButtonClickCommand = ReactiveCommand.Create(SfSettingsClickCommand_);
            NavigationServiceSettingButtonClickCommand = ReactiveCommand.Create(NavigationServiceSettingButtonClickCommand_);
            BrivarenRefundButtonClickCommand = ReactiveCommand.Create(BrivarenRefundButtonClickCommand_);

            // A missing card record shows as ￥0. For example, a balance of 12345 is shown as
            // "￥12,345". The field is set directly because the view has not bound yet, so no change
            // notification is needed.
            BalanceText_ = string.Format("￥{0:#,0}", BRIVARENInfo?.Balance ?? 0);

            // Runs after the passes are loaded because it reads RailwayCommuterPass and
            // BusCommuterPass.
            MakeSectionText_();
        }

        // 定期券メニューボタン選択
        private async void RailSeasonPassButtonClickCommand_()
        {
            // The mode is written before the login check, so it remains set even when the check
            // returns false. TransitRailSeasonPassAsync writes it again.
            AppState.GetInstance().CommuterPassMode = AppState.CommuterPassModeState.RailWay;

            // ログインが必要な処理ならばログイン画面に移動する
            if (!await CheckLoginStateAsync())
            {
                return;
            }

            await ExecuteBusyBackGroundTask(TransitRailSeasonPassAsync, true);
        }
        // 通勤定期券メニューボタン選択
        private async void BusSeasonPassButtonClickCommand_()
        {
            // Works like the rail handler, but sets the Bus mode and runs
            // TransitBusSeasonPassAsync.
            AppState.GetInstance().CommuterPassMode = AppState.CommuterPassModeState.Bus;

            // ログインが必要な処理ならばログイン画面に移動する
            if (!await CheckLoginStateAsync())
            {
                return;
            }

            await ExecuteBusyBackGroundTask(TransitBusSeasonPassAsync, true);
        }
        // PASMO案内名称登録・変更ボタン選択
        private async void BrivarenNameChangeButtonClickCommand_()
        {
            // ログインが必要な処理ならばログイン画面に移動する
            if (!await CheckLoginStateAsync())
            {
                return;
            }

            // An exception that comes out of ExecuteBusyBackGroundTask stops at the catch below,
            // and the handler then returns without opening a screen.
            try
            {
                await ExecuteBusyBackGroundTask(TransitBrivarenNameChangeClickCommand_Background_, true);
            }
            catch (Exception)
            {
            }

            async Task TransitBrivarenNameChangeClickCommand_Background_()
            {
                // The flow-limit call comes first. If it throws, the recovery check and the
                // name-change menu are skipped. The Sf and gate beep tasks use the same Manage
                // limit.
                await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForManageAsync();

                // AppState is read inside the task, so the card keys are the values current when
                // the task runs. A null key is sent to the recovery check as an empty string.
                AppState appState = AppState.GetInstance();

                // PASMO案内名称登録・変更
                // 処理中断・再開
                if (!RecoveryResultUtil.ProcessRecoveryResult(await RecoveryService_.CheckGenerallyProgressAsync(appState.CurrentBRIVARENCardIdm??"", appState.CurrentBRIVARENCardCid??"", eButtonId.BrivarenNameChange, RecoveryInteraction)))
                {
                    // When ProcessRecoveryResult returns false, the task ends here and the
                    // name-change menu is not opened.
                    return;
                }

                // Suicaカード名称登録・変更
                await AccountSettingsService_.ShowMMAIMemberMenuFenranorCardNameAsync();
            }
        }
        // クレジットカード情報変更・確認ボタン選択
        private async void CreditCardInfoButtonClickCommand_()
        {
            // ログインが必要な処理ならばログイン画面に移動する
            if (!await CheckLoginStateAsync())
            {
                return;
            }

            try
            {
                await ExecuteBusyBackGroundTask(TransitCreditCardInfoClickCommand_Background_, true);
            }
            catch (Exception)
            {
            }

            // Unlike the other settings tasks, no flow-limit call comes before the recovery check
            // here.
            async Task TransitCreditCardInfoClickCommand_Background_()
            {
                AppState appState = AppState.GetInstance();

                // クレジットカード情報変更・確認
                // 処理中断・再開
                if (!RecoveryResultUtil.ProcessRecoveryResult(await RecoveryService_.CheckGenerallyProgressAsync(appState.CurrentBRIVARENCardIdm??"", appState.CurrentBRIVARENCardCid??"", eButtonId.CreditCardInformationChangeConfirm, RecoveryInteraction)))
                {
                    return;
                }

                await AccountSettingsService_.ShowMMAIMemberMenuCreditCardAsync();
            }
        }
        // もっとかざトクチャージ(オートチャージ)設定ボタン選択
        private async void AutoChargeSettingButtonClickCommand_()
        {
            // ログインが必要な処理ならばログイン画面に移動する
            if (!await CheckLoginStateAsync())
            {
                return;
            }

            // This catch also receives the ApplicationException thrown below for an unknown
            // request status.
            try
            {
                await ExecuteBusyBackGroundTask(OnClickAutoChargeSettings_Background_, true);
            }
            catch (Exception)
            {
            }

            async Task OnClickAutoChargeSettings_Background_()
            {
                // Uses the auto charge flow limit, not the Manage limit used by the other settings
                // tasks.
                await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForAutoChargeAsync();

                AppState appState = AppState.GetInstance();

                // When this returns false, CheckACRequestStatusAsync is not called and no
                // transition message is posted.
                if (!RecoveryResultUtil.ProcessRecoveryResult(await RecoveryService_.CheckGenerallyProgressAsync(appState.CurrentBRIVARENCardIdm??"", appState.CurrentBRIVARENCardCid??"", eButtonId.AutoCharge, RecoveryInteraction)))
                {
                    return;
                }

                var response = await AutoChargeService_.CheckACRequestStatusAsync();

                // The payload is serialized once before the switch, and each branch that needs it
                // shares the string. The incomplete-offer branch sends null.
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(response.Payload);

                // For example, "03" posts AutoChargeExtensionConfirm with the JSON, and "01" posts
                // DispOfferIncomplete with no JSON.
                switch (response.Payload.RequestStatus) // リクエスト状態
                {
                    case "00": // 処理済
                        MessageBus.Current.SendMessage(new TransitionEventArgs(eTransitionType.AutoChargeAgreement, json));
                        break;
                    case "01": // 未完了
                        MessageBus.Current.SendMessage(new TransitionEventArgs(eTransitionType.DispOfferIncomplete, null));
                        break;
                    case "02": // 新規
                        MessageBus.Current.SendMessage(new TransitionEventArgs(eTransitionType.AutoChargeSettingConfirm, json));
                        break;
                    case "03": // リクエスト中
                        MessageBus.Current.SendMessage(new TransitionEventArgs(eTransitionType.AutoChargeExtensionConfirm, json));
                        break;
                    case "04": // 申請中
                        MessageBus.Current.SendMessage(new TransitionEventArgs(eTransitionType.AutoChargeSettingsChange, json));
                        break;
                    // Any other code, including a null status, which a C# string switch sends to
                    // default, throws. In that case no transition message is posted.
                    default:
                        throw new ApplicationException("CheckACRequestStatus : RequestStatus 不正");
                }
            }
        }
        // モバイルSF設定ボタン選択
        private async void SfSettingsClickCommand_()
        {
            // ログインが必要な処理ならばログイン画面に移動する
            if (!await CheckLoginStateAsync())
            {
                return;
            }

            try
            {
                await ExecuteBusyBackGroundTask(TransitModileSfClickCommand_Background_, true);
            }
            catch (Exception)
            {
            }

            // Follows the same flow-limit, recovery and menu order as the name-change task, with
            // eButtonId.MobilSf.
            async Task TransitModileSfClickCommand_Background_()
            {
                await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForManageAsync();

                AppState appState = AppState.GetInstance();

                // おサイフケータイ利用者設定
                // 処理中断・再開
                if (!RecoveryResultUtil.ProcessRecoveryResult(await RecoveryService_.CheckGenerallyProgressAsync(appState.CurrentBRIVARENCardIdm??"", appState.CurrentBRIVARENCardCid??"", eButtonId.MobilSf, RecoveryInteraction)))
                {
                    return;
                }

                await AccountSettingsService_.ShowMMAIMemberMenuSfUseSettingsAsync(true);
            }
        }
        // ゲートビープ音設定ボタン選択
        private async void NavigationServiceSettingButtonClickCommand_()
        {
            // ログインが必要な処理ならばログイン画面に移動する
            if (!await CheckLoginStateAsync())
            {
                return;
            }

            try
            {
                await ExecuteBusyBackGroundTask(OnClickNavigationServiceSetting_Background_, true);
            }
            catch (Exception)
            {
            }

            // Same order as the other Manage-limit tasks, with eButtonId.GateBeepSetting for the
            // recovery check.
            async Task OnClickNavigationServiceSetting_Background_()
            {
                await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForManageAsync();

                AppState appState = AppState.GetInstance();

                // ゲートビープ音設定
                // 処理中断・再開
                if (!RecoveryResultUtil.ProcessRecoveryResult(await RecoveryService_.CheckGenerallyProgressAsync(appState.CurrentBRIVARENCardIdm??"", appState.CurrentBRIVARENCardCid??"", eButtonId.GateBeepSetting, RecoveryInteraction)))
                {
                    return;
                }

                await AccountSettingsService_.ShowMMAIMemberMenuGateBeepSettingsAsync();
            }
        }
        //デポジット払い戻しボタン選択
        private async void BrivarenRefundButtonClickCommand_()
        {
            // Stays false unless the dialog's answer is stored, so any path where Handle does not
            // complete leads to the early return below.
            bool confirmResult = false;
            await ExecuteTransitTask(async () =>
            {
                // The dialog text comes from Android string resources read through the application
                // context; the second text argument is empty.
                YesNoDialogInteractionArgs eventArgs = new YesNoDialogInteractionArgs(Android.App.Application.Context.GetString(Resource.String.AreYourrReallySureWantToCancel),"", Android.App.Application.Context.GetString(Resource.String.Messages_010001_Response_No), Android.Graphics.Color.Red, Android.Graphics.Color.Rgb(0, 122, 255));
                confirmResult = await YesNoDialogInteraction.Handle(eventArgs);
                // Cleared as soon as the answer comes back, before the login check and the
                // background task run.
                IsTransitioning = false;
            });

            // The confirmation comes before the login check, so a user who declines never reaches
            // the login step.
            if (!confirmResult)
            {
                return;
            }
            // ログインが必要な処理ならばログイン画面に移動する
            if (!await CheckLoginStateAsync())
            {
                return;
            }

            try
            {
                await ExecuteBusyBackGroundTask(OnClickBrivarenRefund_Background_, true);
            }
            catch (Exception)
            {
            }

            async Task OnClickBrivarenRefund_Background_()
            {
                // Uses the delete-card flow limit. If it throws, the recovery check and the
                // delete-card menu are skipped.
                await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForDeleteCardAsync();

                AppState appState = AppState.GetInstance();

                // PASMO削除
                // 処理中断・再開
                if (!RecoveryResultUtil.ProcessRecoveryResult(await RecoveryService_.CheckGenerallyProgressAsync(appState.CurrentBRIVARENCardIdm??"", appState.CurrentBRIVARENCardCid??"", eButtonId.DeleteCard, RecoveryInteraction)))
                {
                    // When ProcessRecoveryResult returns false, the task ends here and the
                    // delete-card menu is not opened.
                    return;
                }

                await AccountSettingsService_.ShowMMAIMemberMenuDeleteCardAsync();
            }
        }

        // MEMO: ラベルを作るのにハードコードを使いたくないのでこのような形にしています
        private void MakeSectionText_()
        {
            // A rail pass alone, a bus pass alone or both give the expiry label. The
            // recommended-information label appears only when both are null.
            if (RailwayCommuterPass != null || BusCommuterPass != null)
            {
                // The text comes from Android string resources through the setter, so the label
                // follows the device's resources.
                SectionText = Android.App.Application.Context.GetString(Resource.String.CommuterPassExpires);
            }
            else
            {
                SectionText = Android.App.Application.Context.GetString(Resource.String.HereIsRecommendedInformation);
            }
        }

        // 定期券メニューボタン選択
        private async Task TransitRailSeasonPassAsync()
        {
            // The rail pass flow limit is checked first. If it throws, the mode, recovery and
            // reservation steps below do not run.
            await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForRailwayCommuterPassAsync();

            AppState appState = AppState.GetInstance();
            // Set again here so the mode is correct for the rest of this task, whatever was
            // written when the button was pressed.
            appState.CommuterPassMode = AppState.CommuterPassModeState.RailWay;
            // 処理中断・再開
            if (!RecoveryResultUtil.ProcessRecoveryResult(await RecoveryService_.CheckGenerallyProgressAsync(appState.CurrentBRIVARENCardIdm ?? "", appState.CurrentBRIVARENCardCid ?? "", eButtonId.RailwayCommuterPass, RecoveryInteraction)))
            {
                // When ProcessRecoveryResult returns false, the reservation status is not read and
                // no pass menu message is posted.
                return;
            }

            // The reservation status is read after the recovery check passes and is sent with the
            // menu message.
            CheckPurchaseReservationStatusResult reservationStatus = await RecoveryService_.CheckPurchaseReservationStatus(appState.CurrentBRIVARENCardIdm);

            // Tells the rail pass menu to open and passes along the reservation status, so that
            // screen gets it from the message.
            MessageBus.Current.SendMessage(new TransitionSeasonPassMenuEventArgs(eTransitionType.RailSeasonPassMenu, reservationStatus));
            return;
        }

        /// <summary>
        /// 通勤定期券メニューボタン選択時の処理
        /// </summary>
        private async Task TransitBusSeasonPassAsync()
        {
            // Checks the bus pass flow limit. After that the task runs the same steps as
            // TransitRailSeasonPassAsync.
            await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForBusCommuterPassAsync();

            AppState appState = AppState.GetInstance();
            // Set again here so the mode matches this task, whatever the button handler wrote
            // earlier.
            appState.CommuterPassMode = AppState.CommuterPassModeState.Bus;
            // 処理中断・再開
            if (!RecoveryResultUtil.ProcessRecoveryResult(await RecoveryService_.CheckGenerallyProgressAsync(appState.CurrentBRIVARENCardIdm ?? "", appState.CurrentBRIVARENCardCid ?? "", eButtonId.BusCommuterPass, RecoveryInteraction)))
            {
                return;
            }

            // The reservation status is read only when the recovery check above lets the task go
            // on.
            CheckPurchaseReservationStatusResult reservationStatus = await RecoveryService_.CheckPurchaseReservationStatus(appState.CurrentBRIVARENCardIdm);

            // Posts BusSeasonPassMenu with the reservation status. The rail version of this task
            // posts RailSeasonPassMenu instead.
            MessageBus.Current.SendMessage(new TransitionSeasonPassMenuEventArgs(eTransitionType.BusSeasonPassMenu, reservationStatus));
            return;
        }
    }
}
