/*
 * Holds the card details entered for auto-charge card registration; ExpiryDate reuses
 * RegistrationCreditCardInfo.ExpiryDateOf, so month "4" and year "2027" give "0427" here as well.
 */
namespace NorsaRa.Services.Models
{
    /// <summary>
    /// オートチャージ用クレジットカード登録の入力情報
    /// </summary>
    public class RegistrationACCreditCardInfo
    {
        public string AccountNumber { get; set; }

        public string ExpiryMonth { get; set; }

        public string ExpiryYear { get; set; }

        /// <summary>
        /// 有効期限（MMYYの4桁）
        /// </summary>
        public string ExpiryDate => RegistrationCreditCardInfo.ExpiryDateOf(ExpiryMonth, ExpiryYear);

        public string CVV { get; set; }

        public string PhoneNumber { get; set; }

        public string Gender { get; set; }
    }
}
