/*
 * Drives the screen where a user picks the term for continuing a commuter pass and, for adjustable
 * monthly terms, a later end date. The constructor loads the term list from the railway or bus
 * part of the pass-info response, chosen by the app-wide commuter pass mode. Choosing a term
 * pushes true into IsTermSelected, whose subscription runs OnSelectTerm to set the button flags,
 * the header and footer texts and the date picker range. The next command checks the end date
 * where needed, then writes the term and end date onto the shared context and queries the fare.
 * Depending on the reply it pushes the student reservation stream, pushes the continue-confirm
 * stream, or stops after a dialog.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Android.App;
using BRIVAREN.Constants;
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using ReactiveUI;
using Android.Graphics;
using BRIVAREN.WebAPI.GetPassInfo;
using NorsaRa;
using NorsaRa.Services;
using NorsaRa.Utils;
using BRIVAREN.Util;
using CommuterPassMode = BRIVAREN.Models.AppState.CommuterPassModeState;

namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// 継続選択日画面のイベント
    /// </summary>
    public class TicketContinueDateSelectViewModel : BRIVARENViewModelBase
    {
        //  EventHandler,Command
        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> NextButtonClickCommand { get; private set; }

        //  情報

        /// <summary>
        /// 鉄道定期の条件
        /// </summary>
        public RailwayCommuterPassCondition RailwayCommuterPassCondition
        {
            get;
            set;
        }

        /// <summary>
        /// バス定期の条件
        /// </summary>
        public BusCommuterPassCondition BusCommuterPassCondition
        {
            get;
            set;
        }

        /// <summary>
        /// ビューモデル上で持ち回る情報オブジェクト
        /// </summary>
        TicketPurchaseHistoryContext TicketContinueContext_
        {
            // Shared context received in the constructor. ConfirmContinuePurchase_ writes
            // SelectedTerm, EndDate and GetPassFareInfoResponse onto this same object, and that
            // object is what the continue-confirm stream emits.
            get;
            set;
        }

        //  ItemSource定義コレクション

        /// <summary>
        /// 継続期間選択タームリスト
        /// </summary>
        public List<TermCandidateInfo> ContinuationPeriodList
        {
            // Assigned once in the constructor from whichever buy-info part matches the commuter
            // pass mode.
            get;
            set;
        }

        /// <summary>
        /// 選択された継続期間ターム
        /// </summary>
        public TermCandidateInfo SelectedTerm
        {
            // Stays null until OnClickPeriodRadioGroup runs. OnSelectTerm(true), OnDateSetEndDate
            // and the next command all read its fields, so a term has to be chosen before any of
            // them runs.
            get;
            set;
        }

        /// <summary>
        /// 定期購入サービス
        /// </summary>
        ITicketPurchaseService TicketPurchaseService_
        {
            get;
            set;
        }

        //　表示文字列
        private string SelectedEndDateText_;
        /// <summary>
        /// 継続終了日付文字列
        /// </summary>
        public string SelectedEndDateText 
        {
            get
            {
                return SelectedEndDateText_;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref SelectedEndDateText_, value);
            }
        }

        //　日付型
        private DateTime? SelectedEndDate_;

        /// <summary>
        /// 継続終了日付
        /// </summary>
        public DateTime? SelectedEndDate
        {
            get
            {
                return SelectedEndDate_;
            }
            set
            {
                // The backing field is written without a change notification of its own. Views
                // therefore see changes through SelectedEndDateText, which this setter refreshes
                // and which does raise. A null value blanks the text.
                SelectedEndDate_ = value;
                if (value.HasValue)
                {
                    SelectedEndDateText = BRIVAREN.Util.DateTimeUtil.ToDateStringJapanese(value.Value);
                }
                else
                {
                    SelectedEndDateText = "";
                }
            }
        }

        private string EndDateHeaderText_;

        /// <summary>
        /// 終了日付選択のヘッダ文字列
        /// </summary>
        public string EndDateHeaderText
        {
            get
            {
                return EndDateHeaderText_;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref EndDateHeaderText_, value);
            }
        }

        private String EndDateFooterText_;

        /// <summary>
        /// Footer under the end date picker. It carries the number of days the chosen end date lies
        /// after the default end date, or is empty when no adjustable term is chosen.
        /// </summary>
        public String EndDateFooterText
        {
            get
            {
                return EndDateFooterText_;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref EndDateFooterText_, value);
            }
        }

        /// <summary>
        /// Bounds and starting value for the end date picker, built by OnSelectTerm.
        /// </summary>
        public class DatePickerArgs
        {
            public DateTime? From
            {
                get;
                set;
            }

            public DateTime? To
            {
                get;
                set;
            }

            public DateTime? Current
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Set to null at the start of OnSelectTerm(true). It is rebuilt only for adjustable
        /// monthly terms, so the view has to handle a null value.
        /// </summary>
        public DatePickerArgs EndDateSelectPickerArgs
        {
            get;
            private set;
        }

        //　継続購入確認画面トランジション Subject
        public IObservable<TicketPurchaseHistoryContext> TransitionTicketContinueConfirmStream { get; set; } = new Subject<TicketPurchaseHistoryContext>();

        /// <summary>
        /// Exposed as IObservable but backed by a Subject. The base class helper emits on it when
        /// the screen moves to student-pass reservation.
        /// </summary>
        public IObservable<NorsaRa.Models.TicketReservationStudentPassContext> TransitionTicketPurchaseReservedStudentInputStream { get; set; } = new Subject<NorsaRa.Models.TicketReservationStudentPassContext>();

        /// <summary>
        /// 終了日付選択ボタン活性制御のフラグ
        /// </summary>
        public BehaviorSubject<bool> EndDateSelectButtonEnabled { get; set; } = new BehaviorSubject<bool>(false);

        /// <summary>
        /// 「次へ」ボタン表示制御のフラグ
        /// </summary>
        public BehaviorSubject<bool> NextButtonVisible { get; set; } = new BehaviorSubject<bool>(false);

        /// <summary>
        /// レイアウト表示制御 通学定期継続の終了日付選択
        /// </summary>
        public BehaviorSubject<bool> EndDateSelectLayoutVisible { get; set; } = new BehaviorSubject<bool>(false);

        //　汎用フラグ
        /// <summary>
        /// 終了日付選択結果フラグ
        /// </summary>
        BehaviorSubject<bool> IsTermSelected
        {
            // Starts at false. Because a BehaviorSubject replays its current value, the
            // constructor's subscription runs OnSelectTerm(false) at once and puts the screen into
            // its unselected state.
            get;
            set;
        } = new BehaviorSubject<bool>(false);

        /// <summary>
        /// Leaves the command, the context and the term subscription unset.
        /// </summary>
        public TicketContinueDateSelectViewModel()
        {
        }

        public TicketContinueDateSelectViewModel(TicketPurchaseHistoryContext ticketContinueContext, ITicketPurchaseService ticketPurchaseService)
        {
            // The command is created first. Everything it reaches reads the context and service
            // assigned just below.
            NextButtonClickCommand = ReactiveCommand.Create(NextButtonClickCommand_);

            TicketContinueContext_ = ticketContinueContext;
            TicketPurchaseService_ = ticketPurchaseService;

            //  鉄道定期かバス定期かで変える
            if (AppState.GetInstance().CommuterPassMode == CommuterPassMode.Railway)
            {
                // Any mode other than Railway falls through to the bus term list.
                ContinuationPeriodList = TicketContinueContext_.GetPassInfoResponse.railwayPassBuyInfo.TermList;
            }
            else
            {
                ContinuationPeriodList = TicketContinueContext_.GetPassInfoResponse.busPassBuyInfo.TermList;
            }

            // The end date layout is shown only for a bus student pass. This value is pushed once,
            // here, and is not updated again.
            EndDateSelectLayoutVisible.OnNext(TicketPurchaseDateSelectUtil.IsBusStudentPass(TicketContinueContext_.GetPassInfoResponse));

            IsTermSelected.Subscribe(Observer.Create<bool>(selected =>
            {
                OnSelectTerm(selected);
            }));
        }

        public void OnClickPeriodRadioGroup(TermCandidateInfo termCandidateInfo)
        {
            // 選択されたターム情報退避
            SelectedTerm = termCandidateInfo;
            // The subscription calls OnSelectTerm synchronously, and OnSelectTerm reads
            // SelectedTerm. That is why SelectedTerm is assigned before this push.
            IsTermSelected.OnNext(true);
        }

        public void OnDateSetEndDate(DateTime selectDate)
        {
            // The footer shows how far the picked date lies past the default end date. For
            // example, a pick three days after endDate0 gives Days of 3, which is formatted into
            // the footer.
            var from = SelectedTerm.From;
            var endDate0 = TicketPurchaseDateSelectUtil.CalcEndDateAdjustment0Date(SelectedTerm, from);
            // The subtraction always yields a value, so the Value read below cannot be empty.
            TimeSpan? resultTimeSpan = selectDate - endDate0;

            EndDateFooterText = string.Format(Application.Context.GetString(Resource.String.TicketPurchaseTopStudentPass0013), resultTimeSpan.Value.Days);
            // Set after the footer. The setter also refreshes SelectedEndDateText.
            SelectedEndDate = selectDate;
        }

        public void OnSelectTerm(bool selected)
        {
            if (selected)
            {
                NextButtonVisible.OnNext(true);
                EndDateSelectPickerArgs = null;

                // The default end date endDate0 comes from the term and its From date. Both
                // branches below start SelectedEndDate from it.
                var from = SelectedTerm.From;
                var endDate0 = TicketPurchaseDateSelectUtil.CalcEndDateAdjustment0Date(SelectedTerm, from);
                //通学定期、継続ターム選択時の調整日が1～で希望終了日が表示される場合
                if (SelectedTerm.UpperAdjustmentDays > 0 && TicketPurchaseDateSelectUtil.IsMonthlyTicketTerm(SelectedTerm))
                {
                    // A later end date can be chosen only when UpperAdjustmentDays is above zero
                    // and the term is monthly. The picker then runs from endDate0 to endDate0 plus
                    // UpperAdjustmentDays and starts at endDate0. For example, an upper value of 5
                    // allows up to five days past the default. The header is formatted with the
                    // lower and upper adjustment days.
                    EndDateSelectButtonEnabled.OnNext(true);
                    SelectedEndDate = endDate0;
                    EndDateHeaderText = string.Format(Application.Context.GetString(Resource.String.TicketPurchaseTopStudentPass0011), SelectedTerm.LowerAdjustmentDays, SelectedTerm.UpperAdjustmentDays);
                    // The footer starts at 0 because the default end date is the one preselected.
                    EndDateFooterText = string.Format(Application.Context.GetString(Resource.String.TicketPurchaseTopStudentPass0013), 0);
                    EndDateSelectPickerArgs = new DatePickerArgs
                    {
                        From = SelectedEndDate,
                        To = SelectedEndDate.Value.AddDays(SelectedTerm.UpperAdjustmentDays),
                        Current = SelectedEndDate
                    };
                }
                else
                {
                    // For any other term the end date is fixed to the default, and the header gets
                    // the same two-line placeholder used when no term is selected.
                    SelectedEndDate = endDate0;
                    EndDateSelectButtonEnabled.OnNext(false);
                    EndDateHeaderText = "　\n　";
                    EndDateFooterText = "";
                }
            }
            else
            {
                // This runs once from the constructor's subscription and clears every
                // selection-dependent flag and text.
                NextButtonVisible.OnNext(false);
                EndDateSelectButtonEnabled.OnNext(false);
                EndDateHeaderText = "　\n　";
                EndDateFooterText = "";
                SelectedEndDate = null;
            }
        }

        /// <summary>
        /// 次へボタンクリック
        /// </summary>
        private async void NextButtonClickCommand_()
        {
            // バスの通学定期で月単位のタームの場合、終了日付の妥当性を確認する
            if (TicketPurchaseDateSelectUtil.IsBusStudentPass(TicketContinueContext_.GetPassInfoResponse) && TicketPurchaseDateSelectUtil.IsMonthlyTicketTerm(SelectedTerm))
            {
                // Only a monthly term of a bus student pass is checked. If ValidateEndDate rejects
                // the chosen end date for the term's From date, an OK dialog is shown and the fare
                // query is not started.
                var from = SelectedTerm.From;
                if (!TicketPurchaseDateSelectUtil.ValidateEndDate(SelectedTerm, from, SelectedEndDate))
                {
                    var errorMessage = Application.Context.GetString(Resource.String.TicketContinueDateSelectEndDateError);
                    await MessageDialogInteraction.Handle(new MessageDialogInteractionArgs(errorMessage, "", "OK"));
                    return;
                }
            }

            // Reached only when the check above passed or did not apply. The fare query and the
            // choice of the next screen run inside the base class's busy background task helper.
            await ExecuteBusyBackGroundTask(() => ConfirmContinuePurchase_(), true);
        }

        /// <summary>
        /// 運賃照会と遷移先の判定
        /// </summary>
        private async Task ConfirmContinuePurchase_()
        {
            // The term is stored on the context before the fare query, because
            // GetPassFareInfoForHistory receives the whole context.
            TicketContinueContext_.SelectedTerm = SelectedTerm;
            // Only for a bus student pass is EndDate copied from SelectedEndDate. This also covers
            // a default end date the user never changed. For other passes EndDate is left as it
            // was.
            if(TicketPurchaseDateSelectUtil.IsBusStudentPass(TicketContinueContext_.GetPassInfoResponse))
            {
                // デフォルトの継続日が選択された場合、ユーザーが終了日を変更せずに「次へ」を押したケースに対応するため、再チェックする
                TicketContinueContext_.EndDate = SelectedEndDate;
            }

            // 購入前運賃照会
            var getPassFareInfoResponseWebAPIResponse = await TicketPurchaseService_.GetPassFareInfoForHistory(TicketContinueContext_, BRIVAREN.WebAPI.GetPassFareInfo.eProcessingType.ContinuePassPurchase);

            // 現在の表示フロントでpassInfoを保存しておく
            TicketContinueContext_.GetPassFareInfoResponse = getPassFareInfoResponseWebAPIResponse.Payload;

            // 運賃情報照会
            var getPassFareInfoResponse = getPassFareInfoResponseWebAPIResponse.Payload;

            //通学定期継続-証明欄確認方法が証明書の場合
            if (getPassFareInfoResponse.commonInfo.SchoolPassCertificateConfirm)
            {
                // 状態フラグが照会確認の場合
                if (TicketContinueContext_.SchoolPassReservationDeterStatus == CheckPurchaseReservationStatusResult.eSchoolPassReservationDeterStatus.Deter)
                {

                    // A certificate-confirmed student pass whose reservation status is Deter gets
                    // a session error dialog and no transition.
                    var title = Application.Context.GetString(Resource.String.TransitAppDialogTitleSessionError);
                    var message = ApplicationErrorCode.ApplicationError207.MessageString();
                    await MessageDialogInteraction.Handle(new MessageDialogInteractionArgs(message, title, "OK"));
                }
                else
                {
                    //予約登録画面を表示する
                    await DisplayReservationDialog(getPassFareInfoResponse);

                    //予約登録を行う場合
                    if (getPassFareInfoResponse.commonInfo.SchoolPassReservationInduction == "0")
                    {
                        // The reservation dialog just shown branches on the same "0" test. With
                        // "0" the reservation context uses induction New, and with any other value
                        // it uses Promotion. Both use process type Continue and go to the same
                        // stream.
                        NorsaRa.Models.TicketReservationStudentPassContext ticketReservationStudentPassContextTemp = new NorsaRa.Models.TicketReservationStudentPassContext
                        {
                            GetPassInfoResponse = TicketContinueContext_.GetPassInfoResponse,
                            GetPassFareInfoResponse = getPassFareInfoResponse,
                            InductionType = NorsaRa.Models.TicketReservationStudentPassContext.eInductionType.New,
                            ProcessType = NorsaRa.Models.TicketReservationStudentPassContext.eProcessType.Continue
                        };

                        // ④通学定期新規予約購入画面に遷移
                        base.ExecTransitionStreamOnNext(TransitionTicketPurchaseReservedStudentInputStream, ticketReservationStudentPassContextTemp);

                    }
                    else
                    {
                        NorsaRa.Models.TicketReservationStudentPassContext ticketReservationStudentPassContextTemp = new NorsaRa.Models.TicketReservationStudentPassContext
                        {
                            GetPassInfoResponse = TicketContinueContext_.GetPassInfoResponse,
                            GetPassFareInfoResponse = getPassFareInfoResponse,
                            InductionType = NorsaRa.Models.TicketReservationStudentPassContext.eInductionType.Promotion,
                            ProcessType = NorsaRa.Models.TicketReservationStudentPassContext.eProcessType.Continue
                        };

                        // ④通学定期新規予約購入画面に遷移
                        base.ExecTransitionStreamOnNext(TransitionTicketPurchaseReservedStudentInputStream, ticketReservationStudentPassContextTemp);
                    }


                }
            }
            else
            {
                //継続開始日当日を含む購入であれば、注意メッセージを表示
                var confirmStartDateForContinuePass = getPassFareInfoResponse.commonInfo.StartDateForUsingPassage;

                // When the fare reply flags the pass start date, a yes/no dialog is shown first.
                // Declining returns without any transition, and the context keeps the term and
                // fare data already written.
                if (confirmStartDateForContinuePass)
                {
                    var result = await YesNoDialogInteraction.Handle(new YesNoDialogInteractionArgs(ApplicationErrorCode.ApplicationError204.MessageString(), "", "OK"));

                    if (!result) // 「購入画面へ」が押されない場合
                    {
                        return;
                    }
                }

                ((Subject<TicketPurchaseHistoryContext>)TransitionTicketContinueConfirmStream).OnNext(TicketContinueContext_);
            }
        }

        /// <summary>
        /// Picks one of four title and subtitle string pairs. The choice depends on whether
        /// SchoolPassReservationInduction is "0" and whether the commuter pass mode is Bus; every
        /// other mode uses the railway strings.
        /// </summary>
        private async Task DisplayReservationDialog(BRIVAREN.WebAPI.GetPassFareInfo.ResponsePayload getPassFareInfoResponse)
        {
            // Both start empty, and every branch below assigns both.
            string subTitle = "";
            string title = "";

            if (getPassFareInfoResponse.commonInfo.SchoolPassReservationInduction == "0")
            {
                //バスをタップから来た場合
                if (AppState.GetInstance().CommuterPassMode == CommuterPassMode.Bus)
                {
                    subTitle = Application.Context.GetString(Resource.String.TransitAppBusTicketStudentPass0016);
                    title = Application.Context.GetString(Resource.String.TransitAppBusTicketStudentPass0015) ;

                }
                else
                {
                    subTitle = Application.Context.GetString(Resource.String.TransitAppTicketStudentPass0016);
                    title = Application.Context.GetString(Resource.String.TransitAppTicketStudentPass0015);
                }
            }
            else
            {
                //バスをタップから来た場合
                if (AppState.GetInstance().CommuterPassMode == CommuterPassMode.Bus)
                {
                    subTitle = Application.Context.GetString(Resource.String.TransitAppBusTicketStudentPass0020);
                    title = Application.Context.GetString(Resource.String.TransitAppBusTicketStudentPass0019);
                }
                else
                {
                    subTitle = Application.Context.GetString(Resource.String.TransitAppTicketStudentPass0022);
                    title = Application.Context.GetString(Resource.String.TransitAppTicketStudentPass0021);
                }
            }

            await MessageDialogInteraction.Handle(new MessageDialogInteractionArgs(title, subTitle, "OK"));
        }


    }
}
