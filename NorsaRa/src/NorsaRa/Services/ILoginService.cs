using System.Threading.Tasks;

namespace NorsaRa.Services
{
    /// <summary>
    /// ログインサービス
    /// </summary>
    public interface ILoginService
    {
        /// <summary>
        /// ログイン
        /// </summary>
        /// <param name="idm">idm</param>
        /// <param name="password">パスワード</param>
        Task SignInAsync(
            string idm,
            string password);
    }
}
