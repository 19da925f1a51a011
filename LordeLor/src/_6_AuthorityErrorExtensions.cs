/*
 * Gives _6_AuthorityError values their dialog code, title and message. Code 6 covers authority
 * errors: 6-1 groups four data-access details (register, delete, read, write), and 6-2 stands
 * alone. Each listed member maps to its own code and resource key. Unlisted values fall back to
 * code "6" and key ERRMSG_AUTH.
 */
using System.Text.RegularExpressions;

namespace LordeLor
{
    /// <summary>
    /// 権限エラーに適したメッセージなどを返すための拡張メソッド
    /// </summary>
    public static class _6_AuthorityErrorExtensions
    {
        /// <summary>
        /// エラーコード
        /// 
        /// エラー時に表示される番号
        /// </summary>
        public static string ErrorCode(this _6_AuthorityError code)
        {
            // Each listed member returns its own dashed code; a value matching no case, such as an
            // out-of-range cast, reports the top-level "6".
            switch (code)
            {
                case _6_AuthorityError._6_Authority:
                    return "6";
                case _6_AuthorityError._6_1_DataAccess:
                    return "6-1";
                case _6_AuthorityError._6_1_1_DataRegistration:
                    return "6-1-1";
                case _6_AuthorityError._6_1_2_DataDelete:
                    return "6-1-2";
                case _6_AuthorityError._6_1_3_DataRead:
                    return "6-1-3";
                case _6_AuthorityError._6_1_4_DataWrite:
                    return "6-1-4";
                case _6_AuthorityError._6_2_ScriptExecution:
                    return "6-2";
                default:
                    return "6";
            }
        }

        /// <summary>
        /// エラーダイアログのタイトル
        /// </summary>
        public static string ErrorTitle(this _6_AuthorityError code)
        {
            // The argument is unused, so every authority error shares this title.
            return ResourceLoader.GetString("ERRMSG_AUTH"); // 権限エラー
        }

        /// <summary>
        /// エラーダイアログに表示するメッセージ
        /// </summary>
        public static string ErrorMessage(this _6_AuthorityError code)
        {
            string key;
            // Keys extend ERRMSG_AUTH by level: ACS for 6-1, then REG, DEL, READ or WRITE for its
            // details, and SCR for 6-2.
            switch (code)
            {
                // The top-level member and the default branch share the title's key, so their
                // message and title come from the same resource string.
                case _6_AuthorityError._6_Authority:
                    key = "ERRMSG_AUTH";
                    break;
                case _6_AuthorityError._6_1_DataAccess:
                    key = "ERRMSG_AUTH_ACS";
                    break;
                case _6_AuthorityError._6_1_1_DataRegistration:
                    key = "ERRMSG_AUTH_ACS_REG";
                    break;
                case _6_AuthorityError._6_1_2_DataDelete:
                    key = "ERRMSG_AUTH_ACS_DEL";
                    break;
                case _6_AuthorityError._6_1_3_DataRead:
                    key = "ERRMSG_AUTH_ACS_READ";
                    break;
                case _6_AuthorityError._6_1_4_DataWrite:
                    key = "ERRMSG_AUTH_ACS_WRITE";
                    break;
                case _6_AuthorityError._6_2_ScriptExecution:
                    key = "ERRMSG_AUTH_SCR";
                    break;
                default:
                    key = "ERRMSG_AUTH";
                    break;
            }
            // The resource lookup happens once, after the switch has chosen the key.
            string message = ResourceLoader.GetString(key);
            // Regex.Unescape turns escape sequences in the stored text, such as \n, into real
            // characters for the dialog.
            return Regex.Unescape(message);
        }
    }
}
