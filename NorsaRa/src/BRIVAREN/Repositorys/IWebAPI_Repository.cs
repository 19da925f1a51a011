using System;
using System.Threading.Tasks;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.FlowLimit;

namespace BRIVAREN.Repositorys
{
    public interface IWebAPI_Repository
    {

        /// <summary>
        /// 利用者空取引要求ステータス参照(Check ACRequest Status)
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<CheckACRequestStatus.ResponsePayload>> CheckACRequestStatus(
            WebAPIRequest<CheckACRequestStatus.RequestPayload> request);

        /// <summary>
        /// 利用者空取引要求登録 (Set AC Customer)
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<SetACCustomer.ResponsePayload>> SetACCustomer(
            WebAPIRequest<SetACCustomer.RequestPayload> request);

        /// <summary>
        /// 取引結果状態取得（空アップ登録)(Receive AC Insert Account Result)
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<ReceiveACInsertAccountResult.ResponsePayload>> ReceiveACInsertAccountResult(
            WebAPIRequest<ReceiveACInsertAccountResult.RequestPayload> request);

        /// <summary>
        /// 空チャージ情報ダウンロード (Get AC Setting)
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<GetACSetting.ResponsePayload>> GetACSetting(
            WebAPIRequest<GetACSetting.RequestPayload> request);

        /// <summary>
        /// 空チャージ情報アップロード (Update AC Setting)
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<UpdateACSetting.ResponsePayload>> UpdateACSetting(
            WebAPIRequest<UpdateACSetting.RequestPayload> request);

        /// <summary>
        /// 空チャージ情報取り消し (Delete AC Setting)
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<DeleteACSetting.ResponsePayload>> DeleteACSetting(
            WebAPIRequest<DeleteACSetting.RequestPayload> request);

        /// <summary>
        /// 利用者データ取得(SPPay CheckACDownLoadResult API)
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<CheckACDownLoadResult.ResponsePayload>> CheckACDownLoadResult(
            WebAPIRequest<CheckACDownLoadResult.RequestPayload> request);

        /// <summary>
        /// バス特コンバットポイント取得(GetBusTokuten)
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<GetBusTokuten.ResponsePayload>> GetBusTokuten(
            WebAPIRequest<GetBusTokuten.RequestPayload> request);

        /// <summary>
        /// バス特コンバットポイント交換完了通知(Bus Tokuten SPPay更新通知)(GetBusTokutenComplete)
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<GetBusTokutenComplete.ResponsePayload>> GetBusTokutenComplete(
            WebAPIRequest<GetBusTokutenComplete.RequestPayload> request);

        /// <summary>
        /// 会員・現金取引状態取得
        /// 旧(Check3byte Status)
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<CheckDownloadResult.ResponsePayload>> CheckDownloadResult(
            WebAPIRequest<CheckDownloadResult.RequestPayload> request);

        /// <summary>
        /// 取引結果状態取得（残高更新）
        /// (Check3byte Update Status)
        /// 旧()CheckUploadResult
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<CheckUpLoadResult.ResponsePayload>> CheckUploadResult(
            WebAPIRequest<CheckUpLoadResult.RequestPayload> request);

        /// <summary>
        /// 金融機関情報取得(GetBankInformation)
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<GetBankInformation.ResponsePayload>> GetBankInformation(
            WebAPIRequest<GetBankInformation.RequestPayload> request);

        /// <summary>
        /// 金融機関支店情報取得(GetBranchInformation)
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<GetBranchInformation.ResponsePayload>> GetBranchInformation(
            WebAPIRequest<GetBranchInformation.RequestPayload> request);

        /// <summary>
        /// 定期券運賃情報取得(GetPassFareInfo)
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<GetPassFareInfo.ResponsePayload>> GetPassFareInfo(
            WebAPIRequest<GetPassFareInfo.RequestPayload> request);

        /// <summary>
        /// 定期券購入
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<PassPurchase.ResponsePayload>> PassPurchase(
           WebAPIRequest<PassPurchase.RequestPayload> request);

