/*
 * Drives the screen shown after a credit card is registered. One handler posts a message on
 * ReactiveUI's global MessageBus to return to the main screen. The other runs a recovery progress
 * check and, only if it passes, refreshes card data before posting a message that opens the
 * railway or bus pass purchase menu. The RegistrationMode in the shared
 * CreditCardRegistrationContext decides both which button id is checked and which menu is opened.
 * Before the menu message is sent, the pass provider is read for SE info and passes, a
 * registration info check request is sent, its payload is stored in the AppState singleton, and
 * the card list service reloads the list for the current card Idm.
 */
using BRIVAREN.Constants;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.WebAPI;
using NorsaRa.Services;
using NorsaRa.Utils;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace NorsaRa.ViewModels
{
    public class CreditCardRegisterCompleteViewModel : BRIVARENViewModelBase
    {
        /// <summary>
        /// カード登録完了遷移イベント引数クラス
        /// </summary>
        public class TransitionEventArgs
        {
            /// <summary>
            /// 画面遷移タイプ
            /// </summary>
            public eTransitionType TransitionType;

            public TransitionEventArgs(eTransitionType transitionType)
            {
                this.TransitionType = transitionType;
            }
        }

        /// <summary>
        /// パス変更完了遷移引数クラス
        /// </summary>
        public class TransitionPassMenuEventArgs
        {
            /// <summary>
            /// 画面遷移タイプ
            /// </summary>
            public eTransitionType TransitionType;
            /// <summary>
            /// 購入可能パス情報
            /// </summary>
            public CheckPurchaseReservationStatusResult CheckPurchaseReservationStatusResult;

            /// <summary>
            /// Carries the reservation status fetched before the transition, so the pass menu
            /// screen receives it together with the transition type.
            /// </summary>
            public TransitionPassMenuEventArgs(eTransitionType transitionType, CheckPurchaseReservationStatusResult checkPurchaseReservationStatusResult)
            {
                this.TransitionType = transitionType;
                this.CheckPurchaseReservationStatusResult = checkPurchaseReservationStatusResult;
            }
        }

        /// <summary>
        /// カード登録完了・購入完了状態 画面遷移タイプ
        /// </summary>
        public enum eTransitionType
        {
            /// <summary>
            /// メイン画面
            /// </summary>
            Main,

            /// <summary>
            /// 鉄道パス購入メニュー
            /// </summary>
            RailwayPassPurchaseMenu,

            /// <summary>
            /// 交通パス購入メニュー
            /// </summary>
            BusPassPurchaseMenu,

            /// <summary>
            /// 購入内容確認画面
            /// </summary>
            TicketPurchaseReserved,

            /// <summary>
            /// 定期券再発行
            /// </summary>
            TicketReissue,
        }

        /// <summary>
        /// Reads SE information and the device's passes; RequestBRIVARENRegistInfoCheck_ calls
        /// Inactivate on it after every read attempt.
        /// </summary>
        private IPASMOProvider BrivarenPassProvider_;
        private IWebAPI_Repository WebAPIRepository_;
        private IPASMOCardListService BRIVARENCardListService_;

        /// <summary>
        /// Shared with the earlier registration screens; its RegistrationMode picks the Bus or
        /// Railway branch in TransitionRailwayPassPurchaseWebView.
        /// </summary>
        private CreditCardRegistrationContext CreditCardRegistrationContext_ { get; set; }
        private IRecoveryService RecoveryService_ { get; set; }


        /// <summary>
        /// Leaves every dependency unset; only the other constructor prepares the instance for the
        /// button handlers.
        /// </summary>
        public CreditCardRegisterCompleteViewModel()
        { }

        public CreditCardRegisterCompleteViewModel(
            CreditCardRegistrationContext creditCardRegistrationContext
            , IRecoveryService recoveryService
            , IPASMOProvider brivarenPassProvider
            , IWebAPI_Repository webAPIRepository
            , IPASMOCardListService brivarenCardListService)
        {
            this.CreditCardRegistrationContext_ = creditCardRegistrationContext;
            this.RecoveryService_ = recoveryService;

            this.BrivarenPassProvider_ = brivarenPassProvider;
            this.WebAPIRepository_ = webAPIRepository;
            this.BRIVARENCardListService_ = brivarenCardListService;

        }

        /// <summary>
        /// パスモメイン画面へ
        /// </summary>
        public void TopButtonClickCommand()
        {
            // Posted on the global bus, so whichever subscriber listens for TransitionEventArgs
            // performs the navigation.
            MessageBus.Current.SendMessage(new TransitionEventArgs(eTransitionType.Main));
        }

        /// <summary>
        /// 鉄道パス購入ボタン
        /// </summary>
        public async Task PassPurchaseButtonClick()
        {
            // Awaits the whole busy task, so the click completes only after any transition message
            // has been posted.
            await TransitionRailwayPassPurchaseWebView();
        }

        /// <summary>
        /// 鉄道パス購入メニュー画面遷移
        /// </summary>
        private async Task TransitionRailwayPassPurchaseWebView()
        {
            // 処理中設定
            await base.ExecuteBusyBackGroundTask(async () =>
            {
                var appState = AppState.GetInstance();
                // 全般進捗チェック
                CheckGenerallyProgress.eButtonId buttonType = CheckGenerallyProgress.eButtonId.Railway;
                // Railway is the default button id; only Bus mode switches it, so any other mode
                // is checked as Railway.
                if (CreditCardRegistrationContext_.RegistrationMode == CreditCardRegistrationContext.eRegistrationMode.Bus)
                {
                    // バスパス購入の場合
                    buttonType = CheckGenerallyProgress.eButtonId.Bus;
                }
                // A null Idm or Cid in AppState is sent as an empty string rather than null.
                var checkResult = await this.RecoveryService_.CheckGenerallyProgressAsync(
                    appState.CurrentBRIVARENCardIdm ?? ""
                    , appState.CurrentBRIVARENCardCid ?? ""
                    , buttonType
                    , this.RecoveryInteraction);
                // When the recovery result is not accepted, the task ends here: no reservation
                // check, no data reload and no transition message.
                if (!RecoveryResultUtil.ProcessRecoveryResult(checkResult))
                {
                    return;
                }

                // 予約状態
                var checkPurchaseReservationResult = await this.RecoveryService_.CheckPurchaseReservationStatus(appState.CurrentBRIVARENCardIdm);
                // パスモ登録状況確認・取得票情報を取得
                await RequestBRIVARENRegistInfoCheck_();
                // Runs only after the registration info check has finished; the two loads run one
                // after the other, and the menu message follows both.
                await RequestGetTicketInfo_();

                // 登録モードに応じてパス購入メニュー画面へ
                switch (CreditCardRegistrationContext_.RegistrationMode)
                {
                    // Only Railway and Bus modes post a message; any other mode ends the task
                    // without a transition.
                    case CreditCardRegistrationContext.eRegistrationMode.Railway:
                        MessageBus.Current.SendMessage(new TransitionPassMenuEventArgs(
                            eTransitionType.RailwayPassPurchaseMenu
                            , checkPurchaseReservationResult));
                        break;
                    case CreditCardRegistrationContext.eRegistrationMode.Bus:
                        MessageBus.Current.SendMessage(new TransitionPassMenuEventArgs(
                            eTransitionType.BusPassPurchaseMenu
                            , checkPurchaseReservationResult));
                        break;
                }

            }, true);
        }

        /// <summary>
        /// パスモ登録情報確認API
        /// </summary>
        private async Task RequestBRIVARENRegistInfoCheck_()
        {
            // Declared outside the try so that both values stay in scope after the finally block.
            MFCBindingLibrary.Models.ISeInfo seInfo = null;
            List<global::BRIVAREN.Models.BRIVAREN.IPASMOPass> brivarenPassList = null;
            try
            {
                // SE情報を取得
                seInfo = await BrivarenPassProvider_.GetSeInfoAsync();
                // SpモードのパスモのIDmを取得
                brivarenPassList = await BrivarenPassProvider_.GetBRIVARENPassListAsync();
            }
            finally
            {
                // Runs whether or not the reads succeed; if a read throws, the exception still
                // propagates after the provider is inactivated.
                await BrivarenPassProvider_.Inactivate();
            }

            brivarenPassList.Select(pass => pass.Cid).ToList();

            // IDm,Cidの権チェックは必要が無いのでHistoryDataは取得しない
            List<BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.CardInfo> cardInfo_list
                 = new List<BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.CardInfo>();
            // Builds one CardInfo per pass, in the order the provider returned them; an empty pass
            // list sends an empty CardList.
            foreach (var pass in brivarenPassList)
            {
                var cardInfo = new BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.CardInfo();
                cardInfo.IDm = pass.IDm;
                cardInfo.Cid = pass.Cid;
                cardInfo.HistoryData = "";

                cardInfo_list.Add(cardInfo);
            }

            // リクエスト組立て
            var request = new WebAPIRequest<BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.RequestPayload>();
            request.Payload = new BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.RequestPayload();
            request.Payload.CardList = cardInfo_list;
            // The SE type decides the device flag: "00" maps to NotUseFaverDevice, and every other
            // value maps to UseFaverDevice.
            request.Payload.FaverDeviceFlg = seInfo.SeType == "00"
                ? BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.eFaverDeviceFlags.NotUseFaverDevice
                : BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.eFaverDeviceFlags.UseFaverDevice;
#pragma warning disable CS0618 // 型またはメンバーが旧型式です
            request.Payload.Type = "";
            request.Payload.Param = "";
            request.Header.IDm = "";
            request.Header.TimeStamp = "";
            request.Header.AuthTicket = "";
            request.Payload.Type = "";
            request.Payload.Param = "";
#pragma warning restore CS0618 // 型またはメンバーが旧型式です

            // APIコール
            var response = await WebAPIRepository_.brivarenRegistInfoCheck(request);

            // 取込結果を保管
            var appState = AppState.GetInstance();
            // Stores the payload in the AppState singleton, where other screens can read it after
            // this view model is gone.
            appState.SetBrivarenRegistInfoCheckResponse(response.Payload);
        }

        /// <summary>
        /// パスモ取得情報確認API
        /// </summary>
        public async Task RequestGetTicketInfo_()
        {
            AppState appState = AppState.GetInstance();
            // Loads the card list through the API for the card currently selected in AppState.
            await BRIVARENCardListService_.LoadBRIVARENCardListByAPIAsync(appState.CurrentBRIVARENCardIdm);
        }
    }
}
