using BRIVAREN.Models;
using System.Threading.Tasks;

namespace BRIVAREN.Interfaces
{
    /// <summary>
    /// Abstracts the FeliCa reader. OpenAsync starts listening for a card, and Dispose releases the
    /// reader.
    /// </summary>
    public interface IFelicaProvider
    {
        /// <summary>
        /// FeliCaリーダー待受開始
        /// </summary>
        Task OpenAsync();

        /// <summary>
        /// 解放処理
        /// </summary>
        void Dispose();

        /// <summary>
        /// 外部リーダーを選択
        /// </summary>
        /// <param name="wired">true:有線、false:無線</param>
        void SelectExternal(bool wired = true);

        /// <summary>
        /// カード情報取得
        /// </summary>
        /// <returns>カード情報</returns>
        FelicaCardInfo GetFelicaCardInfo();
    }
}
