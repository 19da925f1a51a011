using BRIVAREN.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorsaRa.Services
{
    /// <summary>
    /// Felicaサービス
    /// </summary>
    public interface IFelicaService
    {
        /// <summary>
        /// 開く
        /// </summary>
        Task OpenAsync();

        /// <summary>
        /// ストリームの使用状況を解放
        /// </summary>
        void Dispose();

        /// <summary>
        /// 外部接続で制御のターゲットとするデバイスを選択
        /// </summary>
        /// <param name="wired">外部接続が有線かどうか。(無線の場合はfalse)</param>
        void SelectExternal(bool wired = true);

        /// <summary>
        /// felicaカード情報を取得
        /// </summary>
        /// <returns>Felicaカード情報</returns>
        List<FelicaCardInfo> GetFelicaCardInfo();
    }
}
