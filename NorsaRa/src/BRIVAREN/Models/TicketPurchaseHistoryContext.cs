/*
 * Carries the state for a purchase that starts from history information: the GetPassInfo payload,
 * an optional GetPassFareInfo payload, the gateway merchant ID, the process type, the chosen term
 * with its start and end dates, and the school pass reservation status. Each property has a
 * JsonProperty attribute that names it explicitly, so its JSON key stays the same even if the
 * property is renamed. The main constructor fills only the GetPassInfo payload, the reservation
 * status and the derived merchant ID, and the rest keep their defaults until assigned.
 */
using Newtonsoft.Json;
using BRIVAREN.WebAPI.GetPassInfo;
using System;
using NorsaRa.Services;

namespace BRIVAREN.Models {
    #region 履歴情報から購入処理遷移する際に設定するコンテキスト情報
    public class TicketPurchaseHistoryContext {
        #region 定数
        public static string Intent_ExtraName = "TicketPurchaseHistoryContext";
        #endregion

        #region 列挙型
        /// <summary>
        /// ProcessType defaults to Continue (0) because no constructor assigns it.
        /// </summary>
        public enum eProcessType {
            //!< 継続購入
            Continue = 0,
            //!< 履歴情報から遷移
            History = 1,
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Obsolete only causes compiler warnings at direct call sites; Json.NET and other
        /// reflection-based code can still call it, leaving every property at its default.
        /// </summary>
        [System.Obsolete]
        public TicketPurchaseHistoryContext() { }
        public TicketPurchaseHistoryContext( ResponsePayload responsePayload, CheckPurchaseReservationStatusResult.eSchoolPassReservationDeterStatus schoolPassReservationDeterStatus ) {
            this.GetPassInfoResponse = responsePayload;
            this.SchoolPassReservationDeterStatus = schoolPassReservationDeterStatus;
            // Computed once from the payload passed in, so replacing GetPassInfoResponse later
            // does not update the merchant ID.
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
        /// GetPassFareInfo API サーバから受領したデータ
        /// </summary>
        [JsonProperty( "GetPassFareInfoResponse" )]
        public global::BRIVAREN.WebAPI.GetPassFareInfo.ResponsePayload GetPassFareInfoResponse { get; set; }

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
        /// 期間の開始日
        /// </summary>
        [JsonProperty( "StartDate" )]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// 期間の終了日
        /// </summary>
        [JsonProperty( "EndDate" )]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// 予約購入判定結果
        /// </summary>
        [JsonProperty( "SchoolPassReservationDeterStatus" )]
        public CheckPurchaseReservationStatusResult.eSchoolPassReservationDeterStatus SchoolPassReservationDeterStatus { get; set; }
        #endregion
    }
    #endregion
}
