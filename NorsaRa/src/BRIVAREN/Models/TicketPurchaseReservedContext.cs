/*
 * Carries the state for a purchase that starts from sale reservation information: the GetPassInfo
 * payload, the derived gateway merchant ID, whether this is a reserved purchase or a section
 * change, the chosen term and the selected reservation date. Every property carries an explicit
 * JsonProperty name.
 */
using Newtonsoft.Json;
using BRIVAREN.WebAPI.GetPassInfo;
using System;

namespace BRIVAREN.Models {
    #region 発売予約情報から購入処理遷移する際に設定するコンテキスト情報
    public class TicketPurchaseReservedContext {
        #region 定数
        public static string Intent_ExtraName = "TicketPurchaseReservedContext";
        #endregion

        #region 列挙型
        /// <summary>
        /// No constructor sets ProcessType, so it is ReservePurchase (0) unless assigned; this
        /// differs from the same-named value in TicketPurchaseContext, where ReservePurchase is 1.
        /// </summary>
        public enum eProcessType {
            //!< 発売予約購入
            ReservePurchase = 0,
            //!< 申込区間変更
            ReserveSectionChange = 1,
        }
        #endregion

        #region コンストラクタ
        [System.Obsolete]
        public TicketPurchaseReservedContext() { }
        public TicketPurchaseReservedContext( ResponsePayload responsePayload ) {
            this.GetPassInfoResponse = responsePayload;
            // Derived once from the constructor's payload; SelectedTerm and SelectedDate stay null
            // until assigned.
            this.GatewayMerchantId = global::BRIVAREN.Util.GetPassInfoResponseUtil.GetGatewayMerchantId( responsePayload );
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// クレジット決済の場合、クレジット決済情報画面での資格情報認証画面表示の際に使用される。
        /// </summary>
        [JsonProperty( "GatewayMerchantId" )]
        public string GatewayMerchantId { get; set; }

        /// <summary>
        /// GetPassInfo API サーバから受領したデータ
        /// </summary>
        [JsonProperty( "GetPassInfoResponse" )]
        public ResponsePayload GetPassInfoResponse { get; set; }

        /// <summary>
        /// 購入処理のタイプ
        /// </summary>
        [JsonProperty( "ProcessType" )]
        public eProcessType ProcessType { get; set; }

        /// <summary>
        /// 選択された期間の情報
        /// </summary>
        [JsonProperty( "SelectedTerm" )]
        public TermCandidateInfo SelectedTerm { get; set; }

        /// <summary>
        /// 発売予約日
        /// </summary>
        [JsonProperty( "SelectedDate" )]
        public DateTime? SelectedDate { get; set; }
        #endregion
    }
    #endregion
}
