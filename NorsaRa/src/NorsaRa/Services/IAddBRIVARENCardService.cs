using BRIVAREN.Server;
using System.Threading.Tasks;

namespace NorsaRa.Services
{
    /// <summary>
    /// BRIVAREN/MOBILE画面のAPIを通してPASMOエミュレータを操作する空アップローダサービスが実装すべきインターフェース
    /// </summary>
    public interface IAddBRIVARENCardService
    {
        /// <summary>
        /// Suica空アップ情報取得(カードを追加するとき)
        /// </summary>
        Task<ADAddFenranorInputResponseData> ADAddFenranorInputAsync(
            ADAddFenranorInputRequestData requestData);
    }
}
