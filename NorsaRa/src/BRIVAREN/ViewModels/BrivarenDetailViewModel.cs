/*
 * Backs a card detail screen. The constructor reads the current card identifier from the shared
 * app state, loads the card info and the railway and bus commuter passes through the injected
 * service, and fills the display texts once. Each button command pushes a unit onto an inherited
 * transition subject. The bus point and last-use history commands first await a web API flow-limit
 * check inside the inherited busy background task, and push only after that check finishes.
 */
using System;
using Android.App;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Services;
using ReactiveUI;

namespace BRIVAREN.ViewModels;

using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;

public class BrivarenDetailViewModel : BRIVARENViewModelBase
{
    /// <summary>
    /// Raw card id as loaded; the display form with spaces is kept separately in CardIdText_.
    /// </summary>
    string CardId_;
    string CardIdText_;
    string CardTypeText_;
    string BalanceText_;
    string RailWayPathText_;
    string BusPathText_;

    IPASMOCardListService BRIVARENCardListService_ { get; set; }

    public BRIVARENInfo BRIVARENInfo { get; set; }
    public RailwayCommuterPass RailwayCommuterPass { get; set; }
    public BusCommuterPass BusCommuterPass { get; set; }

    public string CardId
    {
        get => CardId_;
        // Setting the raw id also recomputes the spaced display text, which raises its own change
        // notification; the raw id itself raises none.
        set
        {
            CardId_ = value;
            CardIdText = SplitCardId(value);
        }
    }

    public string CardIdText
    {
        get => CardIdText_;
        internal set => this.RaiseAndSetIfChanged(ref CardIdText_, value);
    }

    public string CardTypeText
    {
        get => CardTypeText_;
        set => this.RaiseAndSetIfChanged(ref CardTypeText_, value);
    }

    public string BalanceText
    {
        get => BalanceText_;
        set => this.RaiseAndSetIfChanged(ref BalanceText_, value);
    }

    public string RailWayPathText
    {
        get => RailWayPathText_;
        set => this.RaiseAndSetIfChanged(ref RailWayPathText_, value);
    }

    public string BusPathText 
    { 
        get => BusPathText_;
        set => this.RaiseAndSetIfChanged(ref BusPathText_, value);
    }

    public ReactiveCommand<Unit, Unit> TicketPurchaseButtonClickCommand { get; private set; }
    public ReactiveCommand<Unit, Unit> BusPointButtonClickCommand { get; private set; }
    public ReactiveCommand<Unit, Unit> LastUseHistoryButtonClickCommand { get; private set; }
    public ReactiveCommand<Unit, Unit> BusPassButtonClickCommand { get; private set; }
    public ReactiveCommand<Unit, Unit> RailPassButtonClickCommand { get; private set; }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public BrivarenDetailViewModel()
    {

    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public BrivarenDetailViewModel(IPASMOCardListService brivarenCardListService)
    {
        TicketPurchaseButtonClickCommand = ReactiveCommand.Create(OnTicketPurchaseButtonClickCommand);
        BusPointButtonClickCommand = ReactiveCommand.Create(OnBusPointButtonClick);
        LastUseHistoryButtonClickCommand = ReactiveCommand.Create(OnLastUseHistoryButtonClick);
        BusPassButtonClickCommand = ReactiveCommand.Create(OnBusPassButtonClick);
        RailPassButtonClickCommand = ReactiveCommand.Create(OnRailPassButtonClick);
        // The identifier is read once here, so later changes to the app state do not refresh this
        // view model.
        var CurrentBRIVARENCardIdm = AppState.GetInstance().CurrentBRIVARENCardIdm;

        BRIVARENCardListService_ = brivarenCardListService;
        BRIVARENInfo = BRIVARENCardListService_.LoadBrivarenInfoByRealm(CurrentBRIVARENCardIdm);
        RailwayCommuterPass = BRIVARENCardListService_.LoadRailwayCommuterPass(CurrentBRIVARENCardIdm);
        BusCommuterPass = BRIVARENCardListService_.LoadBusCommuterPass(CurrentBRIVARENCardIdm);

        // Writes the backing field directly, so no change notification is raised; this suits the
        // constructor, before any binding. A balance of 12345 gives "￥12,345", and with no card
        // info the text is "￥0".
        BalanceText_ = $"￥{BRIVARENInfo?.Balance ?? 0:#,0}";

        if (BRIVARENInfo != null)
        {
            // Assigned through the property rather than the field, so CardIdText is formatted at
            // the same time.
            CardId = BRIVARENInfo.CardId;

            // Anonymous cards show the anonymous card-type string; every other card shows the
            // adult string.
            CardTypeText_ = BRIVARENInfo.IsAnonymous
                ? Application.Context.GetString(Resource.String.card_type_anonymous)
                : Application.Context.GetString(Resource.String.card_type_adult);
        }

        var railWayCommuterPass = RailwayCommuterPass;
        // When no pass is loaded, the path texts stay null.
        if (railWayCommuterPass != null)
        {
            RailWayPathText = railWayCommuterPass.SectionText1;
        }

        var busCommuterPass = BusCommuterPass;
        if (busCommuterPass != null)
        {
            BusPathText = busCommuterPass.SectionText1;
        }
    }

    void OnTicketPurchaseButtonClickCommand()
    {
        TransitionBrivarenManagementSubject_.OnNext(Unit.Default);
    }

    async void OnBusPointButtonClick()
    {
        // The transition subject fires only after the flow-limit check has completed; if the check
        // throws, the transition line is never reached.
        await ExecuteBusyBackGroundTask(async () =>
        {
            await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForBusPointAsync();
            TransitionBusPointSubject_.OnNext(Unit.Default);
        }, true);
    }

    async void OnLastUseHistoryButtonClick()
    {
        await ExecuteBusyBackGroundTask(async () =>
        {
            await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForLastUsedAsync();
            TransitionLastUseSubject_.OnNext(Unit.Default);
        }, true);
    }

    void OnBusPassButtonClick()
    {
        TransitionBusPassSubject_.OnNext(Unit.Default);
    }

    void OnRailPassButtonClick()
    {
        TransitionRailPassSubject_.OnNext(Unit.Default);
    }

    /// <summary>
    /// カードIDが17桁なら5桁・4桁・4桁・4桁に空白で区切って返します。
    /// </summary>
    string SplitCardId(string cardId)
    {
        // Only 17-character ids are grouped. For example, "12345678901234567" becomes "12345 6789
        // 0123 4567". Ids of any other length are returned unchanged.
        if (cardId.Length == 17)
        {
            return $"{cardId[..5]} {cardId[5..9]} {cardId[9..13]} {cardId[13..]}";
        }
        return cardId;
    }
}
