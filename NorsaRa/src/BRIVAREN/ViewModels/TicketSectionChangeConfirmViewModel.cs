/*
 * Backs the confirmation screen for changing the section of a commuter pass. The constructor
 * stores the context and services, then Init_ fills the display strings (fares, refund amounts,
 * refund destination lines, notes) from the pass-info response in the context, using the railway
 * or bus branch chosen by the AppState singleton's mode. The payment command only signals the view
 * through TransitionCreditCardSelectStream. The view then calls TicketSectionChange with a card,
 * which may first go through a 3-D Secure check, or calls TicketSectionChangeWithGooglePay. Both
 * run their work through ExecuteBusyBackGroundTask, check punching state in railway mode, send the
 * request through ITicketPurchaseService and report success on TicketSectionChangeCompleteStream.
 */
using BRIVAREN.ViewModels.Base;
using System.Threading.Tasks;
using BRIVAREN.Models;
using System;
using System.Reactive.Subjects;
using NorsaRa;
using NorsaRa.Services;
using ReactiveUI;
using System.Reactive;
using BRIVAREN.Util;
using BRIVAREN.WebAPI.GetPassInfo;
using Android.App;
using System.Reactive.Linq;
using NorsaRa.Utils;
using NorsaRa.Platform.GooglePay;
using BRIVAREN.WebAPI;

namespace BRIVAREN.ViewModels
{
    using Exception = System.Exception;
    /// <summary>
    /// 区間変更確認画面ViewModel
    /// </summary>
    public class TicketSectionChangeConfirmViewModel : BRIVARENViewModelBase
    {
        #region 定数
        //ログ出力用TAG名称
        private const string TAG = "TicketSectionChangeConfirmViewModel";
        #endregion

        #region コマンド
        /// <summary>
        /// 払い戻し金額テキスト
        /// </summary>
        public string RefundmentAmountText { get; set; }
        /// <summary>
        /// 払い戻し、購入金額テキスト表示用
        /// </summary>
        public string FareText { get; set; }
        /// <summary>
        /// Set by Init_ in both modes to the label "定期券購入", a space and the yen-sign fare from
        /// FormatFare2String; for a fare of 12345 it becomes "定期券購入 ￥12,345".
        /// </summary>
        public string Fare2Text { get; set; }
        /// <summary>
        /// 払い戻し、最終利用日テキスト表示用
        /// </summary>
        public string LastUseDateText { get; set; }
        /// <summary>
        /// 払い戻し、旧定期_購入金額テキスト表示用
        /// </summary>
        public string BeforePassFareText { get; set; }
        /// <summary>
        /// 払い戻し、旧定期_購入金額テキスト表示用（バス）
        /// </summary>
        public string PurchaseAmountText { get; set; }
        /// <summary>
        /// 払い戻し、定期券単乗金額テキスト表示用
        /// </summary>
        public string RefundFixedTermFareItem {  get; set; }
        /// <summary>
        /// 払い戻し、手数料テキスト表示用
        /// </summary>
        public string FeeText {  get; set; }
        /// <summary>
        /// 払い戻し、払い戻し先テキスト１行目テキスト表示用
        /// </summary>
        public string RefundTargetText1 { get; set; }
        /// <summary>
        /// 払い戻し、払い戻し先テキスト２行目テキスト表示用
        /// </summary>
        public string RefundTargetText2 { get; set; }
        /// <summary>
        /// 払い戻し、払い戻し先テキスト３行目テキスト表示用
        /// </summary>
        public string RefundTargetText3 { get; set; }
        /// <summary>
        /// 払い戻し、払い戻し先テキスト４行目テキスト表示用
        /// </summary>
        public string RefundTargetText4 { get; set; }
        /// <summary>
        /// 払い戻し、払い戻し先テキスト５行目テキスト表示用
        /// </summary>
        public string RefundTargetText5 { get; set; }
        /// <summary>
        /// 払い戻し、注意事項テキスト表示用
        /// </summary>
        public string NotesText { get; set; }
        /// <summary>
        /// 支払方法選択クリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Unit> PaymentButtonClickCommand { get; private set; }
        /// <summary>
        /// 支払方法選択画面表示通知ストリーム
        /// </summary>
        public IObservable<Unit> TransitionCreditCardSelectStream { get; set; } = new Subject<Unit>();
        /// <summary>
        /// 区間変更手続完了通知ストリーム
        /// </summary>
        public IObservable<Unit> TicketSectionChangeCompleteStream { get; set; } = new Subject<Unit>();
        /// <summary>
        /// 3Dセキュア関連ダイアログ画面にエラー表示を行わせるための通知ストリームを取得
        /// </summary>
        public IObservable<CreditCardPaymentThreeDSecureWebViewResult.eResultType> ThreeDSecureDialogErrorStream { get; set; }
            = new Subject<CreditCardPaymentThreeDSecureWebViewResult.eResultType>();
        #endregion

