using System;
using BRIVAREN.Response;

namespace BRIVAREN.Exception
{
    /// <summary>
    /// MESIAからのレスポンスOnMessageで例外外になる可能性のあるメッセージを定義
    /// </summary>
    public class ServerIFOnMessageException : System.Exception
    {
        /// <summary>
        /// サーバーからのレスポンスパラメーター
        /// </summary>
        public MsMessageResponseData MessageResponseData { get; set; }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ServerIFOnMessageException()
        {
            // 初期化しない
        }

    }
}
