using System.Threading.Tasks;
using BRIVAREN.WebAPI;
using NorsaRa.Services.Models;

namespace NorsaRa.Services
{
    /// <summary>
    /// オートチャージサービス
    /// </summary>
    public interface IAutoChargeService
    {
        /// <summary>
        /// 利用者空取引要求ステータス参照
        /// </summary>
        /// <returns>WebAPIの応答</returns>
        Task<WebAPIResponse<CheckACRequestStatus.ResponsePayload>> CheckACRequestStatusAsync();

        /// <summary>
        /// オートチャージ用クレジットカード登録
        /// </summary>
        /// <param name="registrationCreditCardInfo">クレジットカード情報</param>
        Task RegistrationCreditCardAsync(
            RegistrationACCreditCardInfo registrationCreditCardInfo);

        /// <summary>
        /// オートチャージ設定取得
        /// </summary>
        /// <returns>利用者データ</returns>
        Task<CheckACDownLoadResult.ResponsePayload> GetACSettingAsync();

        /// <summary>
        /// オートチャージ設定更新
        /// </summary>
        /// <param name="autoChargeAmount">オートチャージ金額</param>
        /// <param name="autoChargeExecutionAmount">オートチャージ実行金額</param>
        /// <returns>利用者データ</returns>
        Task<CheckACDownLoadResult.ResponsePayload> UpdateACSettingAsync(
            int autoChargeAmount,
            int autoChargeExecutionAmount);

        /// <summary>
        /// オートチャージ設定取り消し
        /// </summary>
        Task DeleteACSettingAsync();
    }
}
