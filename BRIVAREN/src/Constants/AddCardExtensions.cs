/*
 * Maps each AddCard input field to a message ID string through one static dictionary. RawValue
 * reads it by key, and the other helpers list its keys or values or search its values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVAREN.Constants
{
    public static class AddCardExtensions
    {
        private static Dictionary<InputErrorMessageID.AddCard, string> TABLE = new Dictionary<InputErrorMessageID.AddCard, string>
        {
            {InputErrorMessageID.AddCard.fenranorName, "MFRI5K965"},
            {InputErrorMessageID.AddCard.creditCardNumber, "MFRI5K966"},
            {InputErrorMessageID.AddCard.creditCardPeriod, "MFRI5K290"}
        };

        public static string RawValue(this InputErrorMessageID.AddCard addCard)
        {
            return TABLE[addCard];
        }

        public static List<InputErrorMessageID.AddCard> AllCases()
        {
            return TABLE.Keys.ToList();
        }

        public static List<string> AllCasesString()
        {
            return TABLE.Values.ToList();
        }

        public static bool Contains(string messageID)
        {
            // Matching is ordinal and case-sensitive against every value; a null messageID gives
            // false, because Equals(null) on a non-null string is false.
            return TABLE.Where(kvp => kvp.Value.Equals(messageID)).ToList().Count > 0;
        }
    }
}
