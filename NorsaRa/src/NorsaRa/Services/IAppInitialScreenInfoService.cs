using System.Threading.Tasks;

namespace NorsaRa.Services
{
    /// <summary>
    /// アプリ初期画面情報サービス
    /// </summary>
    public interface IAppInitialScreenInfoService
    {
        /// <summary>
        /// アプリ初期画面情報取得(APIから取得する)
        /// </summary>
        /// <param name="launchParameter">起動パラメータ</param>
        /// <returns>アプリ初期画面情報</returns>
        Task<AppIniticalScreenInfo> LoadByAPIAsync(
            string launchParameter);
    }
}
