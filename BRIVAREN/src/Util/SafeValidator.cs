/*
 * Wraps each input check in Validator so that callers get a true/false result and a message
 * instead of an exception. Every public method builds a lambda around one Validator call and
 * passes it to safeValidate. safeValidate runs the lambda and turns an ApplicationError into the
 * message text of its code, whether the error is thrown directly or as the inner exception of an
 * AggregateException. No state is kept between calls.
 */
using System;
using BRIVAREN.Constants;
using BRIVAREN.Exceptions;

namespace BRIVAREN.Util
{
    public class SafeValidator
    {
        /// <summary>
        /// 入力検証メソッドを内部で呼び出してバリデーションを行う。
        /// </summary>
        /// <param name="action">入力検証メソッド</param>
        /// <param name="message">OUTパラメータ：メッセージ文字列</param>
        /// <returns>バリデーション成功時はtrue</returns>
        static bool safeValidate(Action action, out string message) {
            // Assigned first because an out parameter must be set on every path; on success the
            // message stays empty.
            message = "";
            // Only AggregateException and ApplicationError are caught. Any other exception leaves
            // the wrapper and reaches its caller.
            try
            {
                // Any exception ends the try block, so true is returned only when the check
                // completes without throwing.
                action();
                return true;
            }
            catch (System.AggregateException ae)
            {
                // When the inner exception is not an ApplicationError, the message becomes null
                // rather than empty, and false is still returned.
                message = (ae.InnerException as ApplicationError)?.Code.MessageString();
            }
            catch (ApplicationError ae)
            {
                // The message comes from the error's Code, not from the exception's own Message.
                message = ae.Code.MessageString();
            }
            // Reached only after one of the two catch blocks has set the message.
            return false;
        }
        //領域18.7でUIで呼び出されている入力検証用のメソッド
        public static bool validateMobileFenranorMailAddressOnSignIn(string input, out string message) {
            // The lambda captures input, so the check runs inside safeValidate's try block rather
            // than before the call. Each wrapper below follows this pattern and differs only in
            // the Validator method and arguments it passes.
            return safeValidate(() => Validator.validateMobileFenranorMailAddressOnSignIn(input), out message);
        }
        public static bool validateOldMobileFenranorPasswordForUserSignIn(string input, out string message) {
            return safeValidate(() => Validator.validateOldMobileFenranorPasswordForUserSignIn(input), out message);
        }
        public static bool validateMobileFenranorPasswordForPreUserSignIn(string input, out string message) {
            return safeValidate(() => Validator.validateMobileFenranorPasswordForPreUserSignIn(input), out message);
        }
        public static bool validateMyRalraVioID(string input, out string message) {
            return safeValidate(() => Validator.validateMyRalraVioID(input), out message);
        }
        public static bool validateMyRalraVioPassword(string input, out string message) {
            return safeValidate(() => Validator.validateMyRalraVioPassword(input), out message);
        }
        public static bool validateMobileFenranorMailAddressOnSignUp(string input, out string message) {
            return safeValidate(() => Validator.validateMobileFenranorMailAddressOnSignUp(input), out message);
        }
        public static bool validateMobileFenranorPasswordOnSignUp(string input, out string message) {
            return safeValidate(() => Validator.validateMobileFenranorPasswordOnSignUp(input), out message);
        }
        /// <summary>
        /// Takes a second argument, password, which is passed along with input to the confirmation
        /// check.
        /// </summary>
        public static bool validateMobileFenranorPasswordOnSignUpConfirm(string input, string password, out string message) {
            return safeValidate(() => Validator.validateMobileFenranorPasswordOnSignUpConfirm(input, password), out message);
        }
        public static bool validateFenranorCardName(string input, out string message) {
            return safeValidate(() => Validator.validateFenranorCardName(input), out message);
        }
        public static bool validateLastName(string input, out string message) {
            return safeValidate(() => Validator.validateLastName(input), out message);
        }
        public static bool validateFirstName(string input, out string message) {
            return safeValidate(() => Validator.validateFirstName(input), out message);
        }
        public static bool validateLastNameKatakana(string input, out string message) {
            return safeValidate(() => Validator.validateLastNameKatakana(input), out message);
        }
        public static bool validateFirstNameKatakana(string input, out string message) {
            return safeValidate(() => Validator.validateFirstNameKatakana(input), out message);
        }
        /// <summary>
        /// Takes a nullable DateTime, so a missing date reaches the check as null instead of being
        /// rejected here.
        /// </summary>
        public static bool validateBirthday(DateTime? input, out string message) {
            return safeValidate(() => Validator.validateBirthday(input), out message);
        }
        public static bool validateGender(string input, out string message) {
            return safeValidate(() => Validator.validateGender(input), out message);
        }
        public static bool validatePostalCode(string input, out string message) {
            return safeValidate(() => Validator.validatePostalCode(input), out message);
        }
        public static bool validateMobilePhoneNumber(string input, out string message) {
            return safeValidate(() => Validator.validateMobilePhoneNumber(input), out message);
        }
        public static bool validateHomePhoneNumber(string input, out string message) {
            return safeValidate(() => Validator.validateHomePhoneNumber(input), out message);
        }
        public static bool validatePcMailAddress(string input, out string message) {
            return safeValidate(() => Validator.validatePcMailAddress(input), out message);
        }
        public static bool validateSecretQuestion(string input, out string message) {
            return safeValidate(() => Validator.validateSecretQuestion(input), out message);
        }
        public static bool validateSecretAnswer(string input, out string message) {
            return safeValidate(() => Validator.validateSecretAnswer(input), out message);
        }
        public static bool validateCreditCardNumber(string input, out string message) {
            return safeValidate(() => Validator.validateCreditCardNumber(input), out message);
        }
        public static bool validateCreditCardPeriodMonth(string input, out string message) {
            return safeValidate(() => Validator.validateCreditCardPeriodMonth(input), out message);
        }
        public static bool validateCreditCardPeriodYear(string input, out string message) {
            return safeValidate(() => Validator.validateCreditCardPeriodYear(input), out message);
        }
        public static bool validateSecurityCode(string input, out string message) {
            return safeValidate(() => Validator.validateSecurityCode(input), out message);
        }
        public static bool validateCreditCardUsage(string input, out string message) {
            return safeValidate(() => Validator.validateCreditCardUsage(input), out message);
        }
        public static bool validateBankAccountNumber(string input, out string message) {
            return safeValidate(() => Validator.validateBankAccountNumber(input), out message);
        }
        public static bool validateBankAccountHolderLastName(string input, out string message) {
            return safeValidate(() => Validator.validateBankAccountHolderLastName(input), out message);
        }
        public static bool validateBankAccountHolderFirstName(string input, out string message) {
            return safeValidate(() => Validator.validateBankAccountHolderFirstName(input), out message);
        }
    }
}
