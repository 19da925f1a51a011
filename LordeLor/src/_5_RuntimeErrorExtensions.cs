/*
 * Maps each runtime error value to three things shown in an error dialog: a code, a title and a
 * localized message. Each is given by its own extension method on _5_RuntimeError. ErrorCode
 * returns a dash-separated string that follows the numbering in the enum names, so
 * _5_2_1_StackEmpty gives "5-2-1". ErrorTitle returns the same title for every value, while
 * ErrorMessage picks a resource key for each value, loads it through ResourceLoader and unescapes
 * it. The methods share no state and can be called in any order.
 */
using System.Text.RegularExpressions;

namespace LordeLor
{
    /// <summary>
    /// 実行エラーに適したメッセージなどを返すための拡張メソッド
    /// </summary>
    public static class _5_RuntimeErrorExtensions
    {
        //実行環境や表示処理
        //詳細5
        //サーバから受信したデータに不正がありました。
        //スクリプトで利用する変数・関数の指定に誤りがありました。

        //5-1
        //参照先プロパティ整合性誤りが発生しました。

        //5-1-1
        //参照先プロパティに代入元の型に対応する変数の型がない

        //5-1-2
        //参照されたObjectが存在しません。

        //5-2
        //スタック操作でエラーが発生しました。

        //5-2-1
        //対象が空スタック

        //5-2-2
        //対象がスタックオーバーフロー

        //5-2-3
        //対象が的外れのスタック型

        //5-3
        //リスト操作でエラーが発生しました。

        //5-3-1
        //5-3-2
        //5-4
        //文字から数値へ変換できない場合。

        /// <summary>
        /// エラーコード
        /// 
        /// エラー時に表示される番号
        /// </summary>
        public static string ErrorCode(this _5_RuntimeError code)
        {
            // Unknown values fall back to "5".
            switch (code)
            {
                // The top-level value and the default branch both return "5", so the code alone
                // cannot tell a plain runtime error apart from a value that has no case here.
                case _5_RuntimeError._5_Runtime:
                    return "5";
                case _5_RuntimeError._5_1_Attribute:
                    return "5-1";
                case _5_RuntimeError._5_1_1_AttributeVariableNotExist:
                    return "5-1-1";
                case _5_RuntimeError._5_1_2_AttributeObjectNotExist:
                    return "5-1-2";
                case _5_RuntimeError._5_2_Stack:
                    return "5-2";
                case _5_RuntimeError._5_2_1_StackEmpty:
                    return "5-2-1";
                case _5_RuntimeError._5_2_2_StackOverflow:
                    return "5-2-2";
                case _5_RuntimeError._5_2_3_StackDataType:
                    return "5-2-3";
                case _5_RuntimeError._5_3_List:
                    return "5-3";
                // 5-3-1 and 5-3-2 return different codes, so the dialog can still tell them apart
                // if their resource texts turn out to be the same.
                case _5_RuntimeError._5_3_1_ListStatus:
                    return "5-3-1";
                case _5_RuntimeError._5_3_2_ListRange:
                    return "5-3-2";
                // A value added to the enum needs a case both here and in ErrorMessage; otherwise
                // it shows "5" with the ERRMSG_RUN text.
                case _5_RuntimeError._5_4_StringToInt:
                    return "5-4";
                default:
                    return "5";
            }
        }

        /// <summary>
        /// エラーダイアログのタイトル
        /// </summary>
        public static string ErrorTitle(this _5_RuntimeError code)
        {
            // The title key ERRMSG_RUN_ERROR differs from the message key for the top-level code,
            // which is ERRMSG_RUN. The two are separate resources.
            return ResourceLoader.GetString("ERRMSG_RUN_ERROR"); // 実行エラー
        }

        /// <summary>
        /// エラーダイアログに表示するメッセージ
        /// </summary>
        public static string ErrorMessage(this _5_RuntimeError code)
        {
            // Every branch assigns a key, default included, so GetString below is always called
            // with one of the listed keys.
            string key;
            switch (code)
            {
                case _5_RuntimeError._5_Runtime:
                    key = "ERRMSG_RUN"; // サーバから受信したデータに不正がありました。
                    break;
                // The keys share prefixes that follow the code tree: ERRMSG_RUN_PROP for 5-1,
                // ERRMSG_RUN_STK for 5-2 and ERRMSG_RUN_LST for 5-3.
                case _5_RuntimeError._5_1_Attribute:
                    key = "ERRMSG_RUN_PROP"; // 参照先プロパティ整合性誤りが発生しました。
                    break;
                case _5_RuntimeError._5_1_1_AttributeVariableNotExist:
                    key = "ERRMSG_RUN_PROP_VAL"; // 参照先プロパティに代入元の型に対応する変数の型がない
                    break;
                case _5_RuntimeError._5_1_2_AttributeObjectNotExist:
                    key = "ERRMSG_RUN_PROP_OBJ"; // 参照されたObjectが存在しません。
                    break;
                case _5_RuntimeError._5_2_Stack:
                    key = "ERRMSG_RUN_STK"; // スタック操作でエラーが発生しました。
                    break;
                case _5_RuntimeError._5_2_1_StackEmpty:
                    key = "ERRMSG_RUN_STK_EMP"; // 対象が空スタック
                    break;
                case _5_RuntimeError._5_2_2_StackOverflow:
                    key = "ERRMSG_RUN_STK_OVER"; // 対象がスタックオーバーフロー
                    break;
                case _5_RuntimeError._5_2_3_StackDataType:
                    key = "ERRMSG_RUN_STK_TYPE"; // 対象が的外れのスタック型
                    break;
                case _5_RuntimeError._5_3_List:
                    key = "ERRMSG_RUN_LST"; // リスト操作でエラーが発生しました。
                    break;
                case _5_RuntimeError._5_3_1_ListStatus:
                    // 5-3-1 and 5-3-2 have separate keys, even though the comments next to them
                    // give the same text.
                    key = "ERRMSG_RUN_LST_STS"; // スクリプトで利用する変数・関数の指定に誤りがありました。
                    break;
                case _5_RuntimeError._5_3_2_ListRange:
                    key = "ERRMSG_RUN_LST_RNG"; // スクリプトで利用する変数・関数の指定に誤りがありました。
                    break;
                case _5_RuntimeError._5_4_StringToInt:
                    key = "ERRMSG_RUN_STRNG_INT"; // 文字から数値へ変換できない場合。
                    break;
                // Values with no case, such as an integer cast into the enum, fall back to the
                // top-level key. They get the same message as _5_Runtime instead of an error.
                default:
                    key = "ERRMSG_RUN";
                    break;
            }
            string message = ResourceLoader.GetString(key);
            // Escape sequences in the resource text are turned into real characters.
            return Regex.Unescape(message);
        }
    }
}
