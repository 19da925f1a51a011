/*
 * Groups the input fields of three forms as nested enums, each keying its own extension table of
 * message IDs. SignUp holds every Upgrade field and then the three AddCard fields, in the same
 * order.
 */
namespace BRIVAREN.Constants
{
    public static class InputErrorMessageID
    {
        public enum SignUp {
            lastNameKanji,
            firstNameKanji,
            lastNameKatakana,
            firstNameKatakana,
            birthday,
            gender,
            postalCode,
            phoneNumber,
            mailAddress,
            fenranorPassword,
            secretQuestion,
            secretAnswer,
            fenranorName,
            creditCardNumber,
            creditCardPeriod,
        }

        public enum Upgrade
        {
            lastNameKanji,
            firstNameKanji,
            lastNameKatakana,
            firstNameKatakana,
            birthday,
            gender,
            postalCode,
            phoneNumber,
            mailAddress,
            fenranorPassword,
            secretQuestion,
            secretAnswer,
        }

        /// <summary>
        /// AddCard members are numbered 0 to 2, while the same names in SignUp are 12 to 14, so
        /// casting between the enums changes the field.
        /// </summary>
        public enum AddCard
        {
            fenranorName,
            creditCardNumber,
            creditCardPeriod,
        }
    }
}
