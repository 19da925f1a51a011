/*
 * Request codes for activities, each worth its implicit position, so LoginActivity is 0 and
 * TokenPaymentThreeDSecureWebViewActivity is 14.
 */
namespace NorsaRa.Constants
{
    /// <summary>
    /// アクティビティのリクエストコード
    /// </summary>
    public enum ActivityRequestCode
    {
        /// <summary>
        /// Inserting or reordering members shifts the integer value of every later member.
        /// </summary>
        LoginActivity,
        ChargeCreditCardSelectActivity,
        GenderSelectionActivity,
        SecretQuestionActivity,
        MainChargeAmountActivity,
        CreditCardMonthSelectActivity,
        CreditCardYearSelectActivity,
        BankSelectActivity,
        BankBranchSelectActivity,
        BankAccountTypeSelectActivity,
        MFCSilentStartActivity,
        StorageAcess,
        GooglePaySheet,
        CreditCardPaymentThreeDSecureWebViewActivity,
        TokenPaymentThreeDSecureWebViewActivity
    }
}
