/*
 * Shows a ticket from the purchase history before a continued purchase and forwards to the date
 * selection screen. The constructor stores the history context, then Init_ builds the display info
 * from the context's pass-info response and the app's commuter-pass mode. The next button emits
 * the unchanged context on the transition stream.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using ReactiveUI;
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;

namespace NorsaRa.ViewModels;

/// <summary>
/// [鉄道・連絡チケット 購入] 購入履歴からの継続購入(入場券)画面
/// </summary>
public class TicketPurchaseHistoryPreConfirmViewModel : BRIVARENViewModelBase
{
    #region Data

    /// <summary>
    /// [鉄道・連絡チケット] 購入履歴からの継続購入Context
    /// </summary>
    private TicketPurchaseHistoryContext TicketPurchaseHistoryContext_ { get; set; }

    /// <summary>
    /// 金額指定、区間指定, 10枚券、連絡の情報
    /// </summary>
    public CommuterPassInfo CommuterPassInfo { get; set; }

    #endregion
    
    #region Command

    public ReactiveCommand<Unit, Unit> NextButtonClickCommand { get; private set; }
    #endregion

    #region Event
    /// <summary>
    /// [鉄道・連絡チケット 購入] 日付選択画面 に遷移する
    /// </summary>
    public IObservable<TicketPurchaseHistoryContext> TransitionTicketPurchaseHistoryDateSelectStream { get; set; } = new Subject<TicketPurchaseHistoryContext>();
    #endregion

    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    public TicketPurchaseHistoryPreConfirmViewModel()
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="ticketContinueContext">[鉄道・連絡チケット] 購入履歴からの継続購入Context</param>
    public TicketPurchaseHistoryPreConfirmViewModel(TicketPurchaseHistoryContext ticketContinueContext)
    {
        TicketPurchaseHistoryContext_ = ticketContinueContext;

        // [鉄道・連絡チケット] 購入履歴からの継続購入(入場券)画面 "次へ" Button
        NextButtonClickCommand = ReactiveCommand.Create(NextButtonClickCommand_);

        // Runs after the context is stored because it reads GetPassInfoResponse from it. The
        // parameterless constructor skips it and leaves CommuterPassInfo null.
        Init_();
    }
    #endregion

    private void Init_()
    {
        var appState = AppState.GetInstance();

        // The response is null-forgiven, so the context is expected to carry one when this screen
        // is built.
        CommuterPassInfo = GetPassInfoResponseUtil.GetContinuePreCommuterPassInfo(TicketPurchaseHistoryContext_.GetPassInfoResponse!,appState.CommuterPassMode);

        // Set after the info is built, so it overrides whatever GetContinuePreCommuterPassInfo
        // chose for term visibility.
        CommuterPassInfo.IsVisibleTerm = false; //期間見せない

    }

    #region Method

    /// <summary>
    /// [鉄道・連絡チケット 購入] 購入履歴からの継続購入(入場券)画面より、
    /// TicketPurchaseHistoryDateSelectViewModelへ遷移するTransitionStreamのヒモ付け
    /// </summary>
    private void NextButtonClickCommand_()
    {
        (TransitionTicketPurchaseHistoryDateSelectStream as Subject<TicketPurchaseHistoryContext>)!.OnNext(TicketPurchaseHistoryContext_);
    }

    #endregion
}
