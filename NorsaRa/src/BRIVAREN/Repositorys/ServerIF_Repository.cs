/*
 * Forwards each screen's server request to the server interface supplied by the base class and
 * turns the raw reply into the value the caller awaits. Most methods run the same steps: fetch the
 * interface with GetServerIF, for many of them stamp serverIF.BaseVariable onto the request, await
 * the matching server call, then hand the response to a base-class helper. Methods that return
 * data use ProcessResponseStreamAsync, and Task-only methods use
 * ProcessResponseStreamMesiaXMLAsync, one of them with a caller callback. The class declares no
 * fields of its own; the two constructor services go to the base class, and the last method uses
 * them directly to point the Android Mesia client at a URI. Request objects are changed in place
 * where BaseVariable is copied, so callers see that value afterwards.
 */
using BRIVAREN.Response;
using BRIVAREN.Server;
using BRIVAREN.Interfaces;
using NorsaRa.Services;
using System;
using System.Threading.Tasks;
using LordeLor;

namespace BRIVAREN.Repositorys
{
    /// <summary>
    /// サーバアクセス(Android依存版)のRepository
    /// </summary>
    public class ServerIF_Repository : BRIVAREN.Repositorys.ServerIFRepositoryBase, IServerIF_Repository
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mesiaAction">onMesiaXMLAction用のサービスインスタンス</param>
        /// <param name="androidMesiaClientService">AndroidMesiaClient用のインスタンス</param>
        public ServerIF_Repository(IOnMesiaXMLAction mesiaAction, IAndroidMesiaClientService androidMesiaClientService) : base(mesiaAction, androidMesiaClientService)
        {
        }

