/*
 * Carries the data a commuter pass purchase needs: the GetPassInfo payload, the gateway merchant
 * ID used for credit card payment, and the purchase type. One constructor takes a GetPassInfo
 * payload and derives the merchant ID from it. The other builds the payload by converting a
 * GetPassFareInfo response and takes the merchant ID as given.
 */
using BRIVAREN.WebAPI.GetPassInfo;

namespace BRIVAREN.Models {
    #region 通勤定期購入処理遷移する際に設定するコンテキスト情報
    public class TicketPurchaseContext {

        #region 定数
        /// <summary>
        /// Public static and writable rather than const, so any code can reassign it; it holds the
        /// class name.
        /// </summary>
        public static string Intent_ExtraName = "TicketPurchaseContext";
        #endregion

        #region 列挙型
        /// <summary>
        /// Neither constructor sets ProcessType, so it starts as Purchase (0), the enum's default,
        /// until assigned.
        /// </summary>
        public enum eProcessType {
            //!< 通勤定期購入
            Purchase = 0,

            //!< 発売予約購入
            ReservePurchase = 1,
        }
        #endregion

        #region コンストラクタ
        [System.Obsolete]
        public TicketPurchaseContext() { }

        /// <summary>
        /// 購入時のインスタンス生成（新規）用
        /// </summary>
        public TicketPurchaseContext( ResponsePayload responsePayload ) {
            this.GetPassInfoResponse = responsePayload;
            this.GatewayMerchantId = global::BRIVAREN.Util.GetPassInfoResponseUtil.GetGatewayMerchantId( responsePayload );
        }

        /// <summary>
        /// 継続購入時のインスタンス生成用
        /// </summary>
        public TicketPurchaseContext( ResponsePayload getPassInfoResponse,
                                      global::BRIVAREN.WebAPI.GetPassFareInfo.ResponsePayload getPassFareInfoResponse,
                                      string gatewayMerchantId ) {
            this.GetPassInfoResponse = global::BRIVAREN.Util.GetPassInfoResponseUtil.ConversionGetPassFareInfoResponse( getPassFareInfoResponse );
            this.GatewayMerchantId = gatewayMerchantId;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 購入処理のタイプ
        /// </summary>
        public eProcessType ProcessType { get; set; }

        /// <summary>
        /// クレジット決済の場合、クレジット決済情報画面での資格情報認証画面表示の際に使用される
        /// </summary>
        public string GatewayMerchantId { get; set; }

        /// <summary>
        /// GetPassInfo API サーバから受領したデータ
        /// </summary>
        public ResponsePayload GetPassInfoResponse { get; set; }
        #endregion
    }
    #endregion
}
