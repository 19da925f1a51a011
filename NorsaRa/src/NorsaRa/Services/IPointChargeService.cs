using BRIVAREN.WebAPI;
using System;
using System.Threading.Tasks;

namespace NorsaRa.Services
{
    /// <summary>
    /// ポイントチャージ関連サービス
    /// </summary>
    public interface IPointChargeService
    {
        /// <summary>
        /// 企業会員トークン取得API
        /// </summary>
        /// <param name="corporateCode">企業会員コード</param>
        /// <param name="idm">Felica 固体識別情報(16 桁の 16 進数)</param>
        /// <param name="balance">チャージ後残高(チャージ額は付与されない)</param>
        Task<String> GetCorporateToken(
            GetCorporateToken.eCorporateCode corporateCode,
            string idm,
            int balance);

        /// <summary>
        /// ポイントチャージ・取引完了待ちAPI
        /// </summary>
        Task PointChargeCompleteWait();
    }
}
