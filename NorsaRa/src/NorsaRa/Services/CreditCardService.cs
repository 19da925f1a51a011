/*
 * Registers, changes and deletes credit cards and charges stored fare, by combining a CAFIS card
 * service with the BRIVAREN web API and the ServerIF repository. Registration, deletion, change,
 * card charge, refresh and OTA-token methods start with CafisInitializeAsync. Before CAFIS account
 * work, the registration, deletion, detail-change and refresh flows get a customer access token
 * from the web API and register it with the CAFIS service. After cards are added, changed or
 * deleted, the account list is re-queried from CAFIS into AppState.CreditCardInfoList. Its last
 * four digits and expiry are then pushed to the web API, whose reply becomes
 * AppState.CreditCardAccountInfoDictionary. The AppState singleton supplies the current IDm and
 * user number, and CafisDelegateConfig_ is overwritten before each token registration.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reactive.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using BRIVAREN.Repositorys;
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.WebAPI.ThreeDSAuthenticationPaymentCheck;
using BRIVAREN.WebAPI;
using BRIVAREN.Server;
using AlnoTec.Services;
using NorsaRa.Services.Models;
using NorsaRa.Platform;
using NorsaRa.Utils;
using BRIVAREN.Interfaces;
using BRIVAREN.Exception;
using BRIVAREN.Models.BRIVAREN;
using LanneTia;


namespace NorsaRa.Services
{
    public class CreditCardService : ICreditCardService
    {
        /// <summary>
        /// Log tag passed to every BRIVARENStandardLoggerUtil.Debug call in this class.
        /// </summary>
        private const string TAG = nameof(CreditCardService);

        /// <summary>
        /// Web API client used for customer, token, pre-insert, result-report, account-info,
        /// settlement-terminal and 3DS checks.
        /// </summary>
        private IWebAPI_Repository WebAPIRepository_;
        /// <summary>
        /// Server interface used only for the stored-fare charge calls, by card and by Google Pay.
        /// </summary>
        private IServerIF_Repository ServerIFRepository_;
        /// <summary>
        /// Supplies the pass list for the registration info check; it is inactivated right after
        /// each read.
        /// </summary>
        private IPASMOProvider BrivarenPassProvider_;
        /// <summary>
        /// Creates and initializes the CAFIS service; GetService is called only after
        /// CafisInitializeAsync in the public flows.
        /// </summary>
        private ICafisServiceFactory CafisServiceFactory_;
        /// <summary>
        /// Shared configuration written with IDm, user number and Normal mode before each customer
        /// access token registration.
        /// </summary>
        private ICafisDelegateConfig CafisDelegateConfig_;
        /// <summary>
        /// Injected but not read by any method in this class.
        /// </summary>
        private IAppPropertiesProvider AppPropsProvider_;

        /// <summary>
        /// All collaborators come in through the constructor; none are null-checked, so a null
        /// argument only fails when a method first uses it.
        /// </summary>
        public CreditCardService(
            IWebAPI_Repository webAPIRepository,
            IServerIF_Repository serverIFRepository,
            IPASMOProvider brivarenPassProvider,
            ICafisServiceFactory cafisServiceFactory,
            ICafisDelegateConfig cafisDelegateConfig,
            IAppPropertiesProvider appPropsProvider)
        {
            WebAPIRepository_ = webAPIRepository;
            ServerIFRepository_ = serverIFRepository;
            BrivarenPassProvider_ = brivarenPassProvider;
            CafisServiceFactory_ = cafisServiceFactory;
            CafisDelegateConfig_ = cafisDelegateConfig;
            AppPropsProvider_ = appPropsProvider;
        }

        /// <summary>
        /// Full registration: check registration info, run the uniqueness check, create the
        /// customer to get an access token, register the token with CAFIS, register the card (with
        /// 3DS through secure3dDelegate), then refresh the account list and account info.
        /// </summary>
        public async Task RegistrationCreditCard(RegistrationCreditCardInfo registrationCreditCardInfo, bool joinCreditCardEntryFlg, AccountCreditDelegate secure3dDelegate)
        {
            // CAFIS must be initialized before GetService is used below; a failed result is handed
            // to CAFISErrorUtil.
            var initializeResult = await CafisServiceFactory_.CafisInitializeAsync();
            if (!initializeResult.Result)
            {
                CAFISErrorUtil.ThrowIfErrorWithCafisResult(initializeResult);
            }

            // The response is stored in AppState before its fields are read, so later screens see
            // the same user number and default IDm.
            var response = await RequestBrivarenRegistInfoCheck();
            AppState.GetInstance().SetBrivarenRegistInfoCheckResponse(response.Payload);
            // RepresentUserNumber arrives as a string and is parsed with ulong.Parse below; a
            // non-numeric value throws FormatException.
            string userNumber = response.Payload.RepresentUserNumber;
            string defaultIdm = response.Payload.DefaultIDm;
            // 登録クレジットカード情報の下４桁を取得
            int startIdx = registrationCreditCardInfo.AccountNumber.Length - 4;
            // For example, AccountNumber "4111111111111111" (length 16) gives startIdx 12 and
            // "1111"; a number shorter than 4 characters makes startIdx negative and Substring
            // throws ArgumentOutOfRangeException.
            string accountNumberLower4 = registrationCreditCardInfo.AccountNumber.Substring(startIdx, 4);

            //クレジットカード一意チェック
            var preInsertCreditInfoReq = new WebAPIRequest<PreInsertCreditInfo.RequestPayload>();
            preInsertCreditInfoReq.Header.IDm = defaultIdm;
            preInsertCreditInfoReq.Payload.RepresentUserNumber = ulong.Parse(userNumber);
            preInsertCreditInfoReq.Payload.CardNumberLower4 = accountNumberLower4;
            preInsertCreditInfoReq.Payload.ExpiryDate = registrationCreditCardInfo.ExpiryDate;
            preInsertCreditInfoReq.Payload.CardHolderName = registrationCreditCardInfo.CardholderName;

            // The pre-insert reply supplies the holder's e-mail and phone, which are copied onto
            // the registration info and later sent to CAFIS in the register request.
            var preInsertCreditInfoResponse = await WebAPIRepository_.PreInsertCreditInfo(preInsertCreditInfoReq);
            registrationCreditCardInfo.CardholderEmailAddress = preInsertCreditInfoResponse.Payload.MailAddress1;
            registrationCreditCardInfo.CardholderCellNum = preInsertCreditInfoResponse.Payload.PhoneNumber3;

            // SetCustomer is what yields the customer access token for a new registration, unlike
            // the other flows, which ask GetCustomerAccessToken.
            var setCustomerResonse = await RequestSetCustomer(ulong.Parse(userNumber), defaultIdm);
            String accessToken = setCustomerResonse.Payload.CAccessToken;
            // An empty or null token stops registration with the common API error dialog before
            // any CAFIS account call.
            if (string.IsNullOrEmpty(accessToken))
            {
                throw new CAFISErrorDialogException(Application.Context.GetString(Resource.String.dialog_common_api_error), "");
            }

            //デリゲートにクレカ登録情報を保存
            CafisDelegateConfig_.Idm = defaultIdm;
            // The same string userNumber is parsed again here; both parses yield the same value.
            CafisDelegateConfig_.UserNumber = ulong.Parse(userNumber);
            CafisDelegateConfig_.Mode = CafisDelegateMode.Normal;

            //トークンを認証
            BRIVARENStandardLoggerUtil.Debug(TAG, "Cafis Pitt: CSPCustomerAccessTokenRegister");
            // The token must be registered before RegistAccountCreditAsync, which runs inside
            // ProcessCSPAccountCreditRegister.
            var registCustomerAccessTokenResult = await CafisServiceFactory_.GetService().RegistCustomerAccessTokenAsync(accessToken);
            if (!registCustomerAccessTokenResult.Result)
            {
                CAFISErrorUtil.ThrowIfErrorWithCafisResult(registCustomerAccessTokenResult);
            }

            // Reports the CAFIS outcome to the web API even on failure, then throws if either side
            // failed.
            await ProcessCSPAccountCreditRegister(userNumber, defaultIdm, registrationCreditCardInfo, joinCreditCardEntryFlg, secure3dDelegate);
            // Re-registers a token using AppState's current IDm and user number, then reloads the
            // account list; nothing is refreshed if that token comes back empty.
            await UpdateCafisAccountInfoNoLoginAsync(defaultIdm);
        }

        /// <summary>
        /// Deletes a card through the web API by its AccountMethod, then rebuilds the local card
        /// list and account-info dictionary.
        /// </summary>
        public async Task UnregisterCreditCardAsync(CreditCardInfo unregisterCreditCardInfo)
        {
            var initializeResult = await CafisServiceFactory_.CafisInitializeAsync();
            if (!initializeResult.Result)
            {
                CAFISErrorUtil.ThrowIfErrorWithCafisResult(initializeResult);
            }

            var cafisService = CafisServiceFactory_.GetService();

            var appState = AppState.GetInstance();

            // IDm and user number come from AppState, so the user must already be identified
            // there.
            string defaultIdm = appState.CurrentBRIVARENCardIdm;
            ulong userNumber = appState.UserNumber;


            // Throws the common API error dialog exception when no customer access token is
            // available, so the deletion is never sent without one.
            await RegistCustomerAccessTokenAsyncThrowIfError();

            var deleteAccountReq = new WebAPIRequest<BRIVAREN.WebAPI.DeleteAccount.RequestPayload>();
            deleteAccountReq.Header.IDm = defaultIdm;
            deleteAccountReq.Payload.RepresentUserNumber = userNumber;
            deleteAccountReq.Payload.AccountMethod = unregisterCreditCardInfo.AccountMethod;

            // An ErrorResultException or other failure here skips the list refresh below.
            var QueryAccountListResult = await WebAPIRepository_.DeleteAccount(deleteAccountReq);

            // The fresh list is stored first and then read back from AppState for the account-info
            // update.
            appState.CreditCardInfoList = await RequestQueryAccountListAsync();
            await RequestUpdateAccountInfoAsync(defaultIdm, AppState.GetInstance().CreditCardInfoList);
        }

        /// <summary>
        /// Charges stored fare by credit card through the ServerIF repository, using the card's
        /// one-time account token and 3DS authentication ID.
        /// </summary>
        public async Task CreditCardChargeAsync(CreditCardInfo creditCardInfo, string idm, int chargeAmount, int balance)
        {
            var initializeResult = await CafisServiceFactory_.CafisInitializeAsync();
            if (!initializeResult.Result)
            {
                CAFISErrorUtil.ThrowIfErrorWithCafisResult(initializeResult);
            }

            var appState = AppState.GetInstance();

            //端末情報取得
            BRIVARENStandardLoggerUtil.Debug(TAG, "CAFIS Brain: 端末情報取得");

            BRIVARENStandardLoggerUtil.Debug(TAG, "Web API: updateSettlementTerminal");
            // The settlement terminal is updated before the charge; the user number is cast from
            // ulong to int for this call.
            await WebAPIRepository_.UpdateSettlementTerminal(idm, (int)appState.UserNumber, 3000);

            //クレジットカードチャージ
            var storedFareChargeRequestData = new SFAIStoredFareChargeRequestData
            {
                SF_IDm = idm,
                SF_ChargedAmount = chargeAmount,
                SF_Balance = balance,
                SF_AccountMethod = creditCardInfo.AccountMethod,
                SF_OnetimeAccountToken = creditCardInfo.OnetimeAccountToken,
                SF_ThreeDSAuthId = creditCardInfo.ThreeDSAuthId
            };

            // The charge itself goes to the ServerIF repository, not to CAFIS; CAFIS is only
            // initialized here.
            await ServerIFRepository_.SFAIStoredFareCharge(storedFareChargeRequestData);
        }

        /// <summary>
        /// Charges stored fare with a Google Pay token; CAFIS is not initialized and no access
        /// token is registered.
        /// </summary>
        public async Task GooglePayChargeAsync(string googlePayToken, string idm, int chargeAmount, int balance)
        {
            var googlePayChargeRequestData = new SFAIGooglePayChargeRequestData
            {
                SF_IDm = idm,
                SF_ChargedAmount = chargeAmount,
                SF_Balance = balance,
                SF_GooglePaySettlementToken = LordeLor.AdditionalEncodings.SJIS.GetBytes(googlePayToken)
            };
            await ServerIFRepository_.SFAIGooglePayCharge(googlePayChargeRequestData);
        }

        /// <summary>
        /// Changes a registered card's details, or only its display name when isCardNameChangeOnly
        /// is true, then reloads the account list and account info.
        /// </summary>
        public async Task ChangeCreditCardAsync(CreditCardInfo changeCreditCardInfo, AccountCreditDelegate secure3dDelegate, bool isCardNameChangeOnly = false)
        {
            var initializeResult = await CafisServiceFactory_.CafisInitializeAsync();
            if (!initializeResult.Result)
            {
                CAFISErrorUtil.ThrowIfErrorWithCafisResult(initializeResult);
            }

            var appState = AppState.GetInstance();

            string defaultIdm = appState.CurrentBRIVARENCardIdm;
            ulong userNumber = appState.UserNumber;

            // 3DSecure情報事前チェック(変更はカード情報が必要であるため、３DSチェック後にカード情報取得、プロセス変更）
            if (!isCardNameChangeOnly)
            {
                // 登録クレジットカード情報の下４桁を取得
                int startIdx = changeCreditCardInfo.AccountNumber.Length - 4;
                // Same last-four rule as registration: AccountNumber must be at least 4 characters
                // or Substring throws.
                string accountNumberLower4 = changeCreditCardInfo.AccountNumber.Substring(startIdx, 4);

                //クレジットカード一意チェック
                var preInsertCreditInfoReq = new WebAPIRequest<PreInsertCreditInfo.RequestPayload>();
                preInsertCreditInfoReq.Header.IDm = defaultIdm;
                preInsertCreditInfoReq.Payload.RepresentUserNumber = userNumber;
                preInsertCreditInfoReq.Payload.CardNumberLower4 = accountNumberLower4;
                preInsertCreditInfoReq.Payload.ExpiryDate = changeCreditCardInfo.ExpiryDate;
                preInsertCreditInfoReq.Payload.CardHolderName = changeCreditCardInfo.CardholderName;

                var preInsertCreditInfoResponse = await WebAPIRepository_.PreInsertCreditInfo(preInsertCreditInfoReq);
                changeCreditCardInfo.CardholderEmailAddress = preInsertCreditInfoResponse.Payload.MailAddress1;
                changeCreditCardInfo.CardholderCellNum = preInsertCreditInfoResponse.Payload.PhoneNumber3;

                await RegistCustomerAccessTokenAsyncThrowIfError();

                // Reports the CAFIS modify outcome to the web API even on failure, then throws if
                // either side failed.
                await ProcessModifyAccountCreditAsync(userNumber, defaultIdm, changeCreditCardInfo, secure3dDelegate);
            }
            else
            {
                // カード表示名のみ変更のためcafisは呼ばない
                await RequestReceiveUpdateAccountResultOnlyUsage(userNumber, defaultIdm, changeCreditCardInfo);
            }

            // Both paths end by re-querying CAFIS so the stored list reflects the change.
            appState.CreditCardInfoList = await RequestQueryAccountListAsync();

            await RequestUpdateAccountInfoAsync(defaultIdm, AppState.GetInstance().CreditCardInfoList);
        }

        /// <summary>
        /// Refreshes card data only when AppState reports a logged-in user and a non-empty access
        /// token is obtained; otherwise it returns without changes.
        /// </summary>
        public async Task UpdateCafisAccountInfoAsync(string idm)
        {
            var initializeResult = await CafisServiceFactory_.CafisInitializeAsync();
            if (!initializeResult.Result)
            {
                CAFISErrorUtil.ThrowIfErrorWithCafisResult(initializeResult);
            }

            var appState = AppState.GetInstance();

            if (AppState.GetInstance().IsLogin)
            {
                // A false result means the web API returned no token, and the refresh is skipped
                // without an error.
                if (await RegistCustomerAccessTokenAsync())
                {
                    var queryAccountListResult = await RequestQueryAccountListAsync();
                    appState.CreditCardInfoList = queryAccountListResult;
                    await RequestUpdateAccountInfoAsync(idm, queryAccountListResult);
                }
            }
        }

        /// <summary>
        /// Requests a one-time account token from CAFIS for the card's AccountMethod and returns
        /// it; the idm and userNumber arguments are not read.
        /// </summary>
        public async Task<string> GetOTATokenAsync(CreditCardInfo creditCardInfo, string idm, ulong userNumber) {
            var initializeResult = await CafisServiceFactory_.CafisInitializeAsync();
            if (!initializeResult.Result)
            {
                CAFISErrorUtil.ThrowIfErrorWithCafisResult(initializeResult);
            }
            var cafisService = CafisServiceFactory_.GetService();

            BRIVARENStandardLoggerUtil.Debug(TAG, "Cafis Pitt: CSPAccountOTATokenRequest");
            var response = await cafisService.RequestAccountOTATokenAsync(creditCardInfo.AccountMethod);
            if (!response.Result)
            {
                // A failed result is handed to CAFISErrorUtil; if that returns, response.Token is
                // still returned.
                CAFISErrorUtil.ThrowIfErrorWithCafisResult(response);
            }

            return response.Token;
        }

        /// <summary>
        /// Asks the web API whether 3DS authentication is needed for a purchase; no CAFIS call is
        /// made, and chargeAmount may be null.
        /// </summary>
        public async Task<WebAPIResponse<ResponsePayload>> ThreeDSAuthenticationPaymentCheck(ePurchaseType purchaseType, eProcessType processType, string accountMethod, int? chargeAmount = null)
        {
            var appState = AppState.GetInstance();

            // IDm取得
            var idm = appState.CurrentBRIVARENCardIdm;

            var payload = new RequestPayload
            {
                PurchaseType = purchaseType,
                ProcessType = processType,
                ChargedAmount = chargeAmount,
                AccountMethod = accountMethod
            };

            var req = new WebAPIRequest<RequestPayload>
            {
                Payload = payload
            };
            req.Header.IDm = idm;

            return await WebAPIRepository_.ThreeDSAuthenticationPaymentCheck(req);
        }

        /// <summary>
        /// Sends the new card to CAFIS, always reports the outcome to the web API, and decides
        /// which failure to raise.
        /// </summary>
        private async Task ProcessCSPAccountCreditRegister(string userNumber, string defaultIdm, RegistrationCreditCardInfo registrationCreditCardInfo, bool joinCreditCardEntryFlg, AccountCreditDelegate secure3dDelegate)
        {
            // IsCAFIS3DSecure returns true, so the request is marked 3-D Secure and
            // secure3dDelegate is passed to the call.
            var is3dSecure = IsCAFIS3DSecure();

            var cafisService = CafisServiceFactory_.GetService();

            //カード登録
            var registAccountCreditRequest = new RegistAccountCreditRequest();

            registAccountCreditRequest.AccountNum = registrationCreditCardInfo.AccountNumber;
            registAccountCreditRequest.ExpiryDate = registrationCreditCardInfo.ExpiryDate;
            registAccountCreditRequest.Cvv = registrationCreditCardInfo.CVV;
            registAccountCreditRequest.IsThreeDSecure = is3dSecure;
            // Authorization is requested on registration; the judge type "2" is sent as given and
            // logged below.
            registAccountCreditRequest.IsRequiredAuth = true;
            registAccountCreditRequest.CardAttributeJudgeType = "2";
            registAccountCreditRequest.CardholderName = registrationCreditCardInfo.CardholderName;
            registAccountCreditRequest.CardholderEmailAddress = registrationCreditCardInfo.CardholderEmailAddress;
            // Trim throws NullReferenceException if the pre-insert reply gave no phone number.
            registAccountCreditRequest.CardholderCellNum = registrationCreditCardInfo.CardholderCellNum.Trim();

            BRIVARENStandardLoggerUtil.Debug(
                TAG,
                "Cafis Pitt: CSPAccountCreditRegister"
            );

            BRIVARENStandardLoggerUtil.Debug(
                TAG,
                "CardAttributeJudgeType: " + registAccountCreditRequest.CardAttributeJudgeType
            );

            BRIVARENStandardLoggerUtil.Debug(
                TAG,
                "IsRequiredAuth: " + registAccountCreditRequest.IsRequiredAuth.ToString()
            );

            // No error check here: the result, success or failure, is first reported to the web
            // API below.
            var registAccountCreditResult = await cafisService.RegistAccountCreditAsync(registAccountCreditRequest, secure3dDelegate);

            //have to always call web API regardless if CAFIS return result success/failure
            ErrorResultException receiveInsertAccountResultException = null;
            // Only ErrorResultException from the report is held back; any other exception escapes
            // at once, before the CAFIS result is examined.
            try
            {
                await RequestReceiveInsertAccountResult(ulong.Parse(userNumber), defaultIdm, registrationCreditCardInfo, registAccountCreditResult, joinCreditCardEntryFlg);
            }
            catch (ErrorResultException ex)
            {
                receiveInsertAccountResultException = ex;
            }

            // A CAFIS failure takes precedence over a failed report; the report's error is thrown
            // only when CAFIS succeeded.
            if (!registAccountCreditResult.Result)
            {
                CAFISErrorUtil.ThrowIfErrorWithCafisResult(registAccountCreditResult);
            } else if (receiveInsertAccountResultException != null)
            {
                throw receiveInsertAccountResultException;
            }
        }

        /// <summary>
        /// Same pattern as registration for a modification: send to CAFIS, always report to the web
        /// API, then raise the CAFIS error first.
        /// </summary>
        private async Task ProcessModifyAccountCreditAsync(ulong userNumber, string defaultIdm, CreditCardInfo changeCreditCardInfo, AccountCreditDelegate secure3dDelegate)
        {
            var is3dSecure = IsCAFIS3DSecure();

            var cafisService = CafisServiceFactory_.GetService();

            //カード登録
            var modifyAccountCreditRequest = new ModifyAccountCreditRequest();

            modifyAccountCreditRequest.AccountMethod = changeCreditCardInfo.AccountMethod;
            modifyAccountCreditRequest.AccountNum = changeCreditCardInfo.AccountNumber;
            modifyAccountCreditRequest.ExpiryDate = changeCreditCardInfo.ExpiryDate;
            modifyAccountCreditRequest.IsThreeDSecure = is3dSecure;
            // CVV is sent only when present, so a change without re-entered CVV leaves it unset in
            // the request.
            if (!string.IsNullOrEmpty(changeCreditCardInfo.CVV))
            {
                modifyAccountCreditRequest.Cvv = changeCreditCardInfo.CVV;
            }
            modifyAccountCreditRequest.CardholderName = changeCreditCardInfo.CardholderName;
            modifyAccountCreditRequest.CardholderEmailAddress = changeCreditCardInfo.CardholderEmailAddress;
            // As in registration, a null CardholderCellNum makes Trim throw.
            modifyAccountCreditRequest.CardholderCellNum = changeCreditCardInfo.CardholderCellNum.Trim();

            BRIVARENStandardLoggerUtil.Debug(TAG, "Cafis Pitt: CSPAccountCreditModify");
            var modifyAccountCreditResult = await cafisService.ModifyAccountCreditAsync(modifyAccountCreditRequest, secure3dDelegate);

            //have to always call web API regardless if CAFIS return result success/failure
            ErrorResultException receiveUpdateAccountResultException = null;
            try
            {
                // Held back so the CAFIS result decides which error surfaces.
                await RequestReceiveUpdateAccountResult(userNumber, defaultIdm, changeCreditCardInfo, modifyAccountCreditResult);
            }
            catch (ErrorResultException ex)
            {
                receiveUpdateAccountResultException = ex;
            }

            if (!modifyAccountCreditResult.Result)
            {
                CAFISErrorUtil.ThrowIfErrorWithCafisResult(modifyAccountCreditResult);
            }
            else if (receiveUpdateAccountResultException != null)
            {
                throw receiveUpdateAccountResultException;
            }
        }

        /// <summary>
        /// Returns false when the web API returns a null or empty token, and true once CAFIS
        /// accepts the token; a CAFIS rejection is passed to CAFISErrorUtil instead.
        /// </summary>
        public async Task<bool> RegistCustomerAccessTokenAsync()
        {
            var appState = AppState.GetInstance();

            var idm = appState.CurrentBRIVARENCardIdm;

            // The token is fetched with AppState's current IDm and user number.
            var accessToken = await RequestGetCustomerAccessTokenAsync(idm);

            if (string.IsNullOrEmpty(accessToken))
            {
                return false;
            }

            //デリゲートにクレカ登録情報を保存
            CafisDelegateConfig_.Idm = appState.CurrentBRIVARENCardIdm;
            CafisDelegateConfig_.UserNumber = appState.UserNumber;
            CafisDelegateConfig_.Mode = CafisDelegateMode.Normal;

            //トークンを認証
            BRIVARENStandardLoggerUtil.Debug(TAG, "Cafis Pitt: CSPCustomerAccessTokenRegister");

            var registCustomerAccessTokenResult = await CafisServiceFactory_.GetService().RegistCustomerAccessTokenAsync(accessToken);

            if (!registCustomerAccessTokenResult.Result)
            {
                CAFISErrorUtil.ThrowIfErrorWithCafisResult(registCustomerAccessTokenResult);
            }

            return true;
        }

        /// <summary>
        /// Same as RegistCustomerAccessTokenAsync but turns a missing token into the common API
        /// error dialog exception.
        /// </summary>
        public async Task RegistCustomerAccessTokenAsyncThrowIfError()
        {
            if (!await RegistCustomerAccessTokenAsync())
            {

                throw new CAFISErrorDialogException(Application.Context.GetString(Resource.String.dialog_common_api_error), "");
            }
        }

        /// <summary>
        /// Builds the registration info check request from the device's passes; each pass's IDm and
        /// Cid are sent with empty history data.
        /// </summary>
        private async Task<WebAPIResponse<BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.ResponsePayload>> RequestBrivarenRegistInfoCheck()
        {
            List<IPASMOPass> passList;
            try
            {
                passList = await BrivarenPassProvider_.GetBRIVARENPassListAsync();
            }
            finally
            {
                // The provider is inactivated even when reading the pass list throws, and the
                // exception then propagates.
                await BrivarenPassProvider_.Inactivate();
            }

            var cardList = new List<BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.CardInfo>();
            // An empty pass list yields an empty CardList in the request.
            foreach (var pass in passList)
            {
                cardList.Add(new BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.CardInfo
                {
                    IDm = pass.IDm,
                    Cid = pass.Cid,
                    HistoryData = ""
                });
            }

            // Favorites are disabled through DisableFavorites in this request.
            return await WebAPIRepository_.brivarenRegistInfoCheck(new BRIVAREN.WebAPI.WebAPIRequest<BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.RequestPayload>
            {
                Payload = new BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.RequestPayload
                {
                    CardList = cardList,
                    FaverDeviceFlg = BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.eFaverDeviceFlags.DisableFavorites
                }
            });
        }

        /// <summary>
        /// Creates the customer for the given user number and IDm; the caller reads the access
        /// token from the reply.
        /// </summary>
        private async Task<WebAPIResponse<BRIVAREN.WebAPI.SetCustomer.ResponsePayload>> RequestSetCustomer(ulong userNumber, String idm)
        {
            var setCustomerRequest = new WebAPIRequest<BRIVAREN.WebAPI.SetCustomer.RequestPayload>();

            setCustomerRequest.Header.IDm = idm;
            setCustomerRequest.Payload.RepresentUserNumber = userNumber;

            var response = await WebAPIRepository_.SetCustomer(setCustomerRequest);

            return response;
        }

        /// <summary>
        /// Reports a CAFIS registration result to the web API together with the card's last four
        /// digits, expiry and name.
        /// </summary>
        private async Task<WebAPIResponse<BRIVAREN.WebAPI.ReceiveInsertAccountResult.ResponsePayload>> RequestReceiveInsertAccountResult(ulong UserNumber, string idm, RegistrationCreditCardInfo cardInfo, RegistAccountCreditResult result, bool joinCreditCardEntryFlg)
        {
            var req = new WebAPIRequest<BRIVAREN.WebAPI.ReceiveInsertAccountResult.RequestPayload>();

            req.Header.IDm = idm;
            // 登録クレジットカード情報の下４桁を取得
            int startIdx = cardInfo.AccountNumber.Length - 4;
            string accountNumberLower4 = cardInfo.AccountNumber.Substring(startIdx, 4);
            req.Payload.RepresentUserNumber = UserNumber;
            req.Payload.CardNumberLower4 = accountNumberLower4;
            req.Payload.CardPeriod = cardInfo.ExpiryDate;
            req.Payload.CardName = cardInfo.CardName;
            // StatusCode becomes null when CAFIS gave none, while the message and AccountMethod
            // fields fall back to "".
            req.Payload.StatusCode = result.StatusCode?.ToString();
            req.Payload.ErrorMessage = result.ErrorMessage ?? "";
            req.Payload.DevelopmentMessage = result.DevelopmentMessage ?? "";
            req.Payload.AccountMethod = result.AccountMethod ?? "";
            req.Payload.JoinCreditCardEntryFlg = joinCreditCardEntryFlg;

            var response = await WebAPIRepository_.ReceiveInsertAccountResult(req);

            return response;
        }

        /// <summary>
        /// Reports a CAFIS modification result; the card name sent is the AccountLabel, and the
        /// name-only flag is false.
        /// </summary>
        private async Task<WebAPIResponse<BRIVAREN.WebAPI.ReceiveUpdateAccountResult.ResponsePayload>> RequestReceiveUpdateAccountResult(ulong UserNumber, string idm, CreditCardInfo cardInfo, ModifyAccountCreditResult result)
        {
            var req = new WebAPIRequest<BRIVAREN.WebAPI.ReceiveUpdateAccountResult.RequestPayload>();

            req.Header.IDm = idm;
            // 登録クレジットカード情報の下４桁を取得
            int startIdx = cardInfo.AccountNumber.Length - 4;
            string accountNumberLower4 = cardInfo.AccountNumber.Substring(startIdx, 4);
            req.Payload.RepresentUserNumber = UserNumber;
            req.Payload.CardNumberLower4 = accountNumberLower4;
            req.Payload.CardPeriod = cardInfo.ExpiryDate;
            req.Payload.CardName = cardInfo.AccountLabel;
            req.Payload.CardNameChangeOnlyFlg = false;
            // Null CAFIS fields are normalized the same way as in the insert report.
            req.Payload.StatusCode = result.StatusCode?.ToString();
            req.Payload.ErrorMessage = result.ErrorMessage ?? "";
            req.Payload.DevelopmentMessage = result.DevelopmentMessage ?? "";
            req.Payload.AccountMethod = result.AccountMethod ?? "";

            var response = await WebAPIRepository_.ReceiveUpdateAccountResult(req);

            return response;
        }

        /// <summary>
        /// Name-only change report: no CAFIS result or card number is involved, so only the label,
        /// the flag set to true and AccountMethod are sent.
        /// </summary>
        private async Task<WebAPIResponse<BRIVAREN.WebAPI.ReceiveUpdateAccountResult.ResponsePayload>> RequestReceiveUpdateAccountResultOnlyUsage(ulong UserNumber, string idm, CreditCardInfo cardInfo)
        {
            var req = new WebAPIRequest<BRIVAREN.WebAPI.ReceiveUpdateAccountResult.RequestPayload>();

            req.Header.IDm = idm;
            req.Payload.RepresentUserNumber = UserNumber;
            req.Payload.CardName = cardInfo.AccountLabel;
            req.Payload.CardNameChangeOnlyFlg = true;
            req.Payload.AccountMethod = cardInfo.AccountMethod ?? "";

            var response = await WebAPIRepository_.ReceiveUpdateAccountResult(req);

            return response;
        }

        /// <summary>
        /// Lists the customer's accounts from CAFIS and maps each into a CreditCardInfo.
        /// </summary>
        private async Task<List<CreditCardInfo>> RequestQueryAccountListAsync()
        {
            var cafisService = CafisServiceFactory_.GetService();
            BRIVARENStandardLoggerUtil.Debug(TAG, "Cafis Pitt: CSPAccountQueryList");
            // All three arguments are fixed: two nulls and true.
            var queryAccountListResult = await cafisService.QueryAccountListAsync(null, null, true);

            //E500004は正常としてエラー処理を行なわない
            if (!queryAccountListResult.Result && queryAccountListResult.DevelopmentMessage != "E500004")
            {
                CAFISErrorUtil.ThrowIfErrorWithCafisResult(queryAccountListResult);
            }

            var accountList = new List<CreditCardInfo>();
            // A null SearchResult yields an empty list rather than an error.
            if (queryAccountListResult.SearchResult != null)
            {
                foreach (var searchResult in queryAccountListResult.SearchResult)
                {
                    var creditCardInfo = new CreditCardInfo
                    {
                        AccountLabel = searchResult.AccountLabel,
                        AccountMethod = searchResult.AccountMethod,
                        AccountNumber = searchResult.AccountNum,
                        ExpiryDate = searchResult.ExpiryDate,
                        IsValid = searchResult.IsValid ?? false
                    };
                    accountList.Add(creditCardInfo);
                }
            }

            return accountList;
        }

        /// <summary>
        /// Returns the payload's CAccessToken as-is; callers treat null or empty as "no token".
        /// </summary>
        private async Task<string> RequestGetCustomerAccessTokenAsync(string idm)
        {
            // Webサーバにトークンのリクエスト
            var appState = AppState.GetInstance();

            var accessTokenRequest = new WebAPIRequest<BRIVAREN.WebAPI.GetCustomerAccessToken.RequestPayload>();

            accessTokenRequest.Header.IDm = idm;
            accessTokenRequest.Payload.RepresentUserNumber = appState.UserNumber;

            var getCustomerAccessTokenResponse = await WebAPIRepository_.GetCustomerAccessToken(accessTokenRequest);

            return getCustomerAccessTokenResponse.Payload.CAccessToken;
        }

        /// <summary>
        /// Sends each card's AccountMethod, expiry and last four digits to the web API, then
        /// rebuilds the AppState dictionary keyed by AccountMethod from the reply.
        /// </summary>
        private async Task RequestUpdateAccountInfoAsync(string idm, List<CreditCardInfo> creditCardInfoList)
        {
            var accountInfos = new List<BRIVAREN.WebAPI.UpdateAccountInfo.RequestAccountInfo>();
            foreach (var creditCard in creditCardInfoList)
            {
                // 登録クレジットカード情報の下４桁を取得
                int startIdx = creditCard.AccountNumber.Length - 4;
                // Each listed card's AccountNumber must be at least 4 characters, or Substring
                // throws and nothing is sent.
                string accountNumberLower4 = creditCard.AccountNumber.Substring(startIdx, 4);
                accountInfos.Add(new BRIVAREN.WebAPI.UpdateAccountInfo.RequestAccountInfo
                {
                    AccountMethod = creditCard.AccountMethod,
                    ExpiryDate = creditCard.ExpiryDate,
                    CardNumberLower4 = accountNumberLower4
                });
            }

            var appState = AppState.GetInstance();

            var accountInfoRequest = new WebAPIRequest<BRIVAREN.WebAPI.UpdateAccountInfo.RequestPayload>();

            accountInfoRequest.Header.IDm = idm;
            accountInfoRequest.Payload.RepresentUserNumber = appState.UserNumber;
            accountInfoRequest.Payload.AccountInfos = accountInfos;

            var accountInfoResponse = await WebAPIRepository_.UpdateAccountInfo(accountInfoRequest);

            // A missing payload or list yields an empty dictionary, which still replaces the
            // previous one in AppState.
            var responseAccountInfos = accountInfoResponse.Payload?.AccountInfos ?? new List<BRIVAREN.WebAPI.UpdateAccountInfo.ResponseAccountInfo>();

            var accountInfoDictionary = new Dictionary<string, BRIVAREN.WebAPI.UpdateAccountInfo.ResponseAccountInfo>();
            foreach (var resonseAccountInfo in responseAccountInfos)
            {
                // Dictionary.Add throws ArgumentException when two reply entries share an
                // AccountMethod, and ArgumentNullException for a null AccountMethod.
                accountInfoDictionary.Add(resonseAccountInfo.AccountMethod, resonseAccountInfo);
            }

            // The dictionary is replaced as a whole, so stale AccountMethod keys are dropped.
            appState.CreditCardAccountInfoDictionary = accountInfoDictionary;
        }

        /// <summary>
        /// Refresh used after registration; unlike UpdateCafisAccountInfoAsync it does not check
        /// IsLogin.
        /// </summary>
        private async Task UpdateCafisAccountInfoNoLoginAsync(string idm)
        {
            var appState = AppState.GetInstance();

            //未ログインの場合はクレジット登録情報を置き換えてクレカ情報取得
            if (await RegistCustomerAccessTokenAsync())
            {
                var queryAccountListResult = await RequestQueryAccountListAsync();
                appState.CreditCardInfoList = queryAccountListResult;
                await RequestUpdateAccountInfoAsync(idm, queryAccountListResult);
            }

        }

        private bool IsCAFIS3DSecure()
        {
            return true;
        }

        private void ThrowIfErrorCafisResult()
        {
        }
    }
}