        /// <summary>
        /// 定期券情報取得
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<GetPassInfo.ResponsePayload>> GetPassInfo(
           WebAPIRequest<GetPassInfo.RequestPayload> request);

        /// <summary>
        /// 定期券払戻
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<PassRefund.ResponsePayload>> PassRefund(
           WebAPIRequest<PassRefund.RequestPayload> request);

        /// <summary>
        /// 定期券予約削除
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<DeletePassReservation.ResponsePayload>> DeletePassReservation(
           WebAPIRequest<DeletePassReservation.RequestPayload> request);

        /// <summary>
        /// 通学定期予約
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<SchoolPassReserve.ResponsePayload>> SchoolPassReserve(
            WebAPIRequest<SchoolPassReserve.RequestPayload> request);

        /// <summary>
        /// 再発行処理進捗確認(CheckGenerallyProgress)
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<CheckGenerallyProgress.ResponsePayload>> CheckGenerallyProgress(
            WebAPIRequest<CheckGenerallyProgress.RequestPayload> request);

        /// <summary>
        /// 再発行処理要求(RequestRecoveryProcess)
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<RequestRecoveryProcess.ResponsePayload>> RequestRecoveryProcess(
            WebAPIRequest<RequestRecoveryProcess.RequestPayload> request);

        /// <summary>
        /// ログイン情報取得
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<GetCustomerAccessToken.ResponsePayload>> GetCustomerAccessToken(
           WebAPIRequest<GetCustomerAccessToken.RequestPayload> request);

        /// <summary>
        /// 会員情報更新
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<UpdateAccountInfo.ResponsePayload>> UpdateAccountInfo(
           WebAPIRequest<UpdateAccountInfo.RequestPayload> request);

        /// <summary>
        /// 利用者登録
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<SetCustomer.ResponsePayload>> SetCustomer(
           WebAPIRequest<SetCustomer.RequestPayload> request);

        /// <summary>
        /// 取引結果状態取得（会員登録）
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<ReceiveInsertAccountResult.ResponsePayload>> ReceiveInsertAccountResult(
           WebAPIRequest<ReceiveInsertAccountResult.RequestPayload> request);

        /// <summary>
        /// 取引結果状態取得（会員更新）
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<ReceiveUpdateAccountResult.ResponsePayload>> ReceiveUpdateAccountResult(
           WebAPIRequest<ReceiveUpdateAccountResult.RequestPayload> request);

        /// <summary>
        /// 会員情報削除
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<DeleteAccount.ResponsePayload>> DeleteAccount(
           WebAPIRequest<DeleteAccount.RequestPayload> request);

        /// <summary>
        /// クレジットカード情報事前登録
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<PreInsertCreditInfo.ResponsePayload>> PreInsertCreditInfo(
           WebAPIRequest<PreInsertCreditInfo.RequestPayload> request);

        /// <summary>
        /// 現金取引処理開始
        /// </summary>
        /// <param name="idm">対象Felica情報</param>
        /// <param name="userNumber">会員番号</param>
        /// <param name="timeout">タイムアウト時間</param>
        /// <returns>成否のフラグ</returns>
        IObservable<bool> UpdateSettlementTerminal(string idm, int userNumber, long timeout);

        /// <summary>
        /// 認証情報取得(条件付きトークン払い用)
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<GetAuthInfoForTokenConv.ResponsePayload>> GetAuthInfoForTokenConv(
           WebAPIRequest<GetAuthInfoForTokenConv.RequestPayload> request);

        /// <summary>
        /// 3-Dセキュア認証·決済結果照会実行
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<ThreeDSAuthenticationPaymentCheck.ResponsePayload>> ThreeDSAuthenticationPaymentCheck(
           WebAPIRequest<ThreeDSAuthenticationPaymentCheck.RequestPayload> request);

        /// <summary>
        /// S&amp;S API 認証API
        /// </summary>
        /// <param name="request">認証APIリクエスト</param>
        /// <returns>認証API応答</returns>
        Task<SSApiToken.Response> GetSSApiToken(
            SSApiToken.Request request);

