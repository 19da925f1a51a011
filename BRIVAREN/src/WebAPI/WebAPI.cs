/*
 * Sends typed JSON requests to one backend over HTTP and returns each reply as a ResponseStream
 * that holds the parsed payload or the caught exception, together with the raw request and
 * response data. Each endpoint method only chooses a path under the FRMFI prefix and a
 * request/response type pair, then calls PostJsonAsync, which serializes the envelope and hands it
 * to RequestClientImpl for sending. Each parsed reply that implements IWebAPIResponse may replace
 * the auth ticket and timestamp kept in the shared IAuthTicketHolder, and RequestHeader reads them
 * back for the next request. A separate family of flow-limit checks issues GET requests per screen
 * and remembers, per key, the retry time from a 503 reply, answering from memory until that time
 * passes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using BRIVAREN.Constants;
using BRIVAREN.Exceptions;
using BRIVAREN.Request;
using BRIVAREN.Response;
using BRIVAREN.Services;
using BRIVAREN.Util;
using BRIVAREN.WebAPI.CheckACDownLoadResult;
using BRIVAREN.WebAPI.CheckACRequestStatus;
using BRIVAREN.WebAPI.CheckDownloadResult;
using BRIVAREN.WebAPI.CheckGenerallyProgress;
using BRIVAREN.WebAPI.CheckPresentInformation;
using BRIVAREN.WebAPI.CheckProcessable;
using BRIVAREN.WebAPI.CheckUpLoadResult;
using BRIVAREN.WebAPI.DeleteAccount;
using BRIVAREN.WebAPI.DeleteACSetting;
using BRIVAREN.WebAPI.DeleteCard;
using BRIVAREN.WebAPI.DeletePassReservation;
using BRIVAREN.WebAPI.FlowLimit;
using BRIVAREN.WebAPI.GetACSetting;
using BRIVAREN.WebAPI.GetBankInformation;
using BRIVAREN.WebAPI.GetBranchInformation;
using BRIVAREN.WebAPI.GetBusTokuten;
using BRIVAREN.WebAPI.GetBusTokutenComplete;
using BRIVAREN.WebAPI.GetCard;
using BRIVAREN.WebAPI.GetCustomerAccessToken;
using BRIVAREN.WebAPI.GetHistoryInformation;
using BRIVAREN.WebAPI.GetPassFareInfo;
using BRIVAREN.WebAPI.GetPassInfo;
using BRIVAREN.WebAPI.GetRefundInformation;
using BRIVAREN.WebAPI.GetStationInformation;
using BRIVAREN.WebAPI.getTicketInfo;
using BRIVAREN.WebAPI.BRIVARENRegistInfoCheck;
using BRIVAREN.WebAPI.PassPurchase;
using BRIVAREN.WebAPI.PassRefund;
using BRIVAREN.WebAPI.ReceiveACInsertAccountResult;
using BRIVAREN.WebAPI.ReceiveInsertAccountResult;
using BRIVAREN.WebAPI.ReceiveUpdateAccountResult;
using BRIVAREN.WebAPI.RequestPurchaseProcess;
using BRIVAREN.WebAPI.RequestRecoveryProcess;
using BRIVAREN.WebAPI.RequestRefundProcess;
using BRIVAREN.WebAPI.SetACCustomer;
using BRIVAREN.WebAPI.SetCustomer;
using BRIVAREN.WebAPI.SSApiToken;
using BRIVAREN.WebAPI.UpdateACSetting;
using BRIVAREN.WebAPI.UpdateAccountInfo;
using LanneTia.Session;

namespace BRIVAREN.WebAPI
{
    /// <summary>
    /// Implements IRequestClient itself, so by default its own SendAsync overloads do the network
    /// work; an IRequestClient passed to the constructor receives those calls instead, while path
    /// building, serialization and error mapping stay here.
    /// </summary>
    public class WebAPI : IRequestClient
    {
        private const string DUMMY_URL = "/frna/xxxx/dummyFlowLimit.json";
        /// <summary>
        /// Each key names one entry in RetryTimeDictionary, so each check keeps its own retry time;
        /// two checks given the same key would block each other after a 503.
        /// </summary>
        private const string FLOW_LIMIT_KEY_WELCOME = "FLOW_LIMIT_KEY_WELCOME";
        private const string FLOW_LIMIT_KEY_LOGIN = "FLOW_LIMIT_KEY_LOGIN";
        private const string FLOW_LIMIT_KEY_ACCOUNT_INFOMATION = "FLOW_LIMIT_KEY_ACCOUNT_INFOMATION";
        private const string FLOW_LIMIT_KEY_CREDIT_CARD_INFORMATION = "FLOW_LIMIT_KEY_CREDIT_CARD_INFORMATION";
        private const string FLOW_LIMIT_KEY_PASSWORD_INFORMATION = "FLOW_LIMIT_KEY_PASSWORD_INFORMATION";
        private const string FLOW_LIMIT_KEY_ADD_CARD = "FLOW_LIMIT_KEY_ADD_CARD";
        private const string FLOW_LIMIT_KEY_BUS_POINT = "FLOW_LIMIT_KEY_BUS_POINT";
        private const string FLOW_LIMIT_KEY_LAST_USED = "FLOW_LIMIT_KEY_LAST_USED";
        private const string FLOW_LIMIT_KEY_CHARGE = "FLOW_LIMIT_KEY_CHARGE";
        private const string FLOW_LIMIT_KEY_RELOAD = "FLOW_LIMIT_KEY_RELOAD";
        private const string FLOW_LIMIT_KEY_SF_HISTORY = "FLOW_LIMIT_KEY_SF_HISTORY";
        private const string FLOW_LIMIT_KEY_MANAGE = "FLOW_LIMIT_KEY_MANAGE";
        private const string FLOW_LIMIT_KEY_RAILWAY_COMMUTER_PASS = "FLOW_LIMIT_KEY_RAILWAY_COMMUTER_PASS";
        private const string FLOW_LIMIT_KEY_BUS_COMMUTER_PASS = "FLOW_LIMIT_KEY_BUS_COMMUTER_PASS";
        private const string FLOW_LIMIT_KEY_AUTOCHARGE = "FLOW_LIMIT_KEY_AUTOCHARGE";
        private const string FLOW_LIMIT_KEY_DELETE_CARD = "FLOW_LIMIT_KEY_DELETE_CARD";
        private const string FLOW_LIMIT_KEY_RECOVERY = "FLOW_LIMIT_KEY_RECOVERY";
        private const string FLOW_LIMIT_KEY_POINT_CHARGE = "FLOW_LIMIT_KEY_POINT_CHARGE";
        private const string FLOW_LIMIT_KEY_TRAIN_STUDENT_PASS = "FLOW_LIMIT_KEY_TRAIN_STUDENT_PASS";
        private const string FLOW_LIMIT_KEY_BUS_STUDENT_PASS = "FLOW_LIMIT_KEY_BUS_STUDENT_PASS";

        /// <summary>
        /// Must hold an absolute URI, because getUrl builds every request address from it with the
        /// Uri constructor, which throws on null or relative input.
        /// </summary>
        public string BaseURL { get; set; }
        public string UserAgent { get; set; }
        /// <summary>
        /// AuthTicket and TimeStamp live in the holder, not in this object, so any other component
        /// given the same IAuthTicketHolder sees the values that parseResponse writes here.
        /// </summary>
        public string AuthTicket { get => AuthTicketHolder.AuthTicket; set => AuthTicketHolder.AuthTicket = value; }
        public string TimeStamp { get => AuthTicketHolder.TimeStamp; set => AuthTicketHolder.TimeStamp = value; }
        private ISessionManager SessionManager { get; }
        private IAuthTicketHolder AuthTicketHolder { get; }
        private IRequestClient requestClientImpl;
        /// <summary>
        /// Falls back to this instance when no client was injected, so PostJsonAsync and
        /// GetSSApiToken always have a target.
        /// </summary>
        protected IRequestClient RequestClientImpl => requestClientImpl ?? this;
        public ICafisBrainService CafisBrainService { get; set; }
        /// <summary>
        /// Prefix joined to every endpoint path in the wrappers below; the flow-limit checks and
        /// GetSSApiToken use literal paths instead, so changing this value does not move them.
        /// </summary>
        public string FRMFI { get; set; } = "/frna";
        public string ContentType { get; set; } = "application/json";
        public string Accept { get; set; } = "application/json";
        /// <summary>
        /// Decides whether an HTTP status that FromHttpServerError maps to an application code
        /// becomes an ApplicationError; when false, the body of such a reply is still deserialized
        /// as if the call had succeeded.
        /// </summary>
        public bool IsThrowIFHttpError { get; set; } = true;

        /// <summary>
        /// Only the session manager is required; without a shared holder a fresh AuthTicketHolder
        /// is created, so ticket state then belongs to this instance alone.
        /// </summary>
        public WebAPI(ISessionManager sessionManeger
            , ICafisBrainService cafisBrainService = null
            , IAuthTicketHolder authTicketHolder = null
            , IRequestClient requestClientImpl = null)
        {
            SessionManager = sessionManeger;
            CafisBrainService = cafisBrainService;
            // The holder is read-only after construction, so every later ticket and timestamp read
            // or write goes through this one object.
            AuthTicketHolder = authTicketHolder ?? new AuthTicketHolder();
            this.requestClientImpl = requestClientImpl;
        }

        public virtual async Task<ResponseStream<TResult>> SendAsync<TResult>(HttpMethod method, Uri uri, HttpContent httpContent) where TResult : class
        {
            // The request message is disposed once the inner call returns, which also disposes the
            // content attached to it.
            using (var requestMessage = new HttpRequestMessage(method, uri))
            {
                requestMessage.Content = httpContent;
                return await SendAsync<TResult>(requestMessage);
            }
        }
        /// <summary>
        /// Sends the prepared message and turns the reply into a ResponseStream; errors from the
        /// HTTP status or from parsing are stored in the result, while transport exceptions from
        /// client.SendAsync propagate to the caller.
        /// </summary>
        public virtual async Task<ResponseStream<TResult>> SendAsync<TResult>(HttpRequestMessage requestMessage) where TResult : class
        {
            // A new HttpClient is created and disposed for every send, so no headers or settings
            // carry over from one request to the next.
            using (var client = createClient())
            {
                using (var responseMessage = await client.SendAsync(requestMessage))
                {
                    // Reads the request from the response's RequestMessage, the message as
                    // actually sent, and both snapshots are taken before the using blocks dispose
                    // the response.
                    var request = await RequestData.FromRequest(responseMessage.RequestMessage);
                    var response = await ResponseData.FromResponse(responseMessage);
                    return parseResponse<TResult>(request, response);
                }
            }
        }

        /// <summary>
        /// Builds the client for one send, with the optional User-Agent and Accept headers and a
        /// fixed X-Requested-With header added to its defaults.
        /// </summary>
        private HttpClient createClient()
        {
            var certificateValidator = new ServerCertificateValidator();

            //ServicePointでのTLSのバージョンを明示的に指定
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // ServicePointManager settings are process-wide, so assigning the TLS version and
            // validation callback here on every client creation affects every connection made
            // through that API.
            ServicePointManager.ServerCertificateValidationCallback = certificateValidator.Create();

            var httpClient = new HttpClient();
            if (!string.IsNullOrEmpty(UserAgent))
            {
                httpClient.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent", UserAgent);
            }
            if (!string.IsNullOrEmpty(Accept))
            {
                // Clearing first leaves exactly one Accept media type; an empty Accept property
                // skips this block, so no Accept header is added.
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(Accept));
            }

            // CSRF対策
            httpClient.DefaultRequestHeaders.Add("X-Requested-With", "BRIVARENApp");
            return httpClient;
        }

        /// <summary>
        /// The try block can end in three ways: an error status with throwing enabled stores an
        /// ApplicationError; a JSON failure stores that exception; otherwise the deserialized
        /// object is stored. The finally block always records the raw request and response, so
        /// callers can inspect them in every case.
        /// </summary>
        private ResponseStream<TResponse> parseResponse<TResponse>(RequestData request
            , ResponseData response) where TResponse : class
        {
            var result = new ResponseStream<TResponse>();
            try
            {
                // A null result means FromHttpServerError treats the status as a success, so the
                // code goes straight on to parse the body.
                var applicationErrorCode = ApplicationErrorCodeExtensions.FromHttpServerError(response.StatusCode);
                if (applicationErrorCode != null)
                {
                    // With IsThrowIFHttpError false, an error status falls through to
                    // deserialization, so an error body that happens to fit TResponse comes back
                    // as the payload.
                    if (IsThrowIFHttpError)
                    {
                        // Thrown only to reach the catch below, which stores it in the result
                        // instead of letting it leave the method.
                        throw new ApplicationError(applicationErrorCode.Value);
                    }
                }

                var json = response.PayloadText;
                var resObject = JsonConvert.DeserializeObject<TResponse>(json);

                // The cast yields null for response types that do not implement IWebAPIResponse,
                // and the null-conditional reads then make both updates no-ops.
                updateAuthTicket(resObject as IWebAPIResponse);
                updateTimeStamp(resObject as IWebAPIResponse);

                // An empty body or a JSON null deserializes to null, which leaves the payload
                // unset without any exception being recorded.
                if (resObject != null)
                {
                    result.Set(resObject);
                }
            }
            catch (Exception ex)
            {
                result.Set(ex);
            }
            finally
            {
                // Runs on success and failure alike, so even a stored exception arrives with the
                // request and response it came from.
                result.Set(request);
                result.Set(response);
            }
            return result;
        }

        /// <summary>
        /// Uses Uri's relative resolution: a path beginning with a slash replaces the whole path of
        /// BaseURL, so a base ending in /app/ combined with /frna/login.json resolves to the host
        /// root plus /frna/login.json, without /app/.
        /// </summary>
        private Uri getUrl(string relativePath)
        {
            return new Uri(new Uri(BaseURL), relativePath);
        }

        /// <summary>
        /// Default JsonSerializer settings apply, so the output is unindented and members holding
        /// null are written as null.
        /// </summary>
        private string toJson(object value)
        {
            var serializer = new JsonSerializer();
            using (var stringWriter = new StringWriter())
            using (var jsonWriter = new JsonTextWriter(stringWriter))
            {
                serializer.Serialize(stringWriter, value);
                return stringWriter.ToString();
            }
        }

        /// <summary>
        /// A null or empty ticket leaves the stored one in place, so the last non-empty ticket from
        /// any reply keeps being sent.
        /// </summary>
        private void updateAuthTicket(IWebAPIResponse response)
        {
            var ticket = response?.Header.AuthTicket;
            if (!string.IsNullOrEmpty(ticket))
            {
                AuthTicket = ticket;
            }
        }
        /**
         * Header.TimeStampが存在した場合は常に上書きされる前提で使用すること
         */
        private void updateTimeStamp(IWebAPIResponse response)
        {
            // Same rule as the ticket: a missing or empty timestamp keeps the previous value
            // instead of clearing it.
            var timeStamp = response?.Header.TimeStamp;
            if (!string.IsNullOrEmpty(timeStamp))
            {
                TimeStamp = timeStamp;
            }
        }

        /// <summary>
        /// Builds the header for an outgoing request from the ticket and timestamp most recently
        /// saved from replies.
        /// </summary>
        public WebAPIRequestHeader RequestHeader(WebAPIActiveMode activeMode, string idm)
        {
            var authTicket = AuthTicket;
            // Before any reply has supplied a ticket, the holder creates one; this method only
            // puts it in the header and does not assign it to AuthTicket.
            if (string.IsNullOrEmpty(authTicket))
            {
                authTicket = AuthTicketHolder.CreateAuthTicket();
            }
            return new WebAPIRequestHeader
            {
                AuthTicket = authTicket,
                TimeStamp = TimeStamp,
                ActiveMode = activeMode,
                IDm = idm
            };
        }

        /// <summary>
        /// Common path for every enveloped endpoint: serialize the whole WebAPIRequest, POST it as
        /// UTF-8 with ContentType, and return the parsed WebAPIResponse stream.
        /// </summary>
        public async Task<ResponseStream<WebAPIResponse<TResponse>>>
            PostJsonAsync<TRequest, TResponse>(string ifPath
                , WebAPIRequest<TRequest> requestObj)
            where TRequest : class, new()
            where TResponse : class, new()
        {
            // getUrl and toJson run outside the try block, so a bad BaseURL or a serialization
            // failure propagates unchanged instead of being mapped.
            var uri = getUrl(ifPath);
            var contentType = ContentType;
            var requestBody = toJson(requestObj);
            using (var content = new StringContent(requestBody, Encoding.UTF8, contentType))
            {
                try
                {
                    // Status and parse errors are already inside the returned stream, so what
                    // reaches the catch is what the send itself throws, such as a connection
                    // failure or an exception from an injected client.
                    return await RequestClientImpl.SendAsync<WebAPIResponse<TResponse>>(HttpMethod.Post, uri, content);
                }
                catch(Exception e)
                {
                    // Converts the library exception into an application code, so callers of the
                    // endpoint methods see ApplicationError for connection problems.
                    var code = ApplicationErrorCodeExtensions.FromConnectionLibraryError(e);
                    throw new ApplicationError(code);
                }
            }
        }

        /***
         * changeMission/ACRequestStatus
         * 学割申請状態情報確認 API
         */
        public async Task<ResponseStream<WebAPIResponse<CheckACRequestStatus.ResponsePayload>>> CheckACRequestStatus(WebAPIRequest<CheckACRequestStatus.RequestPayload> request)
        {
            // Like every wrapper below it, this only fixes the path suffix and the payload type
            // pair; the type arguments must name the same endpoint's request and response types,
            // or the reply is parsed into the wrong shape.
            return await PostJsonAsync<CheckACRequestStatus.RequestPayload, CheckACRequestStatus.ResponsePayload>(FRMFI + "/ac/ai/checkACRequestStatus", request);
        }
        /***
         * changeMission/setACCustomer
         * 学割申請情報更新 API
         */
        public async Task<ResponseStream<WebAPIResponse<SetACCustomer.ResponsePayload>>> SetACCustomer(WebAPIRequest<SetACCustomer.RequestPayload> request)
        {
            return await PostJsonAsync<SetACCustomer.RequestPayload, SetACCustomer.ResponsePayload>(FRMFI + "/ac/ai/setACCustomer", request);
        }
        /***
         * AC 入力内容確認
         * receiveACInsertAccountResult
         * 学割申請情報登録結果通知 API
         */
        public async Task<ResponseStream<WebAPIResponse<ReceiveACInsertAccountResult.ResponsePayload>>> ReceiveACInsertAccountResult(WebAPIRequest<ReceiveACInsertAccountResult.RequestPayload> request)
        {
            // Part of the /ac/ai group; the reply goes through parseResponse like the others, so
            // it can also refresh the auth ticket and timestamp.
            return await PostJsonAsync<ReceiveACInsertAccountResult.RequestPayload, ReceiveACInsertAccountResult.ResponsePayload>(FRMFI + "/ac/ai/receiveACInsertAccountResult", request);
        }
        /***
         * changeMission/getACSetting
         * 学割情報取得
         */
        public async Task<ResponseStream<WebAPIResponse<GetACSetting.ResponsePayload>>> GetACSetting(WebAPIRequest<GetACSetting.RequestPayload> request)
        {
            return await PostJsonAsync<GetACSetting.RequestPayload, GetACSetting.ResponsePayload>(FRMFI + "/ac/ai/getACSetting", request);
        }
        /***
         * changeMission/updateACSetting
         * 学割情報更新
         */
        public async Task<ResponseStream<WebAPIResponse<UpdateACSetting.ResponsePayload>>> UpdateACSetting(WebAPIRequest<UpdateACSetting.RequestPayload> request)
        {
            return await PostJsonAsync<UpdateACSetting.RequestPayload, UpdateACSetting.ResponsePayload>(FRMFI + "/ac/ai/updateACSetting", request);
        }
        /***
         * changeMission/deleteACSetting
         * 学割情報削除
         */
        public async Task<ResponseStream<WebAPIResponse<DeleteACSetting.ResponsePayload>>> DeleteACSetting(WebAPIRequest<DeleteACSetting.RequestPayload> request)
        {
            // Any failure appears either as an ApplicationError thrown from PostJsonAsync or as an
            // exception stored in the returned stream, so callers have to check both.
            return await PostJsonAsync<DeleteACSetting.RequestPayload, DeleteACSetting.ResponsePayload>(FRMFI + "/ac/ai/deleteACSetting", request);
        }
        /***
         * changeMission/checkACDownLoadResult
         * 学割情報ダウンロード結果確定 API
         */
        public async Task<ResponseStream<WebAPIResponse<CheckACDownLoadResult.ResponsePayload>>> CheckACDownLoadResult(WebAPIRequest<CheckACDownLoadResult.RequestPayload> request)
        {
            return await PostJsonAsync<CheckACDownLoadResult.RequestPayload, CheckACDownLoadResult.ResponsePayload>(FRMFI + "/ac/ai/checkACDownLoadResult", request);
        }
        /***
         * バス特券情報確認
         */
        public async Task<ResponseStream<WebAPIResponse<GetBusTokuten.ResponsePayload>>> GetBusTokuten(WebAPIRequest<GetBusTokuten.RequestPayload> request)
        {
            // The /ai/bt path group is shared only by this method and GetBusTokutenComplete.
            return await PostJsonAsync<GetBusTokuten.RequestPayload, GetBusTokuten.ResponsePayload>(FRMFI + "/ai/bt/getBusTokuten", request);
        }
        /***
         * バス特券ポイント反映結果通知 API
         */
        public async Task<ResponseStream<WebAPIResponse<GetBusTokutenComplete.ResponsePayload>>> GetBusTokutenComplete(WebAPIRequest<GetBusTokutenComplete.RequestPayload> request)
        {
            return await PostJsonAsync<GetBusTokutenComplete.RequestPayload, GetBusTokutenComplete.ResponsePayload>(FRMFI + "/ai/bt/getBusTokutenComplete", request);
        }
        /***
         * 輻輳制御
         */
        public virtual async Task<HttpResponseMessage> SendAsyncForFlowLimit(HttpRequestMessage requestMessage)
        {
            using (var client = createClient())
            {
                using (var responseMessage = await client.SendAsync(requestMessage))
                {
                    // ResponseData.FromResponse reads the reply before the status check; its
                    // StatusCode decides whether the status maps to an application error.
                    var response = await ResponseData.FromResponse(responseMessage);
                    var applicationErrorCode = ApplicationErrorCodeExtensions.FromHttpServerError(response.StatusCode);
                    if (applicationErrorCode != null)
                    {
                        if (responseMessage.StatusCode != HttpStatusCode.ServiceUnavailable)
                        {
                            if (IsThrowIFHttpError)
                            {
                                throw new ApplicationError(applicationErrorCode.Value);
                            }
                        }
                    }
                    // The using blocks dispose the message on return; the caller only reads
                    // StatusCode and headers, which stay available after the content is disposed.
                    return responseMessage;
                }
            }
        }

        /**
         * WelcomeAPI 通信輻輳状態確認関数
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForWelcomeAsync()
        {
            // Flow-limit paths are literal and start with /frna rather than FRMFI; each check
            // passes its own path and key to CheckFlowLimitAsync.
            return await CheckFlowLimitAsync("/frna/welcome.json", FLOW_LIMIT_KEY_WELCOME);
        }
        /**
         * LoginAPI 通信輻輳状態確認関数
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForLoginAsync()
        {
            return await CheckFlowLimitAsync("/frna/login.json", FLOW_LIMIT_KEY_LOGIN);
        }
        /**
         * CheckAccountAPI 通信輻輳状態確認関数
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForAccountInformationAsync()
        {
            return await CheckFlowLimitAsync("/frna/accountInformation.json", FLOW_LIMIT_KEY_ACCOUNT_INFOMATION);
        }
        /**
         *  クレジットカード情報確認API 輻輳判定
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForCreditCardInformation()
        {
            // Runs the same sequence as the Async-suffixed checks; only the path and key differ.
            return await CheckFlowLimitAsync("/frna/creditCardInformation.json", FLOW_LIMIT_KEY_CREDIT_CARD_INFORMATION);
        }
        /**
         *  パスワード情報確認API 輻輳判定
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForPasswordInformation()
        {
            return await CheckFlowLimitAsync("/frna/passwordInformation.json", FLOW_LIMIT_KEY_PASSWORD_INFORMATION);
        }
        /**
         * カード券種情報登録 輻輳判定
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForAddCardAsync()
        {
            return await CheckFlowLimitAsync("/frna/addCard.json", FLOW_LIMIT_KEY_ADD_CARD);
        }
        /**
         * バスポイント参照 輻輳判定
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForBusPointAsync()
        {
            return await CheckFlowLimitAsync("/frna/busPoint.json", FLOW_LIMIT_KEY_BUS_POINT);
        }
        /**
         * 最終利用明細情報取得 輻輳判定
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForLastUsedAsync()
        {
            return await CheckFlowLimitAsync("/frna/lastUsed.json", FLOW_LIMIT_KEY_LAST_USED);
        }
        /**
         *  手動チャージ申請 輻輳制御チェック関数（チャージ画面）
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForChargeAsync()
        {
            // Returns OK, NG_Timer without any request while a 503 retry time for this key is
            // still in the future, or NG_Response when this call got a 503.
            return await CheckFlowLimitAsync("/frna/charge.json", FLOW_LIMIT_KEY_CHARGE);
        }
        /**
         * SFチャージ金額手動再反映	輻輳判定
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForReloadAsync()
        {
            return await CheckFlowLimitAsync("/frna/reload.json", FLOW_LIMIT_KEY_RELOAD);
        }
        /**
         *  全券種取引明細取得	輻輳判定
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForSFHistoryAsync()
        {
            return await CheckFlowLimitAsync("/frna/sfHistory.json", FLOW_LIMIT_KEY_SF_HISTORY);
        }
        /**
         * PASMO残高確認 輻輳判定
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForManageAsync()
        {
            return await CheckFlowLimitAsync("/frna/manage.json", FLOW_LIMIT_KEY_MANAGE);
        }
        /**
         * 鉄道通勤定期有無確認 輻輳判定チェック
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForRailwayCommuterPassAsync()
        {
            // The railway and bus commuter checks use separate keys, so a 503 for one does not
            // block the other.
            return await CheckFlowLimitAsync("/frna/trainCommuterPass.json", FLOW_LIMIT_KEY_RAILWAY_COMMUTER_PASS);
        }
        /**
         * バス通勤定期有無確認 輻輳判定チェック
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForBusCommuterPassAsync()
        {
            return await CheckFlowLimitAsync("/frna/busCommuterPass.json", FLOW_LIMIT_KEY_BUS_COMMUTER_PASS);
        }
        /**
         * 自動チャージ新規登録・情報確認 輻輳判定チェック
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForAutoChargeAsync()
        {
            return await CheckFlowLimitAsync("/frna/autoCharge.json", FLOW_LIMIT_KEY_AUTOCHARGE);
        }
        /**
         * カード削除 輻輳制御チェック
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForDeleteCardAsync()
        {
            // A key's retry time blocks only its own check; the DeleteCard endpoint further down
            // does not consult it.
            return await CheckFlowLimitAsync("/frna/delete.json", FLOW_LIMIT_KEY_DELETE_CARD);
        }
        /**
         * 紛失補償利用再開 輻輳制御チェック
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForRecoveryAsync()
        {
            return await CheckFlowLimitAsync("/frna/recovery.json", FLOW_LIMIT_KEY_RECOVERY);
        }
        /**
         * ポイントチャージ 輻輳制御チェック
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForPointChargeAsync()
        {
            return await CheckFlowLimitAsync("/frna/pointCharge.json", FLOW_LIMIT_KEY_POINT_CHARGE);
        }
        /**
         * 鉄道通学定期券予約 輻輳制御チェック
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForTrainStudentPassAsync()
        {
            return await CheckFlowLimitAsync("/frna/trainStudentPass.json", FLOW_LIMIT_KEY_TRAIN_STUDENT_PASS);
        }
        /**
         * バス通学定期券予約 輻輳制御チェック
         */
        public async Task<CheckFlowLimitResult> CheckFlowLimitForBusStudentPassAsync()
        {
            // Last of the per-screen checks; a new one needs its own path and a key distinct from
            // the constants above.
            return await CheckFlowLimitAsync("/frna/busStudentPass.json", FLOW_LIMIT_KEY_BUS_STUDENT_PASS);
        }

        /// <summary>
        /// Keyed by the flow-limit constants; entries are written only on a 503 and are never
        /// removed, so an expired entry simply passes the time check.
        /// </summary>
        private IDictionary<string, DateTime?> RetryTimeDictionary = new Dictionary<string, DateTime?>();

        /// <summary>
        /// Worked case: a 503 at 10:00:00 with Retry-After of 30 seconds stores 10:00:30 and
        /// returns NG_Response; a call at 10:00:10 returns NG_Timer without network; a call at
        /// 10:00:31 sends again and returns OK if the reply is 200, leaving the old entry in place.
        /// </summary>
        private async Task<CheckFlowLimitResult> CheckFlowLimitAsync(string relativePath, string key)
        {
            if (!CheckFlowLimitForDictionary(key))
            {
                // The reported retry time is the one stored earlier, so callers can show how long
                // to wait.
                return new CheckFlowLimitResult(false, RetryTimeDictionary[key], CheckFlowLimitResult.eFlowLimitType.NG_Timer);
            }
            var url = getUrl(relativePath);
            using (var requestMessage = new HttpRequestMessage(HttpMethod.Get, url))
            {
                // Exceptions from the send, or ApplicationError for mapped statuses, propagate
                // from here, because this path has none of PostJsonAsync's mapping.
                var response = await SendAsyncForFlowLimit(requestMessage);
                if (!CheckFlowLimitForResponse(response, key))
                {
                    return new CheckFlowLimitResult(false, RetryTimeDictionary[key], CheckFlowLimitResult.eFlowLimitType.NG_Response);
                }
            }
            return new CheckFlowLimitResult(true, null, CheckFlowLimitResult.eFlowLimitType.OK);
        }

        private bool CheckFlowLimitForDictionary(string key)
        {
            // A key that has never seen a 503 always passes.
            if (!RetryTimeDictionary.ContainsKey(key)) return true;
            var nullableRetryTime = RetryTimeDictionary[key];
            // A null stored value counts as DateTime.MinValue and passes, although the shown code
            // only ever stores non-null times.
            var retryTime = nullableRetryTime != null ? (DateTime)nullableRetryTime : DateTime.MinValue;
            // Compared in local time; a retry time exactly equal to now already passes.
            return retryTime <= DateTime.Now;
        }

        private bool CheckFlowLimitForResponse(HttpResponseMessage response, string key)
        {
            // Only 200 and 503 are expected here; any other status that gets past
            // SendAsyncForFlowLimit lands in the default branch.
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                    return true;
                case HttpStatusCode.ServiceUnavailable:
                    var now = DateTime.Now;
                    // Only the delta form of Retry-After is used; a missing header, or one given
                    // as a date, adds zero, so the next check passes at once and sends again.
                    var retryTime = now + (response.Headers.RetryAfter?.Delta ?? TimeSpan.Zero);
                    RetryTimeDictionary[key] = retryTime;
                    return false;
                default:
                    // Raised, for example, for an unmapped status when throwing is on, or for any
                    // status other than 200 or 503 when IsThrowIFHttpError is false.
                    throw new InvalidOperationException();
            }
        }

        /**
         ゲートシステム
         ***/

        /***
         * 改札情報があるか check
         */
        public async Task<ResponseStream<WebAPIResponse<CheckProcessable.ResponsePayload>>> CheckProcessable(WebAPIRequest<CheckProcessable.RequestPayload> request)
        {
            // Start of the /kh/gs group; every path below is still joined to FRMFI.
            return await PostJsonAsync<CheckProcessable.RequestPayload, CheckProcessable.ResponsePayload>(FRMFI + "/kh/gs/checkProcessable", request);
        }
        /***
         * 改札機設置駅情報取得
         */
        public async Task<ResponseStream<WebAPIResponse<GetStationInformation.ResponsePayload>>> GetStationInformation(WebAPIRequest<GetStationInformation.RequestPayload> request)
        {
            return await PostJsonAsync<GetStationInformation.RequestPayload, GetStationInformation.ResponsePayload> (FRMFI + "/kh/gs/getStationInformation", request);
        }
        /***
         * 購入処理	要求
         */
        public async Task<ResponseStream<WebAPIResponse<RequestPurchaseProcess.ResponsePaylod>>>
        RequestPurchaseProcess(WebAPIRequest<RequestPurchaseProcess.RequestPaylod> request)
        {
            // The type names RequestPaylod and ResponsePaylod are spelled this way in their
            // namespace and must be used as they stand.
            return await PostJsonAsync<RequestPurchaseProcess.RequestPaylod, RequestPurchaseProcess.ResponsePaylod>(FRMFI + "/kh/gs/requestPurchaseProcess", request);
        }
        /***
         * 履歴情報取得
         * 
         */
        public async Task<ResponseStream<WebAPIResponse<GetHistoryInformation.ResponsePayload>>> GetHistoryInformation(WebAPIRequest<GetHistoryInformation.RequestPayload> request)
        {
            return await PostJsonAsync<GetHistoryInformation.RequestPayload, GetHistoryInformation.ResponsePayload> (FRMFI + "/kh/gs/getHistoryInformation", request);
        }
        /***
         * 払戻情報取得
         * 
         */
        public async Task<ResponseStream<WebAPIResponse<GetRefundInformation.ResponsePayload>>> GetRefundInformation(WebAPIRequest<GetRefundInformation.RequestPayload> request)
        {
            return await PostJsonAsync<GetRefundInformation.RequestPayload, GetRefundInformation.ResponsePayload>(FRMFI + "/kh/gs/getRefundInformation", request);
        }
        /***
         * 払戻処理	要求
         */
        public async Task<ResponseStream<WebAPIResponse<RequestRefundProcess.ResponsePayload>>> RequestRefundProcess(WebAPIRequest<RequestRefundProcess.RequestPayload> request)
        {
            return await PostJsonAsync<RequestRefundProcess.RequestPayload, RequestRefundProcess.ResponsePayload>(FRMFI + "/kh/gs/requestRefundProcess", request);
        }
        /***
         * プレゼント応募情報確認
         * 
         */
        public async Task<ResponseStream<WebAPIResponse<CheckPresentInformation.ResponsePayload>>> CheckPresentInformation(WebAPIRequest<CheckPresentInformation.RequestPayload> request)
        {
            return await PostJsonAsync<CheckPresentInformation.RequestPayload, CheckPresentInformation.ResponsePayload>(FRMFI + "/kh/gs/checkPresentInformation", request);
        }

        /***
         * download Result 通知
         */
        public async Task<ResponseStream<WebAPIResponse<CheckDownloadResult.ResponsePayload>>> CheckDownloadResult(WebAPIRequest<CheckDownloadResult.RequestPayload> request)
        {
            // The path segment is checkDownLoadResult, with a capital L, while the method and
            // types are named CheckDownloadResult; the server path is the one that matters.
            return await PostJsonAsync<CheckDownloadResult.RequestPayload, CheckDownloadResult.ResponsePayload>(FRMFI + "/kh/cm/checkDownLoadResult", request);
        }
        /***
         * upload result  通知
         */
        public async Task<ResponseStream<WebAPIResponse<CheckUpLoadResult.ResponsePayload>>> CheckUpLoadResult(WebAPIRequest<CheckUpLoadResult.RequestPayload> request)
        {
            return await PostJsonAsync<CheckUpLoadResult.RequestPayload, CheckUpLoadResult.ResponsePayload>(FRMFI + "/kh/cm/checkUpLoadResult", request);
        }

        /***
         * トークン情報
         */
        public async Task<ResponseStream<WebAPIResponse<GetBankInformation.ResponsePayload>>> GetBankInformation(WebAPIRequest<GetBankInformation.RequestPayload> request)
        {
            // Part of the /kh/tk group, which also holds the pass fare, purchase, info, refund and
            // reservation endpoints below.
            return await PostJsonAsync<GetBankInformation.RequestPayload, GetBankInformation.ResponsePayload>(FRMFI + "/kh/tk/getBankInformation", request);
        }
        /***
         * トークン 支店情報 
         */
        public async Task<ResponseStream<WebAPIResponse<GetBranchInformation.ResponsePayload>>> GetBranchInformation(WebAPIRequest<GetBranchInformation.RequestPayload> request)
        {
            return await PostJsonAsync<GetBranchInformation.RequestPayload, GetBranchInformation.ResponsePayload>(FRMFI + "/kh/tk/getBranchInformation", request);
        }
        /***
         * 定期券運賃情報取得
         * 
         */
        public async Task<ResponseStream<WebAPIResponse<GetPassFareInfo.ResponsePayload>>>GetPassFareInfo(WebAPIRequest<GetPassFareInfo.RequestPayload> request)
        {
            return await PostJsonAsync<GetPassFareInfo.RequestPayload, GetPassFareInfo.ResponsePayload>(FRMFI + "/kh/tk/getPassFareInfo", request);
        }
        /***
         * 定期券購入処理	要求
         */
        public async Task<ResponseStream<WebAPIResponse<PassPurchase.ResponsePayload>>> PassPurchase(WebAPIRequest<PassPurchase.RequestPayload> request)
        {
            return await PostJsonAsync<PassPurchase.RequestPayload, PassPurchase.ResponsePayload>(FRMFI + "/kh/tk/passPurchase", request);
        }
        /***
         * 定期券情報取得
         */
        public async Task<ResponseStream<WebAPIResponse<GetPassInfo.ResponsePayload>>> GetPassInfo(WebAPIRequest<GetPassInfo.RequestPayload> request)
        {
            return await PostJsonAsync<GetPassInfo.RequestPayload, GetPassInfo.ResponsePayload>(FRMFI + "/kh/tk/getPassInfo", request);
        }
        /***
         * 定期券払戻処理	要求
         */
        public async Task<ResponseStream<WebAPIResponse<PassRefund.ResponsePayload>>> PassRefund(WebAPIRequest<PassRefund.RequestPayload> request)
        {
            return await PostJsonAsync<PassRefund.RequestPayload, PassRefund.ResponsePayload> (FRMFI + "/kh/tk/passRefund", request);
        }
        /***
         * 定期券予約削除処理
         */
        public async Task<ResponseStream<WebAPIResponse<DeletePassReservation.ResponsePayload>>> DeletePassReservation(WebAPIRequest<DeletePassReservation.RequestPayload> request)
        {
            return await PostJsonAsync<DeletePassReservation.RequestPayload, DeletePassReservation.ResponsePayload>(FRMFI + "/kh/tk/deletePassReservation", request);
        }
        /***
         *BRIVAREN 接続中確定処理
         */
        public async Task<ResponseStream<WebAPIResponse<CheckGenerallyProgress.ResponsePayload>>> CheckGenerallyProgress( WebAPIRequest<CheckGenerallyProgress.RequestPayload> request)
        {
            // This path uses the /ka/cm prefix, unlike the /kh/cm paths of its neighbors.
            return await PostJsonAsync<CheckGenerallyProgress.RequestPayload, CheckGenerallyProgress.ResponsePayload>(FRMFI + "/ka/cm/checkGenerallyProgress", request);
        }
        /***9.19紛失補償利用再開要求
         * kh/cm/requestRecoveryProcess
         */
        public async Task<ResponseStream<WebAPIResponse<RequestRecoveryProcess.ResponsePayload>>>
        RequestRecoveryProcess(WebAPIRequest<RequestRecoveryProcess.RequestPayload> request)
        {

            return await PostJsonAsync<RequestRecoveryProcess.RequestPayload, RequestRecoveryProcess.ResponsePayload>(FRMFI + "/kh/cm/requestRecoveryProcess", request);
        }
        /***
         * brivaren の設定情報変更
         */
        public async Task<ResponseStream<WebAPIResponse<UpdateAccountInfo.ResponsePayload>>> UpdateAccountInfo(WebAPIRequest<UpdateAccountInfo.RequestPayload> request)
        {

            // Start of the /si/ai group of account and setting endpoints.
            return await PostJsonAsync<UpdateAccountInfo.RequestPayload, UpdateAccountInfo.ResponsePayload>(FRMFI + "/si/ai/updateAccountInfo", request);
        }
        /***
         * setCustomer
         * 設定情報内容確認
         */
        public async Task<ResponseStream<WebAPIResponse<SetCustomer.ResponsePayload>>>
        SetCustomer(WebAPIRequest<SetCustomer.RequestPayload> request)
        {

            return await PostJsonAsync<SetCustomer.RequestPayload, SetCustomer.ResponsePayload>(FRMFI + "/si/ai/setCustomer", request);
        }
        /***
         * setting基本情報登録結果情報確認
         * receiveInsertAccountResult
         */
        public async Task<ResponseStream<WebAPIResponse<ReceiveInsertAccountResult.ResponsePayload>>>
        ReceiveInsertAccountResult(WebAPIRequest<ReceiveInsertAccountResult.RequestPayload> request)
        {
            return await PostJsonAsync<ReceiveInsertAccountResult.RequestPayload, ReceiveInsertAccountResult.ResponsePayload>(FRMFI + "/si/ai/receiveInsertAccountResult", request);
        }
        /***
         * setting基本情報更新結果情報確認
         * receiveUpdateAccountResult
         */
        public async Task<ResponseStream<WebAPIResponse<ReceiveUpdateAccountResult.ResponsePayload>>>
        ReceiveUpdateAccountResult(WebAPIRequest<ReceiveUpdateAccountResult.RequestPayload> request)
        {
            return await PostJsonAsync<ReceiveUpdateAccountResult.RequestPayload, ReceiveUpdateAccountResult.ResponsePayload>(FRMFI + "/si/ai/receiveUpdateAccountResult", request);
        }
        /***
         * brivaren　setting 削除
         */
        public async Task<ResponseStream<WebAPIResponse<DeleteAccount.ResponsePayload>>> DeleteAccount(WebAPIRequest<DeleteAccount.RequestPayload> request)
        {
            return await PostJsonAsync<DeleteAccount.RequestPayload, DeleteAccount.ResponsePayload>(FRMFI + "/si/ai/deleteAccount", request);
        }
        /***
         * customer's Access toekn 取得
         */
        public async Task<ResponseStream<WebAPIResponse<GetCustomerAccessToken.ResponsePayload>>> GetCustomerAccessToken(WebAPIRequest<GetCustomerAccessToken.RequestPayload> request)
        {
            return await PostJsonAsync<GetCustomerAccessToken.RequestPayload, GetCustomerAccessToken.ResponsePayload>(FRMFI + "/si/ai/getCustomerAccessToken", request);
        }
        /**
        accesss to cafis11
         */
        public IObservable<bool> UpdateSettlementTerminal(string idm, int userNumber,long timeout)
        {
            var url = getUrl (FRMFI +"/si/ai/updateSettlementTerminal");
            // Reads AuthTicket at call time; no reply passes through parseResponse here, so this
            // call never updates the stored ticket or timestamp.
            return CafisBrainService?.Post(url.ToString(), AuthTicket, idm, userNumber,timeout);
        }
        /***
         * API Moter token 取得
         */
        public async Task<ResponseStream<SSApiToken.Response>> GetSSApiToken(SSApiToken.Request request)
        {
            var uri = getUrl("/ssapi/api/token");
            var contentType = ContentType;
            var requestBody = toJson(request);
            using (var content = new StringContent(requestBody, Encoding.UTF8, contentType))
            {
                using (var requestMessage = new HttpRequestMessage(HttpMethod.Post, uri))
                {
                    // TryAddWithoutValidation adds the ticket as it stands, without header-format
                    // checks.
                    requestMessage.Headers.TryAddWithoutValidation("X-BRIVAREN-AuthTicket", AuthTicket);
                    requestMessage.Content = content;
                    // Without PostJsonAsync's catch, connection exceptions reach the caller
                    // unmapped, and the ticket and timestamp are updated only if
                    // SSApiToken.Response implements IWebAPIResponse.
                    return await RequestClientImpl.SendAsync<SSApiToken.Response>(requestMessage);
                }
            }
        }
        /***
         * チケット情報確認
         */
        public async Task<ResponseStream<WebAPIResponse<getTicketInfo.ResponsePayload>>> GetTicketInfo(WebAPIRequest<getTicketInfo.RequestPayload> request)
        {
            // The server path segment is getTickenInfo while the method is GetTicketInfo; the path
            // string is what reaches the server.
            return await PostJsonAsync<getTicketInfo.RequestPayload, getTicketInfo.ResponsePayload>(FRMFI + "/ai/dc/getTickenInfo", request);
        }

        /***
         * BRIVARENRegistInfoCheck
         * カード追加登録確認
         */
        public async Task<ResponseStream<WebAPIResponse<BRIVARENRegistInfoCheck.ResponsePayload>>> BRIVARENRegistInfoCheck(WebAPIRequest<BRIVARENRegistInfoCheck.RequestPayload> request)
        {
            // Start of the /va/sp group, which also holds the card and push notification endpoints
            // below.
            return await PostJsonAsync<BRIVARENRegistInfoCheck.RequestPayload, BRIVARENRegistInfoCheck.ResponsePayload>(FRMFI + "/va/sp/brivarenRegistInfoCheck", request);
        }
        /***
         * カード券種情報取得_PASMO設定用
         */
        public async Task<ResponseStream<WebAPIResponse<GetCard.ResponsePayload>>> GetCard(WebAPIRequest<GetCard.RequestPayload> request)
        {
            return await PostJsonAsync<GetCard.RequestPayload, GetCard.ResponsePayload>(FRMFI + "/va/sp/getCard", request);
        }
        /***
         * カード削除
         */
        public async Task<ResponseStream<WebAPIResponse<DeleteCard.ResponsePayload>>> DeleteCard(WebAPIRequest<DeleteCard.RequestPayload> request)
        {
            return await PostJsonAsync<DeleteCard.RequestPayload, DeleteCard.ResponsePayload>(FRMFI + "/va/sp/deleteCard", request);
        }
        /***
         * 通学定期券予約
         */
        public async Task<ResponseStream<WebAPIResponse<SchoolPassReserve.ResponsePayload>>> SchoolPassReserve(WebAPIRequest<SchoolPassReserve.RequestPayload> request)
        {
            // Shares the /kh/tk prefix with the other pass endpoints; the matching flow-limit
            // checks are CheckFlowLimitForTrainStudentPassAsync and
            // CheckFlowLimitForBusStudentPassAsync.
            return await PostJsonAsync<SchoolPassReserve.RequestPayload, SchoolPassReserve.ResponsePayload>(FRMFI + "/kh/tk/schoolPassReserve", request);
        }
        /***
         * クレジットカード情報事前登録
         */
        public async Task<ResponseStream<WebAPIResponse<PreInsertCreditInfo.ResponsePayload>>> PreInsertCreditInfo(WebAPIRequest<PreInsertCreditInfo.RequestPayload> request)
        {
            // Sent like every /si/ai call: the ticket and timestamp carried in the body come from
            // RequestHeader, and the reply may replace them.
            return await PostJsonAsync<PreInsertCreditInfo.RequestPayload, PreInsertCreditInfo.ResponsePayload>(FRMFI + "/si/ai/preInsertCreditInfo", request);
        }
        /***
         * トークン変換用認証情報取得
         */
        public async Task<ResponseStream<WebAPIResponse<GetAuthInfoForTokenConv.ResponsePayload>>> GetAuthInfoForTokenConv(WebAPIRequest<GetAuthInfoForTokenConv.RequestPayload> request)
        {
            return await PostJsonAsync<GetAuthInfoForTokenConv.RequestPayload, GetAuthInfoForTokenConv.ResponsePayload>(FRMFI + "/si/ai/getAuthInfoForTokenConv", request);
        }
        /***
         * 3Dセキュア認証要否確認
         */
        public async Task<ResponseStream<WebAPIResponse<ThreeDSAuthenticationPaymentCheck.ResponsePayload>>> ThreeDSAuthenticationPaymentCheck(WebAPIRequest<ThreeDSAuthenticationPaymentCheck.RequestPayload> request)
        {
            // The request and reply pass through the same PostJsonAsync path as the other /si/ai
            // endpoints.
            return await PostJsonAsync<ThreeDSAuthenticationPaymentCheck.RequestPayload, ThreeDSAuthenticationPaymentCheck.ResponsePayload>(FRMFI + "/si/ai/threeDSAuthenticationPaymentCheck", request);
        }
        /***
         * プッシュ通知ID更新
         */
        public async Task<ResponseStream<WebAPIResponse<UpdatePnsId.ResponsePayload>>> UpdatePnsId(WebAPIRequest<UpdatePnsId.RequestPayload> request)
        {
            return await PostJsonAsync<UpdatePnsId.RequestPayload, UpdatePnsId.ResponsePayload>(FRMFI + "/va/sp/updatePnsId", request);
        }
        /***
         * ポイントチャージ完了待ち
         */
        public async Task<ResponseStream<WebAPIResponse<PointChargeCompleteWait.ResponsePayload>>> PointChargeCompleteWait(WebAPIRequest<PointChargeCompleteWait.RequestPayload> request)
        {
            // Part of the /ai/pc group together with GetCorporateToken; the related flow-limit
            // check is CheckFlowLimitForPointChargeAsync.
            return await PostJsonAsync<PointChargeCompleteWait.RequestPayload, PointChargeCompleteWait.ResponsePayload>(FRMFI + "/ai/pc/pointChargeCompleteWait", request);
        }
        /***
         * ポイント事業者トークン取得
         */
        public async Task<ResponseStream<WebAPIResponse<GetCorporateToken.ResponsePayload>>> GetCorporateToken(WebAPIRequest<GetCorporateToken.RequestPayload> request)
        {
            // Last enveloped endpoint; any new one follows the same pattern of an FRMFI path plus
            // a request/response type pair passed to PostJsonAsync.
            return await PostJsonAsync<GetCorporateToken.RequestPayload, GetCorporateToken.ResponsePayload>(FRMFI + "/ai/pc/getCorporateToken", request);
        }
    }
}