        #region プロパティ
        /// <summary>
        /// 操作コンテキスト保持用メンバ
        /// </summary>
        private TicketSectionChangeContext TicketSectionChangeContext_ { get; set; }
        /// <summary>
        /// 定期券購入用サービスクラス保持用メンバ
        /// </summary>
        private ITicketPurchaseService TicketPurchaseService_ { get; set; }
        /// <summary>
        /// PASMOカードリスト管理サービスクラス保持用メンバ
        /// </summary>
        private IPASMOCardListService BRIVARENCardListService_ { get; set; }
        /// <summary>
        /// カード情報管理サービスクラス保持用プロパティ
        /// </summary>
        private ICreditCardService CreditCardService_ { get; set; }
        /// <summary>
        /// 変更前定期券情報
        /// </summary>
        public CommuterPassInfo BeforePurchaseCommuterPassInfo { get; set; }
        /// <summary>
        /// Pass information after the change, read from the same response and mode as
        /// BeforePurchaseCommuterPassInfo, but through GetPurchaseCommuterPassInfo.
        /// </summary>
        public CommuterPassInfo AfterPurchaseCommuterPassInfo { get; set; }
        /// <summary>
        /// Raw integer fare of the new pass, copied from buyInfo.Fare in Init_ and used as the
        /// amount of the Google Pay request; it stays 0 if the mode matches neither switch case.
        /// </summary>
        private int GooglePayFare { get; set; }

        /// <summary>
        /// Copied unchanged from buyInfo.OmittedTerm in either mode; nothing in this class formats
        /// it.
        /// </summary>
        public string OmittedTerm { get; set; }

        #endregion

        #region  コンストラクタ
        /// <summary>
        /// Designer用パラメータなしコンストラクタ
        /// </summary>
        public TicketSectionChangeConfirmViewModel()
        {
        }

        /// <summary>
        /// The fields must be assigned before Init_ runs, because Init_ reads the context and,
        /// through GetSectionChangeNotesText, the card list service.
        /// </summary>
        public TicketSectionChangeConfirmViewModel(TicketSectionChangeContext ticketSectionChangeContext, ITicketPurchaseService ticketPurchaseService, IPASMOCardListService brivarenCardListService, ICreditCardService creditCardService)
        {
            TicketSectionChangeContext_ = ticketSectionChangeContext;
            TicketPurchaseService_ = ticketPurchaseService;
            BRIVARENCardListService_ = brivarenCardListService;
            CreditCardService_ = creditCardService;

            // The command does no work itself; it only pushes a signal that the view subscribes
            // to.
            PaymentButtonClickCommand = ReactiveCommand.Create(PaymentButtonClickCommand_);

            Init_();
        }
        #endregion

