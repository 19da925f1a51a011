/*
 * Drives the rail season pass menu. Each button command runs a handler, and most handlers check
 * preconditions inside ExecuteBusyBackGroundTask, fetch pass data from a service and push a
 * context object onto one of the public transition streams that views subscribe to for navigation.
 * A failed precondition shows its message and stops before any request is made. Handlers share the
 * card condition and reservation status captured in the constructor. Every fetched payload goes
 * through GetPassInfoResponseUtil.ChangeCommuterPassModeByGetPassInfoResponse before the
 * transition is pushed.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using BRIVAREN.ViewModels.Base;
using ReactiveUI;
using System.Reactive;
using BRIVAREN.Models;
using NorsaRa.Services;
using NorsaRa.Utils;
using BRIVAREN.Repositorys;
using System.Reactive.Subjects;
using BRIVAREN.Util;

namespace BRIVAREN.ViewModels;
using Exception = System.Exception;

/// <summary>
/// Relies on BRIVARENViewModelBase for ExecuteBusyBackGroundTask, ShowMessageDialog,
/// MessageDialogInteraction, TransitionAnnounceSubject_, IsReadyToPayAsync and
/// ExecTransitionStreamOnNext.
/// </summary>
public class RailSeasonPassMenuViewModel : BRIVARENViewModelBase
{
    //==================================================================================================
    //
    // Patt.Public.コマンドバインド
    //
    //==================================================================================================

    // 新規発行ボタンクリック
    public ReactiveCommand<Unit, Unit> TicketPurchaseNewButtonClickCommand { get; private set; }

    // 定期券予約ボタンクリック
    public ReactiveCommand<Unit, Unit> ReservationStudentPassClickCommand { get; private set; }

    // 購入履歴ボタンクリック
    public ReactiveCommand<Unit, Unit> TicketPurchaseHistoryButtonClickCommand { get; private set; }

    // 範囲を変更するボタンクリック
    public ReactiveCommand<Unit, Unit> EditButtonClickCommand { get; private set; }

    // 払戻ボタンクリック
    public ReactiveCommand<Unit, Unit> TicketRefundButtonClickCommand { get; private set; }

    // 継続購入ボタンクリック
    public ReactiveCommand<Unit, Unit> TicketPurchaseContinueButtonClickCommand { get; private set; }

    // AnnounceButtonをクリックしたら、お知らせ画面を表示するボタンのバインド
    public ReactiveCommand<Unit, Unit> AnnounceButtonClickCommand { get; private set; }

    /// <summary>
    /// 鉄道の予約証引換ボタンのバインド。
    /// </summary>
    public ReactiveCommand<Unit, Task> RailwayReservationButtonClickCommand { get; private set; }

    /// <summary>
    /// Like the railway command, the output type is Task. ReactiveCommand.Create&lt;Task&gt; hands
    /// back the handler's Task as the command result without awaiting it, so the command stops
    /// executing as soon as the handler returns its Task, not when the work ends.
    /// </summary>
    public ReactiveCommand<Unit, Task> BusReservationButtonClickCommand { get; private set; }

    /// <summary>
    /// Both the new-issue and the range-change buttons feed this one stream through
    /// ExecTransitionStreamOnNext, so a subscriber tells them apart only by the New or
    /// SectionChange value.
    /// </summary>
    public IObservable<TransitionSeasonPassMenuSelectTypeStream_TransitionType>
    TransitionSeasonPassMenuSelectTypeStream /*遷移先への検知用*/ { get; set; } = new Subject<TransitionSeasonPassMenuSelectTypeStream_TransitionType>();

    /// <summary>
    /// This stream and the five context streams after it are pushed by casting the property back to
    /// Subject&lt;T&gt;. Anything assigned through the public setter must therefore still be a
    /// Subject of that type, or the handler's cast throws InvalidCastException.
    /// </summary>
    public IObservable<TicketRefundContext> TransitionRefundCreditViewStream { get; set; } = new Subject<TicketRefundContext>();
    
    public IObservable<TicketRefundContext> TransitionRefundBankViewStream { get; set; } = new Subject<TicketRefundContext>();
   
    /// <summary>
    /// Continue and history both carry a TicketPurchaseHistoryContext. They differ only in the
    /// ProcessType the handler sets and in which of these two streams receives it.
    /// </summary>
    public IObservable<TicketPurchaseHistoryContext> TransitionTicketContinuePreConfirmStream { get; set; } = new Subject<TicketPurchaseHistoryContext>();

    public IObservable<TicketPurchaseHistoryContext> TransitionTicketPurchaseHistoryPreConfirmStream { get; set; } = new Subject<TicketPurchaseHistoryContext>();

    public IObservable<TicketPurchaseReservedContext> TransitionTicketPurchaseReservedStream { get; set; } = new Subject<TicketPurchaseReservedContext>();
   
    public IObservable<TicketReissueContext> TransitionTicketReissueStream { get; set; } = new Subject<TicketReissueContext>();

    /// <summary>
    /// Pushed with Unit.Default only after the reservation condition passes and the flow-limit call
    /// returns without throwing.
    /// </summary>
    public IObservable<Unit> TransitionReservationStudentPassStream { get; set; } = new Subject<Unit>();

    #region private

    private IPASMOCardListService BRIVARENCardListService_ { get; set; }

    private ITicketPurchaseService TicketPurchaseService_ { get; set; }

    private IRecoveryService RecoveryService_ { get; set; }

    private IWebAPI_Repository WebAPI_Repository_ { get; set; }

    /// <summary>
    /// Snapshot given to the constructor. Handlers read its PurchaseReservationStatus and
    /// SchoolPassReservationDeterStatus, and nothing in this class refreshes it.
    /// </summary>
    private CheckPurchaseReservationStatusResult ReservationStatus_ { get; set; }

    /// <summary>
    /// Loaded once in the constructor for the card idm current at that moment. Every condition
    /// check reads this value, so a card change after construction is not reflected unless the
    /// property is set again.
    /// </summary>
    public RailwayCommuterPassCondition RailwayCommuterPassCondition { get; set; }

    #endregion private

    #region 初期化

    /// <summary>
    /// Leaves every command, service and the condition null, so bindings get null commands.
    /// </summary>
    public RailSeasonPassMenuViewModel()
    { }

    public RailSeasonPassMenuViewModel(
        IPASMOCardListService brivarenCardListService,
        ITicketPurchaseService ticketPurchaseService,
        IRecoveryService recoveryService,
        CheckPurchaseReservationStatusResult reservationStatus,
        IWebAPI_Repository webAPI_Repository)
    {
        TicketPurchaseNewButtonClickCommand = ReactiveCommand.Create(TicketPurchaseNewButtonClickCommand_);
        ReservationStudentPassClickCommand = ReactiveCommand.Create(ReservationStudentPassClickCommand_);
        TicketPurchaseHistoryButtonClickCommand = ReactiveCommand.Create(TicketPurchaseHistoryButtonClickCommand_);
        EditButtonClickCommand = ReactiveCommand.Create(EditButtonClickCommand_);
        TicketRefundButtonClickCommand = ReactiveCommand.Create(TicketRefundButtonClickCommand_);
        TicketPurchaseContinueButtonClickCommand = ReactiveCommand.Create(TicketPurchaseContinueButtonClickCommand_);
        RailwayReservationButtonClickCommand = ReactiveCommand.Create<Task>(RailwayReservationButtonClickCommand_);
        BusReservationButtonClickCommand = ReactiveCommand.Create<Task>(BusReservationButtonClickCommand_);
        AnnounceButtonClickCommand = ReactiveCommand.Create(AnnounceButtonClickCommand_);

        var idm = AppState.GetInstance().CurrentBRIVARENCardIdm;
        this.BRIVARENCardListService_ = brivarenCardListService;
        this.TicketPurchaseService_ = ticketPurchaseService;
        this.RecoveryService_ = recoveryService;
        this.ReservationStatus_ = reservationStatus;
        this.WebAPI_Repository_ = webAPI_Repository;
        this.RailwayCommuterPassCondition = this.BRIVARENCardListService_.LoadRailwayCommuterPassCondition(idm);
    }

    #endregion 初期化

    #region メンバ

    #region メニューボタン

    /// <summary>
    /// 「新規発行ボタン」をクリックしたら、以下の処理を実行します。
    /// </summary>
    private void TicketPurchaseNewButtonClickCommand_()
    {
        // ページ遷移　SeasonPassNewView 新規発行
        this.ExecTransitionStreamOnNext(
            TransitionSeasonPassMenuSelectTypeStream,
            TransitionSeasonPassMenuSelectTypeStream_TransitionType.New);
    }

    /// <summary>
    /// 「購入履歴ボタン」をクリックしたら、以下の処理を実行します。
    /// </summary>
    private async void TicketPurchaseHistoryButtonClickCommand_()
    {
        // バックグンドでタスク実行（busy指示）
        await ExecuteBusyBackGroundTask(async () =>
        {
            // Computed before the condition check and passed as its last argument, so the
            // readiness query runs even when the check then fails.
            bool checkReadyToPay = await IsReadyToPayAsync();

            // 前提条件までに一致しない場合、処理終了
            var errorMessage = await PassMenuConditionUtil.CheckHistoryCondition(
                RailwayCommuterPassCondition, ReservationStatus_.PurchaseReservationStatus,
                BRIVARENCardListService_.LoadRailwayCommuterPass(AppState.GetInstance().CurrentBRIVARENCardIdm)?.UsingFlg ?? 0,
                checkReadyToPay);
            // A null pass from LoadRailwayCommuterPass reaches the check as UsingFlg 0 through the
            // ?? above. A false Result shows ErrorMessage with an empty title and returns before
            // any pass info request.
            if (!errorMessage.Result)
            {
                ShowMessageDialog("", errorMessage.ErrorMessage);
                return;
            }

            // Requests history pass info with the Rail distinguisher, even though the payload may
            // switch the mode to Bus below.
            var response = await TicketPurchaseService_.GetPassInfoForHistory(BRIVAREN.WebAPI.GetPassInfo.eTicketDistinguish.Rail);

            // Must run before the CommuterPassMode test below, because that test reads AppState
            // after this call. Moving it later would make the Bus check see the previous mode.
            GetPassInfoResponseUtil.ChangeCommuterPassModeByGetPassInfoResponse(response.Payload);

            // 路線バスの時 運賃改定案内を表示
            if (AppState.GetInstance().CommuterPassMode == AppState.CommuterPassModeState.Bus
                && !string.IsNullOrEmpty(response.Payload.busPassBuyInfo.FareRevisionGuidance))
            {
                // Awaited, so the transition below waits for the interaction handler to finish.
                // For example, in Rail mode, or in Bus mode with empty guidance, no dialog appears
                // and the transition follows at once.
                await MessageDialogInteraction.Handle(new MessageDialogInteractionArgs(response.Payload.busPassBuyInfo.FareRevisionGuidance, "", "OK"));
            }

            // 通勤定期券購入履歴情報　変数に保存
            var ticketPurchaseHistoryContext = new TicketPurchaseHistoryContext(response.Payload, ReservationStatus_.SchoolPassReservationDeterStatus)
            { ProcessType = TicketPurchaseHistoryContext.eProcessType.History };

            // ページ遷移　定期券購入確認（購入履歴から）
            ((Subject<TicketPurchaseHistoryContext>)TransitionTicketPurchaseHistoryPreConfirmStream)
                .OnNext(ticketPurchaseHistoryContext);
        }, true);
    }

    /// <summary>
    /// 「定期券予約ボタン」をクリックしたら、以下の処理を実行します。
    /// </summary>
    private async void ReservationStudentPassClickCommand_()
    {
        // バックグンドでタスク実行（busy指示）
        await ExecuteBusyBackGroundTask(async () =>
        {

            // 前提条件までに一致しない場合、処理終了
            var checkResult = PassMenuConditionUtil.CheckReservationCondition(
                ReservationStatus_.SchoolPassReservationDeterStatus,
                RailwayCommuterPassCondition,
                ReservationStatus_.PurchaseReservationStatus);
            // Unlike the other checks, CheckReservationCondition is called synchronously and takes
            // no ready-to-pay flag.
            if (!checkResult.Result)
            {
                ShowMessageDialog("", checkResult.ErrorMessage);
                return;
            }
            // Awaited before the transition. If this call throws, the exception leaves the lambda
            // and TransitionReservationStudentPassStream is never pushed.
            await this.WebAPI_Repository_.CheckFlowLimitForTrainStudentPassAsync();
            this.ExecTransitionStreamOnNext(TransitionReservationStudentPassStream, Unit.Default);
        }, true);
    }

    /// <summary>
    /// 　「範囲を変更するボタン」をクリックしたら、以下の処理を実行します。
    /// </summary>
    private void EditButtonClickCommand_()
    {
        //　ページ遷移　SeasonPassNewView　｜　範囲変更
        this.ExecTransitionStreamOnNext(
            TransitionSeasonPassMenuSelectTypeStream,
            TransitionSeasonPassMenuSelectTypeStream_TransitionType.SectionChange);
    }

    /// <summary>
    /// 「払戻ボタン」をクリックしたら、以下の処理を実行します。
    /// </summary>
    private async void TicketRefundButtonClickCommand_()
    {
        // バックグンドでタスク実行（busy指示）
        await ExecuteBusyBackGroundTask(async () =>
        {
            // 前提条件までに一致しない場合、処理終了
            var checkResult = await PassMenuConditionUtil.CheckRefundCondition(RailwayCommuterPassCondition);
            // The refund check takes only the card condition, with no reservation status or
            // ready-to-pay flag.
            if (!checkResult.Result)
            {
                ShowMessageDialog("", checkResult.ErrorMessage);
                return;
            }

            // 払戻のために定期券情報を取得
            var response = await TicketPurchaseService_.GetPassInfoForRefund(BRIVAREN.WebAPI.GetPassInfo.eTicketDistinguish.Rail);
            // Updates the mode before the refund context is built, matching the order in the other
            // pass info handlers.
            GetPassInfoResponseUtil.ChangeCommuterPassModeByGetPassInfoResponse(response.Payload);

            // 払戻情報
            var ticketRefundContext = new TicketRefundContext(response.Payload);

            // 払戻方法判定
            switch (response.Payload.railwayRefundInfo.TransferAccountFlg)
            {
                // "0" means a card refund. For example, CardMode Credit gives RefundType
                // CreditCard and a push onto the credit stream, and credittkn gives
                // CreditCardToken on the same stream.
                case "0": // クレジット払戻
                    if (response.Payload.railwayRefundInfo.CardMode == BRIVAREN.WebAPI.GetPassInfo.eCardMode.Credit)
                    {
                        ticketRefundContext.RefundType = TicketRefundContext.eRefundType.CreditCard;
                    }
                    else if (response.Payload.railwayRefundInfo.CardMode == BRIVAREN.WebAPI.GetPassInfo.eCardMode.credittkn)
                    {
                        ticketRefundContext.RefundType = TicketRefundContext.eRefundType.CreditCardToken;
                    }
                    else if (response.Payload.railwayRefundInfo.CardMode == BRIVAREN.WebAPI.GetPassInfo.eCardMode.Payment)
                    {
                        ticketRefundContext.RefundType = TicketRefundContext.eRefundType.GooglePay;
                    }
                    else
                    {
                        // Any other CardMode throws before anything is pushed, so neither refund
                        // view opens.
                        throw new Exception("getPassInfo : CardMode不正");
                    }
                    // クレジット払戻情報確認画面へ遷移
                    ((Subject<TicketRefundContext>)TransitionRefundCreditViewStream)
                        .OnNext(ticketRefundContext);
                    break;
                // "1" always takes the bank path, whatever CardMode holds.
                case "1": // 銀行振込
                    ticketRefundContext.RefundType = TicketRefundContext.eRefundType.Bank;
                    // 銀行振込情報入力画面へ遷移
                    ((Subject<TicketRefundContext>)TransitionRefundBankViewStream)
                        .OnNext(ticketRefundContext);
                    break;
                // Any other flag value, including null (a null string switch lands on default),
                // throws instead of navigating.
                default:// Out of range TransferAccountFlg.
                    throw new Exception("getPassInfo : TransferAccountFlg不正");
            }
        }, true);
    }

    /// <summary>
    /// 「継続購入ボタン」をクリックしたら、以下の処理を実行します。
    /// </summary>
    private async void TicketPurchaseContinueButtonClickCommand_()
    {
        // バックグンドでタスク実行（busy指示）
        await ExecuteBusyBackGroundTask(async () =>
        {
            // As in the history handler, readiness is evaluated first and passed into
            // CheckContinueCondition even if the check then fails.
            bool checkReadyToPay = await IsReadyToPayAsync();

            // 前提条件までに一致しない場合、処理終了
            var checkResult = await PassMenuConditionUtil.CheckContinueCondition(RailwayCommuterPassCondition, ReservationStatus_.PurchaseReservationStatus, checkReadyToPay);
            if (!checkResult.Result)
            {
                ShowMessageDialog("", checkResult.ErrorMessage);
                return;
            }

            // Same fetch, mode update and Bus fare guidance sequence as the history handler, but
            // through GetPassInfoForContinue.
            var response = await TicketPurchaseService_.GetPassInfoForContinue(BRIVAREN.WebAPI.GetPassInfo.eTicketDistinguish.Rail);

            GetPassInfoResponseUtil.ChangeCommuterPassModeByGetPassInfoResponse(response.Payload);

            // 路線バスの時 運賃改定案内を表示
            if (AppState.GetInstance().CommuterPassMode == AppState.CommuterPassModeState.Bus
                && !string.IsNullOrEmpty(response.Payload.busPassBuyInfo.FareRevisionGuidance))
            {
                await MessageDialogInteraction.Handle(new MessageDialogInteractionArgs(response.Payload.busPassBuyInfo.FareRevisionGuidance, "", "OK"));
            }

            // ProcessType Continue is what separates this context from the history one, which is
            // built from the same payload type.
            var ticketPurchaseHistoryContext = new TicketPurchaseHistoryContext(response.Payload, ReservationStatus_.SchoolPassReservationDeterStatus)
            { ProcessType = TicketPurchaseHistoryContext.eProcessType.Continue };

            // ページ遷移　定期券購入確認（継続から）
            ((Subject<TicketPurchaseHistoryContext>)TransitionTicketContinuePreConfirmStream)
                .OnNext(ticketPurchaseHistoryContext);
        },
        true);
    }

    /// <summary>
    /// 「AnnounceButtonClickCommand 」をクリックしたら、以下の処理を実行します。
    /// 「新着のお知らせをタップしたら、メッセージを表示する」
    /// </summary>
    private void AnnounceButtonClickCommand_()
    {
        // Pushes onto the base class subject directly, not through ExecTransitionStreamOnNext.
        this.TransitionAnnounceSubject_.OnNext(Unit.Default);
    }
    #endregion

    #region 予約証引換

    /// <summary>
    /// 鉄道の「予約証引換」をクリックしたら、以下の処理を実行します。
    ///   予約審査サービスへ問い合わせ、予約判定を確認します。
    ///     結果（購入or区変or再発or再発継続）や画面表示に必要な電文を取得し次画面へ渡します。
    /// </summary>
    /// <returns></returns>
    private async Task RailwayReservationButtonClickCommand_()
    {
        // Differs from the bus handler only in passing Rail to CheckReservationPassInfo.
        await ExecuteBusyBackGroundTask(async () =>
        {
            var idm = AppState.GetInstance().CurrentBRIVARENCardIdm;
            // 定期券予約情報　鉄道の予約審査サーバへ問い合わせ
            var reserveResult = await RecoveryService_.CheckReservationPassInfo(
                idm, BRIVAREN.WebAPI.GetPassInfo.eTicketDistinguish.Rail);

            // 予約状態の判定
            switch (reserveResult.Type)
            {
                // The two reserve types go to TransitTicketPurchaseReserved and the two reissue
                // types go to TransitTicketReissue. Any other Type has no case, so the task ends
                // with no transition and no message.
                case eReservationType.ReservePurchase: // 予約サービス購入
                    TransitTicketPurchaseReserved(
                        reserveResult.PassInfoResponse,
                        TicketPurchaseReservedContext.eProcessType.ReservePurchase);
                    break;
                case eReservationType.ReserveSectionChange: // 予約サービス区間変更
                    TransitTicketPurchaseReserved(
                        reserveResult.PassInfoResponse,
                        TicketPurchaseReservedContext.eProcessType.ReserveSectionChange);
                    break;
                case eReservationType.Reissue: // 再発行
                    TransitTicketReissue(
                        reserveResult.PassInfoResponse,
                        TicketReissueContext.eProcessType.Reissue);
                    break;
                case eReservationType.ReissueContinue: // 再発行継続
                    TransitTicketReissue(
                        reserveResult.PassInfoResponse,
                        TicketReissueContext.eProcessType.ReissueContinue);
                    break;
            }
        }, true);
    }

    /// <summary>
    /// バスの「予約証引換」をクリックしたら、以下の処理を実行します。
    ///   予約審査サービスへ問い合わせ、予約判定を確認します。
    ///     結果（購入or区変or再発or再発継続）や画面表示に必要な電文を取得し次画面へ渡します。
    /// </summary>
    /// <returns></returns>
    private async Task BusReservationButtonClickCommand_()
    {
        // Same flow as the railway handler, with Bus as the ticket distinguisher sent to the
        // reservation check.
        await ExecuteBusyBackGroundTask(async () =>
        {
            var idm = AppState.GetInstance().CurrentBRIVARENCardIdm;
            // 定期券予約情報　バスの予約審査サーバへ問い合わせ
            var reserveResult = await RecoveryService_.CheckReservationPassInfo(
                idm, BRIVAREN.WebAPI.GetPassInfo.eTicketDistinguish.Bus);

            // 予約状態の判定
            switch (reserveResult.Type)
            {
                case eReservationType.ReservePurchase: // 予約サービス購入
                    TransitTicketPurchaseReserved(
                        reserveResult.PassInfoResponse,
                        TicketPurchaseReservedContext.eProcessType.ReservePurchase);
                    break;
                case eReservationType.ReserveSectionChange: // 予約サービス区間変更
                    TransitTicketPurchaseReserved(
                        reserveResult.PassInfoResponse,
                        TicketPurchaseReservedContext.eProcessType.ReserveSectionChange);
                    break;
                case eReservationType.Reissue: // 再発行
                    TransitTicketReissue(
                        reserveResult.PassInfoResponse,
                        TicketReissueContext.eProcessType.Reissue);
                    break;
                case eReservationType.ReissueContinue: // 再発行継続
                    TransitTicketReissue(
                        reserveResult.PassInfoResponse,
                        TicketReissueContext.eProcessType.ReissueContinue);
                    break;
            }
        }, true);
    }

    /// <summary>
    /// 定期券予約結果から次画面への遷移。
    /// </summary>
    /// <param name="getPassInfoResponse"></param>
    /// <param name="processType"></param>
    private void TransitTicketPurchaseReserved(
        BRIVAREN.WebAPI.GetPassInfo.ResponsePayload getPassInfoResponse,
        TicketPurchaseReservedContext.eProcessType processType)
    {
        // The context is built from the payload and then given the ProcessType from the
        // reservation result, so the same payload can open either purchase or section-change
        // confirmation.
        var reserveContext = new TicketPurchaseReservedContext(getPassInfoResponse);
        reserveContext.ProcessType = processType;
        // Runs after the context is built but before the push, so subscribers see the mode already
        // updated for this payload.
        GetPassInfoResponseUtil.ChangeCommuterPassModeByGetPassInfoResponse(getPassInfoResponse);
        // 予約情報　確認画面に遷移
        ((Subject<TicketPurchaseReservedContext>)TransitionTicketPurchaseReservedStream)
            .OnNext(reserveContext);
    }

    /// <summary>
    /// 定期券再発行遷移。
    /// </summary>
    /// <param name="getPassInfoResponse"></param>
    /// <param name="processType"></param>
    private void TransitTicketReissue(
        BRIVAREN.WebAPI.GetPassInfo.ResponsePayload getPassInfoResponse,
        TicketReissueContext.eProcessType processType)
    {
        // 再発行定期券情報
        var ticketReissueContext = new TicketReissueContext();
        // Unlike the reserved context, the payload is set through a property after construction
        // rather than passed to the constructor.
        ticketReissueContext.ProcessType = processType;
        ticketReissueContext.GetPassInfoResponse = getPassInfoResponse;
        // Called before the push so subscribers of the reissue stream see the mode already updated
        // for this payload.
        GetPassInfoResponseUtil.ChangeCommuterPassModeByGetPassInfoResponse(getPassInfoResponse);

        // 再発行確認画面に遷移
        ((Subject<TicketReissueContext>)TransitionTicketReissueStream)
            .OnNext(ticketReissueContext);
    }
    #endregion

    #endregion メンバ
}
