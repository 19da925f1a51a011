/*
 * Form data for a charge request: SF_IDm, two amounts, account-method and token strings, and
 * SF_ButtonID defaulting to SFCreditCharge.
 */
using BRIVAREN.Helper.Form;

namespace BRIVAREN.Server
{
    public class SFAIStoredFareChargeRequestData
    {
        [FormParam(Name = "SF_IDm")] public string SF_IDm;

        /// <summary>
        /// The ints themselves carry no FormParam, so the string properties below send them through
        /// ToString, e.g. 1000 as "1000".
        /// </summary>
        public int SF_ChargedAmount;
        public int SF_Balance;

        [FormParam(Name = "SF_AccountMethod")] public string SF_AccountMethod;
        [FormParam(Name = "SF_OnetimeAccountToken")] public string SF_OnetimeAccountToken;
        [FormParam(Name = "SF_ThreeDSAuthId")] public string SF_ThreeDSAuthId;

        [FormParam(Name = "SF_ChargedAmount")] public string _SF_ChargedAmount { get { return this.SF_ChargedAmount.ToString(); } }
        [FormParam(Name = "SF_Balance")] public string _SF_Balance { get { return this.SF_Balance.ToString(); } }

        [FormParam(Name = "SF_ButtonID")] public string SF_ButtonID = "SFCreditCharge";
    }
}
