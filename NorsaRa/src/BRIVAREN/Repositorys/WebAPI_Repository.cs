/*
 * Sends the app's server requests through the web API object provided by the base class and turns
 * each reply into a single result. Most request methods follow the same steps: call GetWebAPI,
 * replace request.Header with the output of MakeHeader, await the matching webAPI call, and pass
 * the returned ResponseStream to ProcessResponseStream. A few methods differ. Two of them encrypt
 * the stored user-agent UUID into the payload and skip the header step. GetSSApiToken checks its
 * own result code, and CheckGenerallyProgress uses a local stream handler instead of the base one.
 * The flow-limit checks log around a service call and throw a dialog exception when the check
 * reports failure.
 */
using System;
using System.Threading.Tasks;
using BRIVAREN.Response;
using BRIVAREN.WebAPI;
using RequestData = BRIVAREN.Request.RequestData;
using ResponseData = BRIVAREN.Response.ResponseData;

namespace BRIVAREN.Repositorys
{
    /// <summary>
    /// Gets GetWebAPI, MakeHeader, ProcessResponseStream and OnRawData from WebAPIRepositoryBase.
    /// The only state this class keeps itself is the crypto service, so request methods share
    /// nothing between calls except what the base class keeps.
    /// </summary>
    public class WebAPI_Repository : WebAPIRepositoryBase, IWebAPI_Repository
    {
        /// <summary>
        /// Set once in the constructor. Only brivarenRegistInfoCheck and UpdatePnsId read it, to
        /// encrypt the user-agent UUID. Nothing checks it for null, so a missing service shows up
        /// as an exception the first time one of those two methods runs.
        /// </summary>
        private NorsaRa.Platform.Cryptography.ICryptoService CryptoService_;

        public WebAPI_Repository(NorsaRa.Platform.Cryptography.ICryptoService cryptoService)
        {
            // Stored as given, with no validation or copy, so every method uses the instance the
            // caller injected.
            CryptoService_ = cryptoService;
        }

