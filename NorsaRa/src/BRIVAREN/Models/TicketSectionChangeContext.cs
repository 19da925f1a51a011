/*
 * Extends the refund context with a payment gateway merchant ID and a section-change mode. It
 * declares its own static Intent_ExtraName, which hides the base field of the same name. Code
 * reading the key through this type therefore gets "TicketSectionChangeContext", not the refund
 * key.
 */
using BRIVAREN.Dependency;
using BRIVAREN.Services;
using BRIVAREN.Util;
using BRIVAREN.WebAPI.GetPassInfo;

namespace BRIVAREN.Models
{
    /// <summary>
    /// チケット区間変更コンテキストクラス
    /// </summary>
    public class TicketSectionChangeContext : TicketRefundContext
    {
        public static string Intent_ExtraName = "TicketSectionChangeContext";
        /// <summary>
        /// 決済ゲートウェイのマーチャントID
        /// </summary>
        public string GatewayMerchantId { get; set; }
        /// <summary>
        /// 乗車券区間変更区分
        /// </summary>
        public enum eProcessType
        {
            SectionChange = 0,
            ReserveSectionChange = 1,
        }
        public eProcessType ProcessType { get; set; }
        public bool IsNeedBankSelect { get; set; }

        public TicketSectionChangeContext(ResponsePayload responsePayload) : base(responsePayload)
        {
            // Here the merchant ID is derived from the payload. The three-argument constructor
            // instead takes it as given.
            GatewayMerchantId = GetPassInfoResponseUtil.GetGatewayMerchantId(responsePayload);
        }
        
        [System.Obsolete]
        public TicketSectionChangeContext() : base()
        {
        }

        /// <summary>
        /// The fare info response is merged into the pass info response before the base constructor
        /// stores the result as GetPassInfoResponse.
        /// </summary>
        public TicketSectionChangeContext(ResponsePayload getPassInfoResponse, WebAPI.GetPassFareInfo.ResponsePayload getPassFareInfoResponse, string gatewayMerchantId)
            : base(GetPassInfoResponseUtil.MargeGetPassFareInfoResponse(getPassFareInfoResponse, getPassInfoResponse))
        {
            GatewayMerchantId = gatewayMerchantId;
        }
    }
}
