/*
 * Holds the card and contact values entered while registering a credit card, together with a
 * registration mode and two flags. Only the string properties carry JsonProperty names, each equal
 * to its own property name. Newtonsoft would still write RegistrationMode and both flags under
 * their property names, because they are public. The strings start as null despite their
 * non-nullable type.
 */
using System;
using Newtonsoft.Json;

namespace BRIVAREN.Models
{
    /// <summary>
    /// クレジットカード登録にて使用するコンテキスト.
    /// </summary>
    public class CreditCardRegistrationContext
    {
        /// <summary>
        /// Values follow declaration order: Normal is 0, Railway 1 and Bus 2. In
        /// AppState.CommuterPassModeState, RailWay is 0, Bus 1 and None 2, so a numeric cast
        /// between the two enums maps Normal to RailWay.
        /// </summary>
        public enum eRegistrationMode
        {
            /// <summary>
            /// Value 0, so a new context starts in this mode.
            /// </summary>
            Normal,
            Railway,
            Bus
        }
 
        /// <summary>
        /// ATOC登録モード.
        /// </summary>
        public eRegistrationMode RegistrationMode { get; set; }
 
        /// <summary>
        /// 会員登録予定フラグ.
        /// </summary>
        public bool IsMemberRegistration { get; set; }

        /// <summary>
        /// PASMO機種変フラグ.
        /// </summary>
        public bool IsIdiMediaChange { get; set; }

        /// <summary>
        /// カード番号.
        /// </summary>
        [JsonProperty(PropertyName = "CardNumber")]
        public string CardNumber { get; set; } = null!;

        /// <summary>
        /// カード名義人.
        /// </summary>
        [JsonProperty(PropertyName = "CardHolderName")]
        public string CardHolderName { get; set; } = null!;  

        /// <summary>
        /// カード有効期限(月).
        /// </summary>
        [JsonProperty(PropertyName = "CardMonth")]
        public string CardMonth { get; set; } = null!;

        /// <summary>
        /// カード有効期限(年).
        /// </summary>
        [JsonProperty(PropertyName = "CardYear")]
        public string CardYear { get; set; } = null!;

        /// <summary>
        /// セキュリティコード.
        /// </summary>
        [JsonProperty(PropertyName = "CardSecurityCode")]
        public string CardSecurityCode { get; set; } = null!;

        /// <summary>
        /// 登録電話番号.
        /// </summary>
        [JsonProperty(PropertyName = "PhoneNumber")]
        public string PhoneNumber { get; set; } = null!;

        /// <summary>
        /// 用途区分.
        /// </summary>
        [JsonProperty(PropertyName = "Usage")]
        public string Usage { get; set; } = null!;

        /// <summary>
        /// 性別.
        /// </summary>
        [JsonProperty(PropertyName = "Gender")]
        public string Gender { get; set; } = null!;

        /// <summary>
        /// CreditCardRegistrationContextの引数名.
        /// </summary>
        public static String Intent_EXTRA_NAME = "CreditCardRegistrationContext";
    }
}
