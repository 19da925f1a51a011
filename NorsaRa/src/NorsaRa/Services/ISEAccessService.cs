using BRIVAREN.Response;
using BRIVAREN.Server;
using System.Threading.Tasks;

namespace NorsaRa.Services
{
    /// <summary>
    /// SE-ACCESSサービス
    /// </summary>
    public interface ISEAccessService
    {
        /// <summary>
        /// SE-ACCESS
        /// Suica情報を取得します。
        /// </summary>
        /// <param name="linkageData">連携データ</param>
        /// <returns>SE-ACCESSの応答情報</returns>
        Task<SFAIStoredFareResponseData> SEAccessAsync(
            string linkageData);

        /// <summary>
        /// SE-ACCESS
        /// Suica情報を取得します。
        /// </summary>
        /// <param name="linkageData">連携データ</param>
        /// <returns>SE-ACCESSの応答情報</returns>
        Task<TargetDataContents> SEAccessAsyncReturnTargetContents(
            string linkageData);

        /// <summary>
        /// SE-ACCESS
        /// Suica情報を削除します。
        /// </summary>
        Task DeleteCardAsync();
    }
}
