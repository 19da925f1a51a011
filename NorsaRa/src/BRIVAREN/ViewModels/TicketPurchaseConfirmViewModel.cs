/*
 * Backs the commuter pass purchase confirmation screen. On construction it takes the pass to buy,
 * its display fare and its omitted term from the purchase context and the app's current commuter
 * pass mode. It then offers two purchase paths, credit card and Google Pay. The card path first
 * asks the card service whether 3-D Secure is needed and runs that flow if so. Both paths then run
 * the punching check in railway mode and call the purchase service with a purchase or reservation
 * processing type. Results reach the view only through the three subject-backed streams.
 */
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;
using NorsaRa;
using NorsaRa.Platform.GooglePay;
using NorsaRa.Services;
using NorsaRa.Utils;
using Newtonsoft.Json;
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using BRIVAREN.WebAPI.ThreeDSAuthenticationPaymentCheck;

namespace BRIVAREN.ViewModels
{
    public class TicketPurchaseConfirmViewModel : BRIVARENViewModelBase
    {
        /// <summary>
        /// Each stream is exposed as IObservable but cast back to Subject to emit, so a value
        /// assigned through the setter must still be a Subject or emitting throws a
        /// NullReferenceException.
        /// </summary>
        public IObservable<Unit> TransitionCreditCardSelectStream { get; set; } = new Subject<Unit>();
        public IObservable<Unit> TransitionTicketPurchaseCompleteStream { get; set; } = new Subject<Unit>();
        /// <summary>
        /// Carries only RecoverableError or UnrecoverableError from the 3-D Secure flow; a cancel
        /// emits nothing here.
        /// </summary>
        public IObservable<CreditCardPaymentThreeDSecureWebViewResult.eResultType> ThreeDSecureDialogErrorStream { get; set; } = new Subject<CreditCardPaymentThreeDSecureWebViewResult.eResultType>();

        public CommuterPassInfo PurchaseCommuterPassInfo { get; set; }
        /// <summary>
        /// Resource text followed by the fare with thousands separators, set once in Init_.
        /// </summary>
        public string Fare2 { get; set; }
        /// <summary>
        /// Stays null when the pass mode is neither railway nor bus.
        /// </summary>
        public string OmittedTerm { get; set; }

        public ITicketPurchaseService TicketPurchaseService_ { get; set; }
        public ICreditCardService CreditCardService_ { get; set; }

        private TicketPurchaseContext TicketPurchaseContext_ { get; set; }
        private IPASMOProvider BrivarenProvider_ { get; set; }

        /// <summary>
        /// Leaves the context null and skips Init_; the context has only a private setter, so the
        /// purchase methods need the other constructor.
        /// </summary>
        public TicketPurchaseConfirmViewModel()
        {

        }

        public TicketPurchaseConfirmViewModel(TicketPurchaseContext ticketPurchaseContext, ITicketPurchaseService ticketPurchaseService, ICreditCardService creditCardService)
        {
            this.TicketPurchaseContext_ = ticketPurchaseContext;
            this.TicketPurchaseService_ = ticketPurchaseService;
            this.CreditCardService_ = creditCardService;

            // Init_ reads the context, so it must run after the assignments above.
            Init_();
        }

        private void Init_()
        {
            AppState appState = AppState.GetInstance();

            this.PurchaseCommuterPassInfo = this.GetCommuterPassInfo();

            // Example: a fare of 12345 gives the resource text followed by "12,345".
            this.Fare2 = Android.App.Application.Context.GetString(Resource.String.ticket_purchase_text004_01) + $"{PurchaseCommuterPassInfo.Fare:#,0}";

            // The mode read here is the one at construction; the purchase methods read AppState
            // again when they run.
            switch (appState.CommuterPassMode)
            {
                case AppState.CommuterPassModeState.RailWay:
                    this.OmittedTerm = TicketPurchaseContext_.GetPassInfoResponse.railwayPassBuyInfo.OmittedTerm;
                    break;

                case AppState.CommuterPassModeState.Bus:
                    this.OmittedTerm = TicketPurchaseContext_.GetPassInfoResponse.busPassBuyInfo.OmittedTerm;
                    break;
            }
        }
        private CommuterPassInfo GetCommuterPassInfo()
        {
            AppState appState = AppState.GetInstance();
            // The helper picks the railway or bus pass info from the response according to the
            // mode at call time.
            return GetPassInfoResponseUtil.GetPurchaseCommuterPassInfo(TicketPurchaseContext_.GetPassInfoResponse, appState.CommuterPassMode);
        }

