/*
 * Confirms deletion of a pass reservation. It asks the ticket purchase service to delete it inside
 * a busy background task and then emits on TicketPurchaseReservedCancelStream so the view can
 * react.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using ReactiveUI;
using NorsaRa.Services;
using BRIVAREN.ViewModels.Base;

namespace NorsaRa.ViewModels;

/// <summary>
/// [鉄道・連絡チケット 購入] 予約内容削除確認画面
/// </summary>
public class TicketPurchaseReservedCancelViewModel : BRIVARENViewModelBase
{
    #region Service
    /// <summary>
    /// BRIVAREN Ticket購入サービスクラス
    /// </summary>
    private ITicketPurchaseService TicketPurchaseService_ { get; set; }

    #endregion

    #region Event

    /// <summary>
    /// 予約内容削除完了時のObservable
    /// </summary>
    public IObservable<Unit> TicketPurchaseReservedCancelStream { get; set; } = new Subject<Unit>();

    #endregion
   
    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    public TicketPurchaseReservedCancelViewModel()
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="ticketPurchaseService">BRIVAREN Ticket購入サービス</param>
    public TicketPurchaseReservedCancelViewModel(ITicketPurchaseService ticketPurchaseService)
    {
        // Only this constructor sets the service; the parameterless one leaves it null, so
        // DeletePassReservationAsync depends on this one.
        TicketPurchaseService_ = ticketPurchaseService;
    }

    #endregion

    #region Method

    /// <summary>
    /// [鉄道・連絡チケット 購入] 予約内容削除確認画面 
    /// DeletePassReservationのWebAPI呼出
    /// </summary>
    public async Task DeletePassReservationAsync()
    {
        await ExecuteBusyBackGroundTask(async () => 
        {
            // The stream fires only after the deletion completes without throwing. It is emitted
            // by casting the exposed observable back to its Subject.
            await TicketPurchaseService_.DeletePassReservationAsync();
            (TicketPurchaseReservedCancelStream as Subject<Unit>)!.OnNext(Unit.Default);
        });
    }
    #endregion
}
