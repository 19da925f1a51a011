/*
 * Converts a charge list query DTO into .NET types. QueryChargeListResult copies the search
 * header, parses the from and to dates, turns a null result count into 0, and wraps each listed
 * entry in a QueryChargeListInfo. Each entry copies its strings as they come, converts Amount to
 * int? and parses ProcessingDate with a date-and-time format. NextSearchIndex is copied as it
 * comes for the caller; nothing here reads it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Java.Text;
using Android.OS;
using JP.Fenmevan.Sppay.Sdk.Dto.Charge;
using JP.Fenmevan.Sppay.Sdk.Enums;

namespace AlnoTec.Services
{
    // 決済処理結果(一覧) 処理結果情報
    public class QueryChargeListInfo
    {
        // 加盟店取引ＩＤ
        public string MerchantTransactionId { get; set; }
        // 取引ＩＤ
        public string TransactionId { get; set; }
        // 端末ＩＤ
        public string TerminalId { get; set; }
        // 加盟店ユーザＩＤ
        public string MerchantUserId { get; set; }
        // アカウント方式
        public string AccountMethod { get; set; }
        // 処理区別
        public string DealType { get; set; }
        // 処理結果区分
        public string Status { get; set; }
        // 決済提供会社処理日時
        public DateTime ProcessingDate { get; set; }
        // 金額
        public int? Amount { get; set; }
        // 承認番号
        public string ApprovalNum { get; set; }

        // 決済処理結果(一覧) 処理結果情報の初期化を行う
        public QueryChargeListInfo()
        {

        }

        // 引数のResultListを用いて決済処理結果(一覧) 処理結果情報の初期化を行う
        // resultList  決済処理結果(一覧) 処理結果情報を格納したクラス
        public QueryChargeListInfo(CSPSearchResultList resultList)
        {
            // 加盟店ユーザＩＤ
            MerchantUserId = resultList.MerchantUserId;
            // 取引ＩＤ
            TransactionId = resultList.TransactionId;
            // 端末ＩＤ
            TerminalId = resultList.TerminalId;
            // 加盟店取引ＩＤ
            MerchantTransactionId = resultList.MerchantTransactionId;
            // アカウント方式
            AccountMethod = resultList.AccountMethod;
            // 処理区別
            DealType = resultList.DealType;
            // 処理結果区分
            Status = resultList.Status;
            // The processing date is set only for non-empty text that exactly matches
            // year-month-day, a space and 24-hour time with seconds, under invariant culture.
            // Anything else, including a date without a time, leaves ProcessingDate at
            // default(DateTime), so that default means missing or unparsable.
            if (!string.IsNullOrEmpty(resultList.ProcessingDate) && DateTime.TryParseExact(resultList.ProcessingDate, "yyyy-MM-dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out DateTime processingDate))
            {
                // 決済提供会社処理日時
                ProcessingDate = processingDate;
            }
            // 金額
            Amount = resultList.Amount?.IntValue();
            // 承認番号
            ApprovalNum = resultList.ApprovalNum;
        }
    }

    // 決済処理結果(一覧)を格納したクラス
    public class QueryChargeListResult : CafisResult
    {
        // 加盟店ID
        public string MerchantId { get; set; }
        // 加盟店ユーザＩＤ
        public string MerchantUserId { get; set; }
        // 検索対象端末ＩＤ
        public string SearchTerminalId { get; set; }
        // 検索対象日時（開始）
        public DateTime SearchDateFrom { get; set; }
        // 検索対象日時（終了）
        public DateTime SearchDateTo { get; set; }
        // 検索結果件数
        public int ResultCount { get; set; }
        // 検索結果
        public List<QueryChargeListInfo> SearchResult { get; set; }
        // 次回検索INDEX
        public string NextSearchIndex { get; set; }

        // 決済処理結果(一覧)を初期化を行う
        public QueryChargeListResult() : base()
        {

        }

        // 引数のResultDtoを用いて決済処理結果(一覧)の初期化を行う
        // resultDto 決済処理結果(一覧)を格納したクラス
        public QueryChargeListResult(CSPChargeQueryListResultDto resultDto) : base(resultDto)
        {
            // 加盟店ID
            MerchantId = resultDto.MerchantId;
            // 加盟店ユーザＩＤ
            MerchantUserId = resultDto.MerchantUserId;
            // 検索対象端末ＩＤ
            SearchTerminalId = resultDto.SearchTerminalId;
            // The search dates use a date-only format, unlike the per-entry processing date, so
            // text that includes a time part fails exact parsing. A parsed date has midnight as
            // its time. On failure SearchDateFrom stays default(DateTime).
            if (!string.IsNullOrEmpty(resultDto.SearchDateFrom) && DateTime.TryParseExact(resultDto.SearchDateFrom, "yyyy-MM-dd", System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out DateTime dateFrom))
            {
                // 検索対象日時（開始）
                SearchDateFrom = dateFrom;
            }
            // Parsed the same way as the start date. SearchDateTo also gets midnight, so it holds
            // the start of the end day, and nothing checks that it is not earlier than
            // SearchDateFrom.
            if (!string.IsNullOrEmpty(resultDto.SearchDateTo) && DateTime.TryParseExact(resultDto.SearchDateTo, "yyyy-MM-dd", System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out DateTime dateTo))
            {
                // 検索対象日時（終了）
                SearchDateTo = dateTo;
            }
            // 検索結果件数
            ResultCount = resultDto.ResultCount?.IntValue() ?? 0;
            // 検索結果
            if (resultDto.SearchResult != null)
            {
                // Creates one QueryChargeListInfo per DTO entry, in the same order, built once by
                // ToList. A null DTO list leaves SearchResult null, and an empty one gives an
                // empty list.
                SearchResult = resultDto.SearchResult.Select(x => new QueryChargeListInfo(x)).ToList();
            }
            // 次回検索INDEX
            NextSearchIndex = resultDto.NextSearchIndex;
        }
    }
}
