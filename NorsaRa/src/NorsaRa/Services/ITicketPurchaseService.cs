using System.Threading.Tasks;
using BRIVAREN.Models;
using BRIVAREN.WebAPI;

namespace NorsaRa.Services
{
    /// <summary>
    /// 定期券購入サービスインターフェイス
    /// </summary>
    public interface ITicketPurchaseService
    {
        /// <summary>
        /// 定期券購入
        /// </summary>
        /// <param name="creditCardInfo">クレジットカードの入力情報</param>
        /// <param name="processingType">処理区分</param>
        /// <returns>定期券購入処理タスク</returns>
        Task TicketPurchaseAsync(CreditCardInfo creditCardInfo, PassPurchase.eProcessingType processingType);

        /// <summary>
        /// Google Pay定期券購入
        /// </summary>
        /// <param name="googlePayToken">Google Payトークン</param>
        /// <param name="processingType">処理区分</param>
        /// <returns>定期券購入処理タスク</returns>
        Task TicketPurchaseWithGooglePayAsync(string googlePayToken, PassPurchase.eProcessingType processingType);

        /// <summary>
        /// トークン決済クレジットカード情報使用による定期券購入
        /// </summary>
        /// <param name="threeDSAuthId">3DSecure2.0認証ID</param>
        /// <param name="creditCardToken">トークン決済クレジットカードトークン</param>
        /// <param name="processingType">処理区分</param>
        /// <returns>定期券購入処理タスク</returns>
        Task TicketPurchaseWithTokenPaymentAsync(string threeDSAuthId, string creditCardToken, PassPurchase.eProcessingType processingType);

        /// <summary>
        /// 払戻確認画面用用の定期券情報取得処理
        /// </summary>
        /// <param name="passType">取得定期券種別</param>
        /// <returns>API応答</returns>
        Task<WebAPIResponse<GetPassInfo.ResponsePayload>> GetPassInfoForRefund(GetPassInfo.eTicketDistinguish passType);

        /// <summary>
        /// 定期券払戻処理
        /// </summary>
        /// <param name="ticketRefundContext">定期券払戻情報</param>
        /// <returns>定期券払戻処理タスク</returns>
        Task TicketRefundAsync(TicketRefundContext ticketRefundContext);

        /// <summary>
        /// 販売適応判定用の定期券情報を取得
        /// </summary>
        /// <param name="passType">取得定期券種別</param>
        /// <returns>API応答</returns>
        Task<WebAPIResponse<GetPassInfo.ResponsePayload>> GetPassInfoForContinue(GetPassInfo.eTicketDistinguish passType);

        /// <summary>
        /// 定期券購入履歴継続判定用のの定期券運賃情報を取得
        /// </summary>
        /// <param name="ticketContinueContext">定期券運賃情報</param>
        /// <param name="processingType">処理区分</param>
        /// <returns>API応答</returns>
        Task<WebAPIResponse<GetPassFareInfo.ResponsePayload>> GetPassFareInfoForHistory(TicketPurchaseHistoryContext ticketContinueContext, GetPassFareInfo.eProcessingType processingType);

        /// <summary>
        /// 定期券予約購入判定用の定期券運賃情報取得処理
        /// </summary>
        /// <param name="ticketPurchaseReservedContext">定期券予約購入に必要な情報</param>
        /// <param name="processingType">処理区分</param>
        /// <returns>API応答</returns>
        Task<WebAPIResponse<GetPassFareInfo.ResponsePayload>> GetPassFareInfoForReserved(TicketPurchaseReservedContext ticketPurchaseReservedContext, GetPassFareInfo.eProcessingType processingType);

        /// <summary>
        /// 購入履歴継続判定用定期券情報取得
        /// </summary>
        /// <param name="passType">取得定期券種別</param>
        /// <returns>API応答</returns>
        Task<WebAPIResponse<GetPassInfo.ResponsePayload>> GetPassInfoForHistory(GetPassInfo.eTicketDistinguish passType);

        /// <summary>
        /// 定期券区間変更
        /// </summary>
        /// <param name="ticketSectionChangeContext">区間変更定期券情報</param>
        /// <param name="creditCardInfo">クレジットカードの入力情報</param>
        /// <param name="processingType">処理区分</param>
        /// <returns>定期券区間変更処理タスク</returns>
        Task TicketSectionChangeAsync(TicketSectionChangeContext ticketSectionChangeContext, CreditCardInfo creditCardInfo, PassPurchase.eProcessingType processingType);

        /// <summary>
        /// Google Pay定期券区間変更
        /// </summary>
        /// <param name="ticketSectionChangeContext">区間変更定期券情報</param>
        /// <param name="googlePayToken">Google Payトークン</param>
        /// <param name="processingType">処理区分</param>
        /// <returns>定期券区間変更処理タスク</returns>
        Task TicketSectionChangeWithGooglePayAsync(TicketSectionChangeContext ticketSectionChangeContext, string googlePayToken, PassPurchase.eProcessingType processingType);

        /// <summary>
        /// トークン決済クレジットカード情報使用による定期券区間変更
        /// </summary>
        /// <param name="ticketSectionChangeContext">区間変更定期券情報</param>
        /// <param name="threeDSAuthId">3DSecure2.0認証ID</param>
        /// <param name="creditCardToken">トークン決済クレジットカードトークン</param>
        /// <param name="processingType">処理区分</param>
        /// <returns>定期券区間変更処理タスク</returns>
        Task TicketSectionChangeWithTokenPaymentAsync(TicketSectionChangeContext ticketSectionChangeContext, string threeDSAuthId, string creditCardToken, PassPurchase.eProcessingType processingType);

        /// <summary>
        /// 定期券予約情報削除（学生新規定期券予約購入）
        /// </summary>
        /// <returns>API呼出タスク</returns>
        Task DeletePassReservationAsync();

        /// <summary>
        /// 定期券再発行
        /// </summary>
        /// <param name="processingType">処理区分</param>
        /// <returns>定期券再発行処理</returns>
        Task TicketReissueAsync(PassPurchase.eProcessingType processingType);

        /// <summary>
        /// 定期券予約_学生新規定期券
        /// </summary>
        /// <param name="ticketReservationStudentPassContext">定期券予約情報</param>
        /// <returns>定期券発行処理</returns>
        Task ReservationSchoolPassAsync(NorsaRa.Models.TicketReservationStudentPassContext ticketReservationStudentPassContext);

        /// <summary>
        /// 定期券情報取得（予約購入画面からの遷移）
        /// </summary>
        /// <param name="idm">FeliCa ID</param>
        /// <returns>定期券情報応答</returns>
        Task<getTicketInfo.ResponsePayload> GetTicketInfoPassTaskAsync(string idm);
    }
}
