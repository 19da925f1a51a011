using System.Threading.Tasks;

namespace NorsaRa.Services
{
    /// <summary>
    /// code-managerセキュアAPIサービス
    /// <see href="https://developer.sp-pay.jp/docs/getting-started/#access-code-manager-inside-using-5shapi"/>
    /// </summary>
    public interface ICodeManagerSecureAPIService
    {
        /// <summary>
        /// code-managerセキュアAPIを呼び出すためのリクエスト(3shカウンター対象でもこちらを使用)
        /// </summary>
        /// <param name="endpoint">エンドポイント</param>
        /// <returns>code-managerセキュアAPIを呼び出すためのリクエスト結果</returns>
        Task<CodeManagerSecureAPIResult> RequestAsunc(string endpoint);
    }
}
