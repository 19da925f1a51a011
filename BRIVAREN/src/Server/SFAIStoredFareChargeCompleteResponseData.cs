/*
 * Holds charge-completion values as strings, with a getter that parses the balance into an int.
 */
using System;

namespace BRIVAREN.Server
{
    /// <summary>
    /// チャージ
    /// </summary>
    public class SFAIStoredFareChargeCompleteResponseData
    {
        /// <summary>
        /// チャージ金額
        /// </summary>
        public String SF_ChargedAmount;
        /// <summary>
        /// チャージ後残額
        /// </summary>
        public String SF_BalanceAfterCharge;

        public int? balanceAfterChargeIntValue
        {
            get
            {
                var result = (int?)null;
                // Removes backslashes and commas, e.g. \1,234 gives 1234; SF_BalanceAfterCharge
                // must be non-null before this getter runs.
                var text = SF_BalanceAfterCharge.Replace("\\", "").Replace(",", "");
                if (!string.IsNullOrEmpty(text))
                {
                    var value = 0;
                    // Text that is still not a valid int, e.g. "1234 yen" or a value above
                    // int.MaxValue, leaves the result null.
                    if (int.TryParse(text, out value))
                    {
                        result = value;
                    }
                }
                return result;
            }
        }
    }
}
