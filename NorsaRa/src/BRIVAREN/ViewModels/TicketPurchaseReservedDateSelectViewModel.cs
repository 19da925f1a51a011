/*
 * Drives the screen where a reserved commuter pass purchase or section change picks its validity
 * term and start date. The constructor takes the term candidates from the stored GetPassInfo
 * response, railway or bus according to the app's commuter pass mode. As the user picks a term and
 * a date, OnCheckPeriodRadioGroup and OnSelectStartDate push enabled and visibility states through
 * the two BehaviorSubjects. NextButtonClickCommand copies the choices into the context and fetches
 * reserved fare info. It may ask the user to confirm a start-date caution, then emits on the
 * purchase stream or the section change stream according to the context's process type.
 */
using BRIVAREN.Constants;
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.WebAPI.GetPassFareInfo;
using BRIVAREN.WebAPI.GetPassInfo;
using NorsaRa.Services;
using ReactiveUI;
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Collections.Generic;
using BRIVAREN.Util;
using eCommuterPassMode = BRIVAREN.Models.AppState.CommuterPassModeState;

namespace BRIVAREN.ViewModels
{
    public class TicketPurchaseReservedDateSelectViewModel : BRIVARENViewModelBase
    {
        /// <summary>
        /// Carries the range and the current date the view hands to its date picker.
        /// </summary>
        public class DatePickerArgs
        {
            public System.DateTime? From { get; set; }
            public System.DateTime? To { get; set; }
            public System.DateTime? Current { get; set; }
        }

        // Member
        private ITicketPurchaseService TicketPurchaseService_ { get; set; }
        private TicketPurchaseReservedContext TicketPurchaseReservedContext_ { get; set; }

        //画面 start
        private string SelectDateText_;
        private DateTime? SelectdStartDate_;

        public List<TermCandidateInfo> PeriodList { set; get; }
        public TermCandidateInfo SelectedTerm { set; get; }
        public string SelectDateText
        {
            get => SelectDateText_;
            set => this.RaiseAndSetIfChanged( ref SelectDateText_, value );
        }

        /// <summary>
        /// Setting the date also rewrites SelectDateText in the Japanese date format, or to "" on
        /// null. Only SelectDateText raises a change notification; this property itself does not.
        /// </summary>
        public DateTime? SelectedStartDate
        {
            get => SelectdStartDate_;
            set
            {
                SelectdStartDate_ = value;

                if ( value.HasValue )
                {
                    SelectDateText = DateTimeUtil.ToDateStringJapanese( value.Value );
                }
                else
                {
                    SelectDateText = "";
                }
            }
        }

        /// <summary>
        /// Built anew on each read. With a term chosen, the range is that term's From and To;
        /// otherwise it falls back to today through fourteen days ahead. Current is now in both
        /// cases.
        /// </summary>
        public DatePickerArgs StartDateSelectPickerArgs
        {
            get
            {
                if ( SelectedTerm != null )
                {
                    return new DatePickerArgs
                    {
                        From = SelectedTerm.From,
                        To = SelectedTerm.To,
                        Current = DateTime.Now,
                    };
                }
                else // DatePicker から移動してくると、SelectedTermがnullの場合がある
                {
                    return new DatePickerArgs
                    {
                        From = DateTime.Now,
                        To = DateTime.Now.AddDays(14),
                        Current = DateTime.Now,
                    };
                }
            }
        }

        /// <summary>
        /// 購入画面への遷移ストリーム
        /// </summary>
        public IObservable<TicketPurchaseContext> TransitionTicketPurchaseConfirmStream { get; set; } = new Subject<TicketPurchaseContext>();

        /// <summary>
        /// Both transition streams are exposed as IObservable but created as Subjects and fired by
        /// casting back to Subject. If a non-Subject is assigned, the cast yields null and nothing
        /// is emitted.
        /// </summary>
        public IObservable<TicketSectionChangeContext> TransitionTicketSectionChangeStream { get; set; } = new Subject<TicketSectionChangeContext>();

        /// <summary>
        /// Start date input begins enabled and the Next button hidden; a BehaviorSubject replays
        /// its latest value to each new subscriber.
        /// </summary>
        public BehaviorSubject<bool> StartDateEnabled { get; set; } = new BehaviorSubject<bool>( true );
        public BehaviorSubject<bool> NextButtonVisible { get; set; } = new BehaviorSubject<bool>(false);

