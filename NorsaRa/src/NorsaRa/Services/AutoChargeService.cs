/*
 * Drives the auto-charge lifecycle for the card held in AppState: checking request status,
 * registering a credit card, and fetching, updating or deleting the auto-charge setting. Every
 * public method except ProcessCSPAccountCreditRegister reads the card's IDm from the AppState
 * singleton at call time, and the card-writing methods also read its Cid, so that state must be
 * set before they are called. Get, update and delete follow one pattern: a web API call returns
 * LinkageData, the pass provider applies it to the card and is then inactivated, and a
 * CheckACDownLoadResult call with an operation-specific process code follows. Card registration
 * initializes the Cafis service, gets an access token from SetACCustomer, registers that token,
 * then registers the card details and reports the outcome through ReceiveACInsertAccountResult.
 */
using Android.App;
using BRIVAREN.Exception;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.Util;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.CheckACDownLoadResult;
using BRIVAREN.WebAPI.CheckACRequestStatus;
using BRIVAREN.WebAPI.DeleteACSetting;
using BRIVAREN.WebAPI.GetACSetting;
using BRIVAREN.WebAPI.ReceiveACInsertAccountResult;
using BRIVAREN.WebAPI.SetACCustomer;
using BRIVAREN.WebAPI.UpdateACSetting;
using NorsaRa.Platform;
using NorsaRa.Services.Models;
using NorsaRa.Utils;
using AlnoTec.Services;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Android.Content.Res;

namespace NorsaRa.Services
{

    /// <inheritdoc cref="IAutoChargeService"/>
    public class AutoChargeService : IAutoChargeService
    {
        /// <summary>
        /// Log tag passed to every debug call in this class, so the Cafis step messages can be
        /// filtered together.
        /// </summary>
        private const string TAG = "AutoChargeService";
        /// <summary>
        /// All dependencies come from the constructor and are never reassigned.
        /// CafisDelegateConfig_ is the only one this class changes: it sets Idm, UserNumber and
        /// Mode before the access token is registered.
        /// </summary>
        private IPASMOProvider BrivarenPassProvider_;
        private IWebAPI_Repository WebAPIRepository_;
        private IPASMOCardListService BRIVARENCardListService_;
        private ICafisServiceFactory CafisServiceFactory_;
        private ICafisDelegateConfig CafisDelegateConfig_;

        /// <inheritdoc cref="AutoChargeService"/>
        public AutoChargeService(
            IPASMOProvider brivarenPassProvider,
            IWebAPI_Repository webAPIRepository,
            IPASMOCardListService brivarenCardListService,
            ICafisServiceFactory cafisServiceFactory,
            ICafisDelegateConfig cafisDelegateConfig)
        {
            // Stored as given with no null checks, so a null dependency only shows up as a
            // NullReferenceException when a method first uses it.
            BrivarenPassProvider_ = brivarenPassProvider;
            WebAPIRepository_ = webAPIRepository;
            BRIVARENCardListService_ = brivarenCardListService;
            CafisServiceFactory_ = cafisServiceFactory;
            CafisDelegateConfig_ = cafisDelegateConfig;
        }

        /// <inheritdoc cref="IAutoChargeService.CheckACRequestStatusAsync"/>
        public async Task<WebAPIResponse<CheckACRequestStatus.ResponsePayload>> CheckACRequestStatusAsync()
        {
            // Only the IDm header is set and the payload stays at its default, so the card is
            // identified solely by the IDm read from AppState.
            string idm = AppState.GetInstance().CurrentBRIVARENCardIdm;
            var request = new WebAPIRequest<CheckACRequestStatus.RequestPayload>();
            request.Header.IDm = idm;
            return await WebAPIRepository_.CheckACRequestStatus(request);
        }

