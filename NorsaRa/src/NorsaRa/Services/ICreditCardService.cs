using BRIVAREN.Models;
using BRIVAREN.WebAPI;
using NorsaRa.Services.Models;
using AlnoTec.Services;
using System;
using System.Threading.Tasks;

namespace NorsaRa.Services
{
    /// <summary>
    /// クレジットカードのサービス
    /// </summary>
    public interface ICreditCardService
    {
        /// <summary>
        /// クレジットカード登録処理
        /// </summary>
        /// <param name="registrationCreditCardInfo">クレジットカード情報</param>
        /// <param name="joinCreditCardEntryFlg">クレジットカード入会登録フラグ</param>
        /// <param name="secure3dDelegate">3dセキュアデリゲート</param>
        /// <returns>Task</returns>
        Task RegistrationCreditCard(
            RegistrationCreditCardInfo registrationCreditCardInfo,
            Boolean joinCreditCardEntryFlg,
            AccountCreditDelegate secure3dDelegate);

        /// <summary>
        /// クレジットカード登録解除処理
        /// </summary>
        /// <param name="unregisterCreditCardInfo">クレジットカード登録解除情報</param>
        /// <returns>Task</returns>
        Task UnregisterCreditCardAsync(
            CreditCardInfo unregisterCreditCardInfo);

        /// <summary>
        /// クレジットカードチャージ処理
        /// </summary>
        /// <param name="creditCardInfo">クレジットカード情報</param>
        /// <param name="idm">idm</param>
        /// <param name="chargeAmount">チャージ金額</param>
        /// <param name="balance">残高</param>
        /// <returns>Task</returns>
        Task CreditCardChargeAsync(
            CreditCardInfo creditCardInfo,
            String idm,
            int chargeAmount,
            int balance);

        /// <summary>
        /// GooglePayチャージ処理
        /// </summary>
        /// <param name="googlePayToken">GooglePay認証トークン（SP-Pay (CAFIS) API の PaymentDataResponse.paymentMethodData.tokenizationData.tokenで取得）</param>
        /// <param name="idm">idm</param>
        /// <param name="chargeAmount">チャージ金額</param>
        /// <param name="balance">残高</param>
        Task GooglePayChargeAsync(
            string googlePayToken,
            String idm,
            int chargeAmount,
            int balance);

        /// <summary>
        /// クレジットカード情報変更
        /// </summary>
        /// <param name="changeCreditCardInfo">クレジットカード情報</param>
        /// <param name="secure3dDelegate">3dセキュアデリゲート</param>
        /// <param name="isCardNameChangeOnly">カード名称のみ変更</param>
        /// <returns>Task</returns>
        Task ChangeCreditCardAsync(
            CreditCardInfo changeCreditCardInfo,
            AccountCreditDelegate secure3dDelegate,
            Boolean isCardNameChangeOnly = false);

        /// <summary>
        /// Cafis情報の更新
        /// </summary>
        /// <param name="idm">IDm</param>
        /// <returns>Task</returns>
        Task UpdateCafisAccountInfoAsync(string idm);

        /// <summary>
        /// OTATokenの取得
        /// </summary>
        /// <param name="creditCardInfo">クレジットカード情報</param>
        /// <param name="idm">idm</param>
        /// <param name="userNumber">会員番号</param>
        /// <returns>OTAToken</returns>
        Task<string> GetOTATokenAsync(
            CreditCardInfo creditCardInfo,
            string idm,
            UInt64 userNumber);

        /// <summary>
        /// 3-Dセキュア認証·決済結果照会実行API
        /// </summary>
        /// <param name="purchaseType">取引区分</param>
        /// <param name="processType">処理区分</param>
        /// <param name="accountMethod">決済手段</param>
        /// <param name="chargeAmount">利用金額</param>
        Task<WebAPIResponse<ThreeDSAuthenticationPaymentCheck.ResponsePayload>> ThreeDSAuthenticationPaymentCheck(
            ThreeDSAuthenticationPaymentCheck.ePurchaseType purchaseType,
            ThreeDSAuthenticationPaymentCheck.eProcessType processType,
            string accountMethod,
            int? chargeAmount = null);

        /// <summary>
        /// 企業会員トークンの取得
        /// </summary>
        /// <returns> true：取得成功 false：取得失敗 </returns>
        Task<bool> RegistCustomerAccessTokenAsync();

        /// <summary>
        /// 企業会員トークンの取得（取得失敗時にsExceptionがスローされる）
        /// </summary>
        Task RegistCustomerAccessTokenAsyncThrowIfError();
    }
}
