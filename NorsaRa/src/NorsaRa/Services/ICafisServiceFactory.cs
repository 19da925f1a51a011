using System.Threading.Tasks;
using AlnoTec.Services;

namespace NorsaRa.Services
{
    /// <summary>
    /// CAFISサービスファクトリ
    /// </summary>
    public interface ICafisServiceFactory
    {
        /// <summary>
        /// CAFISの初期化処理を行う
        /// 確実にCAFISの初期化が行われているようにしたいならGetServiceの代わりにこちらを使用すること
        /// GetServiceも初期化を行うが、初期化が不完全な場合もあるので...
        /// </summary>
        Task<InitializeResult> CafisInitializeAsync();

        /// <summary>
        /// CAFISサービス取得
        /// </summary>
        /// <returns>CAFISサービス</returns>
        ICafisService GetService();
    }
}
