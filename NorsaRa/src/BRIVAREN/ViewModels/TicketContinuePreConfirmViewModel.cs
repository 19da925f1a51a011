/*
 * Backs the screen shown just before a pass continuation. The constructor stores the shared
 * context, then Init_ builds CommuterPassInfo from its pass-info response for the current app-wide
 * commuter pass mode. The next command forwards the same context object, unchanged, to the
 * date-select transition stream.
 */
using System;
using BRIVAREN.ViewModels.Base;
using ReactiveUI;
using BRIVAREN.Models;
using System.Reactive.Subjects;
using BRIVAREN.Util;

namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// 継続手続き直前確認画面のイベント
    /// </summary>
    public class TicketContinuePreConfirmViewModel : BRIVARENViewModelBase
    {
        //  トランジション
        public IObservable<TicketPurchaseHistoryContext> TransitionTicketContinueDateSelectStream { get; set; } = new Subject<TicketPurchaseHistoryContext>();

        //  情報

        /// <summary>
        /// ビューモデル上で持ち回る情報オブジェクト
        /// </summary>
        TicketPurchaseHistoryContext TicketContinueContext_
        {
            // This same object is passed on to the date-select screen.
            get;
            set;
        }

        /// <summary>
        ///  SubViewModel：継続予定期間情報
        /// </summary>
        public BRIVAREN.Models.CommuterPassInfo CommuterPassInfo { get; set; }

        //  EventHandler,Command
        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> NextButtonClickCommand { get; private set; }

        /// <summary>
        /// Leaves the context, the command and CommuterPassInfo unset.
        /// </summary>
        public TicketContinuePreConfirmViewModel()
        {
        }

        public TicketContinuePreConfirmViewModel(TicketPurchaseHistoryContext ticketContinueContext)
        {
            TicketContinueContext_ = ticketContinueContext;
            NextButtonClickCommand = ReactiveCommand.Create(NextButtonClickCommand_);

            // Runs after the context is assigned, because Init_ reads its GetPassInfoResponse.
            Init_();
        }

        private void Init_()
        {
            var appState = AppState.GetInstance();
            // 引数から、CommuterPassInfoを取得する
            CommuterPassInfo = GetPassInfoResponseUtil.GetContinuePreCommuterPassInfo(TicketContinueContext_.GetPassInfoResponse, appState.CommuterPassMode);
        }

        /// <summary>
        /// 次へボタンクリック
        /// </summary>
        private void NextButtonClickCommand_()
        {
            //  継続終了日付選択画面にトランジション
            ((Subject<TicketPurchaseHistoryContext>)TransitionTicketContinueDateSelectStream).OnNext(TicketContinueContext_);
        }

    }
}
