/*
 * Holds the form fields for a Google Pay charge request. Numeric and byte values are kept as typed
 * fields and reach the form through getter properties that turn them into strings.
 */
using BRIVAREN.Helper.Form;

namespace BRIVAREN.Server
{
    public class SFAIGooglePayChargeRequestData
    {
        [FormParam(Name = "SF_ButtonID")]
        public string SF_ButtonID = "SFGooglePayCharge";

        [FormParam(Name = "SF_IDm")]
        public string SF_IDm;

        public int SF_ChargedAmount; // チャージ金額

        /// <summary>
        /// Sent as the plain integer text, for example 1000 becomes "1000".
        /// </summary>
        [FormParam(Name = "SF_ChargedAmount")]
        public string _SF_ChargedAmount => SF_ChargedAmount.ToString();

        public int SF_Balance; // 残額

        [FormParam(Name = "SF_Balance")]
        public string _SF_Balance => SF_Balance.ToString();

        public byte[] SF_GooglePaySettlementToken; // 決済情報トークン

        /// <summary>
        /// A null or empty token is sent as "", and anything else as Base64, for example the bytes
        /// {1, 2, 3} become "AQID".
        /// </summary>
        [FormParam(Name = "SF_GooglePaySettlementToken")]
        public string _SF_GooglePaySettlementToken => SF_GooglePaySettlementToken == null || SF_GooglePaySettlementToken.Length == 0
                                                              ? ""
                                                              : Convert.ToBase64String(SF_GooglePaySettlementToken);
    }
}
