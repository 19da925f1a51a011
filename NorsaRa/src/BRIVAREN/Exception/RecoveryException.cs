/*
 * Carries the result of a recovery status check through an exception, so a catch site can inspect
 * both the nullable result code and the full server response. Both setters are private, so the
 * values are fixed at construction. Neither value is validated, and either may be null.
 */
using BRIVAREN.WebAPI.CheckGenerallyProgress;
using BRIVAREN.WebAPI;
using System;
using BRIVAREN.WebAPI.Constants;

namespace BRIVAREN.Exception
{
    /// <summary>
    /// リカバリ処理の状態確認結果を保持するExceptionクラス
    /// </summary>
    public class RecoveryException : System.Exception
    {
        /// <summary>
        /// WebサービスのResultCode
        /// </summary>
        public WebAPIResultCode? ResultCode { get; private set; }

        /// <summary>
        /// サーバーからのレスポンス内容
        /// </summary>
        public WebAPIResponse<ResponsePayload> Response { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="resultCode">WebサービスのResultCode</param>
        /// <param name="response">サーバーからのレスポンス内容</param>
        public RecoveryException(WebAPIResultCode? resultCode, WebAPIResponse<ResponsePayload> response)
        {
            ResultCode = resultCode;
            Response = response;
        }
    }
}
