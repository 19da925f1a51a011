/*
 * Runs a confirmed ticket refund and then signals the screen to move on. ExecuteTicketRefund wraps
 * its work in ExecuteBusyBackGroundTask. In Railway mode it first checks the punching state. It
 * then calls the purchase service with the context from the two-argument constructor and pushes
 * one value on RefundCompleteStream.
 */
using BRIVAREN.ViewModels.Base;
using NorsaRa.Services;
using BRIVAREN.Models;
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using NorsaRa.Utils;

namespace NorsaRa.ViewModels
{
    public class TicketRefundFinalConfirmViewModel : BRIVARENViewModelBase
    {
        TicketRefundContext TicketRefundContext_
        {
            get;
            set;
        }

        ITicketPurchaseService TicketPurchaseService_
        {
            get;
            set;
        } = null!;

        /// <summary>
        /// Created as a Subject but exposed as IObservable. ExecuteTicketRefund casts it back to
        /// emit, so this property must keep holding a Subject.
        /// </summary>
        public IObservable<System.Reactive.Unit> RefundCompleteStream { get; set; } = new System.Reactive.Subjects.Subject<System.Reactive.Unit>();

        public TicketRefundFinalConfirmViewModel()
        {

        }

        public TicketRefundFinalConfirmViewModel(TicketRefundContext ticketRefundContext, ITicketPurchaseService ticketPurchaseService)
        {
            TicketRefundContext_ = ticketRefundContext;
            TicketPurchaseService_ = ticketPurchaseService;
        }

        public async Task ExecuteTicketRefund()
        {
            await ExecuteBusyBackGroundTask(async () =>
            {
                if (AppState.GetInstance().CommuterPassMode == AppState.CommuterPassModeState.Railway)
                {
                    // 鉄道系チェック
                    var checkResult = await PassMenuConditionUtil.CheckPunchingState();
                    // A failed check shows its error message and returns before the refund call,
                    // so RefundCompleteStream does not fire.
                    if (checkResult.Result == false)
                    {
                        ShowMessageDialog(string.Empty, checkResult.ErrorMessage);
                        return;
                    }
                }

                // The completion value is emitted only after this await finishes; if the refund
                // throws, the emit is not reached.
                await TicketPurchaseService_.TicketRefundAsync(TicketRefundContext_);

                // 払戻完了画面に遷移
                (RefundCompleteStream as System.Reactive.Subjects.Subject<System.Reactive.Unit>)!.OnNext(System.Reactive.Unit.Default);

            }, true);
        }
    }
}
