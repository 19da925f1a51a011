using BRIVAREN.Models;
using BRIVAREN.Models.BRIVAREN;
using System.Threading.Tasks;

namespace BRIVAREN.Interfaces
{
    /// <summary>
    /// Stores and lists BRIVAREN passes. According to its own documentation the list is capped at
    /// 100 entries.
    /// </summary>
    public interface IPASMOPassProvider
    {
        /// <summary>
        /// 保存しているPASMO定期券一覧取得
        /// 取得件数100件まで
        /// </summary>
        /// <returns>PASMO定期券リスト</returns>
        Task<Wallet> GetBRIVARENPassListAsync();

        /// <summary>
        /// PASMO定期券登録
        /// </summary>
        /// <param name="brivarenPass">PASMO定期券情報</param>
        Task AddBRIVARENPassAsync(IPASMOPass brivarenPass);
    }
}
