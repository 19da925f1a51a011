/*
 * Prepares and sends the two server-side steps of token-style card payment: fetching
 * authentication information for the current card, and turning card details into a payment token
 * through a web page. GetAuthInfoForTokenConv reads the active card IDm and the commuter-pass mode
 * from the AppState singleton, maps the payment mode to a processing type and passes the request
 * to the injected web API repository. TokenizeAsync uses a new TokenPaymentTokenizer for each
 * call, together with the tokenize page URL from the injected API parameters.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using BRIVAREN.Repositorys;
using BRIVAREN.WebAPI.GetAuthInfoForTokenConv;
using BRIVAREN.Interfaces;
using BRIVAREN.Models;

namespace NorsaRa.Services
{
    /// <summary>
    /// トークン型決済サービスクラス
    /// </summary>
    public class TokenPaymentService : ITokenPaymentService
    {
        /// <summary>
        /// Both dependencies are supplied through the constructor and never replaced.
        /// </summary>
        private IWebAPI_Repository WebAPI_;

        private IAPIParams APIParams_;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TokenPaymentService(IWebAPI_Repository webAPI_Repository, IAPIParams apiParams)
        {
            this.WebAPI_ = webAPI_Repository;
            this.APIParams_ = apiParams;
        }

        /// <summary>
        /// サーバAPI - トークン型決済認証情報取得
        /// </summary>
        /// <param name="tokenPaymentContext">トークン型決済情報</param>
        public async Task<BRIVAREN.WebAPI.WebAPIResponse<BRIVAREN.WebAPI.GetAuthInfoForTokenConv.ResponsePayload>> GetAuthInfoForTokenConv(BRIVAREN.Models.TokenPaymentContext tokenPaymentContext)
        {
            // The IDm is read at call time, so the request carries whichever card is current when
            // this method runs.
            string idm = BRIVAREN.Models.AppState.GetInstance().CurrentBRIVARENCardIdm;

            // RequestPayload編集
            BRIVAREN.WebAPI.GetAuthInfoForTokenConv.RequestPayload apiPayload = new BRIVAREN.WebAPI.GetAuthInfoForTokenConv.RequestPayload
            {
                PassType = this.GetPassType(),
                ProcessType = this.GetProcessingType(tokenPaymentContext.Mode),
                CardholderName = tokenPaymentContext.CardOwnerName,
                PhoneNumber = tokenPaymentContext.CreditCardPhoneNumber
            };

            // WebAPIRequest編集
            var webApiRequest = new BRIVAREN.WebAPI.WebAPIRequest<BRIVAREN.WebAPI.GetAuthInfoForTokenConv.RequestPayload>() { Payload = apiPayload };
            // The card IDm goes in the request header, while the payload carries the pass type,
            // processing type and card-owner details.
            webApiRequest.Header.IDm = idm;

            // サーバAPI - トークン型決済認証情報取得呼出し
            return await this.WebAPI_.GetAuthInfoForTokenConv(webApiRequest);
        }

        /// <summary>
        /// トークン型決済トークナイズAPI呼出し
        /// </summary>
        /// <param name="marchantId">加盟店コード</param>
        /// <param name="tokenKey">トークン鍵ID</param>
        /// <param name="cardObject">カードオブジェクト情報</param>
        /// <param name="transId">取引ID</param>
        /// <returns>トークン型決済トークナイザ処理結果</returns>
        public async Task<TokenPaymentTokenizerResult> TokenizeAsync(string marchantId, string tokenKey, NorsaRa.JSInterface.BRIVARENToken.CardObjectInfo cardObject, string transId)
        {
            var tokenizer = new TokenPaymentTokenizer();
            var tokenizeWebViewURL = this.APIParams_.TokenPaymentTokenizeWebViewURL;
            // Awaiting the observable yields the last result it emits. If it ends without a
            // result, the await throws InvalidOperationException, and an error raised through
            // OnError is rethrown here.
            var data = await tokenizer.GetCreateToken(tokenizeWebViewURL, marchantId, tokenKey, cardObject, transId);

            return data;
        }

        /// <summary>
        /// パス種別
        /// </summary>
        /// <returns>パス種別</returns>
        private BRIVAREN.WebAPI.GetAuthInfoForTokenConv.ePassType GetPassType()
        {
            // パス種別判定
            return BRIVAREN.Models.AppState.GetInstance().CommuterPassMode != AppState.CommuterPassModeState.None ?
                BRIVAREN.WebAPI.GetAuthInfoForTokenConv.ePassType.Commuter : BRIVAREN.WebAPI.GetAuthInfoForTokenConv.ePassType.Normal;
        }

        /// <summary>
        /// 処理種別を取得
        /// </summary>
        /// <param name="mode">トークン型決済モード</param>
        /// <returns>処理種別</returns>
        /// <exception cref="ArgumentException">不明なトークン型決済モード</exception>
        private BRIVAREN.WebAPI.GetAuthInfoForTokenConv.eProcessingType GetProcessingType(TokenPaymentContext.eMode mode)
        {
            // Each known mode maps to one processing type; for example, History becomes
            // NewReservation_WithHistory. An unknown value throws while GetAuthInfoForTokenConv is
            // still filling the payload, so the server is never called.
            switch (mode)
            {
                case TokenPaymentContext.eMode.NewReservation:
                    return BRIVAREN.WebAPI.GetAuthInfoForTokenConv.eProcessingType.NewReservation;
                case TokenPaymentContext.eMode.SectionChangeReservation:
                    return BRIVAREN.WebAPI.GetAuthInfoForTokenConv.eProcessingType.SectionChangeReservation;
                case TokenPaymentContext.eMode.History:
                    return BRIVAREN.WebAPI.GetAuthInfoForTokenConv.eProcessingType.NewReservation_WithHistory;
                case TokenPaymentContext.eMode.Continue:
                    return BRIVAREN.WebAPI.GetAuthInfoForTokenConv.eProcessingType.NewReservation_Continue;
                default:
                    throw new ArgumentException("invalid mode.");
            }
        }
    }
}
