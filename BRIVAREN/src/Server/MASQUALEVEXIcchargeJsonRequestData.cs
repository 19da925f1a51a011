/*
 * Form payloads for the stored-value input screen, one class per way of leaving it: credit charge,
 * pay charge, teiki issue and no charge. Each sends baseVariable plus a constant field named after
 * the choice. All but the no-charge form also send the amount, converted from int to text, and
 * only the pay charge adds a Base64 settlement token.
 */
using System;
using BRIVAREN.Helper.Form;

namespace BRIVAREN.Server
{
    /// <summary>
    /// 金額チャージ(クレジットカードチャージ)情報_入力3画面からのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class ICSFInputCreditChargeRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        /// <summary>
        /// Plain int with no FormParam; the form sees it only as text through _IC_SFChargedAmount.
        /// </summary>
        public int IC_SFChargedAmount;  // チャージ金額
        [FormParam(Name = "IC_SFChargedAmount")]
        public string _IC_SFChargedAmount { get => $"{IC_SFChargedAmount}"; }
        [FormParam(Name = "CREDITCHARGE")]
        public string CREDITCHARGE = "CREDITCHARGE";
    }

    /// <summary>
    /// 金額チャージ(PASMOチャージ)情報(Apple Pay経由Suicaアプリより)_入力3画面からのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class ICSFInputPayChargeRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        public int IC_SFChargedAmount;  // チャージ金額
        public byte[] IC_PaySettlementToken;
        [FormParam(Name = "IC_SFChargedAmount")]
        public string _IC_SFChargedAmount { get => $"{IC_SFChargedAmount}"; }
        [FormParam(Name = "IC_PaySettlementToken")]
        public string _IC_PaySettlementToken { get => (null != IC_PaySettlementToken && 0 < IC_PaySettlementToken.Length) ? Convert.ToBase64String(IC_PaySettlementToken) : ""; }
        [FormParam(Name = "PAYCHARGE")]
        public string PAYCHARGE = "PAYCHARGE";
    }

    /// <summary>
    /// 金額チャージ(PASMO定期券購入)情報(Apple Pay経由Suicaアプリより)_入力3画面からのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class ICSFInputIssueTeikiRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        public int IC_SFChargedAmount;  // チャージ金額
        [FormParam(Name = "IC_SFChargedAmount")]
        public string _IC_SFChargedAmount { get => $"{IC_SFChargedAmount}"; }
        /// <summary>
        /// Sends the amount as for the credit charge, but under the ISSUETEIKI constant instead of
        /// CREDITCHARGE.
        /// </summary>
        [FormParam(Name = "ISSUETEIKI")]
        public string ISSUETEIKI = "ISSUETEIKI";
    }

    /// <summary>
    /// 金額チャージ(残高確認のみ)情報_入力3画面からのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class ICSFInputNoChargeRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        /// <summary>
        /// There is no amount field here, so nothing is posted besides baseVariable and NOCHARGE.
        /// </summary>
        [FormParam(Name = "NOCHARGE")]
        public string NOCHARGE = "NOCHARGE";
    }
}
