/*
 * Declares the managed service contract over the payment SDK. Every operation is a Task-returning
 * method with its own result type. Account operations take an accountMethod string, and charge
 * operations take request objects. Instant-account registration and modification both take the
 * result of QueryAccountInstantInputInformationAsync, so that bank-code query feeds them. Callers
 * get the show/dismiss web-page events of the credit and instant flows through the two delegate
 * types, each tagged with a DelegateType and carrying an Android Intent.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using JP.Fenmevan.Sppay.Sdk.Constants;
using Android.Content;

namespace AlnoTec.Services
{
    /// <summary>
    /// Tells a credit or instant delegate whether the Intent it receives is being shown or
    /// dismissed.
    /// </summary>
    public enum DelegateType
    {
        Show = 0,
        Dismiss = 1,
        /// <summary>
        /// Activity is an alias with the same value as Show (0), so it compares equal to Show and
        /// cannot be a separate case label in the same switch.
        /// </summary>
        Activity = Show
    }

    /// <summary>
    /// Its two DelegateType values parallel the showWebPage and dismissWebPage callbacks declared
    /// by the SDK's credit delegate interface.
    /// </summary>
    public delegate void AccountCreditDelegate(DelegateType delegateType, Intent intent);
    public delegate void AccountInstantDelegate(DelegateType delegateType, Intent intent);

    /// <summary>
    /// Lets the host supply a customer access token string asynchronously on request.
    /// </summary>
    public interface ICafisDelegate
    {
        Task<string> GetCustomerAccessTokenAsync();
    }

    public interface ICafisService
    {
        /// <summary>
        /// The SDK parameters are keyed and valued by Java objects, so managed values must be
        /// wrapped before being placed in the dictionary.
        /// </summary>
        Task<InitializeResult> InitializeAsync(Android.Content.Context context, CSPSdkMode sdkMode, Dictionary<Java.Lang.Object, Java.Lang.Object> sdkParam);

        Task<RegistCustomerAccessTokenResult> RegistCustomerAccessTokenAsync(string accessToken);
        Task<DeleteCustomerAccessTokenResult> DeleteCustomerAccessTokenAsync();

        Task<QueryAccountInstantInputInformationResult> QueryAccountInstantInputInformationAsync(string bankCode);

        /// <summary>
        /// The delegate defaults to null here only; ModifyAccountCreditAsync requires one
        /// explicitly.
        /// </summary>
        Task<RegistAccountCreditResult> RegistAccountCreditAsync(RegistAccountCreditRequest request, AccountCreditDelegate accountCreditDelegate = null);

        Task<RegistAccountInstantResult> RegistAccountInstantAsync(RegistAccountInstantRequest request, QueryAccountInstantInputInformationResult inputInformation, AccountInstantDelegate accountInstantDelegate);

        Task<DeleteAccountResult> DeleteAccountAsync(string accountMethod);

        Task<QueryAccountDetailResult> QueryAccountDetailAsync(string accountMethod, string accountType, bool expiryDateFlag, bool cardAttributeFlag);

        Task<QueryAccountListResult> QueryAccountListAsync(string accountMethod, string accountType, bool expiryDateFlag);

        Task<InvalidateAccountResult> InvalidateAccountAsync(string accountMethod, string accountType);

        Task<ModifyAccountCreditResult> ModifyAccountCreditAsync(ModifyAccountCreditRequest request, AccountCreditDelegate accountCreditDelegate);

        Task<ModifyAccountInstantResult> ModifyAccountInstantAsync(ModifyAccountInstantRequest request, QueryAccountInstantInputInformationResult inputInformation, AccountInstantDelegate accountInstantDelegate);

        Task<RequestAccountOTATokenResult> RequestAccountOTATokenAsync(string accountMethod);

        Task<QueryAccountInstantBalanceResult> QueryAccountInstantBalanceAsync(string accountMethod, string terminalId, string accountType);
        
        Task<ChargeResult> ChargeAsync(ChargeRequest request);
        
        Task<ChargeRefundResult> ChargeRefundAsync(ChargeRefundRequest request);
        
        Task<QueryChargeListResult> QueryChargeListAsync(QueryChargeListRequest request);
        
        Task<QueryChargeDetailResult> QueryChargeDetailAsync(string searchMerchantTransactionId, string merchantId);
    }
}
