using BRIVAREN.WebAPI;
using System;
using System.Threading.Tasks;
using BRIVAREN.WebAPI.CheckGenerallyProgress;

namespace NorsaRa.Services
{
    /// <summary>
    /// 再発行サービス
    /// </summary>
    public interface IRecoveryService
    {
        /// <summary>
        /// 再発行処理関連のステータス確認
        /// </summary>
        /// <param name="idm">BRIVAREN IDm</param>
        /// <param name="cid">BRIVAREN CID</param>
        /// <param name="buttonId">ボタン押下場所</param>
        Task<RecoveryResult> CheckGenerallyProgressAsync(
            string idm,
            string cid,
            eButtonId buttonId,
            Func<RecoveryInteractionEventArgs, IObservable<Boolean>> recoveryInteractionFunc);

        /// <summary>
        /// 再発行処理実行の確認
        /// </summary>
        /// <returns>
        /// 実行できるかのフラグ
        /// true：できる
        /// false：できない
        /// </returns>
        Task<CheckPurchaseReservationStatusResult> CheckPurchaseReservationStatus(
            string idm);

        /// <summary>
        /// 定期券情報取得
        /// </summary>
        /// <param name="idm">BRIVAREN IDm</param>
        /// <param name="ticketDistinguish">定期券区分</param>
        /// <returns>定期券情報取得APIのレスポンス</returns>
        Task<CheckReservationPassInfoResult>
            CheckReservationPassInfo(string idm, GetPassInfo.eTicketDistinguish ticketDistinguish);
    }
}
