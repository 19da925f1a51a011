/*
 * Carries a display message for a usage-history chip error in its own read-only property.
 * System.Exception.Message keeps its default text.
 */
using System;

namespace BRIVAREN.Exception
{
    /// <summary>
    /// 利用明細取得時に、利用明細チップ用のエラーが発生した場合の例外
    /// ユーザーにエラーメッセージを表示する必要があり、何のエラーで発生しているか知る必要があるので、
    /// エラーメッセージをプロパティで持っている。
    /// </summary>
    public class SFHistoryException : System.Exception
    {
        public string SFHistoryErrorMessage { get; }

        public SFHistoryException(string errorMessage)
        {
            SFHistoryErrorMessage = errorMessage;
        }
    }
}
