/*
 * Drives the screen that reserves a commuter pass for the next period, either as a new purchase or
 * as a section change. The constructor stores the reservation context and the purchase service.
 * From the context's pass-info response it derives the pass to show and a ePurchaseReservedState.
 * NextButtonClickCommand checks that payment is possible, then either sends a DateSelect message
 * or fills in the selected term and date, fetches the fare and sends a PurchaseConfirm or
 * SectionChange message over MessageBus. Railway or bus data is chosen everywhere by
 * AppState.CommuterPassMode. The stored context field is the state all steps share.
 */
using Android.Graphics;
using BRIVAREN.Constants;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.GetBankInformation;
using BRIVAREN.WebAPI.GetPassFareInfo;
using BRIVAREN.WebAPI.GetPassInfo;
using NorsaRa.Constants;
using NorsaRa.Services;
using NorsaRa.Utils;
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using static System.Net.Mime.MediaTypeNames;
using static BRIVAREN.Models.TicketPurchaseReservedContext;
using eCommuterPassMode = BRIVAREN.Models.AppState.CommuterPassModeState;

namespace BRIVAREN.ViewModels
{
    public class TicketPurchaseReservedViewModel : BRIVARENViewModelBase
    {

        /// <summary>
        /// Message payload sent over MessageBus when the flow goes to start-date selection; it
        /// carries the reservation context unchanged so that screen can continue from it.
        /// </summary>
        public class TransitionReservedEventArgs
        {
            public eTransitionType TransitionType { get; }
            public TicketPurchaseReservedContext TicketPurchaseReservedContext { get; }
            public TransitionReservedEventArgs(eTransitionType transitionType, TicketPurchaseReservedContext ticketPurchaseReservedContext)
            {
                TransitionType = transitionType;
                TicketPurchaseReservedContext = ticketPurchaseReservedContext;
            }
        }

        /// <summary>
        /// Each value is paired with one payload class in this file: DateSelect with
        /// TransitionReservedEventArgs, PurchaseConfirm with TransitionPurchaseEventArgs and
        /// SectionChange with TransitionSectionChangeEventArgs.
        /// </summary>
        public enum eTransitionType
        {
            DateSelect,
            PurchaseConfirm,
            SectionChange
        }

        /// <summary>
        /// 定期券購入予約(次回から定期券購入)の結果通知イベント.
        /// </summary>
        public class TransitionPurchaseEventArgs
        {
            /// <summary>
            /// 結果種別.
            /// </summary>
            public eTransitionType TransitionType { get; }
            /// <summary>
            /// 定期券購入予約コンテキスト.
            /// </summary>
            public TicketPurchaseContext TicketPurchaseContext { get; }
            public TransitionPurchaseEventArgs(eTransitionType transitionType, TicketPurchaseContext ticketPurchaseContext)
            {
                TransitionType = transitionType;
                TicketPurchaseContext = ticketPurchaseContext;
            }
        }

        /// <summary>
        /// 定期券購入予約(次回から定期券変更)の結果通知イベント.
        /// </summary>
        public class TransitionSectionChangeEventArgs
        {
            /// <summary>
            /// 結果種別.
            /// </summary>
            public eTransitionType TransitionType { get; }
            /// <summary>
            /// 定期券区間変更予約コンテキスト.
            /// </summary>
            public TicketSectionChangeContext TicketSectionChangeContext { get; }
            public TransitionSectionChangeEventArgs(eTransitionType transitionType, TicketSectionChangeContext ticketSectionChangeContext)
            {
                TransitionType = transitionType;
                TicketSectionChangeContext = ticketSectionChangeContext;
            }
        }

        /// <summary>
        /// 購入定期券情報.
        /// </summary>
        public CommuterPassInfo PurchaseCommuterPassInfo { get; set; }

        /// <summary>
        /// 定期券購入予約コンテキスト.
        /// </summary>
        private TicketPurchaseReservedContext TicketPurchaseReservedContext_ { get; set; }

        /// <summary>
        /// 定期券購入予約/次回から定期券変更サービス.
        /// </summary>
        private ITicketPurchaseService TicketPurchaseService_ { get; set; }

        /// <summary>
        /// Computed once in the constructor by JudgePurchaseReservedAble; NextButtonClickCommand
        /// does not recompute or check it.
        /// </summary>
        public enum ePurchaseReservedState
        {
            /// <summary>
            /// 定期券購入予約/次回から定期券変更;処理可能.
            /// </summary>
            Enable,
            /// <summary>
            /// 定期券購入予約/次回から定期券変更;処理不可.
            /// </summary>
            Disable,
            /// <summary>
            /// 定期券購入予約/次回から定期券変更;未承認あり.
            /// </summary>
            Unapproved,
            /// <summary>
            /// 定期券購入予約/次回から定期券変更;有効期間開始日が使用開始日経過後
            /// </summary>
            ImpossibleFromReservationForContinuousPurchaseAcrossSchoolYear,
        }

