using System.Threading.Tasks;
using BRIVAREN.Models;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.GetAuthInfoForTokenConv;
using static NorsaRa.JSInterface.BRIVARENToken;

namespace NorsaRa.Services
{
    /// <summary>
    /// トークン決済サービスインターフェース
    /// </summary>
    public interface ITokenPaymentService
    {
        /// <summary>
        /// トークナイズ認証情報取得API
        /// </summary>
        /// <param name="tokenPaymentContext">トークン決済情報</param>
        /// <returns>トークナイズ認証情報取得API応答</returns>
        Task<WebAPIResponse<ResponsePayload>> GetAuthInfoForTokenConv(TokenPaymentContext tokenPaymentContext);

        /// <summary>
        /// トークナイズ実行
        /// </summary>
        /// <param name="marchantId">加盟店ID</param>
        /// <param name="tokenKey">トークナイズ鍵</param>
        /// <param name="cardObject">カード情報</param>
        /// <param name="transId">取引ID</param>
        /// <returns>トークナイズ実行結果</returns>
        Task<TokenPaymentTokenizerResult> TokenizeAsync(string marchantId, string tokenKey, CardObjectInfo cardObject, string transId);
    }
}
