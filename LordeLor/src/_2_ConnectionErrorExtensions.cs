/*
 * Maps _2_ConnectionError values to the dialog's code, title and message, and also maps HTTP
 * status numbers into that enum. A typical path is HTTPStatusError(404) giving _2_10_HTTP_404;
 * ErrorCode then returns "2-10-404", and ErrorMessage loads ERRMSG_CON_HTTP_404 and unescapes it.
 * HTTP members share the "2-10-" prefix followed by the status number. Values without a case fall
 * back to code "2" and key ERRMSG_CON, which is also the key ErrorTitle uses for every value.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace LordeLor
{
    /// <summary>
    /// 通信エラーに適したメッセージなどを返すための拡張メソッド
    /// </summary>
    public static class _2_ConnectionErrorExtensions
    {
        //通信
        //詳細2
        //通信エラーが発生しました。
        //2-0
        //通信時に未定義のエラーが発生しました。
        //2-2
        //通信接続後のリソースの取得に失敗しました。
        //2-5
        //通信可能なネットワーク環境（圏外ではないか）を確認すると解消する場合があります。

        //2-7
        //通信中に時間がかかりすぎている。

        //2-8
        //ユーザによる通信操作が取消されました。
        //2-9
        //アプリケーションの制御処理によって通信が中断されました。

        //2-10-xxx
        //サーバにアクセスしましたが応答がありません。

        //2-13
        //スマートフォン機能、携帯電話専用のブラウザのURLに不正な組み合わせがあります。

        //2-14
        //SSLエラーが発生し、通信処理が中断しました。

        /// <summary>
        /// エラーコード
        /// 
        /// エラー時に表示される番号
        /// </summary>
        public static string ErrorCode(this _2_ConnectionError code)
        {
            // The result is the string shown to the user, so each branch must keep the
            // dash-separated category-detail form that the other error families use.
            switch (code)
            {
                // The top-level category and the default branch both yield "2", so an unlisted
                // member cannot be told apart from the general case by its code alone.
                case _2_ConnectionError._2_Connection:
                    return "2";
                case _2_ConnectionError._2_0_Undefined:
                    return "2-0";
                case _2_ConnectionError._2_2_UnableToObtainResource:
                    return "2-2";
                // Codes in this family are not contiguous: only 0, 2, 5, 7, 8, 9, 10, 13 and 14
                // have members in this switch.
                case _2_ConnectionError._2_5_OutOfNetwork:
                    return "2-5";
                case _2_ConnectionError._2_7_Timeout:
                    return "2-7";
                case _2_ConnectionError._2_8_UserCanceled:
                    return "2-8";
                case _2_ConnectionError._2_9_SystemCanceled:
                    return "2-9";
                case _2_ConnectionError._2_13_SelfMode:
                    return "2-13";
                case _2_ConnectionError._2_14_SSLError:
                    return "2-14";
                // The bare HTTP member returns "2-10-" with a trailing dash, the prefix that the
                // specific status members extend.
                case _2_ConnectionError._2_10_HTTP:
                    return "2-10-";
                // Status -1 appended to the "2-10-" prefix gives a double dash, "2-10--1".
                case _2_ConnectionError._2_10_HTTP__1:
                    return "2-10--1";
                // Every status member below follows the same rule: "2-10-" followed by the status
                // number, e.g. 503 becomes "2-10-503".
                case _2_ConnectionError._2_10_HTTP_100:
                    return "2-10-100";
                case _2_ConnectionError._2_10_HTTP_400:
                    return "2-10-400";
                case _2_ConnectionError._2_10_HTTP_401:
                    return "2-10-401";
                case _2_ConnectionError._2_10_HTTP_403:
                    return "2-10-403";
                case _2_ConnectionError._2_10_HTTP_404:
                    return "2-10-404";
                case _2_ConnectionError._2_10_HTTP_405:
                    return "2-10-405";
                case _2_ConnectionError._2_10_HTTP_406:
                    return "2-10-406";
                case _2_ConnectionError._2_10_HTTP_407:
                    return "2-10-407";
                case _2_ConnectionError._2_10_HTTP_408:
                    return "2-10-408";
                case _2_ConnectionError._2_10_HTTP_409:
                    return "2-10-409";
                case _2_ConnectionError._2_10_HTTP_410:
                    return "2-10-410";
                case _2_ConnectionError._2_10_HTTP_411:
                    return "2-10-411";
                case _2_ConnectionError._2_10_HTTP_412:
                    return "2-10-412";
                case _2_ConnectionError._2_10_HTTP_413:
                    return "2-10-413";
                case _2_ConnectionError._2_10_HTTP_414:
                    return "2-10-414";
                case _2_ConnectionError._2_10_HTTP_415:
                    return "2-10-415";
                case _2_ConnectionError._2_10_HTTP_500:
                    return "2-10-500";
                case _2_ConnectionError._2_10_HTTP_501:
                    return "2-10-501";
                case _2_ConnectionError._2_10_HTTP_502:
                    return "2-10-502";
                case _2_ConnectionError._2_10_HTTP_503:
                    return "2-10-503";
                case _2_ConnectionError._2_10_HTTP_504:
                    return "2-10-504";
                case _2_ConnectionError._2_10_HTTP_505:
                    return "2-10-505";
                // Unlike the other 2-10 members, this one returns "2-10" with no trailing dash, so
                // its code has the same depth as the other detail codes.
                case _2_ConnectionError._2_10_FeliCa_HTTP:
                    return "2-10";
                // Integers cast to the enum that match no member land here and report the
                // top-level "2".
                default:
                    return "2";
            }
        }

        /// <summary>
        /// エラーダイアログのタイトル
        /// </summary>
        public static string ErrorTitle(this _2_ConnectionError code)
        {
            // The argument is unused, so every connection error shares this title.
            return ResourceLoader.GetString("ERRMSG_CON"); // 通信エラー
        }

        /// <summary>
        /// エラーダイアログに表示するメッセージ
        /// </summary>
        public static string ErrorMessage(this _2_ConnectionError code)
        {
            string key;
            // Each member maps to its own resource key; the inline comments show the text expected
            // for each key.
            switch (code)
            {
                case _2_ConnectionError._2_Connection:
                    key = "ERRMSG_CON"; // 通信エラーが発生しました。
                    break;
                case _2_ConnectionError._2_0_Undefined:
                    key = "ERRMSG_CON_0"; // 通信時に未定義のエラーが発生しました。
                    break;
                case _2_ConnectionError._2_2_UnableToObtainResource:
                    key = "ERRMSG_CON_2"; // 通信接続後のリソースの取得に失敗しました。
                    break;
                case _2_ConnectionError._2_5_OutOfNetwork:
                    key = "ERRMSG_CON_5"; // 通信可能なネットワーク環境（圏外ではないか）を確認すると解消する場合があります。
                    break;
                case _2_ConnectionError._2_7_Timeout:
                    key = "ERRMSG_CON_7"; // 通信中に時間がかかりすぎている。
                    break;
                case _2_ConnectionError._2_8_UserCanceled:
                    key = "ERRMSG_CON_8"; // ユーザによる通信操作が取消されました。
                    break;
                case _2_ConnectionError._2_9_SystemCanceled:
                    key = "ERRMSG_CON_9"; // アプリケーションの制御処理によって通信が中断されました。
                    break;
                case _2_ConnectionError._2_13_SelfMode:
                    key = "ERRMSG_CON_13"; // スマートフォン機能、携帯電話専用のブラウザのURLに不正な組み合わせがあります。
                    break;
                case _2_ConnectionError._2_14_SSLError:
                    key = "ERRMSG_CON_14"; // SSLエラーが発生し、通信処理が中断しました。
                    break;
                // The HTTP keys follow the pattern ERRMSG_CON_HTTP plus an underscore and the
                // status, with a double underscore for -1. Although the inline comments repeat one
                // sentence, each status has a separate key, so the resources can give each status
                // its own text.
                case _2_ConnectionError._2_10_HTTP:
                    key = "ERRMSG_CON_HTTP"; // サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP__1:
                    key = "ERRMSG_CON_HTTP__1"; // サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                // Keys from here through 505 follow the same pattern, so a new status needs a
                // matching enum member, a code branch, a key branch here and a resource entry.
                case _2_ConnectionError._2_10_HTTP_100:
                    key = "ERRMSG_CON_HTTP_100"; // サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_400:
                    key = "ERRMSG_CON_HTTP_400"; // サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_401:
                    key = "ERRMSG_CON_HTTP_401"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_403:
                    key = "ERRMSG_CON_HTTP_403"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_404:
                    key = "ERRMSG_CON_HTTP_404"; // サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_405:
                    key = "ERRMSG_CON_HTTP_405"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_406:
                    key = "ERRMSG_CON_HTTP_406"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_407:
                    key = "ERRMSG_CON_HTTP_407"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_408:
                    key = "ERRMSG_CON_HTTP_408"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_409:
                    key = "ERRMSG_CON_HTTP_409"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_410:
                    key = "ERRMSG_CON_HTTP_410"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_411:
                    key = "ERRMSG_CON_HTTP_411"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_412:
                    key = "ERRMSG_CON_HTTP_412"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_413:
                    key = "ERRMSG_CON_HTTP_413"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_414:
                    key = "ERRMSG_CON_HTTP_414"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_415:
                    key = "ERRMSG_CON_HTTP_415"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_500:
                    key = "ERRMSG_CON_HTTP_500"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_501:
                    key = "ERRMSG_CON_HTTP_501"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_502:
                    key = "ERRMSG_CON_HTTP_502"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_503:
                    key = "ERRMSG_CON_HTTP_503"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_504:
                    key = "ERRMSG_CON_HTTP_504"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                case _2_ConnectionError._2_10_HTTP_505:
                    key = "ERRMSG_CON_HTTP_505"; //サーバにアクセスしましたが、レスポンスがありませんでした。
                    break;
                // This member uses a key outside the ERRMSG_CON family even though its code is in
                // category 2.
                case _2_ConnectionError._2_10_FeliCa_HTTP:
                    key = "ERRMSG_FELICA_HTTP"; // FeliCaへの書き込みが失敗しました。
                    break;
                // Unlisted members get the generic connection message, the same key ErrorTitle
                // uses.
                default:
                    key = "ERRMSG_CON";
                    break;
            }
            // The text is looked up only after the switch picks the key, so a single GetString
            // call serves every branch.
            string message = ResourceLoader.GetString(key);
            // Unescape turns stored escape sequences such as \n into real characters before the
            // text reaches the dialog.
            return Regex.Unescape(message);
        }


        /// <summary>
        /// Entry point for converting a raw status number into this enum. Its result is meant to be
        /// passed to ErrorCode and ErrorMessage above.
        /// </summary>
        public static _2_ConnectionError HTTPStatusError(int statusCode)
        {
            switch (statusCode)
            {
                // -1 has its own member, which is how a negative value reaches "2-10--1" instead
                // of the undefined fallback.
                case -1: // CookieException
                    return _2_ConnectionError._2_10_HTTP__1;
                // 100 is the only status below 400 with a member; any other 1xx, 2xx or 3xx value
                // falls through to the undefined result.
                case 100:
                    return _2_ConnectionError._2_10_HTTP_100;
                // Only 400, 401 and 403 through 415 are matched in the 4xx range; 402, or anything
                // above 415, falls through.
                case 400:
                    return _2_ConnectionError._2_10_HTTP_400;
                case 401:
                    return _2_ConnectionError._2_10_HTTP_401;
                case 403:
                    return _2_ConnectionError._2_10_HTTP_403;
                case 404:
                    return _2_ConnectionError._2_10_HTTP_404;
                case 405:
                    return _2_ConnectionError._2_10_HTTP_405;
                case 406:
                    return _2_ConnectionError._2_10_HTTP_406;
                case 407:
                    return _2_ConnectionError._2_10_HTTP_407;
                case 408:
                    return _2_ConnectionError._2_10_HTTP_408;
                case 409:
                    return _2_ConnectionError._2_10_HTTP_409;
                case 410:
                    return _2_ConnectionError._2_10_HTTP_410;
                case 411:
                    return _2_ConnectionError._2_10_HTTP_411;
                case 412:
                    return _2_ConnectionError._2_10_HTTP_412;
                case 413:
                    return _2_ConnectionError._2_10_HTTP_413;
                case 414:
                    return _2_ConnectionError._2_10_HTTP_414;
                case 415:
                    return _2_ConnectionError._2_10_HTTP_415;
                // 500 through 505 are matched one by one; other 5xx values fall through.
                case 500:
                    return _2_ConnectionError._2_10_HTTP_500;
                case 501:
                    return _2_ConnectionError._2_10_HTTP_501;
                case 502:
                    return _2_ConnectionError._2_10_HTTP_502;
                case 503:
                    return _2_ConnectionError._2_10_HTTP_503;
                case 504:
                    return _2_ConnectionError._2_10_HTTP_504;
                case 505:
                    return _2_ConnectionError._2_10_HTTP_505;
            }

            // Statuses not listed become _2_0_Undefined ("2-0", ERRMSG_CON_0), not the generic
            // _2_10_HTTP member. For example, 402 reports "2-0".
            return _2_ConnectionError._2_0_Undefined;
        }
    }
}
