/*
 * Maps the twelve Upgrade fields to message IDs with the same four operations as the SignUp table.
 * The two tables share field names but no ID string, so Contains here never matches a SignUp or
 * AddCard ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVAREN.Constants
{
    public static class UpgradeExtensions
    {
        private static Dictionary<InputErrorMessageID.Upgrade, string> TABLE = new Dictionary<InputErrorMessageID.Upgrade, string>
        {
            {InputErrorMessageID.Upgrade.lastNameKanji, "MFRI5K291"},
            {InputErrorMessageID.Upgrade.firstNameKanji, "MFRI5K292"},
            {InputErrorMessageID.Upgrade.lastNameKatakana, "MFRI5K293"},
            {InputErrorMessageID.Upgrade.firstNameKatakana, "MFRI5K294"},
            {InputErrorMessageID.Upgrade.birthday, "MFRI5K295"},
            {InputErrorMessageID.Upgrade.gender, "MFRI5K296"},
            {InputErrorMessageID.Upgrade.postalCode, "MFRI5K297"},
            {InputErrorMessageID.Upgrade.phoneNumber, "MFRI5K298"},
            {InputErrorMessageID.Upgrade.mailAddress, "MFRI5K288"},
            {InputErrorMessageID.Upgrade.fenranorPassword, "MFRI5K289"},
            {InputErrorMessageID.Upgrade.secretQuestion, "MFRI5K300"},
            {InputErrorMessageID.Upgrade.secretAnswer, "MFRI5K301"},
        };

        public static string RawValue(this InputErrorMessageID.Upgrade upgrade)
        {
            return TABLE[upgrade];
        }

        public static List<InputErrorMessageID.Upgrade> AllCases()
        {
            // Each call builds a new list from the dictionary's keys, so editing the returned list
            // leaves the table unchanged.
            return TABLE.Keys.ToList();
        }

        public static List<string> AllCasesString()
        {
            return TABLE.Values.ToList();
        }

        public static bool Contains(string messageID)
        {
            // The comparison is ordinal and case-sensitive, so "mfri5k291" returns false even
            // though "MFRI5K291" is in the table.
            return TABLE.Where(kvp => kvp.Value.Equals(messageID)).ToList().Count > 0;
        }
    }
}