        /// <inheritdoc cref="IAutoChargeService.RegistrationCreditCardAsync"/>
        public async Task RegistrationCreditCardAsync(RegistrationACCreditCardInfo registrationCreditCardInfo)
        {
            // CSPInitialize
            InitializeResult initializeResult = await CafisServiceFactory_.CafisInitializeAsync();
            // Initialization must succeed before any Cafis service call. A failed result is handed
            // to CAFISErrorUtil, and the customer request below is not reached through this
            // branch.
            if (!initializeResult.Result)
            {
                CAFISErrorUtil.ThrowIfErrorWithCafisResult(initializeResult);
            }

            var appState = AppState.GetInstance();
            string idm = appState.CurrentBRIVARENCardIdm;
            // The IDi comes from the locally stored card info for this IDm. It is sent to
            // SetACCustomer with the phone number and gender.
            string idi = BRIVARENCardListService_.LoadBrivarenInfoByRealm(idm).Idi;
            var requestSetACCustomerResponse = await RequestSetACCustomer(idm, idi, registrationCreditCardInfo.PhoneNumber, registrationCreditCardInfo.Gender);

            string accessToken = requestSetACCustomerResponse.Payload.CAccessToken;
            // A null or empty access token leaves nothing to register, so registration stops with
            // a dialog exception, with an empty second argument, before the Cafis service is
            // fetched.
            if (string.IsNullOrEmpty(accessToken))
            {
                throw new CAFISErrorDialogException(Application.Context.GetString(Resource.String.cafis_result_1300), "");
            }

            // These values are set just before GetService and the token registration, so they are
            // in place for the Cafis calls that follow. They stay set on the shared config object
            // after this method returns.
            CafisDelegateConfig_.Idm = appState.CurrentBRIVARENCardIdm;
            CafisDelegateConfig_.UserNumber = appState.UserNumber;
            CafisDelegateConfig_.Mode = CafisDelegateMode.AutoCharge;

            var cafisService = CafisServiceFactory_.GetService();
            BRIVARENStandardLoggerUtil.Debug(TAG, "Cafis Pitt: CSPCustomerAccessTokenRegister");
            // The card details are registered only after the access token from SetACCustomer has
            // been registered successfully.
            RegistCustomerAccessTokenResult registCustomerAccessTokenResult = await cafisService.RegistCustomerAccessTokenAsync(accessToken);
            if (!registCustomerAccessTokenResult.Result)
            {
                CAFISErrorUtil.ThrowIfErrorWithCafisResult(registCustomerAccessTokenResult);
            }

            // The card details are registered through the public method below, which initializes
            // the Cafis service again before its own request.
            await ProcessCSPAccountCreditRegister(idm, registrationCreditCardInfo);
        }

        /// <summary>
        /// Registers the card number, expiry date and CVV with the Cafis service, then reports the
        /// outcome to the server whether it succeeded or failed. Only after that does it decide
        /// which error, if any, to raise. It takes the IDm as a parameter, so it does not read
        /// AppState itself.
        /// </summary>
        public async Task ProcessCSPAccountCreditRegister(string idm, RegistrationACCreditCardInfo registrationCreditCardInfo)
        {
            InitializeResult initializeResult = await CafisServiceFactory_.CafisInitializeAsync();
            if (!initializeResult.Result)
            {
                CAFISErrorUtil.ThrowIfErrorWithCafisResult(initializeResult);
            }

            var cafisService = CafisServiceFactory_.GetService();
            // IsRequiredAuth is fixed to false and CardAttributeJudgeType to "2" for every
            // registration. Both values are logged below.
            var registAccountCreditRequest = new RegistAccountCreditRequest
            {
                AccountNum = registrationCreditCardInfo.AccountNumber,
                ExpiryDate = registrationCreditCardInfo.ExpiryDate,
                Cvv = registrationCreditCardInfo.CVV,
                IsRequiredAuth = false,
                CardAttributeJudgeType = "2"
            };

            BRIVARENStandardLoggerUtil.Debug(TAG, "Cafis Pitt: CSPAccountCreditRegister");
            BRIVARENStandardLoggerUtil.Debug(TAG, "CardAttributeJudgeType: " + registAccountCreditRequest.CardAttributeJudgeType);
            BRIVARENStandardLoggerUtil.Debug(TAG, "IsRequiredAuth: " + registAccountCreditRequest.IsRequiredAuth.ToString());
            // The result is not checked here, because the server report below must carry failures
            // as well as successes.
            RegistAccountCreditResult registAccountCreditResult = await cafisService.RegistAccountCreditAsync(registAccountCreditRequest);

            // コールバック成功しているかとは関係なく、必ず通信する
            ErrorResultException receiveInsertAccountResultException = null;
            // Only ErrorResultException is held back. Any other exception from the report
            // propagates at once, and the Cafis result is then never examined.
            try {
                await RequestReceiveACInsertAccountResult(idm, registrationCreditCardInfo, registAccountCreditResult);
            } catch (ErrorResultException e) {
                receiveInsertAccountResultException = e;
            }

            // Result=falseの場合はここで終了。Result=falseの場合はカフエラーになる為。
            if (!registAccountCreditResult.Result)
            {
                // A failed Cafis result takes precedence: it goes to CAFISErrorUtil, and any
                // exception held from the server report is dropped.
                CAFISErrorUtil.ThrowIfErrorWithCafisResult(registAccountCreditResult);
            }
            else if (receiveInsertAccountResultException != null)
            {
                // Reached only when the Cafis registration succeeded but the server report threw
                // ErrorResultException, so the caller sees the server error instead of a silent
                // success.
                throw receiveInsertAccountResultException;
            }
        }

