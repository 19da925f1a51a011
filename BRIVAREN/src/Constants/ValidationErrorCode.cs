/*
 * Lists the reasons an input value can fail validation, each summed up in its Japanese summary.
 * They run from a missing required value, through Shift_JIS conversion and length limits, to
 * width, character-set, date and month-range rules.
 */
namespace BRIVAREN.Constants
{
    /// <summary>
    /// With no explicit values the seventeen members are numbered 0 to 16 in order, so required is
    /// 0 and allowedCharacters is 16. Inserting a member shifts every later number.
    /// </summary>
    public enum ValidationErrorCode
    {
        /// <summary>全てバリデーションに共通。必須入力です。</summary>
        required,

        /// <summary>半全変換です。</summary>
        shiftJisConverting,

        /// <summary>byteLengthが超えています。</summary>
        shiftJisByteLength,

        /// <summary>入力可能な文字数を超えています。</summary>
        charactersCount,

        /// <summary>全角は入力できません。</summary>
        halfWidth,

        /// <summary>半角は入力できません。</summary>
        fullWidth,

        /// <summary>全角カタカナ、「ー」で入力してください。</summary>
        fullWidthKatakana,

        /// <summary>未来の日付は入力できません。</summary>
        futureDate,

        /// <summary>1900年1月1日以降を入力してください。</summary>
        before_1900_01_01,

        /// <summary>半角数字で入力してください。</summary>
        halfWidthNumber,

        /// <summary>半角英数字で入力してください。</summary>
        halfWidthAlphanumeric,

        /// <summary>半角英数字・指定の記号で入力してください。</summary>
        halfWidthAlphanumericsAndAllowedCharacters,

        /// <summary>「＠」はご利用できません。</summary>
        numberOfAtmark,

        /// <summary>1～12 を入力してください。</summary>
        monthRange,

        /// <summary>半角英数字2種類以上で入力してください。</summary>
        atLeast2TypesOf,

        /// <summary>「半角英字1文字以上」と「半角数字1文字以上」を含めて入力してください。</summary>
        mixedAlphanumeric,

        /// <summary>許可されていない文字が含まれています。</summary>
        allowedCharacters
    }
}
