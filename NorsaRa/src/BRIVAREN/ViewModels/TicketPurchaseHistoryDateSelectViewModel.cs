/*
 * Runs the screen where the user picks a term candidate, a start date and, for bus student passes,
 * an end date, and then continues a ticket purchase whose state travels in a
 * TicketPurchaseHistoryContext. The two-argument constructor takes the term list from the
 * context's pass info and subscribes to a private BehaviorSubject that records whether a start
 * date and term are both settled. Radio and date callbacks from the view set the dates and push to
 * that subject, and each push recomputes the end date, its labels and the next button's
 * visibility. The next command validates, copies the choices into the context, fetches fare info
 * and uses flags in the response to choose dialogs and an outgoing stream.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Android.App;
using Android.Graphics;
using BRIVAREN.Constants;
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.GetPassInfo;
using BRIVAREN.WebAPI.GetPassFareInfo;
using NorsaRa.Models;
using NorsaRa.Services;
using NorsaRa.Utils;
using ReactiveUI;

namespace BRIVAREN.ViewModels
{
    public class TicketPurchaseHistoryDateSelectViewModel : BRIVARENViewModelBase
    {
        //----------------------------------------
        // Private fields
        private string SelectedStartDateText_;

        /// <summary>
        /// Raw start date behind SelectedStartDate; the view reads its formatted form through
        /// SelectedStartDateText.
        /// </summary>
        private DateTime? SelectedStartDate_;

        private string SelectedEndDateText_;

        /// <summary>
        /// Raw end date behind SelectedEndDate, paired with SelectedEndDateText the same way.
        /// </summary>
        private DateTime? SelectedEndDate_;

        private string EndDateHeaderText_;

        private string EndDateFooterText_;

        //----------------------------------------
        // Public fields
        public ReactiveCommand<Unit, Unit> NextButtonClickCommand { get; private set; }

        public RailwayCommuterPassCondition RailwayCommuterPassCondition { get; set; }

        public BusCommuterPassCondition BusCommuterPassCondition { get; set; }

        #region 引き継ぎ用プロパティ

        /// <summary>
        /// Context handed in by the previous screen; the next command writes the selected term and
        /// dates into it and passes it on.
        /// </summary>
        private TicketPurchaseHistoryContext TicketPurchaseHistoryContext_ { get; set; }

        #endregion

        #region 画面描画用プロパティ

        /// <summary>
        /// [ViewModel→View] 選択用購入可能期間候補リスト
        /// </summary>
        public List<TermCandidateInfo> HistoryPeriodList { get; set; }

        /// <summary>
        /// [ViewModel⇔View] ラジオボタン選択対象
        /// </summary>
        public TermCandidateInfo SelectedTerm { get; set; }

        /// <summary>
        /// Service used by the next command to request fare info for the chosen term and dates.
        /// </summary>
        private ITicketPurchaseService TicketPurchaseService_ { get; set; }

        public string SelectedStartDateText
        {
            get { return SelectedStartDateText_; }
            // Only the text properties raise change notifications, so bindings should watch the
            // text rather than the DateTime? values.
            set { this.RaiseAndSetIfChanged(ref SelectedStartDateText_, value); }
        }

        public DateTime? SelectedStartDate
        {
            get
            {
                return SelectedStartDate_;
            }
            set
            {
                // The backing field is stored without notification; the view learns of the change
                // only through SelectedStartDateText.
                SelectedStartDate_ = value;
                if (value.HasValue)
                {
                    SelectedStartDateText = value.Value.ToDateStringJapanese();
                }
                else
                {
                    // A cleared start date shows as an empty label.
                    SelectedStartDateText = "";
                }
            }
        }

        public string SelectedEndDateText
        {
            get { return SelectedEndDateText_; }
            set { this.RaiseAndSetIfChanged(ref SelectedEndDateText_, value); }
        }

        public DateTime? SelectedEndDate
        {
            get
            {
                return SelectedEndDate_;
            }
            set
            {
                // Same pattern as SelectedStartDate: raw value stored silently, formatted text
                // raised for the view.
                SelectedEndDate_ = value;
                if (value.HasValue)
                {
                    SelectedEndDateText = value.Value.ToDateStringJapanese();
                }
                else
                {
                    // A cleared end date shows as an empty label.
                    SelectedEndDateText = "";
                }
            }
        }

        public string EndDateHeaderText
        {
            get { return EndDateHeaderText_; }
            set { this.RaiseAndSetIfChanged(ref EndDateHeaderText_, value); }
        }

        public string EndDateFooterText
        {
            get { return EndDateFooterText_; }
            set { this.RaiseAndSetIfChanged(ref EndDateFooterText_, value); }
        }

        /// <summary>
        /// Built fresh on every read, so it always reflects the current SelectedTerm and the
        /// current clock.
        /// </summary>
        public DatePickerArgs StartDateSelectPickerArgs 
        {
            get
            {
                if (SelectedTerm != null)
                {
                    // The picker bounds copy the term's From and To as they are, including any
                    // null bound.
                    return new DatePickerArgs()
                    {
                        From = SelectedTerm.From,
                        To = SelectedTerm.To,
                        Current = DateTime.Now,
                    };
                }
                else
                {
                    // With no term chosen yet, the picker offers today through 14 days from today.
                    return new DatePickerArgs()
                    {
                        From = DateTime.Now,
                        To = DateTime.Now.AddDays(14),
                        Current = DateTime.Now,
                    };
                }
            }
        }

        /// <summary>
        /// Set by OnSelectStartDateAndTerm: null unless the end-date selection is enabled,
        /// otherwise a window starting at the computed base end date. Assigning it raises no change
        /// notification.
        /// </summary>
        public DatePickerArgs EndDateSelectPickerArgs { get; private set; }

        #endregion

        #region IObservable
        //----------------------------------------
        // IObservable
        // 通常遷移で次画面に渡すためのデータ
        public IObservable<TicketPurchaseHistoryContext> TransitionTicketPurchaseHistoryStream { set; get; } = new Subject<TicketPurchaseHistoryContext>();

        /// <summary>
        /// Receives the student-pass reservation context when the fare response routes the user to
        /// student information input.
        /// </summary>
        public IObservable<TicketReservationStudentPassContext> TransitionTicketPurchaseReservedStudentInputStream { set; get; } = new Subject<TicketReservationStudentPassContext>();

        /// <summary>
        /// Starts true so the start-date button works before any term is picked; the radio handler
        /// and a false completion state change it.
        /// </summary>
        public BehaviorSubject<bool> StartDateEnabled { set; get; } = new BehaviorSubject<bool>(true);

        /// <summary>
        /// Starts false and becomes true only when the chosen term allows adjusting the end date.
        /// </summary>
        public BehaviorSubject<bool> EndDateSelectButtonEnabled { set; get; } = new BehaviorSubject<bool>(false);

        /// <summary>
        /// Starts false; follows the start-date-and-term completion state.
        /// </summary>
        public BehaviorSubject<bool> NextButtonVisible { set; get; } = new BehaviorSubject<bool>(false);

        /// <summary>
        /// Set once in the constructor from whether the pass info describes a bus student pass.
        /// </summary>
        public BehaviorSubject<bool> EndDateSelectLayoutVisible { set; get; } = new BehaviorSubject<bool>(false);

        /// <summary>
        /// Every OnNext reruns OnSelectStartDateAndTerm, even when the value repeats, because
        /// BehaviorSubject does not skip duplicates.
        /// </summary>
        private BehaviorSubject<bool> IsStartDateAndTermSelected { set; get; } = new BehaviorSubject<bool>(false);

        #endregion

        /// <summary>
        /// IOC用
        /// </summary>
        public TicketPurchaseHistoryDateSelectViewModel()
            : base()
        { }

        /// <summary>
        /// 画面引き継ぎ対象値参照コンストラクタ
        /// </summary>
        public TicketPurchaseHistoryDateSelectViewModel(TicketPurchaseHistoryContext ticketContinueContext, ITicketPurchaseService ticketPurchaseService)
            : base()
        {
            // The parameterless constructor leaves the command, context and service unset; only
            // this constructor prepares them.
            var AppState = BRIVAREN.Models.AppState.GetInstance();
            // ReactiveCommand.Create wraps the async void method as a plain action, so the command
            // completes when the method reaches its first await and the remaining work runs
            // afterward.
            NextButtonClickCommand = ReactiveCommand.Create(NextButtonClickCommand_);

            this.TicketPurchaseHistoryContext_ = ticketContinueContext;
            // Any mode other than Railway takes the bus term list.
            this.TicketPurchaseService_ = ticketPurchaseService;

            // 購入可能期間候補リストを取得
            if(AppState.CommuterPassMode == BRIVAREN.Models.AppState.CommuterPassModeState.Railway)
                this.HistoryPeriodList = this.TicketPurchaseHistoryContext_.GetPassInfoResponse.railwayPassBuyInfo.TermList;
            else
                this.HistoryPeriodList = this.TicketPurchaseHistoryContext_.GetPassInfoResponse.busPassBuyInfo.TermList;

            // 終了日選択活性化判定
            EndDateSelectLayoutVisible.OnNext(TicketPurchaseDateSelectUtil.IsBusStudentPass(TicketPurchaseHistoryContext_.GetPassInfoResponse));

            // 開始日と終了日の選択が完了されたか判定
            IsStartDateAndTermSelected.Subscribe(selected => OnSelectStartDateAndTerm(selected));
        }

        /// <summary>
        /// ラジオボタン切り替え
        /// </summary>
        /// <param name="selectedTerm"></param>
        public void OnCheckPeriodRadioGroup(TermCandidateInfo selectedTerm)
        {
            //選択されたラジオボタンの期間情報に置き換える
            SelectedTerm = selectedTerm;

            // Both bounds null means no date choice; the start date is cleared and the selection
            // counts as complete at once.
            if (selectedTerm.From == null && selectedTerm.To == null)
            {
                //From/Toの両方がNullの場合は指定なし
                StartDateEnabled.OnNext(false);

                // Clearing the start date also clears its label through the setter.
                SelectedStartDate = null;

                // 開始日と期間から判定
                this.IsStartDateAndTermSelected.OnNext(true);
            }
            else if (selectedTerm.From == selectedTerm.To)
            {
                //From/Toが等しい場合は、From/Toは指定済みとして日付ボタンを無効にする
                StartDateEnabled.OnNext(false);

                // Equal non-null bounds fix the start date to that single day, so the picker is
                // disabled. A term with only one bound null is not equal and falls into the range
                // branch below.
                SelectedStartDate = selectedTerm.From;

                // 開始日と期間から判定
                this.IsStartDateAndTermSelected.OnNext(true);
            }
            else
            {
                // 期間指定の場合は開始日を選択可能にする
                StartDateEnabled.OnNext(true);

                // 既に設定済みの開始日が、設定対象の期間の範囲内かチェック
                if (this.SelectedStartDate == null)
                {
                    // No start date yet, so the selection stays incomplete and the end-date
                    // controls reset.
                    this.IsStartDateAndTermSelected.OnNext(false);
                }

                if (this.SelectedStartDate != null)
                {
                    // Null ならそれぞれ十分遠い過去とか、十分遠い未来の日付にしてしまう
                    var from = selectedTerm.From;
                    var to = selectedTerm.To;
                    // Missing bounds widen to the extreme DateTime values so an open-ended term
                    // accepts any start date on that side.
                    if (from == null) from = DateTime.MinValue;
                    if (to == null) to = DateTime.MaxValue;
                    // 範囲内
                    if (from <= this.SelectedStartDate.Value && this.SelectedStartDate.Value <= to)
                    {
                        // OK
                        this.IsStartDateAndTermSelected.OnNext(true);
                    }
                    else
                    {
                        // NG
                        SelectedStartDate = null;

                        // Signalling false hides the next button and clears the end date along
                        // with the start date.
                        this.IsStartDateAndTermSelected.OnNext(false);
                    }
                }
            }
        }

        /// <summary>
        /// 開始日選択画面【OKボタン押下処理】
        /// </summary>
        public void OnDateSetStartDate(DateTime selectDate)
        {
            // 日付表示
            SelectedStartDate = selectDate;

            // 開始日と、期間から判定
            if (SelectedTerm != null)
            {
                // A start date chosen before any term is displayed only; completion waits for
                // OnCheckPeriodRadioGroup to run with a term.
                this.IsStartDateAndTermSelected.OnNext(true);
            }
        }

        /// <summary>
        /// 終了日選択画面【OKボタン押下処理】
        /// </summary>
        public void OnDateSetEndDate(DateTime selectDate)
        {
            // The base end date comes from the term and start date; the footer counts how many
            // days the picked end date lies beyond it.
            var adjustment0Date = TicketPurchaseDateSelectUtil.CalcEndDateAdjustment0Date(SelectedTerm, SelectedStartDate);
            // Example: a pick 3 days after the base gives 3. The picker's From equals the base, so
            // picks from it are not negative.
            var adjustmentDays = (selectDate - adjustment0Date).Value.Days;
            EndDateFooterText = string.Format(Application.Context.GetString(Resource.String.TicketPurchase_STUDENT_DATESELECT_ESTIMATED_EXPIRE), adjustmentDays);
            SelectedEndDate = selectDate;
        }

        /// <summary>
        /// 開始日と期間選択完了判定
        /// </summary>
        /// <param name="selected"></param>
        public void OnSelectStartDateAndTerm(bool selected)
        {
            if (selected)
            {
                NextButtonVisible.OnNext(true);
                // Reset first so the end-date picker has no bounds unless the adjustable branch
                // below sets them.
                EndDateSelectPickerArgs = null;

                var adjustment0Date = TicketPurchaseDateSelectUtil.CalcEndDateAdjustment0Date(SelectedTerm, SelectedStartDate);
                // The end date is adjustable only when the term allows extra days and the utility
                // classes it as a monthly term.
                if (SelectedTerm.UpperAdjustmentDays > 0 && TicketPurchaseDateSelectUtil.IsMonthlyTicketTerm(SelectedTerm))
                {
                    // 学生の選択項目を有効にして、初期値を入れる。
                    EndDateSelectButtonEnabled.OnNext(true);
                    // Starting at the base date makes the footer's zero-day count below match the
                    // initial selection.
                    SelectedEndDate = adjustment0Date;
                    EndDateHeaderText = string.Format(Application.Context.GetString(Resource.String.TicketPurchase_STUDENT_DATESELECT_EXPIRE), SelectedTerm.LowerAdjustmentDays, SelectedTerm.UpperAdjustmentDays);
                    EndDateFooterText = string.Format(Application.Context.GetString(Resource.String.TicketPurchase_STUDENT_DATESELECT_ESTIMATED_EXPIRE), 0);
                    // Example: UpperAdjustmentDays 7 lets the picker run from the base date to 7
                    // days after it, starting on the base date.
                    EndDateSelectPickerArgs = new DatePickerArgs()
                    {
                        From = SelectedEndDate,
                        To = SelectedEndDate.Value.AddDays(SelectedTerm.UpperAdjustmentDays),
                        Current = SelectedEndDate
                    };
                }
                else
                {
                    // 学生の選択項目を無効にして、初期値は計算上の1日後にしておく。
                    SelectedEndDate = adjustment0Date;
                    // Without adjustment, the end date still takes the computed base value so the
                    // context has one to carry on.
                    EndDateSelectButtonEnabled.OnNext(false);
                    // The header gets two lines of full-width spaces instead of an empty string,
                    // unlike the footer.
                    EndDateHeaderText = "　\n　";
                    EndDateFooterText = "";
                }
            }
            else
            {
                NextButtonVisible.OnNext(false);
                // The incomplete state re-enables the start-date button, even after a fixed-date
                // branch had disabled it.
                StartDateEnabled.OnNext(true);
                EndDateSelectButtonEnabled.OnNext(false);
                EndDateHeaderText = "　\n　";
                EndDateFooterText = "";
                // Clearing the end date here means an incomplete selection never carries a stale
                // end date forward.
                SelectedEndDate = null;
            }
        }

        /// <summary>
        /// 画面【次へボタン押下処理】
        /// </summary>
        private async void NextButtonClickCommand_()
        {
            // 使用開始日が有効かチェック
            if (TicketPurchaseDateSelectUtil.IsBusStudentPass(TicketPurchaseHistoryContext_.GetPassInfoResponse)
                && TicketPurchaseDateSelectUtil.IsMonthlyTicketTerm(SelectedTerm))
            {
                // End-date validation runs only for bus student passes on a monthly term, the same
                // pairing that can enable the end-date picker.
                if (!TicketPurchaseDateSelectUtil.ValidateEndDate(SelectedTerm, SelectedStartDate, SelectedEndDate))
                {
                    var StrOK = Application.Context.GetString(Resource.String.TicketPurchase_DATE_INPUT_END_DATE_NG);
                    var message = new MessageDialogInteractionArgs(
                        StrOK,
                        "",
                        "OK"
                    );
                    await MessageDialogInteraction.Handle(message);

                    // Returning here leaves the context untouched and sends no request.
                    return;
                }
            }

            // 画面引き継ぎ情報に、画面の選択項目を入れる
            TicketPurchaseHistoryContext_.SelectedTerm = SelectedTerm;
            // The start date is copied even when null, as for a term with no date choice.
            TicketPurchaseHistoryContext_.StartDate = SelectedStartDate;
            // 期間指定の場合のみ、終了日をセットする
            if (TicketPurchaseDateSelectUtil.IsBusStudentPass(this.TicketPurchaseHistoryContext_.GetPassInfoResponse))
                TicketPurchaseHistoryContext_.EndDate = SelectedEndDate;

            // ローディング画面を表示しつつ、運賃情報(および日付指定等の妥当性)を取得する
            await this.ExecuteBusyBackGroundTask(async () =>
            {
                // 運賃情報を取得する
                var getPassFareInfoResponse = await this.TicketPurchaseService_.GetPassFareInfoForHistory(
                    this.TicketPurchaseHistoryContext_,
                    GetPassFareInfo.eProcessingType.History
                );
                // Stored before branching so every later transition carries the fare response
                // inside the context.
                this.TicketPurchaseHistoryContext_.GetPassFareInfoResponse = getPassFareInfoResponse.Payload;


                // 独自の制御
                // SchoolPassCertificateConfirmがTrue（空振り学割が申請可能）ゾーン内に入っているか
                if (getPassFareInfoResponse.Payload.commonInfo.SchoolPassCertificateConfirm)
                {
                    // When the student-pass reservation status is Deter, only the error dialog is
                    // shown and no transition follows.
                    if (this.TicketPurchaseHistoryContext_.SchoolPassReservationDeterStatus == CheckPurchaseReservationStatusResult.eSchoolPassReservationDeterStatus.Deter)
                    {
                        // 申請不可のためダイアログ表示する
                        var message = new MessageDialogInteractionArgs(
                   ApplicationErrorCode.OverlappingSeasonTicket.MessageString(),
                   Application.Context.GetString(Resource.String.TicketPurchase_APPLY_SCHOOL_OVER_PERIOD),
                       "OK"
                    );
                        await MessageDialogInteraction.Handle(message);
                    }
                    else
                    {
                        // 学割がつく場合の制御
                        // 定期券購入予約ダイアログを表示する

                        // commonInfo.SchoolPassReservationInductionを参照して、
                        // 0: 新規・1：先行で遷移先を切り替える
                        await DisplayReservationDialog(getPassFareInfoResponse.Payload);
                        // Checks the same field as DisplayReservationDialog: "0" leads to a New
                        // induction, any other value to Promotion; the two contexts differ only in
                        // InductionType.
                        if (getPassFareInfoResponse.Payload.commonInfo.SchoolPassReservationInduction == "0")
                        {
                            // 新規申し込みゾーンへの遷移
                            var passReservation = new TicketReservationStudentPassContext()
                            {
                                GetPassInfoResponse = this.TicketPurchaseHistoryContext_.GetPassInfoResponse,
                                GetPassFareInfoResponse = getPassFareInfoResponse.Payload,
                                InductionType = TicketReservationStudentPassContext.eInductionType.New,
                                ProcessType = TicketReservationStudentPassContext.eProcessType.History
                            };

                            // 学生情報入力画面へ遷移
                            this.ExecTransitionStreamOnNext(
                               this.TransitionTicketPurchaseReservedStudentInputStream,
                               passReservation
                           );
                        }
                        else
                        {
                            // プロモーションゾーンへの遷移
                            var passReservation = new TicketReservationStudentPassContext()
                            {
                                GetPassInfoResponse = this.TicketPurchaseHistoryContext_.GetPassInfoResponse,
                                GetPassFareInfoResponse = getPassFareInfoResponse.Payload,
                                InductionType = TicketReservationStudentPassContext.eInductionType.Promotion,
                                ProcessType = TicketReservationStudentPassContext.eProcessType.History
                            };
                            // 学生情報入力画面へ遷移
                            this.ExecTransitionStreamOnNext(
                               this.TransitionTicketPurchaseReservedStudentInputStream,
                               passReservation
                           );
                        }
                    }
                }
                else if (getPassFareInfoResponse.Payload.commonInfo.StartDateForUsingPassage)
                {
                    // 開始日翌日から使用可能ゾーンにいるか
                    var yesNoDialogArg = new YesNoDialogInteractionArgs(
                        ApplicationErrorCode.OverlappingSeasonTicket.MessageString(),
                        string.Empty,
                        "OK"
                    );
                    // Moving on needs a true answer; any other result leaves the user on this
                    // screen.
                    var YesOrNo = await YesNoDialogInteraction.Handle(yesNoDialogArg);
                    if (YesOrNo == true)
                    {
                        // 次画面へ遷移
                        this.ExecTransitionStreamOnNext(
                            this.TransitionTicketPurchaseHistoryStream,
                            this.TicketPurchaseHistoryContext_
                        );
                    }
                }
                else
                {
                    // 次画面へ遷移
                    this.ExecTransitionStreamOnNext(
                        this.TransitionTicketPurchaseHistoryStream,
                        this.TicketPurchaseHistoryContext_
                    );
                }
            });
        }

        /// <summary>
        /// 定期券購入予約案内ダイアログ
        /// </summary>
        /// <param name="getPassFareInfoResponse"></param>
        /// <returns></returns>
        async Task DisplayReservationDialog(BRIVAREN.WebAPI.GetPassFareInfo.ResponsePayload getPassFareInfoResponse){

            // The dialog text depends on two choices: "0" induction picks the new-application
            // strings and anything else the existing-application ones, and Railway mode picks
            // train strings while any other mode picks bus strings.
            var StrMessage = "";
            var StrTitle = "";
            if (getPassFareInfoResponse.commonInfo.SchoolPassReservationInduction == "0")
            {
                if (AppState.GetInstance().CommuterPassMode == BRIVAREN.Models.AppState.CommuterPassModeState.Railway)
                {
                    StrMessage = Application.Context.GetString(Resource.String.TicketPurchase_CHANGE_DATE_NEW_APPLY_TRAIN_MESSAGE);
                    StrTitle = Application.Context.GetString(Resource.String.TicketPurchase_CHANGE_DATE_NEW_APPLY_TRAIN_TITLE);
                }
                else
                {
                    StrMessage = Application.Context.GetString(Resource.String.TicketPurchase_CHANGE_DATE_NEW_APPLY_BUS_MESSAGE);
                    StrTitle = Application.Context.GetString(Resource.String.TicketPurchase_CHANGE_DATE_NEW_APPLY_BUS_TITLE);
                }
            }
            else
            {
                if (AppState.GetInstance().CommuterPassMode == BRIVAREN.Models.AppState.CommuterPassModeState.Railway)
                {
                    StrMessage = Application.Context.GetString(Resource.String.TicketPurchase_CHANGE_DATE_EXISTING_APPLY_TRAIN_MESSAGE);
                    StrTitle = Application.Context.GetString(Resource.String.TicketPurchase_CHANGE_DATE_EXISTING_APPLY_TRAIN_TITLE);
                }
                else
                {
                    StrMessage = Application.Context.GetString(Resource.String.TicketPurchase_CHANGE_DATE_EXISTING_APPLY_BUS_MESSAGE);
                    StrTitle = Application.Context.GetString(Resource.String.TicketPurchase_CHANGE_DATE_EXISTING_APPLY_BUS_TITLE);
                }
            }

            var message = new MessageDialogInteractionArgs(
                StrMessage,
                StrTitle,
                "OK"
            );
            // Awaiting Handle keeps the caller from choosing a transition until the dialog
            // interaction has been answered.
            await MessageDialogInteraction.Handle(message);
        }

        /// <summary>
        /// 日付選択ピッカー用引数
        /// </summary>
        public class DatePickerArgs
        {
            /// <summary>
            /// Earliest selectable date; null when copied from an open term bound.
            /// </summary>
            public DateTime? From { get; set; }

            /// <summary>
            /// Latest selectable date; null when copied from an open term bound.
            /// </summary>
            public DateTime? To { get; set; }

            /// <summary>
            /// Date the picker starts on: today for the start date, the base end date for the end
            /// date.
            /// </summary>
            public DateTime? Current { get; set; }
        }
    }
}
