/*
 * Decides which screen follows registration completion and announces it on ReactiveUI's
 * MessageBus. The button handler branches on the registration context: a recovery progress check
 * is called with a button id chosen from the path and mode, and a false result from
 * ProcessRecoveryResult ends the flow without any message. On the credit card and pass paths, the
 * card's registration info and card list are then refreshed into shared state. Only after that is
 * a TransitionEventArgs or TransitionPassMenuEventArgs sent, so subscribers must listen for both
 * types. Each path runs inside ExecuteBusyBackGroundTask with isStatusResponseAll set.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Reactive.Linq;
using ReactiveUI;
using NorsaRa.Utils;
using NorsaRa.Services;
using BRIVAREN.WebAPI;
using BRIVAREN.Models;

namespace BRIVAREN.ViewModels
{
    public partial class MemberRegistrationCompleteViewModel
    {
        #region TransitionTypes

        /// <summary>
        /// Transition targets carried in the published messages; TicketPurchaseReserved and
        /// TicketReissue are never sent by the methods here.
        /// </summary>
        public enum eTransitionType
        {
            /// <summary>
            /// メイン画面に遷移
            /// </summary>
            Main,
            /// <summary>
            /// クレジットカード登録を行う
            /// </summary>
            CreditCardRegister,
            /// <summary>
            /// 鉄道パス購入メニュー画面へ遷移
            /// </summary>
            RailwayPassPurchaseMenu,
            /// <summary>
            /// バスパス購入メニュー画面へ遷移
            /// </summary>
            BusPassPurchaseMenu,
            /// <summary>
            /// 購入予約済み画面へ遷移
            /// </summary>
            TicketPurchaseReserved,
            /// <summary>
            /// PASMO再発行画面
            /// </summary>
            TicketReissue,
        }

        #endregion

        #region TransitionEventArgs

        /// <summary>
        /// Message for plain transitions; only the CreditCardRegister path passes a context, and
        /// the Main transitions leave it null.
        /// </summary>
        public class TransitionEventArgs
        {
            public eTransitionType TransitionType;

            /// <summary>
            /// Get-only, so the context is fixed at construction, unlike the public TransitionType
            /// field.
            /// </summary>
            public CreditCardRegistrationContext CreditCardRegistrationContext{get;}

            public TransitionEventArgs(eTransitionType transitionType, CreditCardRegistrationContext crContext=null)
            {
                TransitionType = transitionType;
                CreditCardRegistrationContext = crContext;
            }
        }

        /// <summary>
        /// Message for the pass purchase menus, carrying the reservation status fetched just before
        /// it is sent so the menu screen can use it.
        /// </summary>
        public class TransitionPassMenuEventArgs
        {
            public eTransitionType TransitionType;
            public CheckPurchaseReservationStatusResult CheckPurchaseReservationStatusResult;
            public TransitionPassMenuEventArgs(eTransitionType transitionType, CheckPurchaseReservationStatusResult checkPurchaseReservationStatusResult)
            {
                TransitionType = transitionType;
                CheckPurchaseReservationStatusResult = checkPurchaseReservationStatusResult;
            }
        }

        #endregion;

        //----------------------------------------------------------

        #region TransitionNextScreen

        /// <summary>
        /// パスモ(新規登録、再発行)・BRIVAREN Fenranor(新規登録、再発行)登録完了画面遷移通知
        /// Main / CreditCardRegister / RailwayPassPurchaseMenu / BusPassPurchaseMenu
        /// </summary>
        async void PublishBrivarenButtonClickCommand_()
        {
            // A null context is not false, so it takes the BRIVAREN add path; only an explicit
            // IsBrivarenAdd of false runs the registration flow.
            if( MemberRegistrationContext_?.IsBrivarenAdd == false){
                // パスモ（新規登録、再発行）
                await TransitionNextScreenForMemberRegistration_();
            }else{
                // BRIVAREN Suicaの追加
                await TransitionNextScreenForBRIVARENAdd_();
            }
        }

        /// <summary>
        /// 新規登録の画面遷移
        /// </summary>
        async Task TransitionNextScreenForMemberRegistration_()
        {
            // The context is non-null here, because the caller only comes here when IsBrivarenAdd
            // is false. The credit card flag outranks the mode, so Railway with
            // RegistrationCreditCardRegistration set goes to card registration. Railway and Bus
            // share one handler, and any other mode goes to Main.
            if( MemberRegistrationContext_?.RegistrationCreditCardRegistration ?? false){
                // クレジットカード登録
                await TransitionNextScreenForMemberRegistration_CreditCard_();
            }else if( MemberRegistrationContext_.RegistrationMode == MemberRegistrationContext.eRegistrationMode.Railway){
                // 鉄道
                await TransitionPassPurchaseMenuForMemberRegistration();
            }else if( MemberRegistrationContext_.RegistrationMode == MemberRegistrationContext.eRegistrationMode.Bus){
                // バス
                await TransitionPassPurchaseMenuForMemberRegistration();
            }else{
                // その他
                await TransitionNextScreenForMemberRegistration_Main_();
            }
        }

        /// <summary>
        /// パスモ新規登録 - メイン画面
        /// </summary>
        async Task TransitionNextScreenForMemberRegistration_Main_()
        {
            // Refreshes nothing before moving on, unlike the credit card and pass paths.
            await ExecuteBusyBackGroundTask(async () =>{
                var appState = AppState.GetInstance();

                // Anonymous registrations skip the recovery check and go straight to Main.
                if(MemberRegistrationContext_.RegistrationMode != MemberRegistrationContext.eRegistrationMode.Anonymous){
                    // Missing card IDm or Cid values are passed as empty strings rather than null.
                    var result = await RecoveryService_.CheckGenerallyProgressAsync(appState.CurrentBRIVARENCardIdm??"", appState.CurrentBRIVARENCardCid??"",CheckGenerallyProgress.eButtonId.IdiRecoveryMefare,RecoveryInteraction);
                    // A false result stops here, and no transition message is sent.
                    if( !RecoveryResultUtil.ProcessRecoveryResult(result) ){
                        return;
                    }
                }

                MessageBus.Current.SendMessage(new TransitionEventArgs(eTransitionType.Main));
            }, isStatusResponseAll:true);
        }

        /// <summary>
        /// パスモ新規登録 - クレジットカード画面
        /// </summary>
        async Task TransitionNextScreenForMemberRegistration_CreditCard_()
        {
            // The context is built before the busy task starts and is handed to the credit card
            // screen in the message.
            var crContext = new CreditCardRegistrationContext();
            crContext.IsMemberRegistration = true;
            crContext.IsIdiMediaChange = MemberRegistrationContext_?.BrivarenMediaChange ?? false;

            // Normal, Railway and Bus are copied to the card context's own enum. Any other mode
            // leaves the card context's RegistrationMode unset by this method.
            switch(MemberRegistrationContext_.RegistrationMode){
                case MemberRegistrationContext.eRegistrationMode.Normal:
                    crContext.RegistrationMode = CreditCardRegistrationContext.eRegistrationMode.Normal;
                    break;
                case MemberRegistrationContext.eRegistrationMode.Railway:
                    crContext.RegistrationMode = CreditCardRegistrationContext.eRegistrationMode.Railway;
                    break;
                case MemberRegistrationContext.eRegistrationMode.Bus:
                    crContext.RegistrationMode = CreditCardRegistrationContext.eRegistrationMode.Bus;
                    break;
            }
            // A media change overrides the copied mode. Railway with BrivarenMediaChange true ends
            // up as Normal.
            if( crContext.IsIdiMediaChange ){
                crContext.RegistrationMode = CreditCardRegistrationContext.eRegistrationMode.Normal;
            }

            await ExecuteBusyBackGroundTask(async () =>
            {
                var appState = AppState.GetInstance();
                var controlCode = CheckGenerallyProgress.eButtonId.RecoveryCreditCard;
                // The recovery button id follows the same media change rule: IdiRecoveryMefare for
                // a media change, RecoveryCreditCard otherwise.
                if( MemberRegistrationContext_.BrivarenMediaChange ){
                    controlCode = CheckGenerallyProgress.eButtonId.IdiRecoveryMefare;
                }
                var result = await RecoveryService_.CheckGenerallyProgressAsync(appState.CurrentBRIVARENCardIdm??"", appState.CurrentBRIVARENCardCid??"",controlCode,RecoveryInteraction);
                if( !RecoveryResultUtil.ProcessRecoveryResult(result) ){
                    return;
                }

                // PASMO登録情報照会
                await RequestBRIVARENRegistInfoCheck_();
                // BRIVAREN・ICOCAカードリスト情報の取得
                await RequestGetTicketInfo_();

                // Sent only after both refresh calls have been awaited, so the next screen finds
                // the updated registration info and card list.
                MessageBus.Current.SendMessage(new TransitionEventArgs(eTransitionType.CreditCardRegister, crContext));
            }, isStatusResponseAll:true);
        }
       
        /// <summary>
        /// パスモ新規登録 - パス購入メニュー画面
        /// </summary>
        async Task TransitionPassPurchaseMenuForMemberRegistration()
        {
            await ExecuteBusyBackGroundTask(async () =>
            {
                var appState = AppState.GetInstance();

                // メディア変更の場合はメイン画面に戻す
                if( MemberRegistrationContext_?.BrivarenMediaChange ?? false){
                    // Media change sends the user back to Main after the IdiRecoveryMefare check.
                    // It skips the reservation lookup and the data refresh.
                    var result = await RecoveryService_.CheckGenerallyProgressAsync(appState.CurrentBRIVARENCardIdm??"", appState.CurrentBRIVARENCardCid??"",CheckGenerallyProgress.eButtonId.IdiRecoveryMefare,RecoveryInteraction);
                    if (!RecoveryResultUtil.ProcessRecoveryResult(result)) {
                        return;
                    }
                    MessageBus.Current.SendMessage(new TransitionEventArgs(eTransitionType.Main));
                    return;
                }

                // Railway uses PurchaseCommuterPass and Bus uses PurchaseCommuterPassBus; callers
                // only reach here in those two modes.
                var controlCode = CheckGenerallyProgress.eButtonId.PurchaseCommuterPass;
                if( MemberRegistrationContext_.RegistrationMode == MemberRegistrationContext.eRegistrationMode.Bus){
                    controlCode = CheckGenerallyProgress.eButtonId.PurchaseCommuterPassBus;
                }
                var recoveryResult = await RecoveryService_.CheckGenerallyProgressAsync(appState.CurrentBRIVARENCardIdm??"", appState.CurrentBRIVARENCardCid??"",controlCode,RecoveryInteraction);
                if (!RecoveryResultUtil.ProcessRecoveryResult(recoveryResult)) {
                    return;
                }

                // リカバリー実装
                var checkPurchaseReservationResult = await RecoveryService_.CheckPurchaseReservationStatus(appState.CurrentBRIVARENCardIdm);
                // PASMO登録情報照会
                await RequestBRIVARENRegistInfoCheck_();
                // BRIVAREN・ICOCAカードリスト情報の取得
                await RequestGetTicketInfo_();

                // Any mode other than Railway or Bus would finish the refresh and send no message.
                switch(MemberRegistrationContext_.RegistrationMode){
                    case MemberRegistrationContext.eRegistrationMode.Railway:
                        MessageBus.Current.SendMessage(new TransitionPassMenuEventArgs(eTransitionType.RailwayPassPurchaseMenu, checkPurchaseReservationResult));
                        break;
                    case MemberRegistrationContext.eRegistrationMode.Bus:
                        MessageBus.Current.SendMessage(new TransitionPassMenuEventArgs(eTransitionType.BusPassPurchaseMenu, checkPurchaseReservationResult));
                        break;
                }
            }, isStatusResponseAll:true);
        }

        /// <summary>
        /// BRIVAREN・BRIVAREN Fenranor（新規登録、再発行）完了画面遷移
        /// </summary>
        async Task TransitionNextScreenForBRIVARENAdd_()
        {
            await ExecuteBusyBackGroundTask(async () =>
            {
                var appState = AppState.GetInstance();

                // IdiRecoveryMefare is the default and covers Normal. Railway and Bus replace it
                // with their commuter pass button ids.
                var controlCode = CheckGenerallyProgress.eButtonId.IdiRecoveryMefare;
                if( MemberRegistrationContext_.RegistrationMode == MemberRegistrationContext.eRegistrationMode.Railway){
                    controlCode = CheckGenerallyProgress.eButtonId.PurchaseCommuterPass;
                }
                if( MemberRegistrationContext_.RegistrationMode == MemberRegistrationContext.eRegistrationMode.Bus){
                    controlCode = CheckGenerallyProgress.eButtonId.PurchaseCommuterPassBus;
                }

                var recoveryResult = await RecoveryService_.CheckGenerallyProgressAsync(appState.CurrentBRIVARENCardIdm??"", appState.CurrentBRIVARENCardCid??"",controlCode,RecoveryInteraction);
                if (!RecoveryResultUtil.ProcessRecoveryResult(recoveryResult)) {
                    return;
                }

                // The reservation status is fetched for every mode, though only the Railway and
                // Bus messages carry it. Unlike the other calls, the IDm is passed without a null
                // fallback.
                var checkPurchaseReservationResult = await RecoveryService_.CheckPurchaseReservationStatus(appState.CurrentBRIVARENCardIdm);
                // PASMO登録情報照会
                await RequestBRIVARENRegistInfoCheck_();
                // BRIVAREN・ICOCAカードリスト情報の取得
                await RequestGetTicketInfo_();

                // Normal goes to Main, and Railway and Bus go to their pass menus. Any other mode
                // sends no message after the refresh.
                switch(MemberRegistrationContext_.RegistrationMode){
                    case MemberRegistrationContext.eRegistrationMode.Normal:
                        MessageBus.Current.SendMessage(new TransitionEventArgs(eTransitionType.Main));
                        break;
                    case MemberRegistrationContext.eRegistrationMode.Railway:
                        MessageBus.Current.SendMessage(new TransitionPassMenuEventArgs(eTransitionType.RailwayPassPurchaseMenu, checkPurchaseReservationResult));
                        break;
                    case MemberRegistrationContext.eRegistrationMode.Bus:
                        MessageBus.Current.SendMessage(new TransitionPassMenuEventArgs(eTransitionType.BusPassPurchaseMenu, checkPurchaseReservationResult));
                        break;
                }
            },isStatusResponseAll:true);
        }

        /// <summary>
        /// SP決済PASMO登録情報照会
        /// </summary>
        async Task RequestBRIVARENRegistInfoCheck_()
        {
            // Both are declared outside the try so the finally block can close the session first
            // and the code below can still use them.
            MFCBindingLibrary.Models.ISeInfo seInfo = null;
            System.Collections.Generic.List<BRIVAREN.Models.BRIVAREN.IPASMOPass> brivarenCards = null;
            // The session is deactivated whether or not either call throws. An exception still
            // propagates, so the code below only runs when both calls returned.
            try{
                seInfo = await BrivarenPassProvider_.GetSeInfoAsync();            
                brivarenCards = await BrivarenPassProvider_.GetBRIVARENPassListAsync();
            }finally{
                // Webのログインを終了
                await BrivarenPassProvider_.Inactivate();
            }
            // Card ids gathered from the pass list; not used later in this method.
            var cardIds = brivarenCards.Select(pass => pass.Cid).ToList();

            var cardList = new System.Collections.Generic.List<BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.CardInfo>();
            // One request entry per pass, copying IDm and Cid with empty history data.
            foreach( var pass in brivarenCards){
                var info = new BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.CardInfo();
                info.IDm = pass.IDm;
                info.Cid = pass.Cid;
                info.HistoryData="";
                cardList.Add(info);
            }

            var request = new WebAPIRequest<BRIVARENRegistInfoCheck.RequestPayload>();
            request.Payload = new BRIVARENRegistInfoCheck.RequestPayload();
            request.Payload.CardList = cardList;
            // The flag is StateOn only when the SE type equals "00"; any other value gives
            // StateOff.
            request.Payload.FaverDeviceFlg = seInfo.SeType=="00" ? BRIVARENRegistInfoCheck.eFaverDeviceFlags.StateOn : BRIVARENRegistInfoCheck.eFaverDeviceFlags.StateOff;
            request.Payload.Type="";
            request.Payload.Param="";

            // Header identity and auth fields are sent as empty strings.
            request.Header.IDm="";
            request.Header.TimeStamp="";
            request.Header.AuthTicket="";
            request.Payload.Type="";
            request.Payload.Param="";

            var result = await WebAPIRepository_.brivarenRegistInfoCheck(request);
            // The response payload is kept in AppState, which is how this request's result reaches
            // later screens.
            AppState.GetInstance().SetBrivarenRegistInfoCheckResponse(result.Payload);
        }

        /// <summary>
        /// BRIVAREN・ICOCAカードリスト情報を取得する
        /// </summary>
        public async Task RequestGetTicketInfo_()
        {
            // The list is fetched for the card currently held in AppState, so it depends on
            // CurrentBRIVARENCardIdm being set beforehand.
            var appState = AppState.GetInstance();
            // 最新情報をAPIで取得します
            await BRIVARENCardListService_.LoadBRIVARENCardListByAPIAsync(appState.CurrentBRIVARENCardIdm);
        }
        #endregion
    }
}
