/*
 * Backs the commuter pass type selection screen. It has two commands: one issues a new pass or
 * changes the section, and the other applies for a student pass. Each command runs a condition
 * check inside a busy background task, then either shows the check's error message or signals a
 * screen transition. The constructor stores the card list service, the caller's reservation
 * status, the web API repository and the section-change flag. It also loads the purchase condition
 * once, and the handlers read all of these, so this constructor must be the one used before the
 * commands run. The section-change flag picks the check and the target screen, and it also gates
 * the student-pass confirmation dialog.
 */
using Android.Graphics;
using NorsaRa.Services;
using NorsaRa.Utils;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.WebAPI.FlowLimit;
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using System.Threading.Tasks;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.Util;


namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// 通勤定期券券種選択画面ビューモデルクラス
    /// </summary>
    public class RailSeasonPassMenuSelectTypeViewModel : BRIVARENViewModelBase
    {
        #region プロパティ

        /// <summary>
        /// 新規発行ボタンクリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Unit> TicketPurchaseNewButtonClickCommand { get; private set; }
        /// <summary>
        /// PASMO情報、定期券情報を保持するサービス / Service that holds BRIVAREN info and commuter pass info
        /// </summary>
        private IPASMOCardListService BRIVARENCardListService_ { get; set; }
        /// <summary>
        /// 通勤定期券ウェブ情報取得リポジトリ
        /// </summary>
        IWebAPI_Repository WebAPI_Repository_ { get; set; }
        /// <summary>
        /// 申し込み可能状態
        /// </summary>
        private CheckPurchaseReservationStatusResult ReservationStatus_ { get; set; }
        /// <summary>
        /// 区間変更かどうか
        /// </summary>
        bool IsSectionChange_ { get; set; }
        /// <summary>
        /// 通勤定期券購入条件情報
        /// </summary>
        public RailwayCommuterPassCondition RailwayCommuterPassCondition { get; set; }
        /// <summary>
        /// 通学定期券への遷移ストリーム
        /// </summary>
        public IObservable<Unit> TransitionReservationStudentPassStream { get; set; } =
            new Subject<Unit>();
        /// <summary>
        /// 通学定期券購入部へのクリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Unit> ReservationStudentPassClickCommand { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public RailSeasonPassMenuSelectTypeViewModel() { }

        /// <summary>
        /// Builds both commands and keeps everything the handlers read. The reservation status is
        /// used exactly as the caller passed it and is never reloaded here.
        /// </summary>
        public RailSeasonPassMenuSelectTypeViewModel(IPASMOCardListService brivarenCardListService, CheckPurchaseReservationStatusResult reservationStatus, IWebAPI_Repository webAPI_Repository, bool isSectionChange)
        {
            // ReactiveCommand.Create wraps a synchronous action, and these handlers are async
            // void, so a command's execution ends at the handler's first await, not when its
            // checks finish.
            TicketPurchaseNewButtonClickCommand = ReactiveCommand.Create(TicketPurchaseNewButtonClickCommand_);
            ReservationStudentPassClickCommand = ReactiveCommand.Create(ReservationStudentPassClickCommand_);


            var idm = AppState.GetInstance().CurrentBRIVARENCardIdm;

            BRIVARENCardListService_ = brivarenCardListService;
            ReservationStatus_ = reservationStatus;
            WebAPI_Repository_ = webAPI_Repository;
            IsSectionChange_ = isSectionChange;

            // The condition is read once, here, for the card id taken above. A later change of the
            // current card does not update it.
            RailwayCommuterPassCondition = BRIVARENCardListService_.LoadRailwayCommuterPassCondition(idm);
        }
        #endregion

        #region メソッド 

        /// <summary>
        /// 新規発行ボタンクリック時処理
        /// </summary>
        private async void TicketPurchaseNewButtonClickCommand_()
        {
            // If IsSectionChange_ is false, the new-purchase check and screen are used. If it is
            // true, the section-change check and the edit screen are used.
            if (IsSectionChange_ == false)
            {
                await TicketPurchaseNew();
            }
            else
            {
                await TicketSectionChange();
            }
        }

        private async Task TicketPurchaseNew()
        {
             
                await ExecuteBusyBackGroundTask(async () =>
                {

                    // Readiness to pay is looked up on each click rather than cached, so it
                    // reflects the state at the moment the button is pressed.
                    var isReadyToPay = await IsReadyToPayAsync();

                    var checkResult =
                    await PassMenuConditionUtil.CheckNewCondition(
                        RailwayCommuterPassCondition, ReservationStatus_.PurchaseReservationStatus, isReadyToPay);

                    //申込不可条件チェック
                    if (!checkResult.Result)
                    {
                        // The dialog has an empty title and the check's error message. Returning
                        // here skips the transition, so the user stays on this screen.
                        ShowMessageDialog("", checkResult.ErrorMessage);
                        return;
                    }
                    TransitionPurchaseNewWebViewSubject_.OnNext(Unit.Default);
                }, true);

        }

        private async Task TicketSectionChange()
        {
           
                await ExecuteBusyBackGroundTask(async () =>
                {
                    var isReadyToPay = await IsReadyToPayAsync();

                    // This follows the same flow as the new-purchase path, but uses the
                    // section-change rule set and ends at the edit screen instead.
                    var checkResult =
                    await PassMenuConditionUtil.CheckChangeSectionCondition(
                        RailwayCommuterPassCondition, ReservationStatus_.PurchaseReservationStatus, isReadyToPay);

                    //申込不可条件チェック
                    if (!checkResult.Result)
                    {
                        ShowMessageDialog("", checkResult.ErrorMessage);
                        return;
                    }
                    
                    TransitionEditWebViewSubject_.OnNext(Unit.Default);
                }, true);

        }

        /// <summary>
        /// 通学定期券申込クリック時処理
        /// </summary>
        private async void ReservationStudentPassClickCommand_()
        {
            await ExecuteBusyBackGroundTask(async () =>
            {
                // Unlike the two paths above, this check is synchronous and does not use readiness
                // to pay. It combines the student pass reservation status with the commuter
                // condition and the purchase status.
                var checkResult =
             PassMenuConditionUtil.CheckReservationCondition(
                 ReservationStatus_.SchoolPassReservationDeterStatus, RailwayCommuterPassCondition, ReservationStatus_.PurchaseReservationStatus);

                //申込可能条件チェック
                if (!checkResult.Result)
                {
                    ShowMessageDialog("", checkResult.ErrorMessage);
                    return;
                }

                //定期券申込み待機表示をするが、メニューと待機ダイアログの表示タイミングが近く、メニューの表示前に待機ダイアログが表示されてしまうため、
                //通勤定期券の場合は、待機ダイアログの表示を遅らせる。（１秒程度待つ）
                if (RailwayCommuterPassCondition.Condition.OmittedTermFlag && IsSectionChange_ is false)
                {
                    // This delay and the dialog below happen only on the new-purchase path when
                    // the condition's OmittedTermFlag is set. Otherwise the flow goes straight to
                    // the flow limit check.
                    await Task.Delay(1000);

                    //確認ダイアログを表示
                    var args = new YesNoDialogInteractionArgs(Android.App.Application.Context.GetString(Resource.String.message_008), "", "OK");
                    var result = await YesNoDialogInteraction.Handle(args);

                    // If the user declines, the method returns before the flow limit call and
                    // before the transition.
                    if (result is false)
                    {
                        return;
                    }
                }

                //申し込み可能かどうか確認し、申し込み可能な場合のみ画面遷移
                await WebAPI_Repository_.CheckFlowLimitForTrainStudentPassAsync();

                // The transition is signaled only after the flow limit call finishes without the
                // method returning early.
                ExecTransitionStreamOnNext(TransitionReservationStudentPassStream, Unit.Default);

            }, true);

        }

        #endregion
    }
}
