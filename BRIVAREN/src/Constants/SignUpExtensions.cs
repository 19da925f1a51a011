/*
 * Maps each of the fifteen SignUp fields to its message ID. RawValue looks a field up by key,
 * AllCases and AllCasesString copy out the keys and values, and Contains tells whether a string is
 * one of the IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVAREN.Constants
{
    public static class SignUpExtensions
    {
        /// <summary>
        /// The IDs do not follow the enum order: mailAddress, fenranorPassword and fenranorName
        /// take 272 to 274, and secretQuestion jumps to 284. An ID must come from this table, not
        /// from a field's position.
        /// </summary>
        private static Dictionary<InputErrorMessageID.SignUp, string> TABLE = new Dictionary<InputErrorMessageID.SignUp, string>
        {
            {InputErrorMessageID.SignUp.lastNameKanji, "MFRI5K275"},
            {InputErrorMessageID.SignUp.firstNameKanji, "MFRI5K276"},
            {InputErrorMessageID.SignUp.lastNameKatakana, "MFRI5K277"},
            {InputErrorMessageID.SignUp.firstNameKatakana, "MFRI5K278"},
            {InputErrorMessageID.SignUp.birthday, "MFRI5K279"},
            {InputErrorMessageID.SignUp.gender, "MFRI5K280"},
            {InputErrorMessageID.SignUp.postalCode, "MFRI5K281"},
            {InputErrorMessageID.SignUp.phoneNumber, "MFRI5K282"},
            {InputErrorMessageID.SignUp.mailAddress, "MFRI5K272"},
            {InputErrorMessageID.SignUp.fenranorPassword, "MFRI5K273"},
            {InputErrorMessageID.SignUp.secretQuestion, "MFRI5K284"},
            {InputErrorMessageID.SignUp.secretAnswer, "MFRI5K285"},
            {InputErrorMessageID.SignUp.fenranorName, "MFRI5K274"},
            {InputErrorMessageID.SignUp.creditCardNumber, "MFRI5K286"},
            {InputErrorMessageID.SignUp.creditCardPeriod, "MFRI5K287"},
        };

        public static string RawValue(this InputErrorMessageID.SignUp signUp)
        {
            // The indexer throws KeyNotFoundException for a value outside the table, such as an
            // integer cast to SignUp.
            return TABLE[signUp];
        }

        public static List<InputErrorMessageID.SignUp> AllCases()
        {
            return TABLE.Keys.ToList();
        }

        public static List<string> AllCasesString()
        {
            return TABLE.Values.ToList();
        }

        public static bool Contains(string messageID)
        {
            return TABLE.Where(kvp => kvp.Value.Equals(messageID)).ToList().Count > 0;
        }
    }
}