        #region コマンド実装
        /// <summary>
        /// 選択ボタンクリック処理メソッド
        /// </summary>
        private void PaymentButtonClickCommand_()
        {
            (TransitionCreditCardSelectStream as Subject<Unit>).OnNext(Unit.Default);
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Init_()
        {
            // The mode read from this singleton selects both the before/after pass info and the
            // switch branch below.
            var appState = AppState.GetInstance();

            BeforePurchaseCommuterPassInfo = GetPassInfoResponseUtil.GetRefundCommuterPassInfo(TicketSectionChangeContext_.GetPassInfoResponse, appState.CommuterPassMode);
            AfterPurchaseCommuterPassInfo = GetPassInfoResponseUtil.GetPurchaseCommuterPassInfo(TicketSectionChangeContext_.GetPassInfoResponse, appState.CommuterPassMode);

            var commuterPassMode = appState.CommuterPassMode;
            // Only RailWay and Bus are handled; any other mode leaves every text property null and
            // GooglePayFare at 0.
            switch (commuterPassMode)
            {
                case AppState.CommuterPassModeState.RailWay:
                    {
                        // Railway branch: the buy info supplies the new fare and the refund info
                        // supplies the old pass's figures.
                        RailwayPassBuyInfo buyInfo = TicketSectionChangeContext_.GetPassInfoResponse.railwayPassBuyInfo;

                        FareText = FormatFareString(buyInfo.Fare);
                        GooglePayFare = buyInfo.Fare;
                        OmittedTerm = buyInfo.OmittedTerm;
                        
                        RailwayRefundInfo refundInfo = TicketSectionChangeContext_.GetPassInfoResponse.railwayRefundInfo;
                        // LastDate is a string, so GetLastDateText_ reformats it when it parses
                        // and otherwise shows it as given.
                        LastUseDateText = GetLastDateText_(refundInfo.LastDate);
                        BeforePassFareText = FormatFareString(refundInfo.Fare);
                        RefundFixedTermFareItem = FormatFareString(refundInfo.FareTotal);
                        RefundmentAmountText = FormatFareString(refundInfo.Amount);
                        FeeText = FormatFareString(refundInfo.Fee);
                        if (TicketSectionChangeContext_.RefundType == TicketRefundContext.eRefundType.None)
                        {
                            RefundTargetText1 = Application.Context.GetString(Resource.String.DialogPaymentSiteChargeInfoBoxContentText1);
                            RefundTargetText2 = CreditCardUtil.ToMaskedNumberForGetPassResponse(refundInfo.CardNumber);
                            RefundTargetText3 = "";
                            RefundTargetText4 = "";
                            RefundTargetText5 = "";
                        }
                        if (TicketSectionChangeContext_.RefundType == TicketRefundContext.eRefundType.CreditCardToken)
                        {
                            RefundTargetText1 = Application.Context.GetString(Resource.String.DialogPaymentSiteChargeInfoBoxContentText3);
                            RefundTargetText2 = CreditCardUtil.ToMaskedNumberForGetPassResponse(refundInfo.CardNumber);
                            RefundTargetText3 = "";
                            RefundTargetText4 = "";
                            RefundTargetText5 = "";
                        }
                        else if (TicketSectionChangeContext_.RefundType == TicketRefundContext.eRefundType.Bank)
                        {
                            RefundTargetText1 = Application.Context.GetString(Resource.String.DialogPaymentSiteChargeInfoBoxContentText2);
                            // A bank refund fills all five lines: bank name, branch name, account
                            // type label plus number, then account holder name.
                            RefundTargetText2 = TicketSectionChangeContext_.RefundBankAccountInfo.BankName;
                            RefundTargetText3 = TicketSectionChangeContext_.RefundBankAccountInfo.BankBranchName;
                            // A Normal account gets the ContentText4 prefix; every other account
                            // type gets ContentText5.
                            if (TicketSectionChangeContext_.RefundBankAccountInfo.BankAccountType == TicketRefundContext.BankAccountInfo.eBankAccountType.Normal)
                            {
                                RefundTargetText4 = Application.Context.GetString(Resource.String.DialogPaymentSiteChargeInfoBoxContentText4) + TicketSectionChangeContext_.RefundBankAccountInfo.BankAccountNumber;
                            }
                            else
                            {
                                RefundTargetText4 = Application.Context.GetString(Resource.String.DialogPaymentSiteChargeInfoBoxContentText5) + TicketSectionChangeContext_.RefundBankAccountInfo.BankAccountNumber;
                            }
                            RefundTargetText5 = TicketSectionChangeContext_.RefundBankAccountInfo.BankAccountName;
                        }
                        else if (TicketSectionChangeContext_.RefundType == TicketRefundContext.eRefundType.GooglePay)
                        {
                            RefundTargetText1 = Application.Context.GetString(Resource.String.TicketRefundConfirmRefundDestinationGooglePay);
                            RefundTargetText2 = "";
                            RefundTargetText3 = "";
                            RefundTargetText4 = "";
                            RefundTargetText5 = "";
                        }

                        int fare = buyInfo.Fare;

                        Fare2Text = "定期券購入" + " " + FormatFare2String(fare);

                        // Notes are loaded only in the railway branch; in bus mode NotesText stays
                        // null.
                        NotesText = GetSectionChangeNotesText();
                    }
                    break;
                case AppState.CommuterPassModeState.Bus:
                    {
                        // Bus branch mirrors the railway one, with two differences: the old fare
                        // goes to PurchaseAmountText instead of BeforePassFareText, and no notes
                        // are loaded.
                        BusPassBuyInfo buyInfo = TicketSectionChangeContext_.GetPassInfoResponse.busPassBuyInfo;

                        FareText = FormatFareString(buyInfo.Fare);
                        GooglePayFare = buyInfo.Fare;
                        OmittedTerm = buyInfo.OmittedTerm;

                        BusRefundInfo refundInfo = TicketSectionChangeContext_.GetPassInfoResponse.busRefundInfo;
                        LastUseDateText = GetLastDateText_(refundInfo.LastDate);
                        // PurchaseAmountText takes the place that BeforePassFareText holds in
                        // railway mode.
                        PurchaseAmountText = FormatFareString(refundInfo.Fare);
                        RefundFixedTermFareItem = FormatFareString(refundInfo.FareTotal);
                        RefundmentAmountText = FormatFareString(refundInfo.Amount);
                        FeeText = FormatFareString(refundInfo.Fee);
                        if (TicketSectionChangeContext_.RefundType == TicketRefundContext.eRefundType.None)
                        {
                            RefundTargetText1 = Application.Context.GetString(Resource.String.DialogPaymentSiteChargeInfoBoxContentText1);
                            RefundTargetText2 = CreditCardUtil.ToMaskedNumberForGetPassResponse(refundInfo.CardNumber);
                            RefundTargetText3 = "";
                            RefundTargetText4 = "";
                            RefundTargetText5 = "";
                        }
                        if (TicketSectionChangeContext_.RefundType == TicketRefundContext.eRefundType.CreditCardToken)
                        {
                            RefundTargetText1 = Application.Context.GetString(Resource.String.DialogPaymentSiteChargeInfoBoxContentText3);
                            RefundTargetText2 = CreditCardUtil.ToMaskedNumberForGetPassResponse(refundInfo.CardNumber);
                            RefundTargetText3 = "";
                            RefundTargetText4 = "";
                            RefundTargetText5 = "";
                        }
                        else if (TicketSectionChangeContext_.RefundType == TicketRefundContext.eRefundType.Bank)
                        {
                            RefundTargetText1 = Application.Context.GetString(Resource.String.DialogPaymentSiteChargeInfoBoxContentText2);
                            RefundTargetText2 = TicketSectionChangeContext_.RefundBankAccountInfo.BankName;
                            RefundTargetText3 = TicketSectionChangeContext_.RefundBankAccountInfo.BankBranchName;
                            if (TicketSectionChangeContext_.RefundBankAccountInfo.BankAccountType == TicketRefundContext.BankAccountInfo.eBankAccountType.Normal)
                            {
                                RefundTargetText4 = Application.Context.GetString(Resource.String.DialogPaymentSiteChargeInfoBoxContentText4) + TicketSectionChangeContext_.RefundBankAccountInfo.BankAccountNumber;
                            }
                            else
                            {
                                RefundTargetText4 = Application.Context.GetString(Resource.String.DialogPaymentSiteChargeInfoBoxContentText5) + TicketSectionChangeContext_.RefundBankAccountInfo.BankAccountNumber;
                            }
                            RefundTargetText5 = TicketSectionChangeContext_.RefundBankAccountInfo.BankAccountName;
                        }
                        else if (TicketSectionChangeContext_.RefundType == TicketRefundContext.eRefundType.GooglePay)
                        {
                            RefundTargetText1 = Application.Context.GetString(Resource.String.TicketRefundConfirmRefundDestinationGooglePay);
                            RefundTargetText2 = "";
                            RefundTargetText3 = "";
                            RefundTargetText4 = "";
                            RefundTargetText5 = "";
                        }

                        int fare = buyInfo.Fare;

                        Fare2Text = "定期券購入" + " " + FormatFare2String(fare);
                    }
                    break;
            }
        }

        /// <summary>
        /// 区間変更する
        /// </summary>
        public async Task TicketSectionChange(CreditCardInfo creditCardInfo)
        {
            // All steps run inside this local function, which is handed to
            // ExecuteBusyBackGroundTask at the end. An early return ends the flow without a server
            // request and without a completion signal.
            async Task action()
            {
                var appState = AppState.GetInstance();
                // Asks the server whether 3-D Secure is required for this purchase type, process
                // type and account method. The two helpers throw InvalidOperationException for an
                // unknown mode or process type, and that exception leaves the action.
                var threeDSResponse = await CreditCardService_.ThreeDSAuthenticationPaymentCheck(GetThreeDSPurchaseType_(), GetThreeDSProcessType_(), creditCardInfo.AccountMethod);
                // Only the flag value "1" starts 3-D Secure; any other value goes straight to the
                // punching check.
                if (threeDSResponse.Payload.ThreeDSAuthFlag == "1")
                {
                    BRIVARENStandardLoggerUtil.Debug("", "get OnetimeAccountToken for 3DS - Start"); // DEBUG
                    // The access token is registered before the one-time token is fetched. The
                    // token fetched here serves only the 3-D Secure web view; a second token is
                    // fetched later for the payment itself.
                    await CreditCardService_.RegistCustomerAccessTokenAsyncThrowIfError();
                    string onetimeToken = await CreditCardService_.GetOTATokenAsync(creditCardInfo, appState.CurrentBRIVARENCardIdm, appState.UserNumber);
                    BRIVARENStandardLoggerUtil.Debug("", "get OnetimeAccountToken for 3DS - End"); // DEBUG
                    CreditCardPaymentThreeDSecureWebViewResult result =
                        await CreditCardPaymentThreeDSecureAsync(threeDSResponse.Payload.TransId, creditCardInfo.AccountMethod, onetimeToken);
                    // Success stores AuthId on the card info, which then travels with the payment
                    // request. Either error type is pushed to ThreeDSecureDialogErrorStream and
                    // ends the flow. Cancel ends it silently, and any other value throws.
                    switch (result.ResultType)
                    {
                        case CreditCardPaymentThreeDSecureWebViewResult.eResultType.Success:
                            {
                                creditCardInfo.ThreeDSAuthId = result.AuthId;
                                break;
                            }
                        case CreditCardPaymentThreeDSecureWebViewResult.eResultType.RecoverableError:
                        case CreditCardPaymentThreeDSecureWebViewResult.eResultType.UnrecoverableError:
                            {
                                (ThreeDSecureDialogErrorStream as Subject<CreditCardPaymentThreeDSecureWebViewResult.eResultType>).OnNext(result.ResultType);
                                return;
                            }
                        case CreditCardPaymentThreeDSecureWebViewResult.eResultType.Cancel:
                            {
                                return;
                            }
                        default:
                            throw new InvalidOperationException("invalid ResultType");
                    }
                }
                // In railway mode the punching state is checked only after 3-D Secure has
                // finished. A failed check shows its error message and returns before the payment
                // token is fetched.
                if (appState.CommuterPassMode == AppState.CommuterPassModeState.RailWay)
                {
                    PassMenuConditionCheckResult passMenuConditionCheckResult = await PassMenuConditionUtil.CheckPunchingState();
                    if (passMenuConditionCheckResult.Result == false)
                    {
                        ShowMessageDialog("", passMenuConditionCheckResult.ErrorMessage);
                        return;
                    }
                }
                BRIVARENStandardLoggerUtil.Debug("", "get OnetimeAccountToken for Payment - Start"); // DEBUG
                // The access token is registered again and a fresh one-time token is stored on
                // creditCardInfo, so the payment does not reuse the 3-D Secure token.
                await CreditCardService_.RegistCustomerAccessTokenAsyncThrowIfError();
                creditCardInfo.OnetimeAccountToken = await CreditCardService_.GetOTATokenAsync(creditCardInfo, appState.CurrentBRIVARENCardIdm, appState.UserNumber);
                BRIVARENStandardLoggerUtil.Debug("", "get OnetimeAccountToken for Payment - End"); // DEBUG
                //サーバに区間変更依頼送信
                switch (TicketSectionChangeContext_.ProcessType)
                {
                    //区間変更手続き
                    case TicketSectionChangeContext.eProcessType.SectionChange:
                        {
                            // The two cases differ only in the processing type they pass. Any
                            // other ProcessType sends nothing and raises no completion. Completion
                            // is pushed only after the awaited call returns, so an exception from
                            // the service skips it.
                            await TicketPurchaseService_.TicketSectionChangeAsync(TicketSectionChangeContext_, creditCardInfo, PassPurchase.eProcessingType.SectionChange);
                            (TicketSectionChangeCompleteStream as Subject<Unit>).OnNext(Unit.Default);
                            break;
                        }
                    //区間変更手続き（予約）
                    case TicketSectionChangeContext.eProcessType.ReserveSectionChange:
                        {
                            await TicketPurchaseService_.TicketSectionChangeAsync(TicketSectionChangeContext_, creditCardInfo, PassPurchase.eProcessingType.ReserveSectionChange);
                            (TicketSectionChangeCompleteStream as Subject<Unit>).OnNext(Unit.Default);
                            break;
                        }
                }
            }
            // Both payment paths pass true to this helper in the same way.
            await ExecuteBusyBackGroundTask(action, true);
        }

        /// <summary>
        /// GooglePayでの区間変更処理
        /// </summary>
        public async Task TicketSectionChangeWithGooglePay()
        {
            async Task action()
            {
                // The request amount is the GooglePayFare set in Init_; the merchant id comes from
                // the context.
                var paymentDataRequestArgs = PaymentsUtil.makePaymentDataRequestArgs(GooglePayFare, TicketSectionChangeContext_.GatewayMerchantId);
                PaymentsUtil.GooglePaySheetResult googlePaySheetResult = await ShowGooglePaySheetAsync(paymentDataRequestArgs);
                // Closing the sheet without paying ends the flow with no server request and no
                // message.
                if (googlePaySheetResult.IsCancel)
                {
                    return;
                }

                // The same railway punching check runs here, after the user has finished the
                // Google Pay sheet.
                if (AppState.GetInstance().CommuterPassMode == AppState.CommuterPassModeState.RailWay)
                {
                    PassMenuConditionCheckResult passMenuConditionCheckResult = await PassMenuConditionUtil.CheckPunchingState();
                    if (passMenuConditionCheckResult.Result == false)
                    {
                        ShowMessageDialog("", passMenuConditionCheckResult.ErrorMessage);
                        return;
                    }
                }
                //サーバに区間変更依頼送信
                switch (TicketSectionChangeContext_.ProcessType)
                {
                    //区間変更手続き
                    case TicketSectionChangeContext.eProcessType.SectionChange:
                        // The sheet's token is sent in place of card info; the two cases again
                        // differ only in processing type, and other process types send nothing.
                        await TicketPurchaseService_.TicketSectionChangeWithGooglePayAsync(TicketSectionChangeContext_, googlePaySheetResult.Token, PassPurchase.eProcessingType.SectionChange);
                        (TicketSectionChangeCompleteStream as Subject<Unit>).OnNext(Unit.Default);
                        break;
                    //区間変更手続き（予約）
                    case TicketSectionChangeContext.eProcessType.ReserveSectionChange:
                        await TicketPurchaseService_.TicketSectionChangeWithGooglePayAsync(TicketSectionChangeContext_, googlePaySheetResult.Token, PassPurchase.eProcessingType.ReserveSectionChange);
                        (TicketSectionChangeCompleteStream as Subject<Unit>).OnNext(Unit.Default);
                        break;
                }
            }

            // Runs the Google Pay flow the same way as the card flow.
            await ExecuteBusyBackGroundTask(action, true);
        }

        /// <summary>
        /// 定期券購入情報を取得する
        /// </summary>
        public CommuterPassInfo GetPurchaseCommuterPassInfo()
        {
            var appState = AppState.GetInstance();
                // Computed again from the current AppState mode instead of returning
                // AfterPurchaseCommuterPassInfo, so the result follows any mode change made after
                // construction.
                return GetPassInfoResponseUtil.GetPurchaseCommuterPassInfo(TicketSectionChangeContext_.GetPassInfoResponse, appState.CommuterPassMode);
        }

        private string FormatFareString(int fareString)
        {
            // "#,0" inserts group separators and always prints at least one digit; 1234 gives
            // "1,234" and 0 gives "0", followed by the yen text resource. The separator follows
            // the current culture.
            return string.Format("{0:#,0}", fareString) + Application.Context.GetString(Resource.String.TicketPurchaseConfirmYenText);
        }

        private string FormatFare2String(int fareString)
        {
            // Prefixes a fullwidth yen sign instead of appending the resource suffix; 500 gives
            // "￥500" and 1234567 gives "￥1,234,567".
            return "￥" + string.Format("{0:#,0}", fareString);
        }

        /// <summary>
        /// 有効日の文字列の取得
        /// </summary>
        private string GetLastDateText_(string lastDate)
        {
            // Parses with the current culture. When parsing succeeds the date is reformatted
            // through DateTimeUtil; when it fails, including for null or empty input, the original
            // string is returned unchanged.
            if (DateTime.TryParse(lastDate, out DateTime date))
            {
                return DateTimeUtil.ToDateStringJapaneseForPurchaseTicket(date);
            }
            return lastDate;
        }

        private string GetSectionChangeNotesText()
        {
            try
            {
                // The pass record is looked up by the current card IDm held in AppState.
                string Idm = AppState.GetInstance().CurrentBRIVARENCardIdm;
                // Any exception from this load or from reading the notes, including a null record,
                // is logged at debug level, and the method returns an empty string.
                var passcardDB = BRIVARENCardListService_.LoadRailwayCommuterPass(Idm);

                return passcardDB.ChangeSectionNotes;
            }
            catch (Exception e)
            {
                BRIVARENStandardLoggerUtil.Debug(TAG, "Failed get ChangeSectionNotes.");
                BRIVARENStandardLoggerUtil.Debug(TAG, e.StackTrace);
            }
            return "";
        }

        /// <summary>
        /// Maps the app-wide mode to the 3-D Secure purchase type; an unmapped mode throws, which
        /// ends the card flow before any server call.
        /// </summary>
        private ThreeDSAuthenticationPaymentCheck.ePurchaseType GetThreeDSPurchaseType_()
        {
            var commuterPassMode = AppState.GetInstance().CommuterPassMode;
            switch (commuterPassMode)
            {
                case AppState.CommuterPassModeState.RailWay:
                    {
                        return ThreeDSAuthenticationPaymentCheck.ePurchaseType.RailwayPass;
                    }
                case AppState.CommuterPassModeState.Bus:
                    {
                        return ThreeDSAuthenticationPaymentCheck.ePurchaseType.BusPass;
                    }
                default:
                    {
                        throw new InvalidOperationException("AppState.CommuterPassMode不正");
                    }
            }
        }

        private ThreeDSAuthenticationPaymentCheck.eProcessType GetThreeDSProcessType_()
        {
            // Maps the context's process type to the matching 3-D Secure process type; an unmapped
            // value throws in the same way.
            switch (TicketSectionChangeContext_.ProcessType)
            {
                case TicketSectionChangeContext.eProcessType.SectionChange:
                    {
                        return ThreeDSAuthenticationPaymentCheck.eProcessType.SectionChange;
                    }
                case TicketSectionChangeContext.eProcessType.ReserveSectionChange:
                    {
                        return ThreeDSAuthenticationPaymentCheck.eProcessType.ReserveSectionChange;
                    }
                default:
                    {
                        throw new InvalidOperationException("TicketPurchaseContext_.ProcessType不正");
                    }
            }
        }
        #endregion
    }
}
