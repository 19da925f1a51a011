/*
 * Requests a corporate token through the web API repository and polls until a point charge
 * completes. GetCorporateToken sends the card IDm in the request header and the corporate code and
 * balance in the payload, then returns the token from the response. PointChargeCompleteWait loops
 * and waits ten seconds before every attempt, including the first. It hands the current retry
 * count to the private helper, which reads the IDm from the AppState singleton and sends the
 * completion check. The helper returns true on success and false on a retryable failure while
 * retries remain, and otherwise lets the exception escape to the caller.
 */
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.GetCorporateToken;
using BRIVAREN.WebAPI.PointChargeCompleteWait;
using System.Threading.Tasks;
using static BRIVAREN.WebAPI.GetCorporateToken.RequestPayload;
using static BRIVAREN.WebAPI.PointChargeCompleteWait.RequestPayload;
using BRIVAREN.Exception;
using BRIVAREN.Repositorys;
using BRIVAREN.Models;
using BRIVAREN.Util;

namespace NorsaRa.Services
{
    public class PointChargeService : IPointChargeService
    {
        /// <summary>
        /// Injected repository that performs every web call in this class; nothing here checks it
        /// for null.
        /// </summary>
        private IWebAPI_Repository WebAPI_Repository_;

        /// <summary>
        /// Counts 0 to 4 return false and count 5 rethrows, so there are at most six checks, which
        /// means about sixty seconds of delay before the error surfaces.
        /// </summary>
        private const int RETRY_MAX = 5;

        public PointChargeService(IWebAPI_Repository webAPI_Repository)
        {
            WebAPI_Repository_ = webAPI_Repository;            
        }

        /// <summary>
        /// 企業認証トークンの取得
        /// </summary>
        public async Task<string> GetCorporateToken(eCorporateCode corporateCode, string idm, int balance)
        {
            var cRequest = new WebAPIRequest<BRIVAREN.WebAPI.GetCorporateToken.RequestPayload>();
            cRequest.Header.IDm = idm;

            cRequest.Payload.CorporateCode = corporateCode;
            // The payload carries the balance as text, so 1500 is sent as "1500".
            cRequest.Payload.Balance = balance.ToString();

            var response = await WebAPI_Repository_.GetCorporateToken(cRequest);
            return response.Payload.CorporateToken;
        }

        /// <summary>
        /// ポイントチャージ完了確認
        /// </summary>
        public async Task PointChargeCompleteWait()
        {
            var retryCount = 0;
            // The only exits are a successful check or an exception thrown out of the helper; no
            // other condition ends the loop.
            while (true)
            {
                // 初回用リトライ処理
                // 10秒待機を初回に追加(ポイントチャージ完了確認を実施する前に待機。双方向端サーバで発行依頼が行われるまでの時間を補完するため)
                await Task.Delay(1000 * 10);

                // ポイントチャージ完了確認
                if (await PointChargeCompleteWait_(retryCount))
                {
                    // 完了確認できた
                    break;
                }
                else
                {
                    // リトライのカウントアップ
                    retryCount++;
                }
            }
        }

        /// <summary>
        /// ポイントチャージ完了確認
        /// </summary>
        /// <remarks>
        /// リトライ不能エラー以外のエラーでは、10秒周期でポーリングするもの、
        /// リトライ回数の上限を超えた場合は、エラー処理に回す。
        /// </remarks>
        /// <returns>
        /// true  : 完了確認できた
        /// false : 確認中
        /// </returns>
        private async Task<bool> PointChargeCompleteWait_(int retryCount)
        {
            try
            {
                BRIVARENStandardLoggerUtil.Debug("PointChargeService", "retryCount:" + retryCount.ToString());

                // The IDm is read again on each attempt from shared app state rather than passed
                // in, so a change to the current card between polls affects later checks.
                var idm = AppState.GetInstance().CurrentBRIVARENCardIdm;

                var cRequest = new WebAPIRequest<BRIVAREN.WebAPI.PointChargeCompleteWait.RequestPayload>();
                cRequest.Header.IDm = idm;
                cRequest.Payload.ValueType = "2";

                // The response is discarded; completion is signalled only by the call returning
                // without an exception.
                await WebAPI_Repository_.PointChargeCompleteWait(cRequest);
                return true;
            }
            catch (WebAPIRetryableException)
            {
                BRIVARENStandardLoggerUtil.Debug("PointChargeService", "catch WebAPIRetryableException");

                // リトライが可能な場合
                if (retryCount < RETRY_MAX)
                {
                    // リトライ条件を満たしているので、リトライを行う
                    BRIVARENStandardLoggerUtil.Debug("PointChargeService", "retry");
                    return false;
                }
                else
                {
                    // リトライ回数の上限を超えたので、リトライを行わず、エラー処理へ回す
                    BRIVARENStandardLoggerUtil.Debug("PointChargeService", "RETRY_MAX over");

                    // A bare throw keeps the original exception and stack trace; any exception
                    // other than WebAPIRetryableException already escapes without this handler.
                    throw;
                }
            }
        }
    }
}