        /// <summary>
        /// ACチャージ処理結果確認
        /// </summary>
        public async Task<WebAPIResponse<CheckACRequestStatus.ResponsePayload>> CheckACRequestStatus(
            WebAPIRequest<CheckACRequestStatus.RequestPayload> request)
        {
            // The API object is fetched again on every call instead of being held in a field, so
            // each request uses whatever GetWebAPI returns at that moment.
            var webAPI = GetWebAPI();

            // The caller's request object is changed in place. Its header is replaced by the value
            // MakeHeader builds from the old header, so request must not be null. The caller sees
            // the new header after the call returns.
            request.Header = MakeHeader(request.Header);

            // Awaiting gives a ResponseStream wrapper, not the payload itself. Success, failure
            // and raw-data outcomes are still to be read from it.
            ResponseStream<WebAPIResponse<CheckACRequestStatus.ResponsePayload>> responseStream =
                await webAPI.CheckACRequestStatus(request);
            // ProcessResponseStream in the base class reduces the stream to one WebAPIResponse.
            // Any failure handling for this call happens there, not here.
            return ProcessResponseStream(responseStream);
        }
        /// <summary>
        /// ACチャージ要求
        /// </summary>
        public async Task<WebAPIResponse<SetACCustomer.ResponsePayload>> SetACCustomer(
            WebAPIRequest<SetACCustomer.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // This is the same header step as CheckACRequestStatus. The AC methods through
            // CheckACDownLoadResult differ only in their payload types and in which webAPI method
            // they call.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<SetACCustomer.ResponsePayload>> responseStream =
                        await webAPI.SetACCustomer(request);

            // The raw stream result is never returned. Callers only ever get what
            // ProcessResponseStream builds from it.
            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// ACチャージ登録完了
        /// </summary>
        public async Task<WebAPIResponse<ReceiveACInsertAccountResult.ResponsePayload>> ReceiveACInsertAccountResult(
            WebAPIRequest<ReceiveACInsertAccountResult.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The header must be rebuilt here as well, because each request object arrives with
            // only the caller's header.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<ReceiveACInsertAccountResult.ResponsePayload>> responseStream =
                        await webAPI.ReceiveACInsertAccountResult(request);

            return ProcessResponseStream(responseStream);
        }


        /// <summary>
        /// ACチャージデバイス設定取得
        /// </summary>
        public async Task<WebAPIResponse<GetACSetting.ResponsePayload>> GetACSetting(
            WebAPIRequest<GetACSetting.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // A settings read goes through the same header replacement as the writes that follow.
            // Reads and updates are not treated differently here.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<GetACSetting.ResponsePayload>> responseStream =
                await webAPI.GetACSetting(request);
            return ProcessResponseStream(responseStream);
        }


        /// <summary>
        /// ACチャージデバイス設定更新
        /// </summary>
        public async Task<WebAPIResponse<UpdateACSetting.ResponsePayload>> UpdateACSetting(
            WebAPIRequest<UpdateACSetting.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The update request goes out only after the header step, so any fields MakeHeader
            // fills will overwrite the caller's values for those fields.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<UpdateACSetting.ResponsePayload>> responseStream =
                await webAPI.UpdateACSetting(request);
            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// ACチャージデバイス設定削除
        /// </summary>
        public async Task<WebAPIResponse<DeleteACSetting.ResponsePayload>> DeleteACSetting(
            WebAPIRequest<DeleteACSetting.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The delete request reuses the common header step. No confirmation or extra checks
            // happen on this side before the call is made.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<DeleteACSetting.ResponsePayload>> responseStream =
                await webAPI.DeleteACSetting(request);
            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// ACチャージ物販情報ダウンロード結果確認
        /// </summary>
        public async Task<WebAPIResponse<CheckACDownLoadResult.ResponsePayload>> CheckACDownLoadResult(
               WebAPIRequest<CheckACDownLoadResult.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The public method name and the payload type both spell DownLoad with a capital L.
            // Keep that spelling when matching this method to its webAPI counterpart.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<CheckACDownLoadResult.ResponsePayload>> responseStream =
                        await webAPI.CheckACDownLoadResult(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// バス特典情報取得
        /// </summary>
        public async Task<WebAPIResponse<GetBusTokuten.ResponsePayload>> GetBusTokuten(
           WebAPIRequest<GetBusTokuten.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The two bus-benefit lookups are separate calls with separate payload types. Both go
            // through the same header and stream processing.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<GetBusTokuten.ResponsePayload>> responseStream =
                        await webAPI.GetBusTokuten(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// バス特典情報取得（特典区間リスト情報）
        /// </summary>
        public async Task<WebAPIResponse<GetBusTokutenComplete.ResponsePayload>> GetBusTokutenComplete(
            WebAPIRequest<GetBusTokutenComplete.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // This differs from GetBusTokuten only in the payload type and the webAPI method it
            // calls.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<GetBusTokutenComplete.ResponsePayload>> responseStream =
                        await webAPI.GetBusTokutenComplete(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// データダウンロード通信処理結果確認
        /// </summary>
        public async Task<WebAPIResponse<CheckDownloadResult.ResponsePayload>> CheckDownloadResult(
            WebAPIRequest<CheckDownloadResult.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // This download-result check goes through the standard ProcessResponseStream path. The
            // general progress check below does not.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<CheckDownloadResult.ResponsePayload>> responseStream =
                        await webAPI.CheckDownloadResult(request);

            return ProcessResponseStream(responseStream);

        }

        /// <summary>
        /// データアップロード通信処理結果確認
        /// </summary>
        public async Task<WebAPIResponse<CheckUpLoadResult.ResponsePayload>> CheckUploadResult(
            WebAPIRequest<CheckUpLoadResult.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The public method is spelled CheckUploadResult, while the payload type and
            // webAPI.CheckUpLoadResult use UpLoad. Search for both spellings when tracing this
            // call.
            request.Header = MakeHeader(request.Header);

            // The request is forwarded to the UpLoad-spelled webAPI method, even though the
            // repository method uses the other casing.
            ResponseStream<WebAPIResponse<CheckUpLoadResult.ResponsePayload>> responseStream =
                        await webAPI.CheckUpLoadResult(request);

            return ProcessResponseStream(responseStream);

        }

        /// <summary>
        /// 銀行情報取得
        /// </summary>
        public async Task<WebAPIResponse<GetBankInformation.ResponsePayload>> GetBankInformation(
            WebAPIRequest<GetBankInformation.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The bank and branch lookups build their headers the same way. Only their payloads
            // and webAPI methods differ.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<GetBankInformation.ResponsePayload>> responseStream =
                await webAPI.GetBankInformation(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// 支店情報取得
        /// </summary>
        public async Task<WebAPIResponse<GetBranchInformation.ResponsePayload>> GetBranchInformation(
            WebAPIRequest<GetBranchInformation.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The branch lookup request gets the same replaced header as the bank lookup above.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<GetBranchInformation.ResponsePayload>> responseStream =
                await webAPI.GetBranchInformation(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// 期間定期運賃取得機能
        /// </summary>
        public async Task<WebAPIResponse<GetPassFareInfo.ResponsePayload>> GetPassFareInfo(
            WebAPIRequest<GetPassFareInfo.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The fare lookup shares the header step with the pass purchase, refund and
            // reservation calls that follow.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<GetPassFareInfo.ResponsePayload>> responseStream =
                await webAPI.GetPassFareInfo(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// 期間定期購入予約端末登録API
        /// </summary>
        public async Task<WebAPIResponse<PassPurchase.ResponsePayload>> PassPurchase(
            WebAPIRequest<PassPurchase.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The purchase registration is sent once with the rebuilt header. There is no retry at
            // this level, so a failure comes back through ProcessResponseStream.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<PassPurchase.ResponsePayload>> responseStream =
                await webAPI.PassPurchase(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// 定期券情報取得 01-09-144
        /// </summary>
        public async Task<WebAPIResponse<GetPassInfo.ResponsePayload>> GetPassInfo(
            WebAPIRequest<GetPassInfo.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The header is replaced before the pass information request is sent, as in the other
            // pass calls.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<GetPassInfo.ResponsePayload>> responseStream =
                await webAPI.GetPassInfo(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// 期間定期払戻端末登録API
        /// </summary>
        public async Task<WebAPIResponse<PassRefund.ResponsePayload>> PassRefund(WebAPIRequest<PassRefund.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The refund registration follows the same header and stream path as the purchase
            // registration.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<PassRefund.ResponsePayload>> responseStream =
                await webAPI.PassRefund(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// 期間定期購入予約取消端末登録API
        /// </summary>
        public async Task<WebAPIResponse<DeletePassReservation.ResponsePayload>> DeletePassReservation(WebAPIRequest<DeletePassReservation.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // Cancelling a reservation uses the same request flow as creating one. Only the
            // payload type and webAPI method differ.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<DeletePassReservation.ResponsePayload>> responseStream =
                await webAPI.DeletePassReservation(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// 通学区間変更受付端末登録API
        /// </summary>
        public async Task<WebAPIResponse<SchoolPassReserve.ResponsePayload>> SchoolPassReserve(WebAPIRequest<SchoolPassReserve.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The school-route change request is prepared exactly like the other pass
            // registrations.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<SchoolPassReserve.ResponsePayload>> responseStream =
                await webAPI.SchoolPassReserve(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// 通常処理結果確認
        /// </summary>
        public async Task<WebAPIResponse<CheckGenerallyProgress.ResponsePayload>> CheckGenerallyProgress(
            WebAPIRequest<CheckGenerallyProgress.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The header step is the same as elsewhere. Only the processing of the reply differs
            // for this call.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<CheckGenerallyProgress.ResponsePayload>> responseStream =
                        await webAPI.CheckGenerallyProgress(request);

            // This is the only call in the class that skips the base ProcessResponseStream. Its
            // result comes from the local handler below, which can return null.
            return ProcessCheckGenerallyProgressResponseStream(responseStream);
        }

        /// <summary>
        /// 回復処理要求
        /// </summary>
        public async Task<WebAPIResponse<RequestRecoveryProcess.ResponsePayload>> RequestRecoveryProcess(
            WebAPIRequest<RequestRecoveryProcess.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The recovery request goes through the standard header replacement and base stream
            // processing.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<RequestRecoveryProcess.ResponsePayload>> responseStream =
                await webAPI.RequestRecoveryProcess(request);

            return ProcessResponseStream(responseStream);
        }

        #region 特殊レスポンス処理

        /// <summary>
        /// Registers three callbacks on the stream and returns the value captured by the success
        /// callback. The raw request and response pair goes to the base OnRawData, and a failure
        /// goes to OnFailed. The result is non-null only if the stream calls the success callback
        /// while these callbacks are being registered. If the stream calls it later, or calls only
        /// the failure callback, the method returns null.
        /// </summary>
        private T? ProcessCheckGenerallyProgressResponseStream<T>(ResponseStream<T> responseStream) where T : class
        {
            // The callbacks and the return statement share this captured local. It starts as null
            // and is assigned only inside the success callback.
            T? response = null;

            // Forwards the raw request and response unchanged to the base class's OnRawData, so
            // this call reports raw data to the base class just as the callback does.
            responseStream.OnRawData(new Action<RequestData, ResponseData>((rawRequest, rawResponse) =>
            {
                base.OnRawData(rawRequest, rawResponse);
            }));
            // The success callback assigns its result to the captured local. If it fires more than
            // once before the return, the last result wins.
            responseStream.OnSucceeded(new Action<T>((result) =>
            {
                response = result;
            }));
            // A failure goes to OnFailed with the exception. If OnFailed returns normally,
            // execution continues to the return, which then yields null.
            responseStream.OnFailed(new Action<System.Exception>((ex) =>
            {
                OnFailed(ex);
            }));

            // Returns whatever the success callback stored by this point. A caller of
            // CheckGenerallyProgress must handle a null result.
            return response;
        }

        #endregion

        #region 認証用Token取得

        /// <summary>
        /// 認証用Token取得
        /// </summary>
        public async Task<WebAPIResponse<GetCustomerAccessToken.ResponsePayload>> GetCustomerAccessToken(
            WebAPIRequest<GetCustomerAccessToken.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The token request also gets the replaced header, so MakeHeader must not itself
            // depend on a token that this call is meant to fetch.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<GetCustomerAccessToken.ResponsePayload>> responseStream =
                await webAPI.GetCustomerAccessToken(request);

            return ProcessResponseStream(responseStream);
        }

        #endregion

        /// <summary>
        /// アカウント情報更新
        /// </summary>
        public async Task<WebAPIResponse<UpdateAccountInfo.ResponsePayload>> UpdateAccountInfo(
            WebAPIRequest<UpdateAccountInfo.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // Account updates use the common header step and the base stream processing.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<UpdateAccountInfo.ResponsePayload>> responseStream =
                await webAPI.UpdateAccountInfo(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// ユーザ情報登録
        /// </summary>
        public async Task<WebAPIResponse<SetCustomer.ResponsePayload>> SetCustomer(WebAPIRequest<SetCustomer.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // Registration builds its header from the caller's header like the other calls. There
            // is no separate registration-specific header logic.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<SetCustomer.ResponsePayload>> responseStream =
                await webAPI.SetCustomer(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// アカウント登録完了
        /// </summary>
        public async Task<WebAPIResponse<ReceiveInsertAccountResult.ResponsePayload>> ReceiveInsertAccountResult(
            WebAPIRequest<ReceiveInsertAccountResult.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The registration-complete notice is sent with the same header handling as the
            // registration request.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<ReceiveInsertAccountResult.ResponsePayload>> responseStream =
                        await webAPI.ReceiveInsertAccountResult(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// アカウント更新完了
        /// </summary>
        public async Task<WebAPIResponse<ReceiveUpdateAccountResult.ResponsePayload>> ReceiveUpdateAccountResult(
            WebAPIRequest<ReceiveUpdateAccountResult.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The update-complete notice mirrors the registration-complete notice. Only the
            // payload and webAPI method differ.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<ReceiveUpdateAccountResult.ResponsePayload>> responseStream =
                await webAPI.ReceiveUpdateAccountResult(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// アカウント削除
        /// </summary>
        public async Task<WebAPIResponse<DeleteAccount.ResponsePayload>> DeleteAccount(WebAPIRequest<DeleteAccount.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // Account deletion is sent with the rebuilt header. The result returned is whatever
            // ProcessResponseStream makes of the reply.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<DeleteAccount.ResponsePayload>> responseStream =
                await webAPI.DeleteAccount(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// クレジット情報事前登録
        /// </summary>
        public async Task<WebAPIResponse<PreInsertCreditInfo.ResponsePayload>> PreInsertCreditInfo(
            WebAPIRequest<PreInsertCreditInfo.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The credit pre-registration request goes through the standard header step before it
            // is sent.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<PreInsertCreditInfo.ResponsePayload>> responseStream =
                await webAPI.PreInsertCreditInfo(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// 自端末の決済端末IDを更新する
        /// </summary>
        public IObservable<bool> UpdateSettlementTerminal(string idm, int userNumber, long timeout)
        {
            // There is no header step and no stream processing here. The arguments go straight to
            // the webAPI method.
            var webAPI = GetWebAPI();
            // The observable is returned without being awaited or subscribed. The result and any
            // error are whatever it emits to the caller's subscription.
            return webAPI.UpdateSettlementTerminal(idm, userNumber, timeout);
        }

        /// <summary>
        /// トークン決済用認証キー情報取得
        /// </summary>
        public async Task<WebAPIResponse<GetAuthInfoForTokenConv.ResponsePayload>> GetAuthInfoForTokenConv(
            WebAPIRequest<GetAuthInfoForTokenConv.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The auth-key request for token payment is prepared like the other standard calls.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<GetAuthInfoForTokenConv.ResponsePayload>> responseStream =
                await webAPI.GetAuthInfoForTokenConv(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// 3Dセキュア認証のチェック
        /// </summary>
        public async Task<WebAPIResponse<ThreeDSAuthenticationPaymentCheck.ResponsePayload>> ThreeDSAuthenticationPaymentCheck(
            WebAPIRequest<ThreeDSAuthenticationPaymentCheck.RequestPayload> request)
        {
            var webAPI = GetWebAPI();
            // The header is replaced before the 3-D Secure check, as in the other standard calls.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<ThreeDSAuthenticationPaymentCheck.ResponsePayload>> responseStream =
                await webAPI.ThreeDSAuthenticationPaymentCheck(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// SSトークン情報取得
        /// </summary>
        public async Task<SSApiToken.Response?> GetSSApiToken(SSApiToken.Request request)
        {
            // This call takes its own request type rather than WebAPIRequest, and no header is
            // built for it.
            var webAPI = GetWebAPI();
            var response = await webAPI.GetSSApiToken(request);
            // The reply is first reduced by ProcessResponseStream. The result may be null, which
            // is why the check below uses null-conditional access.
            var result = ProcessResponseStream(response);

            // The result code and message go to CheckWebAPIResultCodeError before the result is
            // returned, so anything that check raises reaches the caller. If result or its Header
            // is null, the check receives "0000" as the code and an empty message instead.
            Util.WebAPIUtil.CheckWebAPIResultCodeError(
                result?.Header?.ResultCode ?? "0000",
                result?.Header?.ResultMessage ?? "");

            // The result is returned only after the code check has completed without raising.
            return result;
        }

        /// <summary>
        /// 地域(バス)回数券情報取得
        /// </summary>
        public async Task<WebAPIResponse<getTicketInfo.ResponsePayload>> getTicketInfo(WebAPIRequest<getTicketInfo.RequestPayload> request)
        {
            var webAPI = GetWebAPI();

            // The public method and payload type are spelled getTicketInfo in lower camel case,
            // while the webAPI method is GetTicketInfo.
            request.Header = MakeHeader(request.Header);

            ResponseStream<WebAPIResponse<getTicketInfo.ResponsePayload>> responseStream =
                await webAPI.GetTicketInfo(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// PASMO会員情報あり確認
        /// </summary>
        public async Task<WebAPIResponse<BRIVARENRegistInfoCheck.ResponsePayload>> brivarenRegistInfoCheck(
            WebAPIRequest<BRIVARENRegistInfoCheck.RequestPayload> request)
        {
            // This method writes an encrypted UUID into the payload instead of building a header,
            // so request.Header goes out exactly as the caller set it.
            var webAPI = GetWebAPI();

            // A new PreferencesService is created on each call. It is used only to read the stored
            // user-agent UUID.
            var preferencesService = new NorsaRa.Services.PreferencesService();
            var uuid = preferencesService.GetUserAgentUUID();
            // The UUID is encrypted with the injected crypto service and encoded as a Base64
            // string before it is placed in the payload.
            var encryptUUID = CryptoService_.EncryptToBase64String(uuid);

            // This overwrites any EncryptUUID the caller set. request.Payload must be non-null, or
            // this assignment throws.
            request.Payload.EncryptUUID = encryptUUID;

            // The webAPI method name uses uppercase BRIVAREN, while this repository method starts
            // in lowercase.
            ResponseStream<WebAPIResponse<BRIVARENRegistInfoCheck.ResponsePayload>> responseStream =
                await webAPI.BRIVARENRegistInfoCheck(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// カード情報取得 
        /// </summary>
        public async Task<WebAPIResponse<GetCard.ResponsePayload>> getCard(WebAPIRequest<GetCard.RequestPayload> requestData)
        {
            // MakeHeader is not applied here, so requestData goes out with whatever header the
            // caller set.
            var webAPI = GetWebAPI();

            // The request is forwarded unchanged and only the reply is processed.
            ResponseStream<WebAPIResponse<GetCard.ResponsePayload>> responseStream = await webAPI.GetCard(requestData);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// カード削除
        /// </summary>
        public async Task<WebAPIResponse<DeleteCard.ResponsePayload>> deleteCard(WebAPIRequest<DeleteCard.RequestPayload> requestData)
        {
            var webAPI = GetWebAPI();

            // Unlike getCard, card deletion replaces the header before sending.
            requestData.Header = MakeHeader(requestData.Header);

            ResponseStream<WebAPIResponse<DeleteCard.ResponsePayload>> responseStream = await webAPI.DeleteCard(requestData);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// pnsId更新
        /// </summary>
        public async Task<WebAPIResponse<UpdatePnsId.ResponsePayload>> UpdatePnsId(WebAPIRequest<UpdatePnsId.RequestPayload> request)
        {
            var webAPI = GetWebAPI();
            // This repeats the UUID steps from brivarenRegistInfoCheck: a new preferences service,
            // then the stored UUID encrypted to Base64.
            var preferencesService = new NorsaRa.Services.PreferencesService();
            var uuid = preferencesService.GetUserAgentUUID();
            var encryptUUID = CryptoService_.EncryptToBase64String(uuid);

            // This overwrites the caller's EncryptUUID. No header step follows, so request.Header
            // is sent as the caller set it.
            request.Payload.EncryptUUID = encryptUUID;

            ResponseStream<WebAPIResponse<UpdatePnsId.ResponsePayload>> responseStream =
                await webAPI.UpdatePnsId(request);

            return ProcessResponseStream(responseStream);
        }

        /// <summary>
        /// ポイントチャージ完了ポーリング
        /// </summary>
        public async Task<WebAPIResponse<PointChargeCompleteWait.ResponsePayload>> PointChargeCompleteWait(
            WebAPIRequest<PointChargeCompleteWait.RequestPayload> requestData)
        {
            var webAPI = GetWebAPI();

            // Each polling round is a separate call with a freshly rebuilt header. Any repetition
            // is driven by the caller.
            requestData.Header = MakeHeader(requestData.Header);

            ResponseStream<WebAPIResponse<PointChargeCompleteWait.ResponsePayload>> responseStream =
                await webAPI.PointChargeCompleteWait(requestData);

            return ProcessResponseStream(responseStream);
        }
        
        /// <summary>
        /// 企業用トークン取得
        /// </summary>
        public async Task<WebAPIResponse<GetCorporateToken.ResponsePayload>> GetCorporateToken(WebAPIRequest<GetCorporateToken.RequestPayload> requestData)
        {
            var webAPI = GetWebAPI();

            // The corporate token request uses the standard header step and base stream
            // processing.
            requestData.Header = MakeHeader(requestData.Header);

            ResponseStream<WebAPIResponse<GetCorporateToken.ResponsePayload>> responseStream =
                await webAPI.GetCorporateToken(requestData);

            return ProcessResponseStream(responseStream);
        }
        
        #region フロー制限

        /// <summary>
        /// 起動画面フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForWelcomeAsync()
        {
            // The START and OK log lines bracket the check. When the check fails, only START
            // appears, because the OK line is never reached.
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForWelcomeAsync START");

            var webAPI = GetWebAPI();

            // This method takes no request. The webAPI method returns the CheckFlowLimitResult
            // directly instead of a response stream.
            var checkResult = await webAPI.CheckFlowLimitForWelcomeAsync();

            // This line throws FlowLimitDialogException whenever checkResult.Result is false, so
            // the following lines run only after a successful check.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForWelcomeAsync OK");

            // At this point checkResult.Result is always true, because a false result has already
            // thrown.
            return checkResult;
        }

        /// <summary>
        /// ログインフロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForLoginAsync()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForLoginAsync START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForLoginAsync();

            // The login check follows the same pattern: log, call, throw on failure, log OK,
            // return.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForLoginAsync OK");

            return checkResult;
        }

        /// <summary>
        /// アカウント情報フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForAccountInformationAsync()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForAccountInformationAsync START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForAccountInformationAsync();

            // A failed account-information check throws from this line. The caller gets the dialog
            // exception instead of a result.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForAccountInformationAsync OK");

            return checkResult;
        }

        /// <summary>
        /// クレジットカード情報フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForCreditCardInformation()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForCreditCardInformation START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForCreditCardInformation();

            // The credit-card check returns only results with Result true. Failures arrive as
            // exceptions.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForCreditCardInformation OK");

            return checkResult;
        }

        /// <summary>
        /// パスワード情報フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForPasswordInformation()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForPasswordInformation START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForPasswordInformation();

            // A failed password check throws from this line, so no OK log line is written for it.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForPasswordInformation OK");

            return checkResult;
        }

        /// <summary>
        /// カード追加画面フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForAddCardAsync()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForAddCardAsync START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForAddCardAsync();

            // The add-card screen check uses the same shared judging step as the other flow-limit
            // checks.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForAddCardAsync OK");

            return checkResult;
        }

        /// <summary>
        /// バスポイントカード登録画面フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForBusPointAsync()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForBusPointAsync START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForBusPointAsync();

            // The bus point card check throws the same dialog exception as the other checks when
            // it fails.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForBusPointAsync OK");

            return checkResult;
        }

        /// <summary>
        /// リンク画面フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForLastUsedAsync()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForLastUsedAsync START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForLastUsedAsync();

            // The link screen check is judged the same way. Its result is returned only when
            // Result is true.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForLastUsedAsync OK");

            return checkResult;
        }

        /// <summary>
        /// チャージ(かざしながらチャージ）実行前フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForChargeAsync()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForChargeAsync START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForChargeAsync();

            // The charge check must pass here before the method returns. A failure throws before
            // the OK log.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForChargeAsync OK");

            return checkResult;
        }

        /// <summary>
        /// リロード(携帯タッチでチャージ）実行前フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForReloadAsync()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForReloadAsync START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForReloadAsync();

            // The reload check is judged with the same rules as the charge check.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForReloadAsync OK");

            return checkResult;
        }

        /// <summary>
        /// 利用履歴参照実行前フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForSFHistoryAsync()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForSFHistoryAsync START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForSFHistoryAsync();

            // A failed usage-history check throws from this line, not at the return.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForSFHistoryAsync OK");

            return checkResult;
        }

        /// <summary>
        /// カード管理実行前フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForManageAsync()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForManageAsync START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForManageAsync();

            // The card management check is judged by the shared helper, so its failure dialog text
            // is the same as for every other check.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForManageAsync OK");

            return checkResult;
        }

        /// <summary>
        /// 鉄道定期券購入実行前フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForRailwayCommuterPassAsync()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForRailwayCommuterPassAsync START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForRailwayCommuterPassAsync();

            // The railway pass check returns its result only when the helper does not throw.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForRailwayCommuterPassAsync OK");

            return checkResult;
        }

        /// <summary>
        /// バス定期券購入実行前フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForBusCommuterPassAsync()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForBusCommuterPassAsync START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForBusCommuterPassAsync();

            // The bus pass check uses the same failure handling as the railway pass check.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForBusCommuterPassAsync OK");

            return checkResult;
        }

        /// <summary>
        /// オートチャージ実行前フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForAutoChargeAsync()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForAutoChargeAsync START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForAutoChargeAsync();

            // A failed auto-charge check throws from this line before the OK log.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForAutoChargeAsync OK");

            return checkResult;
        }

        /// <summary>
        /// カード削除フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForDeleteCardAsync()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForDeleteCardAsync START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForDeleteCardAsync();

            // The card deletion check is judged in the same way as the other checks.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForDeleteCardAsync OK");

            return checkResult;
        }

        /// <summary>
        /// PASMO回復・再発行フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForRecoveryAsync()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForRecoveryAsync START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForRecoveryAsync();

            // The recovery and reissue check shares the same failure dialog as the other checks.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForRecoveryAsync OK");

            return checkResult;
        }

        /// <summary>
        /// バスポイントチャージフロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForPointChargeAsync()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForPointChargeAsync START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForPointChargeAsync();

            // A failed point charge check throws here, and the success log and return are skipped.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForPointChargeAsync OK");

            return checkResult;
        }

        /// <summary>
        /// 鉄道通学定期券 通学区間変更フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForTrainStudentPassAsync()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForTrainStudentPassAsync START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForTrainStudentPassAsync();

            // The train school-route check is judged by the shared helper.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForTrainStudentPassAsync OK");

            return checkResult;
        }

        /// <summary>
        /// バス通学定期券 通学区間変更フロー制限チェック
        /// </summary>
        public async Task<WebAPI.FlowLimit.CheckFlowLimitResult> CheckFlowLimitForBusStudentPassAsync()
        {
            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForBusStudentPassAsync START");

            var webAPI = GetWebAPI();

            var checkResult = await webAPI.CheckFlowLimitForBusStudentPassAsync();

            // The bus school-route check is judged by the shared helper, like every other check in
            // this region.
            judgeCheckFlowLimitResult(checkResult);

            BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                "BRIVAREN",
                "CheckFlowLimitForBusStudentPassAsync OK");

            return checkResult;
        }
        
        /// <summary>
        /// フロー制限をチェックした際のエラー結果を考慮したうえで
        /// フロー制限チェックにて失敗となる場合は
        /// フロー制限時の例外をThrowする
        /// </summary>
        /// <param name="result"></param>
        private void judgeCheckFlowLimitResult(BRIVAREN.WebAPI.FlowLimit.CheckFlowLimitResult result)
        {
            // A result with Result true returns at once, with no logging and no exception.
            if (!result.Result)
            {
                // エラーを種類別に切り分ける
                switch (result.Type)
                {
                    // システム端末依頼通信タイムアウト
                    case WebAPI.FlowLimit.CheckFlowLimitResult.eFlowLimitType.NG_Timer:
                        // The failure type is only logged. It does not change what happens next,
                        // because the throw below runs for every failure type.
                        BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                            "BRIVAREN",
                            "CheckFlowLimit NG_Timer");
                        break;
                    // PASMOシステム上でエラー
                    case WebAPI.FlowLimit.CheckFlowLimitResult.eFlowLimitType.NG_Response:
                        // This type gets its own debug line. Any other failure type skips the
                        // switch without logging and still throws.
                        BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug(
                            "BRIVAREN",
                            "CheckFlowLimit NG_Response");
                        break;
                }

                // フロー制限エラーダイアログを表示させるための例外をスロー
                var title = Android.App.Application.Context.GetString(
                    Resource.String.dialog_flow_limit_title);
                // The title and message are looked up from Android string resources through the
                // application context, and only on the failure path.
                var message = Android.App.Application.Context.GetString(
                    Resource.String.dialog_flow_limit_message);
                // The constructor takes the message first and the title second, which is the
                // reverse of the order in which they were fetched.
                throw new BRIVAREN.Exception.FlowLimitDialogException(message, title);
            }
        }

        #endregion
    }
}