        public async Task TicketPurchaseWithCreditCard(CreditCardInfo creditCardInfo)
        {
            await ExecuteBusyBackGroundTask(async () =>
            {
                var appState = AppState.GetInstance();

                // The response decides whether 3-D Secure authentication must run before payment;
                // the last argument is passed as null.
                var threeDSAuthenticationPaymentCheckResponse = await CreditCardService_.ThreeDSAuthenticationPaymentCheck(GetThreeDSPurchaseType_(), GetThreeDSProcessType_(), creditCardInfo.AccountMethod, null);

                // Only the exact string "1" starts 3-D Secure; any other value goes straight to
                // the pre-purchase check.
                if (threeDSAuthenticationPaymentCheckResponse.Payload.ThreeDSAuthFlag == "1")
                {
                    //3dsでもトークンは作る。
                    BRIVARENStandardLoggerUtil.Debug("", "get OnetimeAccountToken for 3DS - Start");
                    // The access token is registered before a token is requested, as in the
                    // payment path below; the token obtained here goes to the 3-D Secure flow
                    // together with the transaction id.
                    await this.CreditCardService_.RegistCustomerAccessTokenAsyncThrowIfError();
                    var tmp_OnetimeAccountToken = await CreditCardService_.GetOTATokenAsync(creditCardInfo, appState.CurrentBRIVARENCardIdm, appState.UserNumber);
                    BRIVARENStandardLoggerUtil.Debug("", "get OnetimeAccountToken for 3DS - End");


                    var result = await CreditCardPaymentThreeDSecureAsync(threeDSAuthenticationPaymentCheckResponse.Payload.TransId, creditCardInfo.AccountMethod, tmp_OnetimeAccountToken);

                    switch (result.ResultType)
                    {
                        case CreditCardPaymentThreeDSecureWebViewResult.eResultType.Success:
                            // The auth id stays on creditCardInfo, so the purchase call below
                            // sends it along with the payment token.
                            creditCardInfo.ThreeDSAuthId = result.AuthId;

                            break;

                        // Both error kinds are pushed to the view through the error stream, and
                        // the purchase ends.
                        case CreditCardPaymentThreeDSecureWebViewResult.eResultType.RecoverableError://リカバリ可能
                        case CreditCardPaymentThreeDSecureWebViewResult.eResultType.UnrecoverableError://リカバリ不可能

                            (this.ThreeDSecureDialogErrorStream as Subject< CreditCardPaymentThreeDSecureWebViewResult.eResultType>).OnNext(result.ResultType);
                            return;

                        // A user cancel ends the purchase with no dialog and no transition.
                        case CreditCardPaymentThreeDSecureWebViewResult.eResultType.Cancel:
                            return;

                        default:
                            throw new InvalidOperationException($"invalid ResultType");
                    }
                }

                // 定期券購入前チェック
                   {
                        // Only railway passes get the punching check; a failure shows its message
                        // and stops before any payment token is fetched.
                        if (appState.CommuterPassMode == AppState.CommuterPassModeState.RailWay)
                        {
                        var result = await PassMenuConditionUtil.CheckPunchingState();
                        if (!result.Result)
                        {
                            this.ShowMessageDialog("", result.ErrorMessage);
                            return;
                        }
                    }
                }

                BRIVARENStandardLoggerUtil.Debug("", "get OnetimeAccountToken for Payment - Start");
                // A fresh token is requested after 3-D Secure and the punching check and stored on
                // creditCardInfo for the purchase call.
                await this.CreditCardService_.RegistCustomerAccessTokenAsyncThrowIfError();
                creditCardInfo.OnetimeAccountToken = await CreditCardService_.GetOTATokenAsync(creditCardInfo, appState.CurrentBRIVARENCardIdm, appState.UserNumber);
                BRIVARENStandardLoggerUtil.Debug("", "get OnetimeAccountToken for Payment - End");

                // Purchase and ReservePurchase map to the products purchase and products
                // reservation processing types; any other value finishes without calling the
                // service or emitting completion.
                switch (TicketPurchaseContext_.ProcessType)
                {
                    case TicketPurchaseContext.eProcessType.Purchase:
                        await TicketPurchaseService_.TicketPurchaseAsync(creditCardInfo, WebAPI.PassPurchase.eProcessingType.ProductsPurchase);
                        (this.TransitionTicketPurchaseCompleteStream as Subject<Unit>).OnNext(Unit.Default);
                        break;
                    case TicketPurchaseContext.eProcessType.ReservePurchase:
                        await TicketPurchaseService_.TicketPurchaseAsync(creditCardInfo, WebAPI.PassPurchase.eProcessingType.ProductsReservation);
                        (this.TransitionTicketPurchaseCompleteStream as Subject<Unit>).OnNext(Unit.Default);
                        break;
                    default:
                        break;
                }
            }
            , true);
        }

