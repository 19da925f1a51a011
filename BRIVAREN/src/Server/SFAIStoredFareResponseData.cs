/*
 * Reads the screen ID and two money amounts from a response, turning the amounts into ints by
 * keeping only their digits.
 */
using System;
using System.Text.RegularExpressions;

namespace BRIVAREN.Server
{
    /// <summary>
    /// 共通のレスポンス項目
    /// </summary>
    public class SFAIStoredFareResponseData
    {
        /// <summary>
        /// 格納先ページ
        /// </summary>
        public Constants.ScreenID CM_ScreenID;
        /// <summary>
        /// チャージ金額
        /// </summary>
        public int SF_ChargedAmount;
        /// <summary>
        /// チャージ後の残額
        /// </summary>
        public int SF_BalanceAfterCharge;

        public static SFAIStoredFareResponseData FromTargetDataContents(Response.TargetDataContents contents)
        {
            // A missing screen ID is passed on as an empty string; its Value is read below with no
            // check, so this depends on FromRawValue giving a value for that text.
            var CM_ScreenID = Constants.ScreenIDExtensions.FromRawValue(contents["CM_ScreenID"]?.Text ?? "");

            var chargedAmountText = contents["SF_ChargedAmount"]?.Text ?? "0";
            // Drops every non-digit, e.g. "¥1,000" becomes "1000" and "-500" becomes "500"; text
            // with no digits is then read as 0.
            chargedAmountText = System.Text.RegularExpressions.Regex.Replace(chargedAmountText, "[^0-9]", "");
            // More digits than an int can hold, such as "3000000000", make int.Parse throw.
            int SF_ChargedAmount = int.Parse(chargedAmountText.Length == 0 ? "0" : chargedAmountText);

            var balanceAfterChargeText = contents["SF_BalanceAfterCharge"]?.Text ?? "0";
            balanceAfterChargeText = System.Text.RegularExpressions.Regex.Replace(balanceAfterChargeText, "[^0-9]", "");
            int SF_BalanceAfterCharge = int.Parse(balanceAfterChargeText.Length == 0 ? "0" : balanceAfterChargeText);

            var result = new SFAIStoredFareResponseData
            {
                CM_ScreenID = CM_ScreenID.Value,
                SF_ChargedAmount = SF_ChargedAmount,
                SF_BalanceAfterCharge = SF_BalanceAfterCharge
            };
            return result;
        }
    }
}
