/*
 * Carries one token payment across screens: a mode, three optional source contexts, and the
 * entered card details as plain strings. Nothing here checks which context is set against Mode.
 */
using Newtonsoft.Json;

namespace BRIVAREN.Models
{
    /// <summary>
    /// トークン決済処理のコンテキスト
    /// </summary>
    public class TokenPaymentContext
    {
        public static string Intent_EXTRA_NAME = "TokenPaymentContext";
        /// <summary>
        /// 発行種別
        /// </summary>
        public enum eMode
        {
            /// <summary>
            /// Newtonsoft writes these enum values as their integer values by default. Renumbering
            /// them would change how an existing serialized Mode reads back.
            /// </summary>
            NewReservation = 0,
            SectionChangeReservation = 1,
            History = 2,
            Continue = 3
        }
        /// <summary>
        /// 発行種別
        /// </summary>
        public eMode Mode { get; set; }

        /// <summary>
        /// Only the card properties have explicit JSON names. These three context properties
        /// serialize under their own names by default.
        /// </summary>
        public TicketPurchaseContext TicketPurchaseContext { get; set; }
        public TicketSectionChangeContext TicketSectionChangeContext { get; set; }
        public TicketPurchaseHistoryContext TicketPurchaseHistoryContext { get; set; }

        // カード情報のモデルがないので急遽追加
        /// <summary>
        /// クレジットカード番号
        /// </summary>
        [JsonProperty(PropertyName = "CardNumber")]
        public string CardNumber { get; set; }
        /// <summary>
        /// クレジットカード有効期限(月)
        /// </summary>
        [JsonProperty(PropertyName = "CardMonth")]
        public string CardMonth { get; set; }
        /// <summary>
        /// クレジットカード有効期限(年)
        /// </summary>
        [JsonProperty(PropertyName = "CardYear")]
        public string CardYear { get; set; }
        /// <summary>
        /// クレジットカードセキュリティーコード
        /// </summary>
        [JsonProperty(PropertyName = "CardSecurityCode")]
        public string CardSecurityCode { get; set; }
        /// <summary>
        /// カード名義人
        /// </summary>
        [JsonProperty(PropertyName = "CardOwnerName")]
        public string CardOwnerName { get; set; }
        /// <summary>
        /// クレジットカード携帯電話番号
        /// </summary>
        [JsonProperty(PropertyName = "CreditCardPhoneNumber")]
        public string CreditCardPhoneNumber { get; set; }
    }
}
