/*
 * Routes the refund notes screen's Next button to the following screen, based on the refund type
 * in the context passed to the constructor. The view subscribes to the two transition streams, and
 * each event carries the same context object onward. Bank goes to bank account entry, while
 * CreditCard, GooglePay and CreditCardToken go straight to confirmation.
 */
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using ReactiveUI;
using System.Reactive;
using System.Reactive.Subjects;

namespace BRIVAREN.ViewModels
{
    public class TicketRefundNotesViewModel : BRIVARENViewModelBase
    {
        public ReactiveCommand<Unit, Unit> NextButtonClickCommand { get; private set; }


        private TicketRefundContext TicketRefundContext { get; set; }

        /// <summary>
        /// Declared as IObservable but it must hold a Subject, because the Next handler casts it
        /// back in order to push events.
        /// </summary>
        public IObservable<TicketRefundContext> TransitionTicketRefundConfirmStream { get; set; } = new Subject<TicketRefundContext>();
        public IObservable<TicketRefundContext> TransitionTicketRefundBankSelectStream { get; set; } = new Subject<TicketRefundContext>();

        /// <summary>
        /// Creates no command and no context; only the other constructor makes a working instance.
        /// </summary>
        public TicketRefundNotesViewModel() { 
        }
        public TicketRefundNotesViewModel(TicketRefundContext ticketRefundContext)
        {
            NextButtonClickCommand = ReactiveCommand.Create(NextButtonClickCommand_);

            // 払戻画面情報取得
            TicketRefundContext = ticketRefundContext;
        }
        /// <summary>
        /// A refund type outside the four cases emits nothing, so the screen stays where it is.
        /// </summary>
        private void NextButtonClickCommand_()
        {
            switch (TicketRefundContext.RefundType)
            {
               case TicketRefundContext.eRefundType.CreditCard:
                    (TransitionTicketRefundConfirmStream as Subject<TicketRefundContext>).OnNext(TicketRefundContext);
                    break;
                case TicketRefundContext.eRefundType.Bank:
                    (TransitionTicketRefundBankSelectStream as Subject<TicketRefundContext>).OnNext(TicketRefundContext);
                    break;
                case TicketRefundContext.eRefundType.GooglePay:
                    (TransitionTicketRefundConfirmStream as Subject<TicketRefundContext>).OnNext(TicketRefundContext);
                    break;
                case TicketRefundContext.eRefundType.CreditCardToken:
                    (TransitionTicketRefundConfirmStream as Subject<TicketRefundContext>).OnNext(TicketRefundContext);
                    break;
            }
            
        }


    }
}