        /// <inheritdoc cref="IAutoChargeService.GetACSettingAsync"/>
        public async Task<CheckACDownLoadResult.ResponsePayload> GetACSettingAsync()
        {
            // The IDm identifies the card to the web API, while the Cid is what the pass provider
            // needs for the card access.
            var appState = AppState.GetInstance();
            string idm = appState.CurrentBRIVARENCardIdm;
            string cid = appState.CurrentBRIVARENCardCid;
            var requestGetACSettingResponse = await RequestGetACSetting(idm);
            // The LinkageData returned by the server is what the pass provider applies to the
            // card. The update and delete paths use the same field.
            string linkageData = requestGetACSettingResponse.Payload.LinkageData;

            try
            {
                // If CardAccess throws, the finally block still inactivates the provider and the
                // exception propagates, so CheckACDownLoadResult is never called after a failed
                // card access.
                await BrivarenPassProvider_.CardAccess(cid, linkageData);
            }
            finally
            {
                await BrivarenPassProvider_.Inactivate(); // NEVER forget to inactivate
            }

            // The process code tells the server which operation to check. Update passes nW_EToW
            // and delete passes dW_W0.
            var responsePayload = await CheckACDownLoadResult(idm, eProcessCodeType.aC_NToW);
            return responsePayload.Payload;
        }

        /// <inheritdoc cref="IAutoChargeService.UpdateACSettingAsync"/>
        public async Task<CheckACDownLoadResult.ResponsePayload> UpdateACSettingAsync(int autoChargeAmount, int autoChargeExecutionAmount)
        {
            var appState = AppState.GetInstance();
            string idm = appState.CurrentBRIVARENCardIdm;
            string cid = appState.CurrentBRIVARENCardCid;
            // Both amounts are forwarded unchanged, and no range check is done on them here.
            var requestUpdateACSettingResponse = await RequestUpdateACSetting(idm, autoChargeAmount, autoChargeExecutionAmount);
            string linkageData = requestUpdateACSettingResponse.Payload.LinkageData;
            try {
                await BrivarenPassProvider_.CardAccess(cid, linkageData);
            }
            finally {
                await BrivarenPassProvider_.Inactivate(); // NEVER forget to inactivate
            }

            // Same card-access and check sequence as GetACSettingAsync, with process code nW_EToW,
            // returning the response payload.
            var responsePayload = await CheckACDownLoadResult(idm, eProcessCodeType.nW_EToW);
            return responsePayload.Payload;
        }


        /// <inheritdoc cref="IAutoChargeService.DeleteACSettingAsync"/>
        public async Task DeleteACSettingAsync()
        {
            var appState = AppState.GetInstance();
            string idm = appState.CurrentBRIVARENCardIdm;
            string cid = appState.CurrentBRIVARENCardCid;
            var requestDeleteACSettingResponse = await RequestDeleteACSetting(idm);
            string linkageData = requestDeleteACSettingResponse.Payload.LinkageData;

            try
            {
                await BrivarenPassProvider_.CardAccess(cid, linkageData);
            }
            finally
            {
                await BrivarenPassProvider_.Inactivate(); // NEVER forget to inactivate
            }

            // The response is awaited but discarded, so DeleteACSettingAsync completes without a
            // value once the check call returns.
            await CheckACDownLoadResult(idm, eProcessCodeType.dW_W0);
        }

        /// <summary>
        /// Puts the IDm in the header and the IDi, phone number and mapped sex in the payload.
        /// RegistrationCreditCardAsync then checks the CAccessToken in the reply.
        /// </summary>
        private async Task<WebAPIResponse<SetACCustomer.ResponsePayload>> RequestSetACCustomer(string idm, string idi, string phoneNumber, string gender)
        {
            var request = new WebAPIRequest<SetACCustomer.RequestPayload>();
            request.Header.IDm = idm;
            request.Payload.IDi = idi;
            request.Payload.PhoneNumber = phoneNumber;
            request.Payload.Sex = GetSex(gender);

            var response = await WebAPIRepository_.SetACCustomer(request);

            return response;
        }

