/*
 * Turns the failures raised by ValidatorCore's field checks into ApplicationError codes tied to
 * each form field, so one underlying rule can surface as different codes on sign-in, sign-up,
 * profile, payment and application screens. Most public methods share one shape: call a single
 * ValidatorCore method inside try, catch ValidationError, switch on its ErrorCode and throw an
 * ApplicationError carrying that field's U-code. Error kinds a method does not list are absorbed,
 * and the call returns normally. A few methods add a second step after the mapping, comparing the
 * input with an earlier entry or with a list of resource strings. Most methods after the section
 * comment near the end skip ValidatorCore and check emptiness or month arithmetic directly,
 * several reporting the generic requestParameterError. The class holds no state, so its methods
 * can be called in any order and each call stands alone.
 */
using System.Linq;
using BRIVAREN.Exceptions;

namespace BRIVAREN.Util
{
    /// <summary>
    /// バリデータ
    /// </summary>
    public static class Validator
    {
        /// <summary>
        /// モバイルSuicaメールアドレス(ログイン用)のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateMobileFenranorMailAddressOnSignIn(string input)
        {
            // Callers see only ApplicationError from this method. A normal return means the input
            // passed, or it failed with a kind the switch below does not list.
            try
            {
                // Sign-in calls a different ValidatorCore method from the sign-up check further
                // down, which calls validateMailAddress. Both map the same four error kinds: U001
                // to U004 here, U016 to U019 there.
                ValidatorCore.validateMailAddressForUserSignIn(input);
            }
            catch (ValidationError err)
            {
                // The switch reads only ErrorCode. A ValidationError with any code not listed
                // falls out of the switch, the catch block ends and the method returns normally.
                // Exceptions of other types are not caught and reach the caller unchanged.
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U001);

                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U002);

                    case BRIVAREN.Constants.ValidationErrorCode.halfWidthAlphanumericsAndAllowedCharacters:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U003);

