/*
 * Date rules shared by the ticket purchase screens. Month-based terms are recognised by their
 * code, and the nominal end date is computed from the start date and the month count.
 * ValidateEndDate accepts an end date that equals that nominal date or falls in the window set by
 * the term's lower and upper adjustment days. The bus student pass check depends on the global
 * AppState commuter pass mode as well as on the server response.
 */
using System;
using BRIVAREN.WebAPI.GetPassInfo;
using BRIVAREN.Models;
using BRIVAREN.Util;

namespace NorsaRa.Utils
{
    /// <summary>
    /// 乗車券購入、通学定期購入、定期再発行予約共通の購入期間選択ユーティリティ
    /// </summary>
    public static class TicketPurchaseDateSelectUtil
    {
        /// <summary>
        /// 通学定期（バス）かどうか
        /// </summary>
        /// <param name="getPassInfoResponse">GetPassInfo APIサーバーレスポンス</param>
        /// <returns></returns>
        public static bool IsBusStudentPass(BRIVAREN.WebAPI.GetPassInfo.ResponsePayload getPassInfoResponse)
        {
            // busPassBuyInfo is read only in bus mode, so outside that mode the response's bus
            // info is never touched.
            if (AppState.GetInstance().CommuterPassMode != AppState.CommuterPassModeState.Bus)
            {
                return false;
            }

            return getPassInfoResponse.busPassBuyInfo.SchoolPassType == "2";
        }

        /// <summary>
        /// 定期の期間か
        /// </summary>
        /// <param name="term">期間</param>
        /// <returns></returns>
        public static bool IsMonthlyTicketTerm(TermCandidateInfo term)
        {
            // 定期の期間は、期間１（か月）、期間３（か月）、期間６（か月）、期間１２（か月）のいずれか
            switch (term.Code)
            {
                // Codes must match exactly as strings, so "01" or "24" are not month terms.
                case "1":
                case "3":
                case "6":
                case "12":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 終了日時の調整、計算用の終了日時を返す（） ※期間が1か月~12か月の場合に使う
        /// 選択期間＋開始日そのままの終了日を返すが、月初に合わせると１ヶ月加算され終了日の翌日を返してしまうため、月初に合わせた時は１日引いたものを返す
        /// 例：開始日が「3/1」の場合、終了日は「4/1」になるので「3/31」として計算　※( プリカアプリ再現 )
        /// </summary>
        /// <param name="selectedTerm"></param>
        /// <param name="selectedStartDate"></param>
        /// <returns></returns>
        public static DateTime? CalcEndDateAdjustment0Date(TermCandidateInfo selectedTerm, DateTime? selectedStartDate)
        {
            if (!IsMonthlyTicketTerm(selectedTerm))
            {
                return null;
            }

            // 定期の期間は整数
            int months = int.Parse(selectedTerm.Code);

            // AddMonths clamps to the last day of a short month. For example, 1/31 plus 1 month
            // gives 2/28 in a non-leap year; the days differ, so 2/28 is returned as is. By
            // contrast, 3/1 plus 1 month gives 4/1, which becomes 3/31.
            DateTime endDateCandidate = selectedStartDate.Value.AddMonths(months);
            if (selectedStartDate.Value.Day == endDateCandidate.Day)
            {
                return endDateCandidate.AddDays(-1);
            }

            return endDateCandidate;
        }

        /// <summary>
        /// 終了日時のバリデーション　※期間が1か月~12か月の場合に使う
        /// CalcEndDateAdjustment0Dateの結果を利用して「詳細日数」が入ってきた場合も許可した期間の終了日かどうかどうか確認
        /// （例：開始日：3/1, 選択期間:3か月の場合、終了日は5/31または6/1になるが調整後0Dateは5/31、「選択下限値日数：‐1」＋「詳細日数0」で6/1も許可されて入ってくる）
        /// </summary>
        /// <param name="selectedTerm"></param>
        /// <param name="selectedStartDate"></param>
        /// <param name="selectedEndDate"></param>
        /// <returns></returns>
        public static bool ValidateEndDate(TermCandidateInfo selectedTerm, DateTime? selectedStartDate, DateTime? selectedEndDate)
        {
            // Precondition: the term must be a month term and both dates must have values, since a
            // null here makes .Value throw InvalidOperationException.
            var endDateAdjustment0 = CalcEndDateAdjustment0Date(selectedTerm, selectedStartDate);
            var candidateStartDate = endDateAdjustment0.Value.AddDays(selectedTerm.LowerAdjustmentDays);
            var candidateEndDate = endDateAdjustment0.Value.AddDays(selectedTerm.UpperAdjustmentDays);

            // The exact match keeps the nominal end date valid even when the adjustment window
            // does not cover it.
            bool isValidEndDateAdjustment0 = selectedEndDate == endDateAdjustment0;
            bool isBetweenCandidateDate = selectedEndDate.Value.IsBetween(candidateStartDate, candidateEndDate);

            return isValidEndDateAdjustment0 || isBetweenCandidateDate;
        }
    }
}
