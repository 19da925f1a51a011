/*
 * Describes one credit card: its display label, type key, number, expiry, validity, authentication
 * values and cardholder details, and converts it to and from JSON with Newtonsoft.Json. Each
 * JsonProperty name matches its property name, so the JSON keys are the same as the C# names. When
 * AppState.CreditCardInfoList is read, it looks up AccountMethod in AppState's account dictionary
 * and overwrites AccountLabel and CardholderName. Those two values can therefore come from that
 * dictionary rather than from the stored JSON.
 */
using System;
using Android.Net;
using Newtonsoft.Json;

namespace BRIVAREN.Models
{
    /// <summary>
    /// クレジットカード情報.
    /// </summary>
    public class CreditCardInfo
    {
        /// <summary>
        /// クレジットカード表示名称.
        /// </summary>
        [JsonProperty(PropertyName = "AccountLabel")]
        public string? AccountLabel { get; set; }

        /// <summary>
        /// クレジットカード種類.
        /// </summary>
        [JsonProperty(PropertyName = "AccountMethod")]
        public string AccountMethod { get; set; } = null!;

        /// <summary>
        /// クレジットカード番号.
        /// </summary>
        [JsonProperty(PropertyName = "AccountNumber")]
        public string AccountNumber { get; set; } = null!;

        /// <summary>
        /// クレジットカード有効期限.(yyyy-MM)
        /// </summary>
        [JsonProperty(PropertyName = "ExpiryDate")]
        public string ExpiryDate { get; set; } = null!;

        /// <summary>
        /// カード有効フラグ.
        /// true：有効.
        /// false：無効.
        /// </summary>
        [JsonProperty(PropertyName = "IsValid")]
        public bool IsValid { get; set; }

        /// <summary>
        /// 3DS認証ID.
        /// </summary>
        [JsonProperty(PropertyName = "ThreeDSAuthId")]
        public string ThreeDSAuthId { get; set; } = null!;

        /// <summary>
        ///  ワンタイムトークン.
        /// </summary>
        [JsonProperty(PropertyName = "OnetimeAccountToken")]
        public string OnetimeAccountToken { get; set; } = null!;

        /// <summary>
        ///  クレジット表面名
        /// </summary>
        [JsonProperty(PropertyName = "CardholderName")]
        public string CardholderName { get; set; } = null!;

        /// <summary>
        ///  カード会員登録メールアドレス
        /// </summary>
        [JsonProperty(PropertyName = "CardholderEmailAddress")]
        public string CardholderEmailAddress { get; set; } = null!;

        /// <summary>
        ///  カード会員登録携帯番号
        /// </summary>
        [JsonProperty(PropertyName = "CardholderCellNum")]
        public string CardholderCellNum { get; set; } = null!;

        /// <summary>
        ///  セキュリティコード
        /// </summary>
        [JsonProperty(PropertyName = "CVV")]
        public string CVV { get; set; } = null!;

        /// <summary>
        /// クレジットカード情報を文字列から取得するメソッド.
        /// </summary>
        /// <param name="json">対象文字列.</param>
        /// <returns>クレジットカード情報.</returns>
        public static CreditCardInfo FromJson(string json)
        {
            // A key missing from the JSON leaves its property null, because the null! initializers
            // store null. Malformed text makes Newtonsoft throw, and the JSON literal null returns
            // null.
            return JsonConvert.DeserializeObject<CreditCardInfo>(json);
        }

        /// <summary>
        /// クレジットカード情報を文字列化するメソッド.
        /// </summary>
        /// <returns>文字列化したクレジットカード情報.</returns>
        public string ToJson()
        {
            // Writes every public instance property, including the card number and CVV. Null
            // strings appear as JSON null, and the static Intent_EXTRA_NAME is not written.
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// CreditCardInfoの引数名.
        /// </summary>
        public static String Intent_EXTRA_NAME = "CreditCardInfo";
    }
}
