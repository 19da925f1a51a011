/*
 * Immutable result of a season pass check: the outcome kind, the IDm it applies to, and optionally
 * the pass info web API response.
 */
using BRIVAREN.Models;
using BRIVAREN.Util;
using WindowsAzure.Messaging;

namespace NorsaRa.Services
{
    /// <summary>
    /// 定期券画面チェック処理結果
    /// </summary>
    public class CheckPurchaseReservationResult
    {
        /// <summary>
        /// 処理結果種別
        /// </summary>
        public ePurchaseReservationResult Result { get; }

        /// <summary>
        /// 処理結果IDm
        /// </summary>
        public string IDm { get; }

        /// <summary>
        /// 定期券情報取得Web APIのレスポンスペイロード
        /// </summary>
        public BRIVAREN.WebAPI.GetPassInfo.ResponsePayload PassInfoResponse { get; }

        /// <summary>
        /// passInfoResponse defaults to null, so outcomes created without pass info leave
        /// PassInfoResponse null. All three values are set once here and cannot change afterwards.
        /// </summary>
        public CheckPurchaseReservationResult(
            ePurchaseReservationResult result,
            string idm,
            BRIVAREN.WebAPI.GetPassInfo.ResponsePayload passInfoResponse = null)
        {
            Result = result;
            IDm = idm;
            PassInfoResponse = passInfoResponse;
        }
    }
}
