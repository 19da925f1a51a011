using BRIVAREN.Models;
using System.Threading.Tasks;

namespace NorsaRa.Services
{
    /// <summary>
    /// SFヒストリサービスが実装すべきインターフェース
    /// </summary>
    public interface ISFHistoryService
    {
        /// <summary>
        /// SFヒストリ情報を取得する。
        /// </summary>
        /// <param name="idm">PASMOのidm</param>
        /// <returns>SFヒストリ情報</returns>
        Task<UsageHistory> LoadSFHistoryListByAPIAsync(
            string idm);
    }
}
