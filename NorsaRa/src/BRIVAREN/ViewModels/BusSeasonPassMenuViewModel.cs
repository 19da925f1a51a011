/*
 * Drives the bus season pass menu: each button command runs a handler that checks the card's pass
 * condition, fetches pass data where needed, and pushes a context onto a transition stream for its
 * subscribers. The constructor wires the commands and loads BusCommuterPassCondition once for the
 * card IDm held in AppState. The handlers reuse that snapshot and the injected reservation status
 * on every click. Most handlers run their work inside ExecuteBusyBackGroundTask, and a failed
 * check shows a message dialog and stops before any fetch or transition. Where pass info is
 * fetched, the commuter pass mode in AppState is updated from it before anything reads that mode
 * or navigates.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using BRIVAREN.ViewModels.Base;
using ReactiveUI;
using NorsaRa.Services;
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.Repositorys;
using NorsaRa.Utils;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.GetPassInfo;

namespace BRIVAREN.ViewModels
{
    using Exception = System.Exception;
    /// <summary>
    /// バス定期画面メニュー
    /// </summary>
    public class BusSeasonPassMenuViewModel : BRIVARENViewModelBase
    {
        public ReactiveCommand<Unit, Unit> TicketPurchaseNewButtonClickCommand { get; private set; }
        public IObservable<Unit> TransitionSeasonPassMenuSelectTypeStream { get; set; } = new Subject<Unit>();

        public ReactiveCommand<Unit, Unit> ReservationStudentPassClickCommand { get; private set; }
        public IObservable<Unit> TransitionReservationStudentPassStream { get; set; } = new Subject<Unit>();

        /// <summary>
        /// Has no stream of its own; the history handler reports through
        /// TransitionTicketPurchaseHistoryPreConfirmStream below.
        /// </summary>
        public ReactiveCommand<Unit, Unit> TicketPurchaseHistoryButtonClickCommand { get; private set; }

        public ReactiveCommand<Unit, Unit> TicketRefundButtonClickCommand { get; private set; }
        /// <summary>
        /// Like the other context streams below, this is created as a Subject because the handlers
        /// cast the property back to Subject and call OnNext. A replacement that isn't a Subject
        /// makes the cast yield null, and OnNext then throws a NullReferenceException; the ! only
        /// silences the compiler warning.
        /// </summary>
        public IObservable<TicketRefundContext> TransitionRefundCreditViewStream { get; set; } = new Subject<TicketRefundContext>();
        public IObservable<TicketRefundContext> TransitionRefundBankViewStream { get; set; } = new Subject<TicketRefundContext>();

        public ReactiveCommand<Unit, Unit> TicketPurchaseContinueButtonClickCommand { get; private set; }
        /// <summary>
        /// Continue and history both emit a TicketPurchaseHistoryContext; its ProcessType, Continue
        /// or History, tells them apart, and each flow uses its own stream.
        /// </summary>
        public IObservable<TicketPurchaseHistoryContext> TransitionTicketContinuePreConfirmStream { get; set; } = new Subject<TicketPurchaseHistoryContext>();
        public IObservable<TicketPurchaseHistoryContext> TransitionTicketPurchaseHistoryPreConfirmStream { get; set; } = new Subject<TicketPurchaseHistoryContext>();
        /// <summary>
        /// Fed by both the railway and the bus reservation buttons through the two Transit helpers
        /// at the end of the class.
        /// </summary>
        public IObservable<TicketPurchaseReservedContext> TransitionTicketPurchaseReservedStream { get; set; } = new Subject<TicketPurchaseReservedContext>();
        public IObservable<TicketReissueContext> TransitionTicketReissueStream { get; set; } = new Subject<TicketReissueContext>();

        public ReactiveCommand<Unit, Unit> AnnounceButtonClickCommand { get; private set; }
        /// <summary>
        /// The output type is Task because these commands are made with ReactiveCommand.Create from
        /// methods that return Task, so each execution emits the handler's Task itself rather than
        /// awaiting it.
        /// </summary>
        public ReactiveCommand<Unit, Task> RailwayReservationButtonClickCommand { get; private set; }
        public ReactiveCommand<Unit, Task> BusReservationButtonClickCommand { get; private set; }

        // ===============================
        // フィールド

        private IPASMOCardListService BRIVARENCardListService_ { get; set; }
        private ITicketPurchaseService TicketPurchaseService_ { get; set; }
        private IRecoveryService RecoveryService_ { get; set; }
        private IWebAPI_Repository WebAPI_Repository_ { get; set; }
        /// <summary>
        /// Injected once at construction and never refreshed here, so every check reads the
        /// reservation status as it stood when the view model was built.
        /// </summary>
        private CheckPurchaseReservationStatusResult ReservationStatus_ { get; set; }

        /// <summary>
        /// バス定期購入条件
        /// </summary>
        public BusCommuterPassCondition BusCommuterPassCondition { get; set; }

        // ================================
        // 初期化

        public BusSeasonPassMenuViewModel()
        {

        }

        /// <summary>
        /// The commands are created before the services are assigned; this order works because a
        /// command calls its handler only when executed. The condition load on the last line needs
        /// the card list service assigned first.
        /// </summary>
        public BusSeasonPassMenuViewModel(
            IPASMOCardListService brivarenCardListService,
            ITicketPurchaseService ticketPurchaseService,
            IRecoveryService recoveryService,
            CheckPurchaseReservationStatusResult reservationStatus,
            IWebAPI_Repository webAPI_Repository)
        {
            TicketPurchaseNewButtonClickCommand = ReactiveCommand.Create(TicketPurchaseNewButtonClickCommand_);
            ReservationStudentPassClickCommand = ReactiveCommand.Create(ReservationStudentPassClickCommand_);
            TicketPurchaseHistoryButtonClickCommand = ReactiveCommand.Create(TicketPurchaseHistoryButtonClickCommand_);
            TicketRefundButtonClickCommand = ReactiveCommand.Create(TicketRefundButtonClickCommand_);
            TicketPurchaseContinueButtonClickCommand = ReactiveCommand.Create(TicketPurchaseContinueButtonClickCommand_);
            RailwayReservationButtonClickCommand = ReactiveCommand.Create(RailwayReservationButtonClickCommand_);
            BusReservationButtonClickCommand = ReactiveCommand.Create(BusReservationButtonClickCommand_);
            AnnounceButtonClickCommand = ReactiveCommand.Create(AnnounceButtonClickCommand_);

            // The IDm is read once here, so BusCommuterPassCondition keeps the condition for this
            // card unless set through its public setter. The handlers below read the IDm afresh on
            // each click.
            var currentBRIVARENCardIDm = AppState.GetInstance().CurrentBRIVARENCardIdm;

            BRIVARENCardListService_ = brivarenCardListService;
            TicketPurchaseService_ = ticketPurchaseService;
            RecoveryService_ = recoveryService;
            ReservationStatus_ = reservationStatus;
            WebAPI_Repository_ = webAPI_Repository;

            BusCommuterPassCondition = BRIVARENCardListService_.LoadBusCommuterPassCondition(currentBRIVARENCardIDm);
        }

        // ===================================
        // ボタンクリック

        private void TicketPurchaseNewButtonClickCommand_()
        {
            // Plain navigation with no condition check, busy task or service call.
            ExecTransitionStreamOnNext(TransitionSeasonPassMenuSelectTypeStream, Unit.Default);
        }

        /// <summary>
        /// async void because ReactiveCommand.Create takes an Action; the command's execution ends
        /// when the first await yields, not when the busy task finishes.
        /// </summary>
        private async void TicketPurchaseHistoryButtonClickCommand_()
        {
            async Task TicketPurchaseHistoryButtonClickCommand_BUSY_TASK()
            {
                // Asked before the check because CheckHistoryCondition takes payment readiness as
                // one of its inputs.
                var isReadyToPay = await IsReadyToPayAsync();

                // Loaded fresh on each click for the current card. When no pass is found, the
                // null-conditional fallback passes a UsingFlg of 0 to the check.
                var busCommuterPass = BRIVARENCardListService_.LoadBusCommuterPass(AppState.GetInstance().CurrentBRIVARENCardIdm);
                var checkResult =
                    await PassMenuConditionUtil.CheckHistoryCondition(
                        BusCommuterPassCondition,
                        ReservationStatus_.PurchaseReservationStatus,
                        busCommuterPass?.UsingFlg ?? 0,
                        isReadyToPay);
                // On failure only the checker's message is shown; nothing is fetched and no stream
                // is signalled.
                if (!checkResult.Result)
                {
                    ShowMessageDialog("", checkResult.ErrorMessage);
                    return;
                }

                var getPassInfoResponse =
                    await TicketPurchaseService_.GetPassInfoForHistory(eTicketDistinguish.Bus);

                // Must run before the Bus mode test below, which reads the mode that this call may
                // just have changed from the response.
                GetPassInfoResponseUtil.ChangeCommuterPassModeByGetPassInfoResponse(getPassInfoResponse.Payload);

                // Guidance is shown only when the mode is still Bus after that update and the
                // response carries text; a null or empty FareRevisionGuidance skips the dialog.
                if (AppState.GetInstance().CommuterPassMode == AppState.CommuterPassModeState.Bus &&
                    !string.IsNullOrEmpty(getPassInfoResponse.Payload.busPassBuyInfo.FareRevisionGuidance))
                {
                    // 運賃改定案内を表示
                    var faireMessage = getPassInfoResponse.Payload.busPassBuyInfo.FareRevisionGuidance;
                    // Awaited so that the user has closed the guidance before the next screen is
                    // pushed.
                    await MessageDialogInteraction.Handle(
                        new MessageDialogInteractionArgs(faireMessage, "", "OK"));
                }

                TicketPurchaseHistoryContext ticketContext =
                    new TicketPurchaseHistoryContext(
                        getPassInfoResponse.Payload,
                        ReservationStatus_.SchoolPassReservationDeterStatus);

                // Marks the history flow; the continue handler builds the same context type with
                // Continue and sends it to a different stream.
                ticketContext.ProcessType = TicketPurchaseHistoryContext.eProcessType.History;

                (TransitionTicketPurchaseHistoryPreConfirmStream as Subject<TicketPurchaseHistoryContext>)!.OnNext(ticketContext);
            }

            await ExecuteBusyBackGroundTask(TicketPurchaseHistoryButtonClickCommand_BUSY_TASK, true);
        }

        private async void ReservationStudentPassClickCommand_()
        {
            async Task ReservationStudentPassClickCommand_BUSY_TASK()
            {
                // A synchronous check, unlike the awaited ones in the other handlers. It weighs
                // the school pass reservation status together with the bus condition and the
                // purchase reservation status.
                var checkResult =
                    PassMenuConditionUtil.CheckReservationCondition(
                        ReservationStatus_.SchoolPassReservationDeterStatus,
                        BusCommuterPassCondition,
                        ReservationStatus_.PurchaseReservationStatus);

                if (!checkResult.Result)
                {
                    ShowMessageDialog("", checkResult.ErrorMessage);
                    return;
                }

                // Awaited before navigating; if it throws, the transition on the next line is
                // never reached.
                await WebAPI_Repository_.CheckFlowLimitForBusStudentPassAsync();

                ExecTransitionStreamOnNext(TransitionReservationStudentPassStream, Unit.Default);
            }

            await ExecuteBusyBackGroundTask(ReservationStudentPassClickCommand_BUSY_TASK, true);
        }

        private async void TicketRefundButtonClickCommand_()
        {
            async Task TicketRefundButtonClickCommand_BUSY_TASK()
            {
                // Refunds depend only on the bus condition; no payment readiness or reservation
                // status is checked here.
                var checkResult =
                    await PassMenuConditionUtil.CheckRefundCondition(BusCommuterPassCondition);

                if (!checkResult.Result)
                {
                    ShowMessageDialog("", checkResult.ErrorMessage);
                    return;
                }

                var getPassInfoResponse =
                    await TicketPurchaseService_.GetPassInfoForRefund(eTicketDistinguish.Bus);

                GetPassInfoResponseUtil.ChangeCommuterPassModeByGetPassInfoResponse(getPassInfoResponse.Payload);

                var context = new TicketRefundContext(getPassInfoResponse.Payload);
                // The flag picks the refund route: "0" leads to the credit screen and "1" to the
                // bank screen. Any other value throws, so nothing is emitted. Example: flag "0"
                // with CardMode GooglePay sets RefundType GooglePay and emits on the credit
                // stream.
                switch (getPassInfoResponse.Payload.busRefundInfo.TransferAccountFlg)
                {
                    case "0"://クレジットカード
                        if (getPassInfoResponse.Payload.busRefundInfo.CardMode == eCardMode.CreditCardASM)
                        {
                            context.RefundType = TicketRefundContext.eRefundType.CreditCard;
                        }
                        else if (getPassInfoResponse.Payload.busRefundInfo.CardMode == eCardMode.CreditCardToken)
                        {
                            context.RefundType = TicketRefundContext.eRefundType.CreditCardToken;
                        }
                        else if (getPassInfoResponse.Payload.busRefundInfo.CardMode == eCardMode.GooglePay)
                        {
                            context.RefundType = TicketRefundContext.eRefundType.GooglePay;
                        }
                        else
                        {
                            // Thrown before OnNext, so an unrecognised card mode leaves the menu
                            // without navigating.
                            throw new Exception("getPassInfo : CardMode不正");
                        }
                        (TransitionRefundCreditViewStream as Subject<TicketRefundContext>)!.OnNext(context);
                        break;
                    case "1"://銀行
                        context.RefundType = TicketRefundContext.eRefundType.Bank;
                        (TransitionRefundBankViewStream as Subject<TicketRefundContext>)!.OnNext(context);
                        break;
                    default:
                        throw new Exception("getPassInfo : TransferAccountFlg不正");
                }
            }

            await ExecuteBusyBackGroundTask(TicketRefundButtonClickCommand_BUSY_TASK, true);
        }

        private async void TicketPurchaseContinueButtonClickCommand_()
        {
            // Same sequence as the history handler, except that the check takes no pass usage flag
            // and the context is marked Continue and sent to the continue stream.
            async Task TicketPurchaseContinueButtonClickCommand_BUSY_TASK()
            {
                var isReadyToPay = await IsReadyToPayAsync();

                var checkResult =
                    await PassMenuConditionUtil.CheckContinueCondition(
                        BusCommuterPassCondition,
                        ReservationStatus_.PurchaseReservationStatus,
                        isReadyToPay);

                if (!checkResult.Result)
                {
                    ShowMessageDialog("", checkResult.ErrorMessage);
                    return;
                }

                var getPassInfoResponse =
                    await TicketPurchaseService_.GetPassInfoForContinue(eTicketDistinguish.Bus);

                GetPassInfoResponseUtil.ChangeCommuterPassModeByGetPassInfoResponse(getPassInfoResponse.Payload);

                if (AppState.GetInstance().CommuterPassMode == AppState.CommuterPassModeState.Bus &&
                    !string.IsNullOrEmpty(getPassInfoResponse.Payload.busPassBuyInfo.FareRevisionGuidance))
                {
                    // 運賃改定案内を表示
                    var faireMessage = getPassInfoResponse.Payload.busPassBuyInfo.FareRevisionGuidance;
                    await MessageDialogInteraction.Handle(
                        new MessageDialogInteractionArgs(faireMessage, "", "OK"));
                }

                TicketPurchaseHistoryContext continueContext =
                    new TicketPurchaseHistoryContext(
                        getPassInfoResponse.Payload,
                        ReservationStatus_.SchoolPassReservationDeterStatus);

                continueContext.ProcessType = TicketPurchaseHistoryContext.eProcessType.Continue;

                (TransitionTicketContinuePreConfirmStream as Subject<TicketPurchaseHistoryContext>)!.OnNext(continueContext);
            }

            await ExecuteBusyBackGroundTask(TicketPurchaseContinueButtonClickCommand_BUSY_TASK, true);
        }

        private void AnnounceButtonClickCommand_()
        {
            // Emits synchronously with no condition check and no busy task.
            TransitionAnnounceSubject_.OnNext(Unit.Default);
        }

        private async Task RailwayReservationButtonClickCommand_()
        {
            async Task RailwayReservationButtonClickCommand_BUSY_TASK()
            {
                // Reservation pass info is queried for the current card with
                // eTicketDistinguish.Railway. The bus handler below does the same with
                // eTicketDistinguish.Bus and maps the result the same way.
                var idm = AppState.GetInstance().CurrentBRIVARENCardIdm;
                // 乗車券予約情報チェック
                var checkReservationPassInfoResult =
                    await RecoveryService_.CheckReservationPassInfo(idm, eTicketDistinguish.Railway);

                // Purchase and section change go to the reserved-ticket stream, and reissue and
                // reissue-continue go to the reissue stream. Any other type matches no case, so
                // the click ends with no transition and no message.
                switch (checkReservationPassInfoResult.Type)
                {
                    case eReservationType.ReservePurchase:
                        // 予約購入
                        TransitTicketPurchaseReserved(
                            checkReservationPassInfoResult.PassInfoResponse,
                            TicketPurchaseReservedContext.eProcessType.ReservePurchase);
                        break;
                    case eReservationType.ReserveSectionChange:
                        // 区間変更
                        TransitTicketPurchaseReserved(
                            checkReservationPassInfoResult.PassInfoResponse,
                            TicketPurchaseReservedContext.eProcessType.ReserveSectionChange);
                        break;
                    case eReservationType.Reissue:
                        // 再発行
                        TransitTicketReissue(
                            checkReservationPassInfoResult.PassInfoResponse,
                            TicketReissueContext.eProcessType.Reissue);
                        break;
                    case eReservationType.ReissueContinue:
                        // 再発行継続
                        TransitTicketReissue(
                            checkReservationPassInfoResult.PassInfoResponse,
                            TicketReissueContext.eProcessType.ReissueContinue);
                        break;
                }
            }

            await ExecuteBusyBackGroundTask(RailwayReservationButtonClickCommand_BUSY_TASK, true);
        }

        private async Task BusReservationButtonClickCommand_()
        {
            async Task BusReservationButtonClickCommand_BUSY_TASK()
            {
                var idm = AppState.GetInstance().CurrentBRIVARENCardIdm;
                var checkReservationPassInfoResult =
                    await RecoveryService_.CheckReservationPassInfo(idm, eTicketDistinguish.Bus);

                // Same mapping as the railway handler; a reservation type outside these four cases
                // produces no transition.
                switch (checkReservationPassInfoResult.Type)
                {
                    case eReservationType.ReservePurchase:
                        // 予約購入
                        TransitTicketPurchaseReserved(
                            checkReservationPassInfoResult.PassInfoResponse,
                            TicketPurchaseReservedContext.eProcessType.ReservePurchase);
                        break;
                    case eReservationType.ReserveSectionChange:
                        // 区間変更
                        TransitTicketPurchaseReserved(
                            checkReservationPassInfoResult.PassInfoResponse,
                            TicketPurchaseReservedContext.eProcessType.ReserveSectionChange);
                        break;
                    case eReservationType.Reissue:
                        // 再発行
                        TransitTicketReissue(
                            checkReservationPassInfoResult.PassInfoResponse,
                            TicketReissueContext.eProcessType.Reissue);
                        break;
                    case eReservationType.ReissueContinue:
                        // 再発行継続
                        TransitTicketReissue(
                            checkReservationPassInfoResult.PassInfoResponse,
                            TicketReissueContext.eProcessType.ReissueContinue);
                        break;
                }
            }

            await ExecuteBusyBackGroundTask(BusReservationButtonClickCommand_BUSY_TASK, true);
        }

        /// <summary>
        /// The context is built and the mode updated before OnNext, so subscribers see the mode
        /// already switched by the response.
        /// </summary>
        private void TransitTicketPurchaseReserved(GetPassInfo.ResponsePayload getPassInfoResponse,
            TicketPurchaseReservedContext.eProcessType processType)
        {
            var context = new TicketPurchaseReservedContext(getPassInfoResponse);
            context.ProcessType = processType;

            // 乗車券購入の場合、定期券の発売モードが切り替わる場合あり
            GetPassInfoResponseUtil.ChangeCommuterPassModeByGetPassInfoResponse(getPassInfoResponse);

            (TransitionTicketPurchaseReservedStream as Subject<TicketPurchaseReservedContext>)!.OnNext(context);
        }

        private void TransitTicketReissue(GetPassInfo.ResponsePayload getPassInfoResponse,
            TicketReissueContext.eProcessType processType)
        {
            // Unlike the reserved context, this one receives the response through a property after
            // construction; ProcessType carries Reissue or ReissueContinue.
            var context = new TicketReissueContext();
            context.ProcessType = processType;
            context.GetPassInfoResponse = getPassInfoResponse;

            // 乗車券購入の場合、定期券の発売モードが切り替わる場合あり
            GetPassInfoResponseUtil.ChangeCommuterPassModeByGetPassInfoResponse(getPassInfoResponse);

            (TransitionTicketReissueStream as Subject<TicketReissueContext>)!.OnNext(context);
        }
    }
}