        /// <summary>
        /// Compares the gender text with the localized man and woman resource strings, so it must
        /// match the current locale's text exactly. For example, the man label gives Man, while
        /// null, an empty string or any other text gives Unregistered.
        /// </summary>
        private SetACCustomer.eSex GetSex(string gender)
        {
            if (gender == Application.Context.GetString(Resource.String.register_autocharge_man))
            {
                return SetACCustomer.eSex.Man;
            }
            else if (gender == Application.Context.GetString(Resource.String.register_autocharge_woman))
            {
                return SetACCustomer.eSex.Woman;
            }

            return SetACCustomer.eSex.Unregistered;
        }

        /// <summary>
        /// Sends the last four card digits, the expiry date, the phone number and the Cafis result
        /// fields, so the server learns the outcome of every registration attempt.
        /// </summary>
        private async Task<WebAPIResponse<ReceiveACInsertAccountResult.ResponsePayload>> RequestReceiveACInsertAccountResult(string idm, RegistrationACCreditCardInfo cardInfo, AlnoTec.Services.RegistAccountCreditResult result)
        {
            var request = new WebAPIRequest<ReceiveACInsertAccountResult.RequestPayload>();
            request.Header.IDm = idm;

            // For a 16-digit number the index is 12, so characters 12 to 15 are sent. A number
            // shorter than four characters gives a negative index and Substring throws
            // ArgumentOutOfRangeException.
            int indexForLastFourLetters = cardInfo.AccountNumber.Length - 4;
            string cardNumberLower4 = cardInfo.AccountNumber.Substring(indexForLastFourLetters, 4);
            request.Payload.CardNumberLower4 = cardNumberLower4;
            request.Payload.CardAvailableDate = cardInfo.ExpiryDate;
            request.Payload.PhoneNumber = cardInfo.PhoneNumber;
            // StatusCode is nullable: when it has no value the payload field stays null, otherwise
            // its ToString text is sent. The string fields below fall back to empty strings
            // instead.
            request.Payload.StatusCode = result.StatusCode.HasValue ? result.StatusCode.Value.ToString() : null;
            request.Payload.ErrorMessage = result.ErrorMessage ?? "";
            request.Payload.DevelopmentMessage = result.DevelopmentMessage ?? "";
            request.Payload.AccountMethod = result.AccountMethod ?? "";
            request.Payload.MoreInfo = result.MoreInfo ?? "";

            var response = await WebAPIRepository_.ReceiveACInsertAccountResult(request);

            return response;
        }


        /// <summary>
        /// Like the other Request helpers, it sends only the IDm and returns the repository reply
        /// unchanged. DeleteACSettingAsync reads LinkageData from that reply.
        /// </summary>
        private async Task<WebAPIResponse<DeleteACSetting.ResponsePayload>> RequestDeleteACSetting(string idm)
        {
            var request = new WebAPIRequest<DeleteACSetting.RequestPayload>();
            request.Header.IDm = idm;

            var response = await WebAPIRepository_.DeleteACSetting(request);

            return response;
        }

        private async Task<WebAPIResponse<GetACSetting.ResponsePayload>> RequestGetACSetting(string idm)
        {
            var request = new WebAPIRequest<GetACSetting.RequestPayload>();
            request.Header.IDm = idm;

            var response = await WebAPIRepository_.GetACSetting(request);

            return response;
        }


        /// <summary>
        /// The two amounts go into the payload exactly as UpdateACSettingAsync received them.
        /// </summary>
        private async Task<WebAPIResponse<UpdateACSetting.ResponsePayload>> RequestUpdateACSetting(string idm, int autoChargeAmount, int autoChargeExecutionAmount)
        {
            var request = new WebAPIRequest<UpdateACSetting.RequestPayload>();
            request.Header.IDm = idm;
            request.Payload.AutoChargeAmount = autoChargeAmount;
            request.Payload.AutoChargeExecutionAmount = autoChargeExecutionAmount;

            var response = await WebAPIRepository_.UpdateACSetting(request);

            return response;
        }

        /// <summary>
        /// Shared by the get, update and delete paths. The process code in the payload selects
        /// which operation is checked, and the IDm header identifies the card.
        /// </summary>
        private async Task<WebAPIResponse<CheckACDownLoadResult.ResponsePayload>> CheckACDownLoadResult(string idm, eProcessCodeType processCode)
        {
            var request = new WebAPIRequest<CheckACDownLoadResult.RequestPayload>();
            request.Header.IDm = idm;
            request.Payload.ProcessCode = processCode;

            var response = await WebAPIRepository_.CheckACDownLoadResult(request);

            return response;
        }
    }
}
