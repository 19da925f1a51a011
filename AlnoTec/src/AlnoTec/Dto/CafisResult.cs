/*
 * Holds the outcome fields common to every Cafis operation and converts them from the SDK's
 * JavaBinding result DTO. The DTO constructor parses the processing timestamp and the status code,
 * then copies the message fields and the success flag. Derived result classes chain to it before
 * copying their own fields. The Result flag alone drives both IsTokenExpired and ThrowIfError, so
 * a result with Result false counts as an error whatever StatusCode holds.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using JP.Fenmevan.Sppay.Sdk.Dto;
using AlnoTec.Exceptions;

namespace AlnoTec.Services
{
    /// <summary>
    /// Cafis実行（API呼び出し処理および決済端末連携処理）結果の情報の基底クラスです。
    /// </summary>
    public class CafisResult
    {
        /// <summary>
        /// 処理日時を取得または設定します。
        /// </summary>
        public DateTime? ProcessingDate { get; set; }
        /// <summary>
        /// トランザクションIDを取得または設定します。
        /// </summary>
        public string? TransactionId { get; set; }
        /// <summary>
        /// ステータスコードを取得または設定します。
        /// </summary>
        public int? StatusCode { get; set; }
        /// <summary>
        /// エラーメッセージを取得または設定します。
        /// </summary>
        public string? ErrorMessage { get; set; }
        /// <summary>
        /// 開発者向けエラー説明を取得または設定します。
        /// </summary>
        public string? DevelopmentMessage { get; set; }
        /// <summary>
        /// さらなる情報を取得または設定します。
        /// </summary>
        public string? MoreInfo { get; set; }
        /// <summary>
        /// CAFIS結果の処理結果が成功の場合はtrue、それ以外はfalseを取得または設定します。
        /// </summary>
        public bool Result { get; set; }

        /// <summary>
        /// アクセストークンが失効しているかどうかを取得します。
        /// </summary>
        [SuppressMessage("Design", "CA1031:一般的な例外の種類はキャッチしません", Justification = "Ignore.")]
        public bool IsTokenExpired
        {
            get
            {
                // Only a failed result can report an expired token. DevelopmentMessage must equal
                // "E100001" exactly under ordinal, case-sensitive comparison, and a null message
                // yields false through the ?? fallback.
                if (!Result)
                    return DevelopmentMessage?.Equals("E100001") ?? false;
                return false;
            }
        }

        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        public CafisResult()
        {
        }

        /// <summary>
        /// 処理結果にエラーが存在する場合に、例外throwを行います。
        /// </summary>
        public void ThrowIfError() {
            // Checks only the Result flag and never looks at StatusCode or the messages. The
            // exception receives this instance, so a handler can read those fields from it.
            if (!Result) {
                throw new CafisException(this);
            }
        }

        /// <summary>
        /// 指定された結果のJavaBindingオブジェクトの情報を使用して、オブジェクトを初期化します。
        /// </summary>
        /// <param name="resultDto">結果のJavaBindingオブジェクト。</param>
        public CafisResult(CSPResultDtoBase resultDto)
        {
            // ProcessingDate stays null when the DTO value is null, is empty, or is not exactly in
            // the "yyyy-MM-dd HH:mm:ss" form read with the invariant culture. TryParseExact keeps
            // a malformed value from throwing. For example, a value without the seconds part fails
            // and is dropped. A value that parses has DateTimeKind.Unspecified.
            DateTime? processingDate = null;
            if (!string.IsNullOrEmpty(resultDto.ProcessingDate))
            {
                if (DateTime.TryParseExact(resultDto.ProcessingDate, "yyyy-MM-dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out var date))
                {
                    processingDate = date;
                }
            }
            // A missing Java status code maps to null rather than 0, so callers can tell a missing
            // code from a zero code.
            int? statusCode = null;
            if (resultDto.StatusCode != null)
            {
                statusCode = resultDto.StatusCode.IntValue();
            }

            // All fields are assigned only after both conversions. Result is copied as it is, with
            // no check against StatusCode.
            ProcessingDate = processingDate;
            TransactionId = resultDto.TransactionId;
            StatusCode = statusCode;
            ErrorMessage = resultDto.ErrorMessage;
            DevelopmentMessage = resultDto.DevelopmentMessage;
            MoreInfo = resultDto.MoreInfo;
            Result = resultDto.Result;
        }
    }
}