        /// <summary>
        /// 現在の処理可能状態.
        /// </summary>
        public ePurchaseReservedState PurchaseReservedState { get; set; }

        /// <summary>
        /// デフォルトコンストラクタ.
        /// </summary>
        public TicketPurchaseReservedViewModel()
        {
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public TicketPurchaseReservedViewModel( TicketPurchaseReservedContext ticketPurchaseReservedContext, ITicketPurchaseService ticketPurchaseService)
        {
            // Must be assigned before GetCommuterPass_ runs, because that method reads this field
            // rather than the constructor parameter.
            this.TicketPurchaseReservedContext_ = ticketPurchaseReservedContext;
            this.TicketPurchaseService_ = ticketPurchaseService;

            PurchaseCommuterPassInfo = GetCommuterPass_();
            // Judged from the constructor's context only; a different context passed later to
            // NextButtonClickCommand does not update this state.
            PurchaseReservedState = JudgePurchaseReservedAble(ticketPurchaseReservedContext);
        }

        /// <summary>
        /// [次へ]ボタンが操作された
        /// </summary>
        public async Task NextButtonClickCommand(TicketPurchaseReservedContext ticketPurchaseReservedContext)
        {
            // Replaces the context given to the constructor; JudgeDateSelect,
            // MakeSelectedTermAndSelectedDate_ and ExecutePurchaseOrSectionChange_ all read this
            // field, so the context passed here is the one that is used.
            TicketPurchaseReservedContext_ = ticketPurchaseReservedContext;

            // The whole check-and-transition sequence runs as one task through
            // ExecuteBusyBackGroundTask; each early return below ends only this task.
            await this.ExecuteBusyBackGroundTask(async () =>
            {
                bool result = await this.IsReadyToPayAsync();
                bool isStudentPass = IsStudentPass(ticketPurchaseReservedContext);
                // Combines payment readiness with the student-pass flag; when the check fails, a
                // dialog with an empty title shows the error text and no transition message is
                // sent.
                var checkResult = PassMenuConditionUtil.CheckPaymentMethod(result, isStudentPass);
                if (!checkResult.Result)
                {
                    this.ShowMessageDialog("", checkResult.ErrorMessage);
                    return;
                }

                //利用開始日選択処理に遷移
                var judgeResult = this.JudgeDateSelect(this.TicketPurchaseReservedContext_);
                // True only when the pass has zero adjustment days and no fixed term; in that case
                // the user picks a start date first, and the fare lookup is skipped here.
                if (judgeResult)
                {
                    var eventArgs = new TransitionReservedEventArgs(eTransitionType.DateSelect, this.TicketPurchaseReservedContext_);
                    MessageBus.Current.SendMessage(eventArgs);
                    return;
                }

                await ExecutePurchaseOrSectionChange_();
            }, true);

        }

        /// <summary>
        /// 購入定期券情報取得.
        /// </summary>
        /// <returns></returns>
        private CommuterPassInfo GetCommuterPass_()
        {
            var appState = AppState.GetInstance();
            // Chooses railway or bus pass data from the stored response according to the current
            // commuter pass mode.
            var result = GetPassInfoResponseUtil.GetPurchaseCommuterPassInfo(this.TicketPurchaseReservedContext_.GetPassInfoResponse, appState.CommuterPassMode);
            return result;
        }

        //定期券購入予約処理可能状態判定
        private ePurchaseReservedState JudgePurchaseReservedAble(TicketPurchaseReservedContext ticketPurchaseReservedContext)
        {
            // Unapproved is checked first and wins over every other rule: "1" in either the
            // railway or the bus buy info gives Unapproved whatever the processing type. The buy
            // infos are null-checked here, but commonInfo is dereferenced directly.
            var payload = ticketPurchaseReservedContext.GetPassInfoResponse;
            //未承認条件を先に判断
            if (payload.railwayPassBuyInfo?.Unapproved == "1" || payload.busPassBuyInfo?.Unapproved == "1")
            {
                return ePurchaseReservedState.Unapproved;
            }

            //次回から定期券購入の場合の判定
            if ( payload.commonInfo.ProcessingType == eResponseProcessingType.ReservePurchase )
            {
                //区間変更ができない場合
                if (payload.commonInfo.SectionChangeJuge == eSectionChangeJuge.CannotChange )
                {
                    // Only the ReservePurchase processing type can yield Disable (CannotChange) or
                    // the school-year state (ChangeContinuousPurchaseAcrossSchoolYear).
                    return ePurchaseReservedState.Disable;
                }

                //区間変更が学生年度継続購入の場合
                else if (payload.commonInfo.SectionChangeJuge == eSectionChangeJuge.ChangeContinuousPurchaseAcrossSchoolYear)
                {
                    //有効期間開始日が使用開始日経過後の場合
                    return ePurchaseReservedState.ImpossibleFromReservationForContinuousPurchaseAcrossSchoolYear;
                }
            }
            // Reached by every other processing type and by any other SectionChangeJuge value
            // under ReservePurchase.
            return ePurchaseReservedState.Enable;
        }

        /// <summary>
        /// 利用開始日指定をするか判断
        /// </summary>
        private bool JudgeDateSelect(TicketPurchaseReservedContext ticketPurchaseReservedContext)
        {
            // Unlike the unapproved check, the buy info chosen below is dereferenced without a
            // null check.
            var payload = ticketPurchaseReservedContext.GetPassInfoResponse;
            int adjustmentDays = 0;
            bool fixedTerm = false;
            if (AppState.GetInstance().CommuterPassMode == eCommuterPassMode.Rail)
            {
                var railwayPassBuyInfo = payload.railwayPassBuyInfo;
                adjustmentDays = railwayPassBuyInfo.AdjustmentDays;
                // Only the exact string "1" counts as a fixed term; any other value, including
                // null, gives false.
                fixedTerm = (railwayPassBuyInfo.FixedTerm == "1") ? true : false;
            }
            else
            {
                var busPassBuyInfo = payload.busPassBuyInfo;
                adjustmentDays = busPassBuyInfo.AdjustmentDays;
                fixedTerm = (busPassBuyInfo.FixedTerm == "1") ? true : false;
            }

            // Worked example: AdjustmentDays 3 with FixedTerm "0" returns false and the flow goes
            // straight to the fare lookup; AdjustmentDays 0 with FixedTerm "0" returns true and
            // the date selection screen follows.
            if (adjustmentDays != 0 || fixedTerm)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// 購入処理か変更処理か判断し、次にすべきViewModelに必要な処理を実行
        /// </summary>
        /// <returns></returns>
        private async Task ExecutePurchaseOrSectionChange_()
        {
            //選択した有効期間、有効期間開始日を設定しておく
            this.MakeSelectedTermAndSelectedDate_();

            // The selected term and date were written into the context just before this, and the
            // whole context is passed to the fare request. Process types other than the two cases
            // below send no message at all.
            switch (this.TicketPurchaseReservedContext_.ProcessType)
            {
                case eProcessType.ReservePurchase:
                    {
                        // response.Payload is used directly below, so a missing payload would
                        // throw inside the background task.
                        var response = await this.TicketPurchaseService_.GetPassFareInfoForReserved(this.TicketPurchaseReservedContext_, GetPassFareInfo.eProcessingType.ReservePurchase);

                        // The confirm screen's context pairs the original pass-info response with
                        // the new fare payload and carries over the gateway merchant id from the
                        // reservation context.
                        var ticketPurchaseContext = new TicketPurchaseContext(
                            this.TicketPurchaseReservedContext_.GetPassInfoResponse,
                            response.Payload, 
                            this.TicketPurchaseReservedContext_.GatewayMerchantId);

                        ticketPurchaseContext.ProcessType = TicketPurchaseContext.eProcessType.ReservePurchase;
                        var eventArgs = new TransitionPurchaseEventArgs(eTransitionType.PurchaseConfirm, ticketPurchaseContext);
                        //特別料金区間を考慮して計算される旨の表示
                        if (response.Payload.commonInfo.StartDateForUsingPassage)
                        {
                            // When the fare response flags StartDateForUsingPassage, the user must
                            // accept the special-fare notice; Yes sends the PurchaseConfirm
                            // message, and No ends the flow with no transition.
                            bool result = await YesNoDialogInteraction.Handle(new YesNoDialogInteractionArgs(ApplicationErrorCode.SpecialFareMessage.MessageString(), ""));
                            if (result)
                            {
                                MessageBus.Current.SendMessage(eventArgs);
                            }
                            // Returns so the unconditional send below cannot send the message a
                            // second time after the dialog.
                            return;
                        }
                        MessageBus.Current.SendMessage(eventArgs);
                        break;
                    }
                case eProcessType.ReserveSectionChange:
                    {
                        // Mirrors the purchase case but asks for ReserveSectionChange fares, and
                        // the result goes to ExecuteTicketSectionChange_ instead of a purchase
                        // context.
                        var response = await this.TicketPurchaseService_.GetPassFareInfoForReserved(this.TicketPurchaseReservedContext_, GetPassFareInfo.eProcessingType.ReserveSectionChange);

                        //特別料金区間を考慮して計算される旨の表示
                        if (response.Payload.commonInfo.StartDateForUsingPassage)
                        {
                            bool result = await YesNoDialogInteraction.Handle(new YesNoDialogInteractionArgs(ApplicationErrorCode.SpecialFareMessage.MessageString(), ""));
                            if (result)
                            {
                                // Only a Yes answer reaches the section change screen; the return
                                // that follows stops the unconditional call below from running
                                // again.
                                ExecuteTicketSectionChange_(this.TicketPurchaseReservedContext_.GetPassInfoResponse, response.Payload);
                            }
                            return;
                        }
                        //区間変更画面へ遷移
                        ExecuteTicketSectionChange_(this.TicketPurchaseReservedContext_.GetPassInfoResponse,response.Payload);

                        break;
                    }

            }

        }

        /// <summary>
        /// Builds the section-change context from the pass-info and fare responses and marks it as
        /// a reserved section change. It then sends the SectionChange message, which ends this view
        /// model's part of the flow.
        /// </summary>
        private void ExecuteTicketSectionChange_(BRIVAREN.WebAPI.GetPassInfo.ResponsePayload getPassInfoResponse, BRIVAREN.WebAPI.GetPassFareInfo.ResponsePayload getPassFareInfoResponse)
        {
            var ticketSectionChangeContext = GetPassInfoResponseUtil
            .MakeTicketSectionChangeContext(getPassInfoResponse, getPassFareInfoResponse);

            ticketSectionChangeContext.ProcessType = TicketSectionChangeContext.eProcessType.ReserveSectionChange;
            var eventArgs = new TransitionSectionChangeEventArgs(eTransitionType.SectionChange, ticketSectionChangeContext);
            MessageBus.Current.SendMessage(eventArgs);
        }

        /// <summary>
        /// 選択した有効期間、有効期間開始日をcontextに入れる.
        /// </summary>
        private void MakeSelectedTermAndSelectedDate_()
        {
            // Uses the same rail-or-bus choice as JudgeDateSelect, so the term and date come from
            // the same buy info whose flags were checked.
            var payload = TicketPurchaseReservedContext_.GetPassInfoResponse;

            if (AppState.GetInstance().CommuterPassMode == eCommuterPassMode.Rail)
            {
                var railwayPassBuyInfo = payload.railwayPassBuyInfo;

                // The term's From and SelectedDate both come from the same StartDate string.
                // DateTime.Parse throws on a null or unparseable value, and that exception would
                // end the background task before any fare request is made.
                var selectedTerm = new TermCandidateInfo
                {
                    Code = railwayPassBuyInfo.TermOfValidityCode,
                    From = DateTime.Parse(railwayPassBuyInfo.StartDate)
                };
                TicketPurchaseReservedContext_.SelectedTerm = selectedTerm;
                TicketPurchaseReservedContext_.SelectedDate = DateTime.Parse(railwayPassBuyInfo.StartDate);
            }
            else
            {
                var busPassBuyInfo = payload.busPassBuyInfo;

                var selectedTerm = new TermCandidateInfo
                {
                    Code = busPassBuyInfo.TermOfValidityCode,
                    From = DateTime.Parse(busPassBuyInfo.StartDate)
                };
                TicketPurchaseReservedContext_.SelectedTerm = selectedTerm;
                TicketPurchaseReservedContext_.SelectedDate = DateTime.Parse(busPassBuyInfo.StartDate);
            }
        }

        /// <summary>
        /// A SchoolPassType of "2" is treated as a student pass; the null-conditional chain makes a
        /// missing response or buy info count as not a student pass.
        /// </summary>
        private bool IsStudentPass(TicketPurchaseReservedContext ticketPurchaseReservedContext)
        {
            if (AppState.GetInstance().CommuterPassMode == eCommuterPassMode.Rail)
            {
                return ticketPurchaseReservedContext.GetPassInfoResponse?.railwayPassBuyInfo?.SchoolPassType == "2";
            } else
            {
                return ticketPurchaseReservedContext.GetPassInfoResponse?.busPassBuyInfo?.SchoolPassType == "2";
            }
        }

    }
}
