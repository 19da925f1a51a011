/*
 * Holds the pay-confirmation form values for the IC ticket flow. The settlement token is kept as
 * bytes and is posted only through a Base64 string property.
 */
using System;
using BRIVAREN.Helper.Form;
using BRIVAREN.Constants;

namespace BRIVAREN.Server
{
    /// <summary>
    /// ICチケットの支払い情報格納クラスです。
    /// </summary>
	public class ITConfirmPayRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        public byte[] IT_SettlementToken;
        /// <summary>
        /// A null or zero-length token posts as an empty string; the bytes 1, 2, 3 post as "AQID".
        /// </summary>
        [FormParam(Name = "IT_SettlementToken")]
        public string _IT_SettlementToken { get => (null != IT_SettlementToken && 0 < IT_SettlementToken.Length) ? Convert.ToBase64String(IT_SettlementToken) : ""; }
        [FormParam(Name = "payButton")]
        public string payButton = "1";
        [FormParam(Name = "IT_SettlementMode")]
        public string IT_SettlementMode = "Pay";
    }
}