        /// 画面 end
        /// <summary>
        /// Default constructor (dialog constructor registered when start the application)
        /// </summary>
        public TicketPurchaseReservedDateSelectViewModel()
        {
            //  何もコールしないこと
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public TicketPurchaseReservedDateSelectViewModel(TicketPurchaseReservedContext ticketPurchaseReservedContext, ITicketPurchaseService ticketPurchaseService)
        {
            // この引数で渡されたcontextはDLTの区間指定から渡されたものでもあり、
            // 定期券購入画面から渡されたものでもある。
            // 購入画面遷移時にこのcontextから再構築したcontextを購入画面に渡す。
            TicketPurchaseReservedContext_ = ticketPurchaseReservedContext;

            // WebAPI を利用
            TicketPurchaseService_ = ticketPurchaseService;

            // The mode decides whether the railway or the bus purchase info supplies the term
            // candidates.
            if( AppState.GetInstance().CommuterPassMode == eCommuterPassMode.Railway )
            {
                // 区間判定結果JSONの中から期間一覧を取り出して保存
                PeriodList = TicketPurchaseReservedContext_.GetPassInfoResponse.railwayPassBuyInfo.TermList;
            }
            else
            {
                PeriodList = TicketPurchaseReservedContext_.GetPassInfoResponse.busPassBuyInfo.TermList;
            }
        }

        /// <summary>
        /// Three cases follow from the chosen term's bounds. With no bounds at all, no start date
        /// is needed, so the picker is disabled, the date cleared and Next shown. Equal bounds fix
        /// the start date to that one day. Anything else is a range in which the user must pick,
        /// and Next shows only while a date inside it is set.
        /// </summary>
        public void OnCheckPeriodRadioGroup( TermCandidateInfo selectedTerm )
        {
            this.SelectedTerm = selectedTerm;
            if ( selectedTerm.From == null &&  selectedTerm.To == null )
            {
                this.StartDateEnabled.OnNext(false);
                this.SelectedStartDate = null;
                this.NextButtonVisible.OnNext(true);
            }
            else if(selectedTerm.From == selectedTerm.To)
            {
                // Reached only when the bounds are equal and not both null, since lifted == on
                // DateTime? treats two nulls as equal and that case is handled above; so both are
                // set.
                this.StartDateEnabled.OnNext(false);
                this.SelectedStartDate = selectedTerm.From;
                this.NextButtonVisible.OnNext(true);
            }
            else
            {
                this.StartDateEnabled.OnNext(true);

                if( this.SelectedStartDate == null) { 
                    this.NextButtonVisible.OnNext(false);
                }

                if (this.SelectedStartDate != null)
                {
                    //範囲がNextボタン表示不可能になってしまうケースを考慮して、範囲外だったら選択解除する
                    this.NextButtonVisible.OnNext(true);
                    // An earlier date survives only if it lies within the new term. A missing
                    // bound is widened to DateTime.MinValue or MaxValue so it does not restrict.
                    // For example, a term from day 1 to day 14 with day 20 already chosen clears
                    // the date and hides Next again.
                    var from = selectedTerm.From;
                    var to = selectedTerm.To;
                    if (from == null) { from = DateTime.MinValue; };
                    if (to == null) { to = DateTime.MaxValue; };

                    if (!((from <= this.SelectedStartDate.Value) && (this.SelectedStartDate.Value <= to)))
                    {
                        this.SelectedStartDate = null;
                        this.NextButtonVisible.OnNext(false);
                    }
                }


            }
        }

        /// <summary>
        /// No range check is done here. Next appears only once a term is chosen, so picking a date
        /// first leaves Next hidden until OnCheckPeriodRadioGroup runs.
        /// </summary>
        public void OnSelectStartDate( DateTime selectDate )
        {                        
            this.SelectedStartDate = selectDate;

            if ( this.SelectedTerm != null )
            {
                this.NextButtonVisible.OnNext(true);
            }
        }

        public async void NextButtonClickCommand( TicketPurchaseReservedContext ticketPurchaseReservedContext )
        {
            // The whole sequence runs inside ExecuteBusyBackGroundTask; being async void, this
            // method cannot be awaited by its caller.
            await ExecuteBusyBackGroundTask(async () =>
            {
                // The context passed in replaces the one held since construction. The chosen term
                // and date are written into it before it goes to the fare request.
                TicketPurchaseReservedContext_ = ticketPurchaseReservedContext;
                TicketPurchaseReservedContext_.SelectedTerm = this.SelectedTerm;
                TicketPurchaseReservedContext_.SelectedDate = this.SelectedStartDate;

                // ReservePurchase requests fares with processing type ReservePurchase and leads to
                // purchase confirmation. ReserveSectionChange requests with ReserveRePurchase and
                // leads to the section change screen. Any other type makes no request and no
                // transition.
                switch (TicketPurchaseReservedContext_.ProcessType)
                {
                    case TicketPurchaseReservedContext.eProcessType.ReservePurchase:
                        {
                            // WebAPI - Reserved PassFareInfo
                            var getPassFareInfoResponse = await TicketPurchaseService_.GetPassFareInfoForReserved(TicketPurchaseReservedContext_, GetPassFareInfo.eProcessingType.ReservePurchase);

                            // 購入画面に遷移する
                            var ticketPurchaseContext = new TicketPurchaseContext( TicketPurchaseReservedContext_.GetPassInfoResponse,
                                                                                   getPassFareInfoResponse.Payload,
                                                                                   TicketPurchaseReservedContext_.GatewayMerchantId);
                            // The purchase context combines the original GetPassInfo response, the
                            // fare payload and the merchant id, and is tagged as a reserved
                            // purchase.
                            ticketPurchaseContext.ProcessType = TicketPurchaseContext.eProcessType.ReservePurchase;

                            // When the response flags the start date, a caution dialog with an OK
                            // button is shown. The transition happens only if the dialog returns
                            // true; otherwise the user stays on this screen.
                            if (getPassFareInfoResponse.Payload.commonInfo.StartDateForUsingPassage == true)
                            {
                                //利用開始日に注意ダイアログ表示
                                var args = new YesNoDialogInteractionArgs(ApplicationErrorCode.ErrorDialogFromDateOfUse2.MessageString(),
                                "", "OK");

                                if (await YesNoDialogInteraction.Handle(args))
                                {
                                    (TransitionTicketPurchaseConfirmStream as Subject<TicketPurchaseContext>)?.OnNext(ticketPurchaseContext);
                                }
                            }
                            else
                            {
                                (TransitionTicketPurchaseConfirmStream as Subject<TicketPurchaseContext>)?.OnNext(ticketPurchaseContext);
                            }
                        }
                        break;
                    case TicketPurchaseReservedContext.eProcessType.ReserveSectionChange:
                        {
                            // WebAPI - Reserved PassFareInfo
                            var getPassFareInfoResponse = await TicketPurchaseService_.GetPassFareInfoForReserved(TicketPurchaseReservedContext_, GetPassFareInfo.eProcessingType.ReserveRePurchase);

                            // The same start-date caution gates the section change.
                            if (getPassFareInfoResponse.Payload.commonInfo.StartDateForUsingPassage == true)
                            {
                                //利用開始日に注意ダイアログ表示
                                var args = new YesNoDialogInteractionArgs(ApplicationErrorCode.ErrorDialogFromDateOfUse2.MessageString(),
                                "", "OK");

                                if (await YesNoDialogInteraction.Handle(args))
                                {
                                    ExecuteTicketSectionChange_(TicketPurchaseReservedContext_.GetPassInfoResponse, getPassFareInfoResponse.Payload);
                                }
                            }
                            else
                            {
                                ExecuteTicketSectionChange_(TicketPurchaseReservedContext_.GetPassInfoResponse, getPassFareInfoResponse.Payload);
                            }
                        }
                        break;
                    default:
                        break;
                }
            });
        }

        /// <summary>
        /// Builds the section change context from both responses via GetPassInfoResponseUtil, marks
        /// it as a reserved section change and publishes it on the transition stream.
        /// </summary>
        private void ExecuteTicketSectionChange_( WebAPI.GetPassInfo.ResponsePayload getPassInfoResponse, WebAPI.GetPassFareInfo.ResponsePayload getPassFareInfoResponse )
        {
            TicketSectionChangeContext context = Util.GetPassInfoResponseUtil.MakeTicketSectionChangeContext( getPassInfoResponse, getPassFareInfoResponse );
            context.ProcessType = TicketSectionChangeContext.eProcessType.ReserveSectionChange;
            (TransitionTicketSectionChangeStream as Subject<TicketSectionChangeContext>)?.OnNext( context );
        }
    }
}
