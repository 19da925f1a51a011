/*
 * Backs the commuter pass reissue confirmation screen. The constructor stores the reissue context
 * and the purchase service. It then reads the pass details and the reissue notice for the current
 * AppState mode out of the context's GetPassInfoResponse. TicketPurchase runs the reissue inside
 * ExecuteBusyBackGroundTask and, on success, signals TransitionReissueCompleteStream so the view
 * can move on.
 */
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Services;
using NorsaRa.Utils;
using ReactiveUI;
using System.Reactive;
using System.Reactive.Subjects;

namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// 再発行画面viewModel（確認）
    /// </summary>
    public class TicketReissueConfirmViewModel : BRIVARENViewModelBase
    {
        public ReactiveCommand<Unit, Unit> PaymentButtonClickCommand { get; private set; }

        /// <summary>
        /// 定期券情報（表示用）
        /// </summary>
        public CommuterPassInfo PurchaseCommuterPassInfo { get; set; }
        /// <summary>
        /// 購入トランザクション関連のサービス
        /// </summary>
        public ITicketPurchaseService TicketPurchaseService_ { get; set; }

        /// <summary>
        /// 再発行お知らせ
        /// </summary>
        public String OmittedTerm { get; set; }

        /// <summary>
        /// 再発行情報
        /// </summary>
        private TicketReissueContext TicketReissueContext_ { get; set; }


        /// <summary>
        /// クレジットカード画面表示を促すストリーム
        /// </summary>
        public IObservable<Unit> TransitionCreditCardSelectStream { get; set; } = new Subject<Unit>();

        /// <summary>
        /// 再発行完了画面表示を促すストリーム
        /// </summary>
        public IObservable<Unit> TransitionReissueCompleteStream { get; set; } = new Subject<Unit>();


        public TicketReissueConfirmViewModel() { }
        public TicketReissueConfirmViewModel(TicketReissueContext ticketReissueContext, ITicketPurchaseService ticketPurchaseService)
        {
            TicketReissueContext_ = ticketReissueContext;
            TicketPurchaseService_ = ticketPurchaseService;
            Init_();
        }
        /// <summary>
        /// 初期化
        /// </summary>
        private void Init_()
        {
            // Init_ must run after both fields are set, since it reads TicketReissueContext_. Only
            // the railway and bus modes fill OmittedTerm; any other mode leaves it null.
            var appState = AppState.GetInstance();
            PurchaseCommuterPassInfo = GetCommuterPassInfo();
            //再発行お知らせ取得
            if (appState.CommuterPassMode == AppState.CommuterPassModeState.RailWay)
            {
                OmittedTerm = TicketReissueContext_.GetPassInfoResponse.railwayPassBuyInfo.OmittedTerm;

            }
            else if (appState.CommuterPassMode == AppState.CommuterPassModeState.Bus)
            {
                OmittedTerm = TicketReissueContext_.GetPassInfoResponse.busPassBuyInfo.OmittedTerm;
            }
         }

        /// <summary>
        /// 購入される定期券の情報取得
        /// </summary>
        private CommuterPassInfo GetCommuterPassInfo()
        {
            var appState = AppState.GetInstance();
            // Pass details come from the same response as OmittedTerm, selected by the current
            // mode.
            return GetPassInfoResponseUtil.GetPurchaseCommuterPassInfo(TicketReissueContext_.GetPassInfoResponse, appState.CommuterPassMode);
        }
        /// <summary>
        /// 再発行購入処理
        /// </summary>
        public async Task TicketPurchase()
        {

            await ExecuteBusyBackGroundTask(async () =>
            {
                // 現在のモードが鉄道の場合、事前に精算済みか確認しておく
                var appState = AppState.GetInstance();
                if (appState.CommuterPassMode == AppState.CommuterPassModeState.RailWay)
                {
                    // In railway mode, a failed punching-state check shows its message and returns
                    // before any reissue call, so no completion event is sent.
                    var result = await PassMenuConditionUtil.CheckPunchingState();
                    if (!result.Result)
                    {
                        ShowMessageDialog(string.Empty, result.ErrorMessage);
                        return;
                    }
                }

                // The process type picks the processing type sent with the reissue request. The
                // completion event follows the await, so it fires only if TicketReissueAsync
                // completes without throwing. A process type outside the two cases does nothing.
                switch (TicketReissueContext_.ProcessType)
                {
                    case TicketReissueContext.eProcessType.Reissue:
                        await TicketPurchaseService_.TicketReissueAsync(WebAPI.PassPurchase.eProcessingType.CommuterpassReissue);
                        (TransitionReissueCompleteStream as Subject<Unit>).OnNext(Unit.Default);
                        break;
                    case TicketReissueContext.eProcessType.ReissueContinue:
                        //継続
                        await TicketPurchaseService_.TicketReissueAsync(WebAPI.PassPurchase.eProcessingType.CommuterpassReissueContinue);
                        (TransitionReissueCompleteStream as Subject<Unit>).OnNext(Unit.Default);
                        break;

                }
            }, true);


        }
    }
}
