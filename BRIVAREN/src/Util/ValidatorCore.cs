/*
 * Checks user-entered form values against per-field rules. At the first rule that fails, it throws
 * a ValidationError carrying a ValidationErrorCode, plus the bounds or charsets for range and
 * character checks; a passing value just returns. Each public method runs a fixed sequence of
 * private checks, so the order of calls decides which error a caller sees when several rules are
 * broken. Optional fields return early on null or empty input, and most others begin with
 * validateRequired so later checks never see a null or empty string. Shift-JIS checks go through
 * TextUtil.SJIS and TextUtil.FromSJIS.
 */
using BRIVAREN.Constants;
using BRIVAREN.Exceptions;
using BRIVAREN.Helper.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace BRIVAREN.Util
{
    public static class ValidatorCore
    {
        /// <summary>
        /// The first failing check throws. For example, a 150-character address with two '@'
        /// reports numberOfAtmark, not charactersCount.
        /// </summary>
        public static void validateMailAddress(string input)
        {
            validateRequired(input);
            validateHalfWidthAlphanumericsAndAllowedCharacters(input, "-'!#$%&*()^`~|@+=_./");
            validateNumberOfAtmark(input, 1, 1);
            validateCharactersCount(input, 1, 100);
        }

        /// <summary>
        /// Same rules as validateMailAddress, but null or empty input is accepted instead of
        /// failing as required.
        /// </summary>
        public static void validatePcMailAddress(string input)
        {
            if (string.IsNullOrEmpty(input)) { return; }
            validateHalfWidthAlphanumericsAndAllowedCharacters(input, "-'!#$%&*()^`~|@+=_./");
            validateNumberOfAtmark(input, 1, 1);
            validateCharactersCount(input, 1, 100);
        }

        /// <summary>
        /// Same character and '@' rules as validateMailAddress, with the length ceiling raised from
        /// 100 to 256.
        /// </summary>
        public static void validateMailAddressForUserSignIn(string input)
        {
            validateRequired(input);
            validateHalfWidthAlphanumericsAndAllowedCharacters(input, "-'!#$%&*()^`~|@+=_./");
            validateNumberOfAtmark(input, 1, 1);
            validateCharactersCount(input, 1, 256);
        }

        public static void validateMobileFenranorPassword(string input)
        {
            // Four groups: uppercase, lowercase, digits and symbols. The symbol group has no
            // apostrophe, unlike the allowed-symbol strings in this class's other password and
            // mail-address checks. The same list feeds both character rules and is attached to any
            // ValidationError they throw.
            List<string> allowedCharsets = new List<string> {
                "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                "abcdefghijklmnopqrstuvwxyz",
                "0123456789",
                "-!#$%&*()^`~|@+=_./"
            };

            validateRequired(input);
            // Length runs before the character rules, so a 5-character password fails with
            // charactersCount even if it also holds disallowed characters.
            validateCharactersCount(input, 8, 20);
            validateAllowedCharacters(input, allowedCharsets);
            validateAtLeast2TypesOf(input, allowedCharsets);
        }

        /// <summary>
        /// Looser than validateMobileFenranorPassword: length 6 to 20, the apostrophe allowed, and
        /// no mix of character types needed.
        /// </summary>
        public static void validateOldMobileFenranorPassword(string input)
        {
            validateRequired(input);
            validateHalfWidthAlphanumericsAndAllowedCharacters(input, "-'!#$%&*()^`~|@+=_./");
            validateCharactersCount(input, 6, 20);
        }

        public static void validateMyRalraVioID(string input)
        {
            validateRequired(input);
            // The escapes in this literal add a double quote and a backslash to the allowed
            // symbols.
            validateHalfWidthAlphanumericsAndAllowedCharacters(input, "@.,-_^'`\"+*%=#&\\$/()[]<>{}|");
            validateCharactersCount(input, 4, 100);
        }

        public static void validateMyRalraVioPassword(string input)
        {
            validateRequired(input);
            validateHalfWidthAlphanumericsAndAllowedCharacters(input, ".-_^'`+*%=#&$/()|!~@");
            // Adds the need for at least one digit and one ASCII letter; 'abc123' passes here
            // while 'abcdef' fails.
            validateMixedAlphanumeric(input);
            validateCharactersCount(input, 6, 20);
        }

        public static void validateLastName(string input)
        {
            validateRequired(input);
            validateFullWidth(input);
            // validateFullWidth has already forced two Shift-JIS bytes per character, so this
            // 20-byte ceiling allows at most 10 characters.
            validateShiftJisByteLength(input, 1, 20);
        }

        public static void validateFirstName(string input)
        {
            validateRequired(input);
            validateFullWidth(input);
            validateShiftJisByteLength(input, 1, 20);
        }

        public static void validateLastNameKatakana(string input)
        {
            validateRequired(input);
            validateFullWidthKatakana(input);
            validateShiftJisByteLength(input, 1, 20);
        }

        public static void validateFirstNameKatakana(string input)
        {
            validateRequired(input);
            validateFullWidthKatakana(input);
            validateShiftJisByteLength(input, 1, 20);
        }

        public static void validateBirthday(DateTime? input)
        {
            // A null date fails as required before the range checks, which read input.Value.
            if (input == null) { throw new ValidationError(ValidationErrorCode.required); }

            validateFutureDate(input.Value);
            // A date can fail at most one of these two checks, so their order does not change the
            // error reported.
            validateBefore_1900_01_01(input.Value);
        }

        /// <summary>
        /// Only presence is checked; the value is not compared against any list.
        /// </summary>
        public static void validateGender(string input)
        {
            validateRequired(input);
        }

        public static void validatePostalCode(string input)
        {
            validateRequired(input);
            validateHalfWidthNumber(input);
            validateCharactersCount(input, 7, 7);
        }

        public static void validateMobilePhoneNumber(string input)
        {
            validateRequired(input);
            validateHalfWidthNumber(input);
            validateCharactersCount(input, 11, 11);
        }

        /// <summary>
        /// Optional: null or empty returns at once; any other value must be 10 or 11 digits.
        /// </summary>
        public static void validateHomePhoneNumber(string input)
        {
            if (String.IsNullOrEmpty(input)) { return; }
            validateHalfWidthNumber(input);
            validateCharactersCount(input, 10, 11, allowEmpty: true);
        }

        /// <summary>
        /// Same digit and length rule as validateHomePhoneNumber, but the value is required.
        /// </summary>
        public static void validateHomePhoneNumberForAutoCharge(string input)
        {
            validateRequired(input);
            validateHalfWidthNumber(input);
            validateCharactersCount(input, 10, 11, allowEmpty: true);
        }

        public static void validateSecretQuestion(string input)
        {
            validateRequired(input);
        }

        public static void validateSecretAnswer(string input)
        {
            validateRequired(input);
            // The round trip runs first, so an answer that does not survive it reports
            // shiftJisConverting rather than a length error. The limit is 40 bytes, not 40
            // characters.
            validateShiftJisConverting(input);
            validateShiftJisByteLength(input, 1, 40);
        }

        /// <summary>
        /// Optional. Length is counted in characters rather than Shift-JIS bytes, unlike the name
        /// fields.
        /// </summary>
        public static void validateFenranorCardName(string input)
        {
            if (String.IsNullOrEmpty(input)) { return; }
            validateShiftJisConverting(input);
            validateCharactersCount(input, 1, 20);
        }

        public static void validateCreditCardNumber(string input)
        {
            validateRequired(input);
            validateHalfWidthNumber(input);
            validateCharactersCount(input, 14, 16);
        }

        public static void validateCreditCardPeriodMonth(string input)
        {
            validateRequired(input);
            validateHalfWidthNumber(input);
            // The range check runs before the length check. '7' passes as month 7 and then fails
            // charactersCount, while '00' parses to 0 and fails monthRange.
            validateMonthRange(input);
            validateCharactersCount(input, 2, 2);
        }

        /// <summary>
        /// Only two digits are needed for the year; no range or expiry check is applied.
        /// </summary>
        public static void validateCreditCardPeriodYear(string input)
        {
            validateRequired(input);
            validateHalfWidthNumber(input);
            validateCharactersCount(input, 2, 2);
        }

        public static void validateSecurityCode(string input)
        {
            validateRequired(input);
            validateHalfWidthNumber(input);
            validateCharactersCount(input, 3, 4);
        }

        public static void validateCreditCardUsage(string input)
        {
            validateRequired(input);
            validateCharactersCount(input, 1, 20);
        }

        public static void validateCreditCardName(string input)
        {
            if (String.IsNullOrEmpty(input)) { return; }
            validateCharactersCount(input, 1, 20);
        }

        /// <summary>
        /// Length only, with no digit check, so any 1 to 7 characters pass.
        /// </summary>
        public static void validateBankAccountNumber(string input)
        {
            validateRequired(input);
            validateCharactersCount(input, 1, 7);
        }

        public static void validateBankAccountHolderLastName(string input)
        {
            validateRequired(input);
            validateCharactersCount(input, 1, 30);
        }

        /// <summary>
        /// No required check; a minimum of 0 lets an empty first name through.
        /// </summary>
        public static void validateBankAccountHolderFirstName(string input)
        {
            validateCharactersCount(input, 0, 30);
        }

        /// <summary>
        /// Optional and without a length limit; only the Shift-JIS round trip is checked.
        /// </summary>
        public static void validateSpecialNote(string input)
        {
            if (String.IsNullOrEmpty(input)) { return; }
            validateShiftJisConverting(input);
        }


        /// <summary>
        /// Null and empty both fail, but a whitespace-only string such as ' ' passes.
        /// </summary>
        static void validateRequired(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                throw new ValidationError(ValidationErrorCode.required);
            }
        }

        /// <summary>
        /// Passes only when encoding with TextUtil.SJIS and decoding with FromSJIS returns a string
        /// that string.Compare rates equal to the input. An exception from either call is swallowed
        /// and leaves isValid false, so it surfaces as shiftJisConverting.
        /// </summary>
        static void validateShiftJisConverting(string input)
        {
            bool isValid = false;

            try
            {
                string converted = TextUtil.FromSJIS(TextUtil.SJIS.GetBytes(input));
                isValid = string.Compare(input, converted) == 0;
            }
            catch (Exception) { }

            if (isValid == false)
            {
                throw new ValidationError(ValidationErrorCode.shiftJisConverting);
            }
        }

        static void validateShiftJisByteLength(string input, int min, int max)
        {
            // Counts encoded bytes, not characters, so min and max are byte bounds.
            var array = TextUtil.SJIS.GetBytes(input);
            var length = array.Length;

            if (length < min || length > max)
            {
                throw new ValidationError(ValidationErrorCode.shiftJisByteLength, min, max);
            }
        }

        static void validateCharactersCount(string input, int min, int max, bool allowEmpty = false)
        {
            // With allowEmpty false, a null input reaches input.Length, so callers must rule out
            // null first. Length counts UTF-16 code units.
            if (allowEmpty && string.IsNullOrEmpty(input)) { return; }

            var length = input.Length;
            if (length < min || length > max)
            {
                throw new ValidationError(ValidationErrorCode.charactersCount, min, max);
            }
        }

        static void validateHalfWidth(string input)
        {
            // In UTF-8 only ASCII characters take one byte, so the byte count equals the character
            // count only for an all-ASCII string. 'abc' gives 3 bytes and passes; any character
            // above U+007F adds bytes and fails.
            var array = Encoding.UTF8.GetBytes(input);
            if (array.Length != input.Length)
            {
                throw new ValidationError(ValidationErrorCode.halfWidth);
            }
        }

        static void validateHalfWidthNumber(string input)
        {
            // Full-width digits fail because the class covers only ASCII 0-9, and an empty string
            // fails because of the +.
            if (Regex.IsMatch(input, @"^[0-9]+$") == false)
            {
                throw new ValidationError(ValidationErrorCode.halfWidthNumber);
            }
        }

        static void validateHalfWidthAlphanumeric(string input)
        {
            if (Regex.IsMatch(input, @"[0-9a-zA-Z]") == false)
            {
                throw new ValidationError(ValidationErrorCode.halfWidthAlphanumeric);
            }
        }

        static void validateHalfWidthAlphanumericsAndAllowedCharacters(string input, string allowedCharacters)
        {
            // Each character is tested alone. The result is true when some character is neither an
            // ASCII letter or digit nor in allowedCharacters, and true triggers the error. Empty
            // input has no characters and passes, so required fields rely on validateRequired to
            // reject it.
            bool isEachCharValid = input.ToCharArray().AsEnumerable()
                .Select(ch => new string(ch, 1))
                .Any(ch => Regex.IsMatch(ch, @"[0-9a-zA-Z]") == false && allowedCharacters.Contains(ch) == false);

            if (isEachCharValid == true)
            {
                throw new ValidationError(ValidationErrorCode.halfWidthAlphanumericsAndAllowedCharacters);
            }
        }

        static void validateFullWidth(string input)
        {
            var array = TextUtil.SJIS.GetBytes(input);
            // Needs exactly two bytes per character. A 3-character name must encode to 6 bytes;
            // one character that encodes to a single byte gives 5, and the check fails.
            if (array.Length != input.Length * 2)
            {
                throw new ValidationError(ValidationErrorCode.fullWidth);
            }
        }

        static void validateFullWidthKatakana(string input)
        {
            // An empty string fails because of the +. Only characters inside the listed ranges and
            // the long-vowel mark pass, so hiragana, half-width katakana and spaces fail.
            if (Regex.IsMatch(input, @"^[ァ-タダ-ロワヲ-ヴー]+$") == false)
            {
                throw new ValidationError(ValidationErrorCode.fullWidthKatakana);
            }
        }

        static void validateFutureDate(DateTime input)
        {
            // Compares calendar dates in local time, so any time on today's date passes and only
            // tomorrow or later fails.
            if (input.Date > DateTime.Now.Date)
            {
                throw new ValidationError(ValidationErrorCode.futureDate);
            }
        }

        static void validateBefore_1900_01_01(DateTime input)
        {
            // Only the year is compared, so any date in 1899 fails and any date in 1900 passes.
            if (input.Year < 1900)
            {
                throw new ValidationError(ValidationErrorCode.before_1900_01_01);
            }
        }

        static void validateNumberOfAtmark(string input, int min = Int32.MinValue, int max = Int32.MaxValue)
        {
            // The default bounds leave a side unlimited. Every caller in this class passes 1 and
            // 1, which means exactly one '@'.
            int numberOfAtmark = input.ToCharArray().AsEnumerable().Count(ch => ch == '@');
            if (numberOfAtmark < min || numberOfAtmark > max)
            {
                throw new ValidationError(ValidationErrorCode.numberOfAtmark, min, max);
            }
        }

        static void validateMonthRange(string input)
        {
            int month;
            // The short-circuit reports a parse failure before the range test. Accepted values are
            // 1 to 12, so '13' and '00' both fail.
            if (int.TryParse(input, out month) == false || month < 1 || month > 12)
            {
                throw new ValidationError(ValidationErrorCode.monthRange);
            }
        }

        static void validateMixedAlphanumeric(string input)
        {
            // Both patterns are unanchored, so one ASCII digit and one ASCII letter anywhere in
            // the input are enough.
            bool isValid = Regex.IsMatch(input, @"[0-9]") == true && Regex.IsMatch(input, @"[a-zA-Z]") == true;
            
            if (isValid == false)
            {
               throw new ValidationError(ValidationErrorCode.mixedAlphanumeric);
            }
        }

        static void validateAllowedCharacters(string input, IEnumerable<string> charsets)
        {
            char[] array = input.ToCharArray();
            // Counts characters found in at least one charset, and every character must be. For
            // example, 'abc 1234' counts 7 of 8 because the space is in no set, so it fails.
            var count = array.AsEnumerable().Count(ch => charsets.Any(charset => charset.Contains(ch)));
            if (count != array.Length)
            {
                throw new ValidationError(ValidationErrorCode.allowedCharacters, charsets.ToList());
            }
        }

        static void validateAtLeast2TypesOf(string input, IEnumerable<string> charsets)
        {
            // Counts the charsets that at least one input character falls in. 'abcdefgh' hits only
            // lowercase and fails, while 'abcdefg1' hits two sets and passes.
            var count = charsets.Count(charset =>
            {
                return input.ToCharArray().AsEnumerable().Any(ch => charset.Contains(ch));
            });
            if (count < 2)
            {
                throw new ValidationError(ValidationErrorCode.atLeast2TypesOf, charsets.ToList());
            }
        }

    }
}
