/*
 * Gives _4_ArgumentError values their dialog code, title and message, following the same shape as
 * the other error families. ErrorCode maps each listed member to a dashed code. ErrorMessage picks
 * a resource key, loads it and unescapes it. ErrorTitle ignores the value. Unlisted values fall
 * back to code "4" and key ERRMSG_ARG.
 */
using System.Text.RegularExpressions;

namespace LordeLor
{
    /// <summary>
    /// パラメータエラーに適したメッセージなどを返すための拡張メソッド
    /// </summary>
    public static class _4_ArgumentErrorExtensions
    {
        //パラメータ
        //詳細4
        //機器やリーダーに設定されている値が不正です。

        //4-1
        //固定文字数の中にカンマの指定があります。

        //4-2
        //指定された文字列の形式と不一致です。

        //4-2-1
        //変数名の形式が規定と違います。

        //4-2-2
        //URLの形式が規定と違います。

        //4-2-3
        //UUIDの形式が規定と違います。

        //4-2-4
        //ファイル名の形式が規定と違います。

        //4-3
        //配列外の値が参照されました

        /// <summary>
        /// エラーコード
        /// 
        /// エラー時に表示される番号
        /// </summary>
        public static string ErrorCode(this _4_ArgumentError code)
        {
            // 4-2 has four detail codes, 4-2-1 through 4-2-4, while 4-1 and 4-3 have none; any
            // other value reports "4".
            switch (code)
            {
                case _4_ArgumentError._4_Argument:
                    return "4";
                case _4_ArgumentError._4_1_ArgumentRange:
                    return "4-1";
                case _4_ArgumentError._4_2_ArgumentFormat:
                    return "4-2";
                case _4_ArgumentError._4_2_1_FormatVariable:
                    return "4-2-1";
                case _4_ArgumentError._4_2_2_FormatURL:
                    return "4-2-2";
                case _4_ArgumentError._4_2_3_FormatUUID:
                    return "4-2-3";
                case _4_ArgumentError._4_2_4_FormatFileName:
                    return "4-2-4";
                case _4_ArgumentError._4_3_ArrayRange:
                    return "4-3";
                default:
                    return "4";
            }
        }

        /// <summary>
        /// エラーダイアログのタイトル
        /// </summary>
        public static string ErrorTitle(this _4_ArgumentError code)
        {
            // The argument is unused, so all parameter errors share one title. This key is also
            // the message key for _4_Argument and the default branch.
            return ResourceLoader.GetString("ERRMSG_ARG"); // パラメータエラー
        }

        /// <summary>
        /// エラーダイアログに表示するメッセージ
        /// </summary>
        public static string ErrorMessage(this _4_ArgumentError code)
        {
            string key;
            // Key names shorten the member names: RNG for range, FRM for format and ARRY_RNG for
            // array range, with a suffix per format detail.
            switch (code)
            {
                case _4_ArgumentError._4_Argument:
                    key = "ERRMSG_ARG"; // 機器やリーダーに設定されている値が不正です。
                    break;
                case _4_ArgumentError._4_1_ArgumentRange:
                    key = "ERRMSG_ARG_RNG"; // 固定文字数の中にカンマの指定があります。
                    break;
                case _4_ArgumentError._4_2_ArgumentFormat:
                    key = "ERRMSG_ARG_FRM"; // 指定された文字列の形式と不一致です。
                    break;
                case _4_ArgumentError._4_2_1_FormatVariable:
                    key = "ERRMSG_ARG_FRM_VAL"; // 変数名の形式が規定と違います。
                    break;
                case _4_ArgumentError._4_2_2_FormatURL:
                    key = "ERRMSG_ARG_FRM_URL"; // URLの形式が規定と違います。
                    break;
                case _4_ArgumentError._4_2_3_FormatUUID:
                    key = "ERRMSG_ARG_FRM_UUID"; // UUIDの形式が規定と違います。
                    break;
                case _4_ArgumentError._4_2_4_FormatFileName:
                    key = "ERRMSG_ARG_FRM_FLNM"; // ファイル名の形式が規定と違います。
                    break;
                case _4_ArgumentError._4_3_ArrayRange:
                    // The inline note here describes the expected text of this key; the header
                    // list above gives a different wording for 4-3, and the displayed text is
                    // whatever the resource holds.
                    key = "ERRMSG_ARG_ARRY_RNG"; // parameterタグの順番とサーバ側で取得しようとした順番が違います
                    break;
                // Unlisted values get the general parameter message instead of throwing.
                default:
                    key = "ERRMSG_ARG";
                    break;
            }
            string message = ResourceLoader.GetString(key);
            // Unescape converts stored sequences such as \n into real characters before display.
            return Regex.Unescape(message);
        }
    }
}