        /// <summary>
        /// ADAI追加チャージ金額確認(残高表示付き)
        /// </summary>
        /// <param name="requestData">ADAI追加チャージ金額確認(残高表示付き)の要求のパラメータ</param>
        /// <returns>ADAI追加チャージ金額確認(残高表示付き)の応答内容</returns>
        public async Task<ADAddFenranorInputOnDisplayResponseData> ADAddFenranorInputOnDisplay(ADAddFenranorInputOnDisplayRequestData requestData)
        {
            // GetServerIF is called again for every request rather than cached here, so the
            // BaseVariable copied next comes from the same instance that then sends the request.
            var serverIF = this.GetServerIF();
            // This replaces whatever baseVariable the caller put on the request, and the caller's
            // object keeps the new value after the call. It must come before the send on the next
            // line, or the request would go out without it.
            requestData.baseVariable = serverIF.BaseVariable;
            // Only the raw server response is awaited here; nothing in it is inspected or checked
            // in this method, so any status handling is left to the base helper.
            var response = await serverIF.ADAddFenranorInputOnDisplay(requestData);
            // The base helper turns the response into ADAddFenranorInputOnDisplayResponseData.
            // Nothing here catches exceptions, so a failure in either await reaches the caller
            // unchanged.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        ///  ADAI追加チャージ金額入力
        /// </summary>
        /// <param name="requestData"> ADAI追加チャージ金額入力の要求のパラメータ</param>
        /// <returns> ADAI追加チャージ金額入力の応答内容</returns>
        public async Task<SPNewInitPreResponseData> ADAddFenranorInput(ADAddFenranorInputRequestData requestData)
        {
            // The request is stamped and sent in the same order as in the method above; only the
            // server call and result type differ.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ADAddFenranorInput(requestData);
            // The result type is SPNewInitPreResponseData, which several other methods here also
            // return, among them ENGeneralInput, ICSFInputPayCharge and SPUserLoginMobileFenranor.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// ADAI追加チャージ金額確認(残高表示付き)
        /// </summary>
        /// <param name="requestData">ADAI追加チャージ金額確認(残高表示付き)の要求のパラメータ</param>
        /// <returns>ADAI追加チャージ金額確認(残高表示付き)の応答内容</returns>
        public async Task<ADAddFenranorConfirmNextResponseData> ADAddFenranorConfirmNext(ADAddFenranorConfirmNextRequestData requestData)
        {
            // This is the confirm step for the same add-charge sequence; the request is stamped
            // with BaseVariable before sending, as in the two input methods above.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ADAddFenranorConfirmNext(requestData);
            // The result is ADAddFenranorConfirmNextResponseData, a type of its own, unlike the
            // register step below, which returns SPNewInitPreResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// ADAI追加チャージ実行
        /// </summary>
        /// <param name="requestData">ADAI追加チャージ実行の要求のパラメータ</param>
        /// <returns> ADAI追加チャージ実行の応答内容</returns>
        public async Task<SPNewInitPreResponseData> ADAddFenranorConfirmRegister(ADAddFenranorConfirmRegisterRequestData requestData)
        {
            // The register step stamps BaseVariable like the other add-charge methods, so the
            // whole sequence sends the same current server value.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ADAddFenranorConfirmRegister(requestData);
            // The result comes back as SPNewInitPreResponseData, the same type the input step
            // returns.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// クーポンお知らせ
        /// </summary>
        /// <param name="requestData">クーポンお知らせの要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        [Obsolete("PASMOでは未使用", true)]
        public async Task CMAnnouncement(CMAnnouncementRequestData requestData)
        {
            var serverIF = this.GetServerIF();
            var response = await serverIF.CMAnnouncement(requestData);
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// 復旧お知らせ
        /// </summary>
        /// <param name="requestData">復旧お知らせの要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task CMRecoveryStart(CMRecoveryStartRequestData requestData)
        {
            // No BaseVariable is copied onto this request, so it is sent exactly as the caller
            // built it.
            var serverIF = this.GetServerIF();
            var response = await serverIF.CMRecoveryStart(requestData);
            // The MesiaXML helper consumes the response, and the Task carries no value; whatever
            // the reply produces is handled inside that helper rather than returned.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// 障害情報お知らせ
        /// </summary>
        /// <returns>障害情報お知らせの応答内容</returns>
        public async Task<CMAnnouncementDCResponseData> CMAnnouncementDC()
        {
            // This call takes no request object, so there is nothing to stamp; the server
            // interface is still fetched fresh for the call.
            var serverIF = this.GetServerIF();
            var response = await serverIF.CMAnnouncementDC();
            // The parameterless response is converted into CMAnnouncementDCResponseData by the
            // shared helper.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// 定期案内
        /// </summary>
        /// <param name="requestData">定期案内の要求のパラメータ</param>
        /// <returns>定期案内の応答内容</returns>
        public async Task<DCPassResponseData> DCPass(DCPassRequestData requestData)
        {
            // Like the other DC methods below, this one leaves the request untouched and does not
            // copy BaseVariable onto it.
            var serverIF = this.GetServerIF();
            var response = await serverIF.DCPass(requestData);
            // The reply is converted into DCPassResponseData by the same generic response path
            // used by the other value-returning methods.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// グリーン券案内
        /// </summary>
        /// <param name="requestData">グリーン券案内の要求のパラメータ</param>
        /// <returns>グリーン券案内の応答内容</returns>
        public async Task<DCGreenTicketResponseData> DCGreenTicket(DCGreenTicketRequestData requestData)
        {
            // The request is sent as the caller built it; no BaseVariable is written.
            var serverIF = this.GetServerIF();
            var response = await serverIF.DCGreenTicket(requestData);
            // The result type is DCGreenTicketResponseData; the steps match DCPass.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// 特急券案内
        /// </summary>
        /// <param name="requestData">特急券案内の要求のパラメータ</param>
        /// <returns>特急券案内の応答内容</returns>
        public async Task<DCExpressTicketResponseData> DCExpressTicket(DCExpressTicketRequestData requestData)
        {
            // The request is forwarded without a BaseVariable copy, like the rest of this DC
            // group.
            var serverIF = this.GetServerIF();
            var response = await serverIF.DCExpressTicket(requestData);
            // The response is converted into DCExpressTicketResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// 企画券案内
        /// </summary>
        /// <param name="requestData">企画券案内の要求のパラメータ</param>
        /// <returns>企画券案内の応答内容</returns>
        public async Task<DCAllTicketResponseData> DCAllTicket(DCAllTicketRequestData requestData)
        {
            // The request is forwarded unchanged, without a BaseVariable copy.
            var serverIF = this.GetServerIF();
            var response = await serverIF.DCAllTicket(requestData);
            // The reply is converted into DCAllTicketResponseData by the base helper.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// ENメールアドレス入力
        /// </summary>
        /// <param name="requestData">ENメールアドレス入力の要求のパラメータ</param>
        /// <returns>ENメールアドレス入力の応答内容</returns>
        public async Task<ENMailAddressInputResponseData> ENMailAddressInput(ENMailAddressInputRequestData requestData)
        {
            // Unlike the EN methods that follow, this one does not stamp BaseVariable, so the
            // caller's request goes out as given.
            var serverIF = this.GetServerIF();
            var response = await serverIF.ENMailAddressInput(requestData);
            // The response is converted into ENMailAddressInputResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// EN会員情報共通入力画面（新規登録）
        /// </summary>
        /// <param name="requestData">EN会員情報共通入力画面（新規登録）の要求のパラメータ</param>
        /// <returns>EN会員情報共通入力画面（新規登録）の応答内容</returns>
        public async Task<SPNewInitPreResponseData> ENGeneralInput(ENGeneralInputRequestData requestData)
        {
            // The BaseVariable copy starts here for the EN registration sequence; ENGeneralInput,
            // the security-code step, confirm and register all stamp it before sending.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ENGeneralInput(requestData);
            // The result is SPNewInitPreResponseData, the shared type that other input and
            // register steps here also return.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// EN会員情報共通入力画面（iDの電子マネー規約同意_上限額変更）
        /// </summary>
        /// <param name="requestData">EN会員情報共通入力画面（iDの電子マネー規約同意_上限額変更）の要求のパラメータ</param>
        /// <returns>EN会員情報共通入力画面（iDの電子マネー規約同意_上限額変更）の応答内容</returns>
        public async Task<TargetDataContents> ENGeneralInputIdiMediaChange(ENGeneralInputRequestData requestData)
        {
            // This method takes the same ENGeneralInputRequestData type as ENGeneralInput but
            // calls a different server method, so the endpoint is chosen by which repository
            // method is called, not by the request.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ENGeneralInputIdiMediaChange(requestData);
            // Unlike ENGeneralInput, the result here is TargetDataContents rather than
            // SPNewInitPreResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// ENグリーン車アップグレード券の金額確認画面（残高表示付き）
        /// </summary>
        /// <param name="requestData">ENグリーン車アップグレード券の金額確認画面（残高表示付き）の要求のパラメータ</param>
        /// <returns>ENグリーン車アップグレード券の金額確認画面（残高表示付き）の応答内容</returns>
        public async Task<ENUpgradeInputOnDisplayResponseData> ENUpgradeInputOnDisplay(ENUpgradeInputOnDisplayRequestData requestData)
        {
            // The request is stamped before the upgrade display call, like the other upgrade
            // methods in this group.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ENUpgradeInputOnDisplay(requestData);
            // The response is converted into ENUpgradeInputOnDisplayResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// ENグリーン車アップグレード券の号車利用日時入力画面
        /// </summary>
        /// <param name="requestData">ENメニュー画面->ENグリーン車アップグレード券の号車利用日時入力画面の要求のパラメータ</param>
        /// <returns>ENメニュー画面->ENグリーン車アップグレード券の号車利用日時入力画面の入力内容</returns>
        public async Task<ENUpgradeInputResponseData> ENUpgradeInput(ENUpgradeInputRequestData requestData)
        {
            // BaseVariable is overwritten on the caller's request before the input call goes out.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ENUpgradeInput(requestData);
            // The response is converted into ENUpgradeInputResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// ENグリーン車アップグレード券の号車利用日時入力画面（販売開始前の払戻）
        /// </summary>
        /// <param name="requestData">ENメニュー画面->ENグリーン車アップグレード券の号車利用日時入力画面（販売開始前の払戻）の要求のパラメータ</param>
        /// <returns>ENメニュー画面->ENグリーン車アップグレード券の号車利用日時入力画面（販売開始前の払戻）の入力内容</returns>
        public async Task<TargetDataContents> ENUpgradeInputReturn(ENUpgradeInputReturnRequestData requestData)
        {
            // This step uses its own request type and stamps BaseVariable like the other upgrade
            // methods.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ENUpgradeInputReturn(requestData);
            // The result is TargetDataContents rather than a dedicated response type, unlike
            // ENUpgradeInput above.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// ENセキュリティコード入力画面（新規登録）
        /// </summary>
        /// <param name="requestData">ENセキュリティコード入力画面（新規登録）の要求のパラメータ</param>
        /// <returns>ENセキュリティコード入力画面（新規登録）の応答内容</returns>
        public async Task<ENSecurityCodeInputResponseData> ENSecurityCodeInput(ENSecurityCodeInputRequestData requestData)
        {
            // The security-code step stamps BaseVariable before sending, keeping the registration
            // sequence consistent.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ENSecurityCodeInput(requestData);
            // The response is converted into ENSecurityCodeInputResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// EN会員情報共通確認（新規登録）
        /// </summary>
        /// <param name="requestData">EN会員情報共通確認（新規登録）の要求のパラメータ</param>
        /// <returns> EN会員情報共通確認（新規登録）の応答内容</returns>
        public async Task<ENGeneralConfirmNextResponseData> ENGeneralConfirmNext(ENGeneralConfirmNextRequestData requestData)
        {
            // The confirm step also overwrites the request's baseVariable first.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ENGeneralConfirmNext(requestData);
            // The response is converted into ENGeneralConfirmNextResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// EN会員情報共通完了（新規登録）
        /// </summary>
        /// <param name="requestData">EN会員情報共通完了（新規登録）の要求のパラメータ</param>
        /// <returns>EN会員情報共通完了（新規登録）の応答内容</returns>
        public async Task<SPNewInitPreResponseData> ENGeneralConfirmRegister(ENGeneralConfirmRegisterRequestData requestData)
        {
            // The register step stamps BaseVariable and sends in the same order as the input and
            // confirm steps.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ENGeneralConfirmRegister(requestData);
            // As with the add-charge register step, the result type is SPNewInitPreResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// ENグリーン車アップグレード券の確認画面
        /// </summary>
        /// <param name="requestData">ENグリーン車アップグレード券の確認画面の要求のパラメータ</param>
        /// <returns>ENグリーン車アップグレード券の確認画面の応答内容</returns>
        public async Task<ENUpgradeConfirmResponseData> ENUpgradeConfirm(ENUpgradeConfirmRequestData requestData)
        {
            // BaseVariable is copied onto the confirm request before the call.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ENUpgradeConfirm(requestData);
            // The response is converted into ENUpgradeConfirmResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// ENSuicaカード無記名→記名切替確認（チャージ金額入力画面）（新規登録）
        /// </summary>
        /// <param name="requestData">ENSuicaカード無記名→記名切替確認（チャージ金額入力画面）（新規登録）の要求のパラメータ</param>
        /// <returns>ENSuicaカード無記名→記名切替確認（チャージ金額入力画面）（新規登録）の応答内容</returns>
        public async Task<SPNewInitPreResponseData> ENAnonymousFenranorNext(ENAnonymousFenranorNextRequestData requestData)
        {
            // The charge-input step of the anonymous-to-named switch stamps BaseVariable before
            // sending.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ENAnonymousFenranorNext(requestData);
            // The result is SPNewInitPreResponseData, the same type its register step below
            // returns.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// ENSuicaカード無記名→記名切替確認（確認画面）（新規登録）
        /// </summary>
        /// <param name="requestData">ENSuicaカード無記名→記名切替確認（確認画面）（新規登録）の要求のパラメータ</param>
        /// <returns> ENSuicaカード無記名→記名切替確認（確認画面）（新規登録）の応答内容</returns>
        public async Task<SPNewInitPreResponseData> ENAnonymousFenranorRegister(ENAnonymousFenranorRegisterRequestData requestData)
        {
            // The register step for the switch follows the same stamp-then-send order.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ENAnonymousFenranorRegister(requestData);
            // The response is converted into SPNewInitPreResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// ENIdm連携の重複チェック
        /// </summary>
        /// <param name="requestData">ENIdm連携の重複チェックの要求のパラメータ</param>
        /// <returns>ENIdm連携の重複チェックの応答内容</returns>
        public async Task<TargetDataContents> ENIdmDuplicationCheck(ENIdmDuplicationCheckRequestData requestData)
        {
            // This duplicate check does not copy BaseVariable, although the EN methods around it
            // do, so the request goes out exactly as the caller built it.
            var serverIF = this.GetServerIF();
            var response = await serverIF.ENIdmDuplicationCheck(requestData);
            // The result comes back as TargetDataContents.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// ETAI特急券部分払戻
        /// </summary>
        /// <param name="requestData">ETAI特急券部分払戻の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task ETAIExpressTicketPurchaseRefund(ETAIExpressTicketPurchaseRefundRequestData requestData)
        {
            // The request is sent without a BaseVariable copy, like the other partial-refund
            // methods (GRAI and TKAI).
            var serverIF = this.GetServerIF();
            var response = await serverIF.ETAIExpressTicketPurchaseRefund(requestData);
            // The reply goes to the MesiaXML helper and no value is returned to the caller.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// ETAI特急券「おり」（クイック購入）
        /// </summary>
        /// <param name="requestData">ETAI特急券「おり」（クイック購入）の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task ETAIExpressTicketQuickPurchase(ETAIExpressTicketQuickPurchaseRequestData requestData)
        {
            // The request is forwarded unchanged, without a BaseVariable copy.
            var serverIF = this.GetServerIF();
            var response = await serverIF.ETAIExpressTicketQuickPurchase(requestData);
            // The response is consumed by the MesiaXML helper; the Task completes once that helper
            // finishes.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// ET特急券「おり」購入（確認）
        /// </summary>
        /// <param name="requestData">ET特急券「おり」購入（確認）の要求のパラメータ</param>
        /// <returns>ET特急券「おり」購入（確認）の入力内容</returns>
        public async Task<TargetDataContents> ETTicketPurchaseConfirm(ETTicketPayRequestData requestData)
        {
            // This method and ETTicketChangeConfirm take the same ETTicketPayRequestData type;
            // which server method runs depends on the repository method called.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ETTicketPurchaseConfirm(requestData);
            // The response is converted into TargetDataContents.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// ET券売機「おり」変更
        /// </summary>
        /// <param name="requestData">ET券売機「おり」変更の要求のパラメータ</param>
        /// <returns>ET券売機「おり」変更の入力内容</returns>
        public async Task<TargetDataContents> ETTicketChangeConfirm(ETTicketPayRequestData requestData)
        {
            // BaseVariable is overwritten just as in the purchase confirm above, before the change
            // call is made.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ETTicketChangeConfirm(requestData);
            // The result type is TargetDataContents, matching the purchase confirm.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// 情報照会システム数量券アクセス完了待ち
        /// </summary>
        /// <param name="requestData">情報照会システム数量券アクセス完了待ちの要求のパラメータ</param>
        /// <returns>情報照会システム数量券アクセス完了待ちの応答内容</returns>
        public async Task<SFAIStoredFareResponseData> GPSEAccessFinishWait(GPSEAccessFinishWaitRequestData requestData)
        {
            // This method and the next accept the same GPSEAccessFinishWaitRequestData and do not
            // copy BaseVariable onto it.
            var serverIF = this.GetServerIF();
            var response = await serverIF.GPSEAccessFinishWait(requestData);
            // The result here is SFAIStoredFareResponseData, while the next method returns
            // TargetDataContents from a differently named server call.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// 情報照会システム数量券アクセス完了待ち
        /// </summary>
        /// <param name="requestData">情報照会システム数量券アクセス完了待ちの要求のパラメータ</param>
        /// <returns>情報照会システム数量券アクセス完了待ちの応答内容</returns>
        public async Task<TargetDataContents> GPSEAccessFinishWaitReturnTargetDataContents(GPSEAccessFinishWaitRequestData requestData)
        {
            // The server method called is GPSEAccessFinishWaitReturnTargetContents, not
            // GPSEAccessFinishWait, so the two repository methods reach different server-side
            // calls.
            var serverIF = this.GetServerIF();
            var response = await serverIF.GPSEAccessFinishWaitReturnTargetContents(requestData);
            // The response is converted into TargetDataContents.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// GRAIグリーン券部分払戻
        /// </summary>
        /// <param name="requestData">GRAIグリーン券部分払戻の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task GRAIGreenTicketPurchaseRefund(GRAIGreenTicketPurchaseRefundRequestData requestData)
        {
            // The request is forwarded as given, without a BaseVariable copy.
            var serverIF = this.GetServerIF();
            var response = await serverIF.GRAIGreenTicketPurchaseRefund(requestData);
            // The MesiaXML helper consumes the response, and nothing is returned.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// GR特急券支払(確認)
        /// </summary>
        /// <param name="requestData">GR特急券支払(確認)の要求のパラメータ</param>
        /// <returns>GR特急券支払(確認)の入力内容</returns>
        public async Task<TargetDataContents> GRConfirmPay(GRConfirmPayRequestData requestData)
        {
            // BaseVariable is copied before the payment confirm is sent.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.GRConfirmPay(requestData);
            // The response is converted into TargetDataContents.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// ICSFチャージ入力（払い戻し時）
        /// </summary>
        /// <param name="requestData">ICSFチャージ入力（払い戻し時）の要求のパラメータ</param>
        /// <returns>ICSFチャージ入力（払い戻し時）の応答内容</returns>
        public async Task<SPNewInitPreResponseData> ICSFInputPayCharge(ICSFInputPayChargeRequestData requestData)
        {
            // BaseVariable is stamped before sending; the next method uses a different request
            // type but the same order.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ICSFInputPayCharge(requestData);
            // The result is the shared SPNewInitPreResponseData type.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// ICSFチャージ入力（払い戻し時）
        /// </summary>
        /// <param name="requestData">ICSFチャージ入力（払い戻し時）の要求のパラメータ</param>
        /// <returns>ICSFチャージ入力（払い戻し時）の応答内容</returns>
        public async Task<SPNewInitPreResponseData> ICSFInputNoCharge(ICSFInputNoChargeRequestData requestData)
        {
            // This mirrors ICSFInputPayCharge except for its request type and server call.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ICSFInputNoCharge(requestData);
            // The response is converted into SPNewInitPreResponseData, the same type as
            // ICSFInputPayCharge.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// 記名Suica再発行（確認）（有残高）
        /// </summary>
        /// <param name="requestData">記名Suica再発行（確認）（有残高）の要求のパラメータ</param>
        /// <returns>記名Suica再発行（確認）（有残高）の応答内容</returns>
        public async Task<IssueNewCardResponseData> IssueNewCard(IssueNewCardRequestData requestData)
        {
            // No BaseVariable is copied here, so the reissue request is sent as the caller built
            // it.
            var serverIF = this.GetServerIF();
            var response = await serverIF.IssueNewCard(requestData);
            // The response is converted into IssueNewCardResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// IT追加発行（確認）（有残高）
        /// </summary>
        /// <param name="requestData">IT追加発行（確認）（有残高）の要求のパラメータ</param>
        /// <returns>IT追加発行（確認）（有残高）の応答内容</returns>
        public async Task<TargetDataContents> ITConfirmPay(ITConfirmPayRequestData requestData)
        {
            // BaseVariable is stamped before the confirm-pay call.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.ITConfirmPay(requestData);
            // The result is TargetDataContents.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// LGログイン案内処理の進捗確認 (一般カード決済)
        /// </summary>
        /// <param name="requestData">LGログイン案内処理の進捗確認 (一般カード決済)の要求のパラメータ</param>
        /// <returns>LGログイン案内処理の進捗確認 (一般カード決済)の入力内容</returns>
        public async Task<TargetDataContents> LGCheckGenerallyProgress(string urlString, string sessionID, LGCheckGenerallyProgressRequestData requestData)
        {
            // urlString and sessionID go straight to the server interface without being checked
            // here, and the request is not stamped with BaseVariable.
            var serverIF = this.GetServerIF();
            var response = await serverIF.LGCheckGenerallyProgress(urlString, sessionID, requestData);
            // The progress reply is converted into TargetDataContents.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// LGログインフォーム(Mobile-Fenranor）
        /// </summary>
        /// <param name="requestData">LGログインフォーム(Mobile-Fenranor）の要求のパラメータ</param>
        /// <param name="postServerType">ポストするサーバの種類値</param>
        /// <returns> 非同期タスク</returns>
        public async Task<LGSaveAuthTicketOnDisplayResponseData> LGLoginFormMobileFenranor(LGLoginFormMobileFenranorRequestData requestData, PostServerType postServerType)
        {
            // postServerType is passed through unchanged; this repository does not choose the
            // target server itself.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.LGLoginFormMobileFenranor(requestData, postServerType);
            // Although the doc comment says it returns a plain task, the awaited result is
            // LGSaveAuthTicketOnDisplayResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// LGログインフォーム(My Fenranor)
        /// </summary>
        /// <param name="requestData">LGログインフォーム(My Fenranor)の要求のパラメータ</param>
        /// <param name="postServerType">ポストするサーバの種類値</param>
        /// <returns> 非同期タスク</returns>
        public async Task<LGSaveAuthTicketOnDisplayResponseData> LGLoginFormMyRalraVio(LGLoginFormMyRalraVioRequestData requestData, PostServerType postServerType)
        {
            // Same order as the Mobile-Fenranor login form: copy BaseVariable, then post using the
            // caller's postServerType.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.LGLoginFormMyRalraVio(requestData, postServerType);
            // The result type is the same as the Mobile-Fenranor login form's,
            // LGSaveAuthTicketOnDisplayResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        ///  LGログインフォーム(パスワード再入力)
        /// </summary>
        /// <param name="requestData">LGログインフォーム(パスワード再入力)の要求のパラメータ</param>
        /// <param name="postServerType">ポストするサーバの種類値</param>
        /// <returns> 非同期タスク</returns>
        public async Task LGLoginFormPassReEntry(LGLoginFormPassReEntryRequestData requestData, PostServerType postServerType)
        {
            // Unlike most methods here that end in the MesiaXML helper, this one stamps
            // BaseVariable before sending.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            // postServerType passes through unchanged, as in the other LG login methods.
            var response = await serverIF.LGLoginFormPassReEntry(requestData, postServerType);
            // The reply is consumed by the MesiaXML helper and no value comes back.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// LG認証チケットポスト（自動 ※画面非表示）
        /// </summary>
        /// <param name="requestData">LG認証チケットポスト（自動 ※画面非表示）の要求のパラメータ</param>
        /// <param name="postServerType">ポストするサーバの種類値</param>
        /// <returns> 非同期タスク</returns>
        public async Task LGSaveAuthTicketAutoPost(LGSaveAuthTicketAutoPostRequestData requestData, PostServerType postServerType)
        {
            // BaseVariable is copied before the automatic ticket post, like the re-entry form
            // above.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.LGSaveAuthTicketAutoPost(requestData, postServerType);
            // The response is handled by the MesiaXML helper; the caller only learns when the work
            // completes or fails.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// ME会員カードリスト照会（カードリスト取得）
        /// </summary>
        /// <param name="requestData">ME会員カードリスト照会（カードリスト取得）の要求のパラメータ</param>
        /// <param name="onDataContents">可変長データ部の情報を受け取るコールバック</param>
        /// <returns>非同期タスク</returns>
        public async Task MEUserCardInfoInput(MEUserCardInfoInputRequestData requestData, Func<TargetDataContents, bool> onDataContents)
        {
            // The request is sent without a BaseVariable copy.
            var serverIF = this.GetServerIF();
            var response = await serverIF.MEUserCardInfoInput(requestData);
            // onDataContents is handed unchanged to the helper's callback overload. When it is
            // invoked, and what its bool result controls, is decided inside the helper, not here.
            await ProcessResponseStreamMesiaXMLAsync(response, onDataContents);
        }

        /// <summary>
        ///  MMAIメンバーメニュー-個人情報設定
        /// </summary>
        /// <param name="requestData">  MMAIメンバーメニュー-個人情報設定の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task MMAIMemberMenuPersonalInformation(MMAIMemberMenuPersonalInformationRequestData requestData)
        {
            // Like the other member-menu methods below, this sends the request without a
            // BaseVariable copy.
            var serverIF = this.GetServerIF();
            var response = await serverIF.MMAIMemberMenuPersonalInformation(requestData);
            // The MesiaXML helper consumes the response and nothing is returned.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        ///  MMAIメンバーメニュー-端末情報設定
        /// </summary>
        /// <param name="requestData">  MMAIメンバーメニュー-端末情報設定の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task MMAIMemberMenuDeviceInformation(MMAIMemberMenuDeviceInformationRequestData requestData)
        {
            // The request is forwarded as the caller built it.
            var serverIF = this.GetServerIF();
            var response = await serverIF.MMAIMemberMenuDeviceInformation(requestData);
            // The response is handled by the MesiaXML helper.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        ///  MMAIメンバーメニュー-Suicaパスワード変更
        /// </summary>
        /// <param name="requestData">  MMAIメンバーメニュー-Suicaパスワード変更の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task MMAIMemberMenuFenranorPassword(MMAIMemberMenuFenranorPasswordRequestData requestData)
        {
            // No BaseVariable is written onto this request.
            var serverIF = this.GetServerIF();
            var response = await serverIF.MMAIMemberMenuFenranorPassword(requestData);
            // The reply is consumed by the MesiaXML helper.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// MMAIメンバーメニュー-メール設定
        /// </summary>
        /// <param name="requestData">MMAIメンバーメニュー-メール設定の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task MMAIMemberMenuMailSettings(MMAIMemberMenuMailSettingsRequestData requestData)
        {
            // The request is forwarded unchanged.
            var serverIF = this.GetServerIF();
            var response = await serverIF.MMAIMemberMenuMailSettings(requestData);
            // The response goes to the MesiaXML helper with no return value.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        ///  MMAIメンバーメニュー-サインアウト
        /// </summary>
        /// <param name="requestData">MMAIメンバーメニュー-サインアウトの要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task MMAIMemberMenuSignOut(MMAIMemberMenuSignOutRequestData requestData)
        {
            // The sign-out request is sent without a BaseVariable copy.
            var serverIF = this.GetServerIF();
            var response = await serverIF.MMAIMemberMenuSignOut(requestData);
            // The MesiaXML helper consumes the reply.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        ///  MMAIメンバーメニュー-数量券利用時のSuica払設定
        /// </summary>
        /// <param name="requestData"> MMAIメンバーメニュー-数量券利用時のSuica払設定の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task MMAIMemberMenuSfUseSettings(MMAIMemberMenuSfUseSettingsRequestData requestData)
        {
            // The request is forwarded as given.
            var serverIF = this.GetServerIF();
            var response = await serverIF.MMAIMemberMenuSfUseSettings(requestData);
            // The response is handled by the MesiaXML helper.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// MMAIメンバーメニュー-ゲートビープ音解除設定
        /// </summary>
        /// <param name="requestData">MMAIメンバーメニュー-ゲートビープ音解除設定の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task MMAIMemberMenuGateBeepSettings(MMAIMemberMenuGateBeepSettingsRequestData requestData)
        {
            // No BaseVariable is copied here.
            var serverIF = this.GetServerIF();
            var response = await serverIF.MMAIMemberMenuGateBeepSettings(requestData);
            // The MesiaXML helper consumes the reply.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// MMAIメンバーメニュー-クレジットカード情報設定
        /// </summary>
        /// <param name="requestData">MMAIメンバーメニュー-クレジットカード情報設定の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task MMAIMemberMenuCreditCard(MMAIMemberMenuCreditCardRequestData requestData)
        {
            // The request is sent unchanged.
            var serverIF = this.GetServerIF();
            var response = await serverIF.MMAIMemberMenuCreditCard(requestData);
            // The response goes to the MesiaXML helper.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// MMAIメンバーメニュー-記名Suicaカード案内名設定
        /// </summary>
        /// <param name="requestData">MMAIメンバーメニュー-記名Suicaカード案内名設定の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task MMAIMemberMenuFenranorCardName(MMAIMemberMenuFenranorCardNameRequestData requestData)
        {
            // The request is forwarded without a BaseVariable copy.
            var serverIF = this.GetServerIF();
            var response = await serverIF.MMAIMemberMenuFenranorCardName(requestData);
            // The MesiaXML helper handles the reply.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// MMAIメンバーメニュー-カード削除
        /// </summary>
        /// <param name="requestData">MMAIメンバーメニュー-カード削除の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task MMAIMemberMenuDeleteCard(MMAIMemberMenuDeleteCardRequestData requestData)
        {
            // The delete request is sent as the caller built it.
            var serverIF = this.GetServerIF();
            var response = await serverIF.MMAIMemberMenuDeleteCard(requestData);
            // The response is consumed by the MesiaXML helper.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        ///  MMAIメンバーメニュー-特急券クイック購入スイッチ
        /// </summary>
        /// <param name="requestData">MMAIメンバーメニュー-特急券クイック購入スイッチの要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task MMAIMemberMenuExpressBooking(MMAIMemberMenuExpressBookingRequestData requestData)
        {
            // The request is forwarded unchanged.
            var serverIF = this.GetServerIF();
            var response = await serverIF.MMAIMemberMenuExpressBooking(requestData);
            // The MesiaXML helper handles the reply.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        ///  MMAIメンバーメニュー-特急券明細画面遷移
        /// </summary>
        /// <param name="requestData">MMAIメンバーメニュー-特急券明細画面遷移の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task MMAIMemberMenuViewExpress(MMAIMemberMenuViewExpressRequestData requestData)
        {
            // No BaseVariable is written here.
            var serverIF = this.GetServerIF();
            var response = await serverIF.MMAIMemberMenuViewExpress(requestData);
            // The response goes to the MesiaXML helper with no return value.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// OMAIその他設定-会員メニュー遷移
        /// </summary>
        /// <param name="requestData">OMAIその他設定-会員メニュー遷移の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task OMAIOtherMenuMemberMenu(OMAIOtherMenuMemberMenuRequestData requestData)
        {
            // Like the other OMAI methods below, this forwards the request without a BaseVariable
            // copy.
            var serverIF = this.GetServerIF();
            var response = await serverIF.OMAIOtherMenuMemberMenu(requestData);
            // The MesiaXML helper consumes the response.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// OMAIその他設定-JRE WEBネット買い物遷移
        /// </summary>
        /// <param name="requestData">OMAIその他設定-JRE WEBネット買い物遷移の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task OMAIOtherMenuNetShopping(OMAIOtherMenuNetShoppingRequestData requestData)
        {
            // The request is forwarded unchanged.
            var serverIF = this.GetServerIF();
            var response = await serverIF.OMAIOtherMenuNetShopping(requestData);
            // The reply is handled by the MesiaXML helper.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// OMAIその他設定-えきねっと遷移
        /// </summary>
        /// <param name="requestData">OMAIその他設定-えきねっと遷移の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task OMAIOtherMenuEkinet(OMAIOtherMenuEkinetRequestData requestData)
        {
            // The request is sent as given.
            var serverIF = this.GetServerIF();
            var response = await serverIF.OMAIOtherMenuEkinet(requestData);
            // The MesiaXML helper consumes the response.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        ///  OMAIその他設定-駅ポイント貯め方遷移
        /// </summary>
        /// <param name="requestData"> OMAIその他設定-駅ポイント貯め方遷移の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task OMAIOtherMenuLinkCollection(OMAIOtherMenuLinkCollectionRequestData requestData)
        {
            // No BaseVariable is copied onto this request.
            var serverIF = this.GetServerIF();
            var response = await serverIF.OMAIOtherMenuLinkCollection(requestData);
            // The response goes to the MesiaXML helper.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// OMAIその他設定-記事メニュー遷移
        /// </summary>
        /// <param name="requestData">OMAIその他設定-記事メニュー遷移の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task OMAIOtherMenuArticleMenu(OMAIOtherMenuArticleMenuRequestData requestData)
        {
            // The request is forwarded unchanged.
            var serverIF = this.GetServerIF();
            var response = await serverIF.OMAIOtherMenuArticleMenu(requestData);
            // The MesiaXML helper handles the reply.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// SFAI数量券一覧（チャージ）
        /// </summary>
        /// <param name="requestData">SFAI数量券一覧（チャージ）の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task SFAIStoredFareCharge(SFAIStoredFareChargeRequestData requestData)
        {
            // The SFAI requests below are sent without a BaseVariable copy.
            var serverIF = this.GetServerIF();
            var response = await serverIF.SFAIStoredFareCharge(requestData);
            // The response is consumed by the MesiaXML helper.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// SFAIチャージ方法選択（新規）
        /// </summary>
        /// <param name="requestData">SFAIチャージ方法選択（新規）の要求のパラメータ</param>
        /// <returns>SFAIチャージ方法選択（新規）の応答内容</returns>
        public async Task<SFAIPayChargeResponseData> SFAIPayCharge(SFAIPayChargeRequestData requestData)
        {
            // This SFAI method returns a value instead of ending in the MesiaXML helper.
            var serverIF = this.GetServerIF();
            var response = await serverIF.SFAIPayCharge(requestData);
            // The reply is converted into SFAIPayChargeResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// SFAIGoogle Payチャージ実行（Android）（新規）
        /// </summary>
        /// <param name="requestData">SFAIGoogle Payチャージ実行（Android）（新規）の要求のパラメータ</param>
        /// <returns> 非同期タスク</returns>
        public async Task SFAIGooglePayCharge(SFAIGooglePayChargeRequestData requestData)
        {
            // The request is forwarded as the caller built it.
            var serverIF = this.GetServerIF();
            var response = await serverIF.SFAIGooglePayCharge(requestData);
            // The MesiaXML helper consumes the response, and nothing is returned.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// SFAI数量券利用履歴一覧
        /// </summary>
        /// <param name="requestData">SFAI数量券利用履歴一覧の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task SFAIStoredFareHistory(SFAIStoredFareHistoryRequestData requestData)
        {
            // The request is sent unchanged.
            var serverIF = this.GetServerIF();
            var response = await serverIF.SFAIStoredFareHistory(requestData);
            // The reply is handled by the MesiaXML helper.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// SFAI数量券精算一覧
        /// </summary>
        /// <param name="requestData">SFAI数量券精算一覧の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task SFAIStoredFareSettlement(SFAIStoredFareSettlementRequestData requestData)
        {
            // No BaseVariable is written here.
            var serverIF = this.GetServerIF();
            var response = await serverIF.SFAIStoredFareSettlement(requestData);
            // The MesiaXML helper consumes the response.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        ///  SFAI数量券ポケット重複貯めチャージ一覧
        /// </summary>
        /// <param name="requestData">SFAI数量券ポケット重複貯めチャージ一覧の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task SFAIStoredFareFenranorPocket(SFAIStoredFareFenranorPocketRequestData requestData)
        {
            // The request is forwarded unchanged.
            var serverIF = this.GetServerIF();
            var response = await serverIF.SFAIStoredFareFenranorPocket(requestData);
            // The response goes to the MesiaXML helper.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// SFAI数量券ポケット重複貯めチャージ一覧
        /// </summary>
        /// <param name="requestData">SFAI数量券ポケット重複貯めチャージ一覧の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task SFAIStoredFareAutoCharge(SFAIStoredFareAutoChargeRequestData requestData)
        {
            // Although its doc comment repeats the one above, this calls SFAIStoredFareAutoCharge
            // on the server interface.
            var serverIF = this.GetServerIF();
            var response = await serverIF.SFAIStoredFareAutoCharge(requestData);
            // The MesiaXML helper handles the reply.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// SPMobile-Fenranor 登録情報チェック
        /// </summary>
        /// <param name="requestData">SPMobile-Fenranor 登録情報チェックの要求のパラメータ</param>
        /// <returns>SPMobile-Fenranor 登録情報チェックの入力内容</returns>
        public async Task<SPFenranorRegistInfoCheckResponseData> SPFenranorRegistInfoCheck(SPFenranorRegistInfoCheckRequestData requestData)
        {
            // This check sends the request without a BaseVariable copy, unlike the SP login
            // methods that follow.
            var serverIF = this.GetServerIF();
            var response = await serverIF.SPFenranorRegistInfoCheck(requestData);
            // The response is converted into SPFenranorRegistInfoCheckResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// SPユーザログイン-Mobile-Fenranor/カード決済
        /// </summary>
        /// <param name="requestData">SPユーザログイン-Mobile-Fenranor/カード決済の要求のパラメータ</param>
        /// <returns>SPユーザログイン-Mobile-Fenranor/カード決済の入力内容</returns>
        public async Task<SPNewInitPreResponseData> SPUserLoginMobileFenranor(SPUserLoginMobileFenranorRequestData requestData)
        {
            // BaseVariable is stamped before the login request is sent.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.SPUserLoginMobileFenranor(requestData);
            // The login result comes back as the shared SPNewInitPreResponseData type.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// SPユーザログイン-My Fenranor
        /// </summary>
        /// <param name="requestData">SPユーザログイン-My Suicaの要求のパラメータ</param>
        /// <returns>SPユーザログイン-My Suicaの入力内容</returns>
        public async Task<SPNewInitPreResponseData> SPUserLoginMyRalraVio(SPUserLoginMyRalraVioRequestData requestData)
        {
            // Same stamp-then-send order as the Mobile-Fenranor login above.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.SPUserLoginMyRalraVio(requestData);
            // The response is converted into SPNewInitPreResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// SP事前ユーザログイン-Touch ID/Face ID
        /// </summary>
        /// <param name="requestData"> SP事前ユーザログイン-Touch ID/Face IDの要求のパラメータ</param>
        /// <returns>SP事前ユーザログイン-Touch ID/Face IDの入力内容</returns>
        public async Task<SPPreUserLoginResponseData> SPPreUserLoginTouchID(SPPreUserLoginTouchIDRequestData requestData)
        {
            // BaseVariable is copied before the pre-login call.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.SPPreUserLoginTouchID(requestData);
            // All three pre-login variants return SPPreUserLoginResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// SP事前ユーザログイン-Mobile-Fenranor
        /// </summary>
        /// <param name="requestData">SP事前ユーザログイン-Mobile-Suicaの要求のパラメータ</param>
        /// <returns>SP事前ユーザログイン-Mobile-Suicaの入力内容</returns>
        public async Task<SPPreUserLoginResponseData> SPPreUserLoginMobileFenranor(SPPreUserLoginMobileFenranorRequestData requestData)
        {
            // The request is stamped before sending.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.SPPreUserLoginMobileFenranor(requestData);
            // The response is converted into SPPreUserLoginResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// SP事前ユーザログイン-My Fenranor
        /// </summary>
        /// <param name="requestData">SP事前ユーザログイン-My Suicaの要求のパラメータ</param>
        /// <returns>SP事前ユーザログイン-My Suicaの入力内容</returns>
        public async Task<SPPreUserLoginResponseData> SPPreUserLoginMyRalraVio(SPPreUserLoginMyRalraVioRequestData requestData)
        {
            // BaseVariable is written onto the caller's request first.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.SPPreUserLoginMyRalraVio(requestData);
            // The response is converted into SPPreUserLoginResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// SPセッション情報開始
        /// </summary>
        /// <returns>SPセッション情報開始の応答内容</returns>
        public async Task<SPStartSessionResponseData> SPStartSession()
        {
            // This call takes no request object, so there is no BaseVariable to stamp.
            var serverIF = this.GetServerIF();
            var response = await serverIF.SPStartSession();
            // The response is converted into SPStartSessionResponseData.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        ///  SP事前ユーザログイン-パスワード再入力/Mobile Suicaカード遷移
        /// </summary>
        /// <param name="requestData">SP事前ユーザログイン-パスワード再入力/Mobile Suicaカード遷移の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task SPPreUserLoginPassReEntry(SPPreUserLoginPassReEntryRequestData requestData)
        {
            // BaseVariable is stamped even though the reply goes to the MesiaXML helper, as in the
            // LG password re-entry.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.SPPreUserLoginPassReEntry(requestData);
            // The MesiaXML helper consumes the response and nothing is returned.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// TKAI企画券部分払戻
        /// </summary>
        /// <param name="requestData">TKAI企画券部分払戻の要求のパラメータ</param>
        /// <returns>非同期タスク</returns>
        public async Task TKAIPassPurchaseRefund(TKAIPassPurchaseRefundRequestData requestData)
        {
            // The refund request is sent without a BaseVariable copy, like the ETAI and GRAI
            // refunds.
            var serverIF = this.GetServerIF();
            var response = await serverIF.TKAIPassPurchaseRefund(requestData);
            // The MesiaXML helper handles the reply.
            await ProcessResponseStreamMesiaXMLAsync(response);
        }

        /// <summary>
        /// TK企画券支払(確認)
        /// </summary>
        /// <param name="requestData">TK企画券支払(確認)の要求のパラメータ</param>
        /// <returns>TK企画券支払(確認)の入力内容</returns>
        public async Task<TargetDataContents> TKConfirmPay(TKConfirmPayRequestData requestData)
        {
            // BaseVariable is copied before the payment confirm goes out.
            var serverIF = this.GetServerIF();
            requestData.baseVariable = serverIF.BaseVariable;
            var response = await serverIF.TKConfirmPay(requestData);
            // The response is converted into TargetDataContents.
            return await ProcessResponseStreamAsync(response);
        }

        /// <summary>
        /// ※AndroidMesiaClientで使うコールソースURIの送信
        /// </summary>
        public async Task LoadMesiaContentsOfURIAsync(Android.Content.Context context, Uri mesiaUrl)
        {
            // GetServerIF is not used here; the method works with the Mesia client held by the
            // Android client service from the base class.
            var androidMesiaClient = AndroidMesiaClientService_.MesiaClient;
            // The event source is initialised with null before the load is awaited, so whatever
            // this sets up is in place when loading begins.
            OnMesiaXMLAction_.InitAndroidMesiaClientEventSource(null);
            // context and mesiaUrl are passed unchanged to the client's load, and its completion
            // or failure is what the returned Task reflects.
            await androidMesiaClient.LoadContentsOfURIAsync(context, mesiaUrl);
        }
    }
}
