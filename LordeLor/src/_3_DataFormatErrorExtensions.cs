/*
 * Gives _3_DataFormatError values their dialog code, title and message. ErrorCode maps each listed
 * member to a dashed code. ErrorMessage picks a resource key, loads it and unescapes it.
 * ErrorTitle returns one title for all values. Unlisted values fall back to code "3" and key
 * ERRMSG_DATA_FORMAT.
 */
using System.Text.RegularExpressions;

namespace LordeLor
{
    /// <summary>
    /// データ形式エラーに適したメッセージなどを返すための拡張メソッド
    /// </summary>
    public static class _3_DataFormatErrorExtensions
    {
        //データ
        //詳細3
        //表示・通信データの形式が不正です。
        //サーバ側のサービスが対応していないデータを受けました。
        //3-1
        //サーバから受信したXMLの解析に失敗しました。

        //3-2
        //サーバから受信したHTML/CSS/Javascriptの解析に失敗しました。

        //3-3
        //サーバから受信したコンテンツの解析に失敗しました。

        //3-3-1
        //ファイルの署名情報に不正があります。

        //3-3-2
        //コマンド番号に対応する処理がありません

        /// <summary>
        /// エラーコード
        /// 
        /// エラー時に表示される番号
        /// </summary>
        public static string ErrorCode(this _3_DataFormatError code)
        {
            // Codes nest by dash: "3-3-1" and "3-3-2" are details of "3-3". Each listed member
            // gets its own code, and anything else reports "3".
            switch (code)
            {
                case _3_DataFormatError._3_DataFormat:
                    return "3";
                case _3_DataFormatError._3_1_VariableSet:
                    return "3-1";
                case _3_DataFormatError._3_2_VariableSetList:
                    return "3-2";
                case _3_DataFormatError._3_3_Contents:
                    return "3-3";
                case _3_DataFormatError._3_3_1_ContentsSignature:
                    return "3-3-1";
                case _3_DataFormatError._3_3_2_ContentsCommandNumber:
                    return "3-3-2";
                default:
                    return "3";
            }
        }

        /// <summary>
        /// エラーダイアログのタイトル
        /// </summary>
        public static string ErrorTitle(this _3_DataFormatError code)
        {
            // The argument is unused; this key is also the message key for _3_DataFormat and for
            // unlisted values, so the title and that message come from the same resource.
            return ResourceLoader.GetString("ERRMSG_DATA_FORMAT"); // データ形式エラー
        }

        /// <summary>
        /// エラーダイアログに表示するメッセージ
        /// </summary>
        public static string ErrorMessage(this _3_DataFormatError code)
        {
            string key;
            // Each key follows the member's code level, e.g. 3-3-1 maps to ERRMSG_DATA_CNT_SGN, a
            // more specific key under ERRMSG_DATA_CNT.
            switch (code)
            {
                case _3_DataFormatError._3_DataFormat:
                    key = "ERRMSG_DATA_FORMAT"; // 表示・通信データの形式が不正です。
                    break;
                case _3_DataFormatError._3_1_VariableSet:
                    key = "ERRMSG_DATA_VAR_COL"; // サーバから受信したXMLの解析に失敗しました。
                    break;
                case _3_DataFormatError._3_2_VariableSetList:
                    key = "ERRMSG_DATA_VAR_LST"; // サーバから受信したHTML/CSS/Javascriptの解析に失敗しました。
                    break;
                case _3_DataFormatError._3_3_Contents:
                    key = "ERRMSG_DATA_CNT"; // サーバから受信したコンテンツの解析に失敗しました。
                    break;
                case _3_DataFormatError._3_3_1_ContentsSignature:
                    key = "ERRMSG_DATA_CNT_SGN"; // ファイルの署名情報に不正があります。
                    break;
                case _3_DataFormatError._3_3_2_ContentsCommandNumber:
                    key = "ERRMSG_DATA_CNT_CMDNO"; // コマンド番号に対応する処理がありません
                    break;
                // Unlisted values show the general format message instead of throwing.
                default:
                    key = "ERRMSG_DATA_FORMAT";
                    break;
            }
            string message = ResourceLoader.GetString(key);
            // Escape sequences stored in the resource text, such as \n, become real characters
            // here.
            return Regex.Unescape(message);
        }
    }
}