        /// <summary>
        /// The Google Pay sheet is shown for the fare and the gateway merchant id before any check,
        /// so the railway punching check runs only after the sheet returns a token.
        /// </summary>
        public async Task TicketPurchaseWithGooglePay()
        {
            await ExecuteBusyBackGroundTask(async () =>
            {
                var paymentDataRequestArgs = PaymentsUtil.makePaymentDataRequestArgs(this.PurchaseCommuterPassInfo.Fare, TicketPurchaseContext_.GatewayMerchantId);

                var googlePaySheetResult = await ShowGooglePaySheetAsync(paymentDataRequestArgs);

                // Closing the sheet without paying ends quietly, with no dialog.
                if (googlePaySheetResult.IsCancel)
                {
                    return;
                }

                if (AppState.GetInstance().CommuterPassMode == AppState.CommuterPassModeState.RailWay)
                {
                    var result = await PassMenuConditionUtil.CheckPunchingState();
                    if (!result.Result)
                    {
                        this.ShowMessageDialog("", result.ErrorMessage);
                        return;
                    }
                }

                // Same mapping as the card path, but the service receives the Google Pay token
                // instead of card details.
                switch (TicketPurchaseContext_.ProcessType)
                {
                    case TicketPurchaseContext.eProcessType.Purchase:
                        await TicketPurchaseService_.TicketPurchaseWithGooglePayAsync(googlePaySheetResult.Token, WebAPI.PassPurchase.eProcessingType.ProductsPurchase);
                        (this.TransitionTicketPurchaseCompleteStream as Subject<Unit>).OnNext(Unit.Default);
                        break;
                    case TicketPurchaseContext.eProcessType.ReservePurchase:
                        await TicketPurchaseService_.TicketPurchaseWithGooglePayAsync(googlePaySheetResult.Token, WebAPI.PassPurchase.eProcessingType.ProductsReservation);
                        (this.TransitionTicketPurchaseCompleteStream as Subject<Unit>).OnNext(Unit.Default);
                        break;
                    default:
                        break;
                }
            }
            , true);
        }

        /// <summary>
        /// Maps the pass mode at call time to the purchase type sent with the 3-D Secure check; any
        /// mode other than railway or bus throws.
        /// </summary>
        private ePurchaseType GetThreeDSPurchaseType_()
        {
            switch (AppState.GetInstance().CommuterPassMode)
            {
                case AppState.CommuterPassModeState.RailWay:
                    return ePurchaseType._10001;
                case AppState.CommuterPassModeState.Bus:
                    return ePurchaseType._10002;
                default:
                    throw new System.InvalidOperationException("AppState.CommuterPassMode不正");
            }
        }
        /// <summary>
        /// Maps the context's process type to the 3-D Secure process type; any value other than
        /// Purchase or ReservePurchase throws, before the check is even sent.
        /// </summary>
        private eProcessType GetThreeDSProcessType_()
        {
            switch (TicketPurchaseContext_.ProcessType)
            {
                case TicketPurchaseContext.eProcessType.Purchase:
                    return eProcessType._11;
                case TicketPurchaseContext.eProcessType.ReservePurchase:
                    return eProcessType._12;
                default:
                    throw new System.InvalidOperationException("TicketPurchaseContext_.ProcessType不正");
            }
        }

    }
}
