/*
 * Holds the result of a flow-limit check as a read-only value: a pass/fail flag, an optional time
 * when a retry is allowed, and a type that tells a timer wait apart from a previous 503 response.
 */
using System;

namespace BRIVAREN.WebAPI.FlowLimit
{
    /// <summary>
    /// 流量制約結果
    /// </summary>
    public class CheckFlowLimitResult
    {
        /// <summary>
        /// 結果区分値
        /// </summary>
        public enum eFlowLimitType : int
        {
            OK          = 0,    // 流量制約に引っかかっていない
            NG_Timer    = 1,    // タイマーNG:次のリクエストまでまだ時間がある
            NG_Response = 2,    // 応答コードNG:前回のリクエストのレスポンスが503
        }

        #region コンストラクター

        /// <summary>
        /// Only result is required; omitted arguments leave RetryTime null and Type OK, so a result
        /// built from just false still reports OK as its type.
        /// </summary>
        public CheckFlowLimitResult(
            bool result,
            DateTime? retryTime = null,
            eFlowLimitType type = eFlowLimitType.OK)
        {
            this.Result = result;
            this.RetryTime = retryTime;
            this.Type = type;
        }

        #endregion

        /// <summary>
        /// 判定結果(true:成功/false:失敗)
        /// </summary>
        public bool Result { get; }

        /// <summary>
        /// 再リクエストまでの時刻
        /// </summary>
        public DateTime? RetryTime { get; }

        /// <summary>
        /// 結果区分値
        /// </summary>
        public eFlowLimitType Type { get; }
    }
}
