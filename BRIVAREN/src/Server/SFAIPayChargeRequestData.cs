/*
 * Form data for a charge payment: SF_IDm, two amounts, a settlement token and a button ID, each
 * under a FormParam name.
 */
using BRIVAREN.Helper.Form;
using System;

namespace BRIVAREN.Server
{
    public class SFAIPayChargeRequestData
    {
        [FormParam(Name = "SF_IDm")] public string SF_IDm;

        /// <summary>
        /// These ints carry no FormParam; the string properties below send them through ToString.
        /// </summary>
        public int SF_ChargedAmount;
        public int SF_Balance;

        public byte[] SF_PaySettlementToken;

        [FormParam(Name = "SF_ChargedAmount")] public string _SF_ChargedAmount { get { return this.SF_ChargedAmount.ToString(); } }
        [FormParam(Name = "SF_Balance")] public string _SF_Balance { get { return this.SF_Balance.ToString(); } }
        /// <summary>
        /// A null or zero-length token gives an empty string, otherwise Base64, e.g. bytes 1, 2, 3
        /// give "AQID".
        /// </summary>
        [FormParam(Name = "SF_PaySettlementToken")] public string _SF_PaySettlementToken { get { return this.SF_PaySettlementToken != null && this.SF_PaySettlementToken.Length > 0 ? Convert.ToBase64String(this.SF_PaySettlementToken) : ""; } }

        [FormParam(Name = "SF_ButtonID")] public string SF_ButtonID = "SFPayCharge";
    }
}
