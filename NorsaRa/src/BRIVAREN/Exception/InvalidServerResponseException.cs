/*
 * Carries the text for an error dialog about an invalid server response. The text is settable
 * after construction, and System.Exception.Message keeps its default value.
 */
using System;

namespace BRIVAREN.Exception
{
    /// <summary>
    /// SignalRサーバからのレスポンスに異常があることを表す例外
    /// </summary>
    public class InvalidServerResponseException : System.Exception
    {
        /// <summary>
        /// エラーダイアログに表示するメッセージ
        /// </summary>
        public string ErrorDialogMessage { get; set; }

        public InvalidServerResponseException(string errorDialogMessage)
        {
            ErrorDialogMessage = errorDialogMessage;
        }
    }
}
