/*
 * Backs the bus commuter pass application-type screen and gates two actions, new purchase and
 * student pass reservation, behind condition checks. The constructor wires both commands, stores
 * the card list service, the reservation status and the web API repository, and loads the purchase
 * conditions for the current card once. Each command runs inside the base busy background task. If
 * a check fails, it shows the returned error message with an empty title and stops, and it emits a
 * transition signal only on success. The reservation path also waits for a confirmation dialog,
 * and when OmittedTermFlag is set it runs a flow-limit check before the transition.
 */
using System;
using System.Text;
using System.Reactive;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using ReactiveUI;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Services;
using NorsaRa.Utils;
using BRIVAREN.WebAPI.FlowLimit;
using System.Reactive.Linq;

namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// バス定期券：申込み種別選択画面ViewModel
    /// </summary>
    public class BusSeasonPassMenuSelectTypeViewModel : BRIVARENViewModelBase
    {
        #region プロパティ

        /// <summary>
        /// PASMOカードリストサービス
        /// </summary>
        private IPASMOCardListService BRIVARENCardListService_ { get; set; }

        /// <summary>
        /// WebAPIレポジトリ
        /// </summary>
        IWebAPI_Repository WebAPI_Repository_ { get; set; }

        /// <summary>
        /// 購入予約状態
        /// </summary>
        private CheckPurchaseReservationStatusResult ReservationStatus_ { get; set; }

        /// <summary>
        /// バス定期券購入条件取得結果
        /// </summary>
        public BusCommuterPassCondition BusCommuterPassCondition { get; set; }

        /// <summary>
        /// 新規ボタンクリック
        /// </summary>
        public ReactiveCommand<Unit, Unit> TicketPurchaseNewButtonClickCommand { get; private set; }

        /// <summary>
        /// 購入予約ボタンクリック
        /// </summary>
        public ReactiveCommand<Unit, Unit> ReservationStudentPassClickCommand { get; private set; }

        /// <summary>
        /// バス定期券学生新規購入予約画面遷移ストリーム
        /// </summary>
        public IObservable<Unit> TransitionReservationStudentPassStream { get; set; } = new Subject<Unit>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 0デフォルトコンストラクタ
        /// </summary>
        public BusSeasonPassMenuSelectTypeViewModel() : base()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BusSeasonPassMenuSelectTypeViewModel(IPASMOCardListService brivarenCardListService, CheckPurchaseReservationStatusResult reservationStatus, IWebAPI_Repository webAPI_Repository)
        {
            // コマンド登録
            TicketPurchaseNewButtonClickCommand = ReactiveCommand.Create(() => TicketPurchaseNewButtonClickCommand_());
            // Both commands wrap async void methods with ReactiveCommand.Create, so each command
            // execution completes as soon as its method reaches the first await, and the
            // background work continues without the command tracking it.
            ReservationStudentPassClickCommand = ReactiveCommand.Create(() => ReservationStudentPassClickCommand_());

            // The IDm is captured once, so BusCommuterPassCondition reflects the card that was
            // current when this view model was built, even if AppState changes later.
            string currentIdm = AppState.GetInstance().CurrentBRIVARENCardIdm;

            // BRIVARENCardLIstサービス
            BRIVARENCardListService_ = brivarenCardListService;
            // 購入予約状態
            ReservationStatus_ = reservationStatus;
            // WebAPIレポジトリ
            WebAPI_Repository_ = webAPI_Repository;
            // バス定期券購入条件を事前に取る
            BusCommuterPassCondition = BRIVARENCardListService_.LoadBusCommuterPassCondition(currentIdm);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 新規ボタンクリックのコマンド
        /// </summary>
        private async void TicketPurchaseNewButtonClickCommand_()
        {
            await ExecuteBusyBackGroundTask(
                async () =>
                {
                    // エラーチェック
                    var isReadyToPay = await IsReadyToPayAsync();

                    // Readiness to pay is awaited first because the new-purchase check takes it as
                    // input, together with the preloaded condition and the purchase reservation
                    // status.
                    PassMenuConditionCheckResult conditionCheckResult = await PassMenuConditionUtil.CheckNewCondition(BusCommuterPassCondition, ReservationStatus_.PurchaseReservationStatus, isReadyToPay);
                    if (conditionCheckResult.Result == false)
                    {
                        // エラーメッセージ表示
                        ShowMessageDialog("", conditionCheckResult.ErrorMessage);
                        return;
                    }

                    // This line is reached only when the check above passes, so subscribers of
                    // this subject get a signal only for an allowed new purchase.
                    TransitionPurchaseNewWebViewSubject_.OnNext(Unit.Default);
                }
            , true);
        }

        /// <summary>
        /// 購入予約ボタンクリックのコマンド
        /// </summary>
        private async void ReservationStudentPassClickCommand_()
        {
            await ExecuteBusyBackGroundTask(
                async () =>
                {
                    // 条件チェック
                    PassMenuConditionCheckResult conditionCheckResult = PassMenuConditionUtil.CheckReservationCondition(ReservationStatus_.SchoolPassReservationDeterStatus, BusCommuterPassCondition, ReservationStatus_.PurchaseReservationStatus);
                    // The reservation check is synchronous. It takes the school pass reservation
                    // status plus the same inputs as the new-purchase check, except readiness to
                    // pay.
                    if (conditionCheckResult.Result == false)
                    {
                        // エラーメッセージ表示
                        ShowMessageDialog("", conditionCheckResult.ErrorMessage);
                        return;
                    }

                    // 申込期間確認は行わないため申請期間ではない旨のメッセージが表示される場合があるため、問答無用で1秒待つ
                    if (BusCommuterPassCondition.Condition.OmittedTermFlag == true)
                    {
                        await Task.Delay(1000);
                    }

                    // 確定ダイアログを開く
                    YesNoDialogInteractionArgs reverseCheckDialogInteractionArgs = new YesNoDialogInteractionArgs(
                            Android.App.Application.Context.GetString(Resource.String.PassReservationCheck)
                            ,"" // デフォルト値
                            ,"OK");
                    // The user's answer is awaited through the interaction. A false result
                    // abandons the reservation, with no flow-limit call and no transition.
                    var reverseCheckResult = await YesNoDialogInteraction.Handle(reverseCheckDialogInteractionArgs);
                    if (reverseCheckResult == false)
                    {
                        return;
                    }

                    // 申込期間を過ぎている場合で自由申し込み期間が存在する場合の通過情報取得
                    if (BusCommuterPassCondition.Condition.OmittedTermFlag == true)
                    {
                        // This call runs after the confirmation and before the transition, and
                        // only when OmittedTermFlag is true. If it throws, the transition below is
                        // not reached.
                        await WebAPI_Repository_.CheckFlowLimitForBusStudentPassAsync();
                    }
                    else
                    {
                        // 何もしない
                        // （申込期間を過ぎている時に申込み開始ボタンを押せない仕様が出来たため、申込期間外で申込の遷移が行われる事は無くなった）
                    }

                    // バス定期券学生新規購入予約画面への遷移
                    ExecTransitionStreamOnNext(TransitionReservationStudentPassStream);
                }
            , true);
        }
        #endregion

    }
}
