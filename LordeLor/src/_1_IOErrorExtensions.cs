/*
 * Turns a _1_IOError value into the three pieces an error dialog shows: a dashed code string, a
 * title and a message. ErrorCode maps each listed member to its code. ErrorMessage maps it to a
 * resource key, loads that string and unescapes it. ErrorTitle ignores the value entirely. Values
 * with no case of their own fall back to code "1" and key ERRMSG_IO.
 */
using System.Text.RegularExpressions;

namespace LordeLor
{
    /// <summary>
    /// 入出力エラーに適したメッセージなどを返すための拡張メソッド
    /// </summary>
    /// <remarks>
    /// プロパティのtype="file"属性のエラー、もしくはengine_exceptionのSystem.IOExceptionに相当するエラー
    /// </remarks>
    public static class _1_IOErrorExtensions
    {
        //入出力
        //詳細1-0-1
        //入出力時のデータの形式または長さが不正です。

        //1-1
        //フォルダ操作時にエラーが発生しました。

        //1-1-1
        //ファイルが存在しません。

        //1-1-2
        //指定された形式のファイルではありません。

        //1-1-3
        //ファイルに書き込める容量がありません。
        //1-1-4
        //フォーマットされていない記憶媒体です。

        /// <summary>
        /// エラーコード
        /// 
        /// エラー時に表示される番号
        /// </summary>
        public static string ErrorCode(this _1_IOError code)
        {
            // Codes nest by dash, so "1-1-3" sits under "1-1", which sits under "1". An unlisted
            // value, such as an enum cast from an out-of-range integer, reports the top-level "1".
            switch (code)
            {
                case _1_IOError._1_IO:
                    return "1";
                case _1_IOError._1_0_1_GeneralReadWrite:
                    return "1-0-1";
                case _1_IOError._1_0_2_EOF:
                    return "1-0-2";
                case _1_IOError._1_1_FileSystem:
                    return "1-1";
                case _1_IOError._1_1_1_FileExist:
                    return "1-1-1";
                case _1_IOError._1_1_2_FileType:
                    return "1-1-2";
                case _1_IOError._1_1_3_FileCapacityOverflow:
                    return "1-1-3";
                case _1_IOError._1_1_4_FileSystemFormat:
                    return "1-1-4";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// エラーダイアログのタイトル
        /// </summary>
        public static string ErrorTitle(this _1_IOError code)
        {
            // The argument is unused, so every IO error shares one title. The same key also serves
            // as the message for _1_IO and the default case.
            return ResourceLoader.GetString("ERRMSG_IO"); // 入出力エラー
        }

        /// <summary>
        /// エラーダイアログに表示するメッセージ
        /// </summary>
        public static string ErrorMessage(this _1_IOError code)
        {
            string key;
            // Only the resource key differs per member; the text itself lives in the resources
            // loaded below.
            switch (code)
            {
                case _1_IOError._1_IO:
                    key = "ERRMSG_IO"; // 入出力エラー
                    break;
                case _1_IOError._1_0_1_GeneralReadWrite:
                    key = "ERRMSG_READ_WRITE"; // 読み込み・書き込み処理中にエラーが発生しました。
                    break;
                case _1_IOError._1_0_2_EOF:
                    key = "ERRMSG_EOF"; // 入出力時のデータの形式または長さが不正です。
                    break;
                case _1_IOError._1_1_FileSystem:
                    key = "ERRMSG_FILE_SYSTEM"; // フォルダ操作時にエラーが発生しました。
                    break;
                case _1_IOError._1_1_1_FileExist:
                    key = "ERRMSG_FILE_NOT_EXIST"; // ファイルが存在しません。
                    break;
                case _1_IOError._1_1_2_FileType:
                    key = "ERRMSG_FILE_TYPE"; // 指定された形式のファイルではありません。
                    break;
                case _1_IOError._1_1_3_FileCapacityOverflow:
                    key = "ERRMSG_FILE_OVERFLOW"; // ファイルに書き込める容量がありません。
                    break;
                case _1_IOError._1_1_4_FileSystemFormat:
                    key = "ERRMSG_FILE_FORMAT"; // フォーマットされていない記憶媒体です。
                    break;
                // Unlisted values get the same generic message as _1_IO instead of throwing.
                default:
                    key = "ERRMSG_IO"; // 入出力エラー
                    break;
            }
            string message = ResourceLoader.GetString(key);
            // Regex.Unescape converts escape sequences stored in the resource text, such as \n,
            // into real characters so they render in the dialog.
            return Regex.Unescape(message);
        }
    }
}