        /// <summary>
        /// 3DS認証情報取得API
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<getTicketInfo.ResponsePayload>> getTicketInfo(
           WebAPIRequest<getTicketInfo.RequestPayload> request);

        /// <summary>
        /// PASMO登録情報照会
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<BRIVARENRegistInfoCheck.ResponsePayload>> brivarenRegistInfoCheck(
           WebAPIRequest<BRIVARENRegistInfoCheck.RequestPayload> request);

        /// <summary>
        /// カード情報取得API
        /// </summary>
        /// <param name="requestData">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<GetCard.ResponsePayload>> getCard(
            WebAPIRequest<GetCard.RequestPayload> requestData);

        /// <summary>
        /// カード情報削除API
        /// </summary>
        /// <param name="requestData">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<DeleteCard.ResponsePayload>> deleteCard(
            WebAPIRequest<DeleteCard.RequestPayload> requestData);

        /// <summary>
        /// PNS-ID更新API
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<UpdatePnsId.ResponsePayload>> UpdatePnsId(
           WebAPIRequest<UpdatePnsId.RequestPayload> request);

        /// <summary>
        /// 企業会員アクセストークン取得API
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<GetCorporateToken.ResponsePayload>> GetCorporateToken(
           WebAPIRequest<GetCorporateToken.RequestPayload> request);

        /// <summary>
        /// ポイントチャージ・取引完了待ちAPI
        /// </summary>
        /// <param name="request">WebAPIリクエスト</param>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<PointChargeCompleteWait.ResponsePayload>> PointChargeCompleteWait(
           WebAPIRequest<PointChargeCompleteWait.RequestPayload> request);

        /// <summary>
        /// 取得：処理実行可否情報(ウェルカム画面)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForWelcomeAsync();

        /// <summary>
        /// 取得：処理実行可否情報(ログイン)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForLoginAsync();

        /// <summary>
        /// 取得：処理実行可否情報(アカウント情報)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForAccountInformationAsync();

        /// <summary>
        /// 取得：処理実行可否情報(クレジットカード)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForCreditCardInformation();

        /// <summary>
        /// 取得：処理実行可否情報(パスワード)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForPasswordInformation();

        /// <summary>
        /// 取得：処理実行可否情報(カード追加)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForAddCardAsync();

        /// <summary>
        /// 取得：処理実行可否情報(バスポイント)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForBusPointAsync();

        /// <summary>
        /// 取得：処理実行可否情報(ご利用履歴)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForLastUsedAsync();

        /// <summary>
        /// 取得：処理実行可否情報(チャージ)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForChargeAsync();

        /// <summary>
        /// 取得：処理実行可否情報(券面情報更新)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForReloadAsync();

        /// <summary>
        /// 取得：処理実行可否情報(SFヒストリ)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForSFHistoryAsync();

        /// <summary>
        /// 取得：処理実行可否情報(管理)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForManageAsync();

        /// <summary>
        /// 取得：処理実行可否情報(定期券-通勤定期券電車)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForRailwayCommuterPassAsync();

        /// <summary>
        /// 取得：処理実行可否情報(定期券-通勤定期券バス)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForBusCommuterPassAsync();

        /// <summary>
        /// 取得：処理実行可否情報(自動チャージ)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForAutoChargeAsync();

        /// <summary>
        /// 取得：処理実行可否情報(カード削除)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForDeleteCardAsync();

        /// <summary>
        /// 取得：処理実行可否情報(再発行)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForRecoveryAsync();

        /// <summary>
        /// 取得：処理実行可否情報(ポイントチャージ)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForPointChargeAsync();

        /// <summary>
        /// 取得：処理実行可否情報(定期券-通学定期券電車)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForTrainStudentPassAsync();

        /// <summary>
        /// 取得：処理実行可否情報(定期券-通学定期券バス)
        /// </summary>
        Task<CheckFlowLimitResult> CheckFlowLimitForBusStudentPassAsync();

    }
}