                    // numberOfAtmark has its own code, U004, so a wrong count of @ signs can be
                    // told apart from a bad character (U003) or a bad length (U002).
                    case BRIVAREN.Constants.ValidationErrorCode.numberOfAtmark:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U004);
                }
            }
        }

        /// <summary>
        /// モバイルSuicaパスワード(ログイン用)のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateOldMobileFenranorPasswordForUserSignIn(string input)
        {
            try
            {
                // The old-password check calls validateOldMobileFenranorPassword, a separate
                // ValidatorCore method from validateMobileFenranorPassword, which the sign-up,
                // confirm and pre-sign-in checks call.
                ValidatorCore.validateOldMobileFenranorPassword(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    // A missing value is not reported here. break leaves the switch and the method
                    // returns normally, so an empty password passes this method.
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        break;

                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U005);

                    // This method lists halfWidthAlphanumericsAndAllowedCharacters. The methods
                    // that call validateMobileFenranorPassword list allowedCharacters and
                    // atLeast2TypesOf instead.
                    case BRIVAREN.Constants.ValidationErrorCode.halfWidthAlphanumericsAndAllowedCharacters:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U006);
                }
            }
        }

        /// <summary>
        /// モバイルSuicaパスワード(仮登録用)のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateMobileFenranorPasswordForPreUserSignIn(string input)
        {
            try
            {
                // Calls the same ValidatorCore method as validateMobileFenranorPasswordOnSignUp
                // and the confirm check, but maps failures to U007 and U008 instead of the U020 to
                // U025 range and U075 or U076.
                ValidatorCore.validateMobileFenranorPassword(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    // As in the old-password check, a missing value is passed over: break ends the
                    // switch and the method returns without error.
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        break;

                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U007);

                    case BRIVAREN.Constants.ValidationErrorCode.allowedCharacters:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U008);

                    // atLeast2TypesOf throws the same U008 as allowedCharacters, so for this field
                    // the caller cannot tell a bad character from too few character types. The
                    // sign-up check keeps the two apart as U075 and U022.
                    case BRIVAREN.Constants.ValidationErrorCode.atLeast2TypesOf:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U008);
                }
            }
        }

        /// <summary>
        /// My JR-EastID のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateMyRalraVioID(string input)
        {
            try
            {
                // The ID check and the password check below use adjacent code ranges, U009 to U011
                // and U012 to U015. Both list their kinds in the order required, length, character
                // set.
                ValidatorCore.validateMyRalraVioID(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U009);

                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U010);

                    case BRIVAREN.Constants.ValidationErrorCode.halfWidthAlphanumericsAndAllowedCharacters:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U011);
                }
            }
        }

        /// <summary>
        /// My JR-EastPassword のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateMyRalraVioPassword(string input)
        {
            try
            {
                ValidatorCore.validateMyRalraVioPassword(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U012);

                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U013);

                    case BRIVAREN.Constants.ValidationErrorCode.halfWidthAlphanumericsAndAllowedCharacters:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U014);

                    // mixedAlphanumeric is listed only in this method; none of the other password
                    // methods map it.
                    case BRIVAREN.Constants.ValidationErrorCode.mixedAlphanumeric:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U015);
                }
            }
        }
        /// <summary>
        /// モバイルSuicaメールアドレス(新規登録用)のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateMobileFenranorMailAddressOnSignUp(string input)
        {
            try
            {
                // Sign-up calls validateMailAddress, not the sign-in variant at the top of the
                // class. validateMobileFenranorMailAddressOnSignUp2 near the end runs this whole
                // method before it compares the confirmation.
                ValidatorCore.validateMailAddress(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    // Sign-up's required and length failures report U016 and U017, distinct from
                    // sign-in's U001 and U002, though the error kinds are the same.
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U016);

                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U017);

                    case BRIVAREN.Constants.ValidationErrorCode.halfWidthAlphanumericsAndAllowedCharacters:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U018);

                    case BRIVAREN.Constants.ValidationErrorCode.numberOfAtmark:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U019);
                }
            }
        }

        /// <summary>
        /// モバイルSuicaパスワード(新規登録用)のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateMobileFenranorPasswordOnSignUp(string input)
        {
            try
            {
                // Same ValidatorCore call as the pre-sign-in and confirm checks; only the thrown
                // codes differ, here U020, U021, U075 and U022.
                ValidatorCore.validateMobileFenranorPassword(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U020);

                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U021);
                    // allowedCharacters maps to U075 rather than a code in the U020 to U022 run.
                    // The confirm check maps the same kind to U076.
                    case BRIVAREN.Constants.ValidationErrorCode.allowedCharacters:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U075);

                    case BRIVAREN.Constants.ValidationErrorCode.atLeast2TypesOf:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U022);
                }
            }
        }

        /// <summary>
        /// モバイルSuicaパスワード(新規登録(確認)用)のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        /// <param name="password">既に入力されたパスワード</param>
        public static void validateMobileFenranorPasswordOnSignUpConfirm(string input, string password)
        {
            try
            {
                // The confirmation field gets the full format check first, so a badly formed
                // second entry reports U023 to U025 or U076 rather than a mismatch.
                ValidatorCore.validateMobileFenranorPassword(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U023);

                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U024);

                    case BRIVAREN.Constants.ValidationErrorCode.allowedCharacters:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U076);

                    case BRIVAREN.Constants.ValidationErrorCode.atLeast2TypesOf:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U025);
                }
            }
            // Reached when the format step threw nothing or threw an unlisted kind.
            // string.Compare(string, string) uses the current culture's case-sensitive rules, not
            // an ordinal comparison, and treats two nulls as equal. For example, input "pass1234"
            // against password "pass1235" gives a non-zero result and U026.
            if (string.Compare(input, password) != 0)
            {
                // The earlier password is not validated again here; equality with input is the
                // only rule applied to it.
                throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U026);
            }
        }
        /// <summary>
        /// SuicaカードName のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateFenranorCardName(string input)
        {
            try
            {
                // The switch has no required case, so a ValidationError with that code ends the
                // catch without an ApplicationError.
                ValidatorCore.validateFenranorCardName(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U027);

                    // shiftJisConverting maps to U028, the same code validateSpecialNote uses near
                    // the end, so both fields share one code for text that fails conversion.
                    case BRIVAREN.Constants.ValidationErrorCode.shiftJisConverting:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U028);
                }
            }
        }

        /// <summary>
        /// 氏名 姓のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateLastName(string input)
        {
            try
            {
                // Last name, first name and their katakana forms below each map three kinds in the
                // order required, byte length, character form. Their codes run from U029 to U040
                // in groups of three.
                ValidatorCore.validateLastName(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U029);

                    // This field maps shiftJisByteLength rather than charactersCount; a
                    // charactersCount error from ValidatorCore would not be translated here.
                    case BRIVAREN.Constants.ValidationErrorCode.shiftJisByteLength:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U030);

                    case BRIVAREN.Constants.ValidationErrorCode.fullWidth:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U031);
                }
            }
        }

        /// <summary>
        /// 氏名 名のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateFirstName(string input)
        {
            try
            {
                ValidatorCore.validateFirstName(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U032);

                    case BRIVAREN.Constants.ValidationErrorCode.shiftJisByteLength:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U033);

                    case BRIVAREN.Constants.ValidationErrorCode.fullWidth:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U034);
                }
            }
        }

        /// <summary>
        /// 氏名（カナ）姓のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateLastNameKatakana(string input)
        {
            try
            {
                // Same three-kind mapping as the name checks above, with fullWidthKatakana
                // replacing the fullWidth kind.
                ValidatorCore.validateLastNameKatakana(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U035);

                    case BRIVAREN.Constants.ValidationErrorCode.shiftJisByteLength:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U036);

                    case BRIVAREN.Constants.ValidationErrorCode.fullWidthKatakana:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U037);
                }
            }
        }

        /// <summary>
        /// 氏名（カナ）名のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateFirstNameKatakana(string input)
        {
            try
            {
                ValidatorCore.validateFirstNameKatakana(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U038);

                    case BRIVAREN.Constants.ValidationErrorCode.shiftJisByteLength:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U039);

                    case BRIVAREN.Constants.ValidationErrorCode.fullWidthKatakana:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U040);
                }
            }
        }

        /// <summary>
        /// 生年月日(入力欄の文字列 yyyyMMdd)のバリデーション: 日付として読めない文字列は未入力と同じ扱い
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateBirthdayText(string input)
        {
            // TryParseExact with a null provider uses the current culture and accepts only the
            // exact pattern, eight digits in year, month, day order. Text with separators, seven
            // digits, a null string or a day past the month's end fails. A failed parse passes
            // null to validateBirthday, so a malformed entry takes the same path as an empty one.
            validateBirthday(System.DateTime.TryParseExact(input, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out var date) ? date : null);
        }

        /// <summary>
        /// 生年月日のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateBirthday(System.DateTime? input)
        {
            try
            {
                // Only required is mapped, to U041. A ValidationError with any other kind for this
                // date is absorbed and the method returns normally.
                ValidatorCore.validateBirthday(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U041);
                }
            }
        }

        /// <summary>
        /// 性別のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateGender(string input)
        {
            try
            {
                // Presence is checked through ValidatorCore first. The list membership test below
                // runs whenever that step throws no ApplicationError.
                ValidatorCore.validateGender(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U042);
                }
            }
            // The accepted values are the localized resource strings, so the input must be the
            // displayed label itself. The list is rebuilt on every call.
            var genderList = new System.Collections.Generic.List<string>
            {
                Helper.Message.ResourceLoader.GetString("male"),
                Helper.Message.ResourceLoader.GetString("female"),
            };
            // Any stops at the first equal entry. Input equal to the resource string for "male" or
            // for "female" passes; anything else, including the same label in different letter
            // case, throws U043.
            if (!(genderList.Any(str => string.Compare(str, input) == 0)))
            {
                throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U043);
            }
        }

        /// <summary>
        /// 郵便番号のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validatePostalCode(string input)
        {
            try
            {
                // Postal code, mobile phone, home phone, card number and security code all map the
                // halfWidthNumber kind, each to its own code.
                ValidatorCore.validatePostalCode(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U044);

                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U045);

                    case BRIVAREN.Constants.ValidationErrorCode.halfWidthNumber:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U046);
                }
            }
        }

        /// <summary>
        /// 携帯電話番号のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateMobilePhoneNumber(string input)
        {
            try
            {
                // validateCreditCardPhoneNumber near the end delegates here, so card-holder phone
                // errors surface as U047 to U049.
                ValidatorCore.validateMobilePhoneNumber(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U047);

                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U048);

                    case BRIVAREN.Constants.ValidationErrorCode.halfWidthNumber:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U049);
                }
            }
        }

        /// <summary>
        /// 自宅電話番号のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateHomePhoneNumber(string input)
        {
            try
            {
                // The switch lists no required case. The auto-charge variant below adds one,
                // mapped to U052, and keeps U069 and U070 for length and digits.
                ValidatorCore.validateHomePhoneNumber(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U069);

                    case BRIVAREN.Constants.ValidationErrorCode.halfWidthNumber:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U070);
                }
            }
        }

        /// <summary>
        /// 自宅電話番号のバリデーション
        /// AutoCharge用（必須チェックあり）
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateHomePhoneNumberForAutoCharge(string input)
        {
            try
            {
                ValidatorCore.validateHomePhoneNumberForAutoCharge(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    // U052 is also the required code for the secret answer, so these two fields
                    // share a code for a missing value.
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U052);

                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U069);

                    case BRIVAREN.Constants.ValidationErrorCode.halfWidthNumber:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U070);
                }
            }
        }

        /// <summary>
        /// PCメールアドレスのバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validatePcMailAddress(string input)
        {
            try
            {
                ValidatorCore.validatePcMailAddress(input);
            }
            catch (ValidationError err)
            {
                // Mapped like the sign-up mail address, but with no required case and with codes
                // U072 to U074.
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U072);

                    case BRIVAREN.Constants.ValidationErrorCode.halfWidthAlphanumericsAndAllowedCharacters:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U073);

                    case BRIVAREN.Constants.ValidationErrorCode.numberOfAtmark:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U074);
                }
            }
        }

        /// <summary>
        /// 秘密の質問のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateSecretQuestion(string input)
        {
            try
            {
                // Same two-step shape as validateGender: presence through ValidatorCore, mapped to
                // U050, then membership in a resource-backed list, mapped to U051.
                ValidatorCore.validateSecretQuestion(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U050);
                }
            }
            // Eleven resource keys; the input must equal one of their localized strings. A
            // question offered on screen without its key here fails with U051.
            var secretQuestionList = new System.Collections.Generic.List<string>
            {
                Helper.Message.ResourceLoader.GetString("secret_question_favorite_train"),
                Helper.Message.ResourceLoader.GetString("secret_question_favorite_bus"),
                Helper.Message.ResourceLoader.GetString("secret_question_favorite_vehicle"),
                Helper.Message.ResourceLoader.GetString("secret_question_station_of_memories"),
                Helper.Message.ResourceLoader.GetString("secret_question_tourist_spot_of_memories"),
                Helper.Message.ResourceLoader.GetString("secret_question_favorite_food"),
                Helper.Message.ResourceLoader.GetString("secret_question_hated_food"),
                Helper.Message.ResourceLoader.GetString("secret_question_graduated_school"),
                Helper.Message.ResourceLoader.GetString("secret_question_favorite_team"),
                Helper.Message.ResourceLoader.GetString("secret_question_name_of_pet"),
                Helper.Message.ResourceLoader.GetString("secret_question_maiden_name_of_parent"),
            };
            // Same test as the gender check: a current-culture string.Compare against each entry,
            // stopping at the first equal one.
            if (!(secretQuestionList.Any(str => string.Compare(str, input) == 0)))
            {
                throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U051);
            }
        }

        /// <summary>
        /// 秘密の答えのバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateSecretAnswer(string input)
        {
            try
            {
                ValidatorCore.validateSecretAnswer(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U052);

                    // Conversion and byte-length failures get separate codes, U053 and U054. The
                    // order of case labels has no effect, since only the kind raised by
                    // ValidatorCore is matched.
                    case BRIVAREN.Constants.ValidationErrorCode.shiftJisConverting:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U053);
                    case BRIVAREN.Constants.ValidationErrorCode.shiftJisByteLength:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U054);
                }
            }
        }

        /// <summary>
        /// クレジットカード番号のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateCreditCardNumber(string input)
        {
            try
            {
                // The card number uses U055, U056 and U058. U057 belongs to the expiry month and
                // year checks below.
                ValidatorCore.validateCreditCardNumber(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U055);

                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U056);

                    case BRIVAREN.Constants.ValidationErrorCode.halfWidthNumber:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U058);
                }
            }
        }

        /// <summary>
        /// クレジットカード有効期限(月)のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateCreditCardPeriodMonth(string input)
        {
            try
            {
                // Expiry month and year both map only required, and both to U057, so a missing
                // month and a missing year produce the same code.
                ValidatorCore.validateCreditCardPeriodMonth(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U057);
                }
            }
        }

        /// <summary>
        /// クレジットカード有効期限(年)のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateCreditCardPeriodYear(string input)
        {
            try
            {
                ValidatorCore.validateCreditCardPeriodYear(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U057);
                }
            }
        }

        /// <summary>
        /// セキュリティコードのバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateSecurityCode(string input)
        {
            try
            {
                ValidatorCore.validateSecurityCode(input);
            }
            catch (ValidationError err)
            {
                // halfWidthNumber is listed before charactersCount here, unlike in other fields.
                // Case order does not change which code is thrown.
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U059);

                    case BRIVAREN.Constants.ValidationErrorCode.halfWidthNumber:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U060);

                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U061);
                }
            }
        }

        /// <summary>
        /// クレジットカード名義のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateCreditCardUsage(string input)
        {
            try
            {
                // Card usage and card name both map only charactersCount, both to U071.
                // validateCreditCardOwnerName relies on validateCreditCardName for its length
                // check.
                ValidatorCore.validateCreditCardUsage(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U071);
                }
            }
        }

        /// <summary>
        /// クレジットカード名のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateCreditCardName(string input)
        {
            try
            {
                ValidatorCore.validateCreditCardName(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U071);
                }
            }
        }

        /// <summary>
        /// 銀行口座番号のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateBankAccountNumber(string input)
        {
            try
            {
                // The account number maps required and length only; no character-kind error is
                // listed.
                ValidatorCore.validateBankAccountNumber(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U063);

                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U064);
                }
            }
        }

        /// <summary>
        /// 銀行口座名義（姓）のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateBankAccountHolderLastName(string input)
        {
            try
            {
                ValidatorCore.validateBankAccountHolderLastName(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.required:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U065);

                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U066);
                }
            }
        }

        /// <summary>
        /// 銀行口座名義（名）のバリデーション
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateBankAccountHolderFirstName(string input)
        {
            try
            {
                // The holder first name lists no required case, unlike the last-name check above,
                // which maps required to U065.
                ValidatorCore.validateBankAccountHolderFirstName(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.charactersCount:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U067);
                }
            }
        }

        // Checks of the app's newer screens: card holder, auto-charge and student pass application.

        /// <summary>
        /// カード名義人のバリデーション（必須、カード名と同じ長さ）
        /// </summary>
        public static void validateCreditCardOwnerName(string input)
        {
            // IsNullOrWhiteSpace rejects null, empty and spaces-only names before the length
            // check, because validateCreditCardName's switch maps no required case.
            if (string.IsNullOrWhiteSpace(input))
            {
                throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U055); // the card form's "required" message
            }
            // Only the length kind comes out of this call as an ApplicationError, as U071.
            validateCreditCardName(input);
        }

        /// <summary>
        /// カード名義人の電話番号のバリデーション（携帯電話番号と同じ）
        /// </summary>
        public static void validateCreditCardPhoneNumber(string input) => validateMobilePhoneNumber(input);

        /// <summary>
        /// オートチャージの性別のバリデーション（必須）
        /// </summary>
        public static void validateGenderForAutoCharge(string input)
        {
            // IsNullOrEmpty accepts a whitespace-only string, unlike validateCreditCardOwnerName.
            // No comparison with the resource labels is made, so any non-empty value passes.
            if (string.IsNullOrEmpty(input))
            {
                throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U042);
            }
        }

        /// <summary>
        /// メールアドレス(新規登録用、確認入力つき)のバリデーション
        /// </summary>
        public static void validateMobileFenranorMailAddressOnSignUp2(string input, string confirm)
        {
            // Format is checked before the comparison, so a malformed address reports U016 to U019
            // even when it matches its confirmation.
            validateMobileFenranorMailAddressOnSignUp(input);
            // confirm gets no format check of its own; equality with input under current-culture
            // rules is the only rule applied to it. Two values that differ only in letter case
            // compare unequal and give U077.
            if (string.Compare(input, confirm) != 0)
            {
                throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U077);
            }
        }

        /// <summary>
        /// 学校名のバリデーション（必須）
        /// </summary>
        public static void validateSchoolName(string input) => validateRequired(input);

        /// <summary>
        /// 学校住所のバリデーション（必須）
        /// </summary>
        public static void validateSchoolAddress(string input) => validateRequired(input);

        /// <summary>
        /// 生徒住所のバリデーション（必須）
        /// </summary>
        public static void validateStudentAddress(string input) => validateRequired(input);

        /// <summary>
        /// 特記事項のバリデーション（任意の自由記述）
        /// </summary>
        /// <param name="input">入力値</param>
        public static void validateSpecialNote(string input)
        {
            try
            {
                // Only shiftJisConverting is mapped, to U028. Required or length kinds from
                // ValidatorCore, if raised, are absorbed, so an empty note passes.
                ValidatorCore.validateSpecialNote(input);
            }
            catch (ValidationError err)
            {
                switch (err.ErrorCode)
                {
                    case BRIVAREN.Constants.ValidationErrorCode.shiftJisConverting:
                        throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.U028);
                }
            }
        }

        /// <summary>
        /// 卒業予定年月（yyyyMM）のバリデーション（必須、今月から1～14か月以内）
        /// </summary>
        public static void validateGraduationYM(string input)
        {
            // InvariantCulture with the exact pattern accepts only four year digits followed by
            // two month digits. Null, empty, text with separators or a month value of 13 fail
            // here.
            if (!System.DateTime.TryParseExact(input, "yyyyMM", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var ym))
            {
                throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.requestParameterError);
            }
            // DateTime.Today is local, so the result depends on the device's clock and time zone
            // at the moment of the call.
            var now = System.DateTime.Today;
            // The day of the month is ignored; the difference counts calendar months only. In
            // month 11 of year Y, an input for month 2 of year Y+1 gives 1 * 12 + 2 - 11 = 3.
            var months = (ym.Year - now.Year) * 12 + ym.Month - now.Month;
            // The current month gives 0 and is rejected, as are past months, which give negative
            // values. In month 11 of year Y, month 1 of year Y+2 gives 2 * 12 + 1 - 11 = 14, the
            // last accepted value.
            if (months < 1 || months > 14)
            {
                // A parse failure and an out-of-range month share requestParameterError, so the
                // caller cannot tell them apart.
                throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.requestParameterError);
            }
        }

        /// <summary>
        /// Shared by the school name, school address and student address checks. It rejects null,
        /// empty and whitespace-only input with the generic requestParameterError rather than a
        /// field-specific U-code.
        /// </summary>
        private static void validateRequired(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.requestParameterError);
            }
        }
    }
}
