namespace NorsaRa.Services.Models
{
    /// <summary>
    /// クレジットカード登録の入力情報
    /// </summary>
    public class RegistrationCreditCardInfo
    {
        /// <summary>
        /// カード番号
        /// </summary>
        public string AccountNumber { get; set; }

        /// <summary>
        /// 有効期限（月）
        /// </summary>
        public string ExpiryMonth { get; set; }

        /// <summary>
        /// 有効期限（年）
        /// </summary>
        public string ExpiryYear { get; set; }

        /// <summary>
        /// 有効期限（MMYYの4桁）
        /// </summary>
        public string ExpiryDate => ExpiryDateOf(ExpiryMonth, ExpiryYear);

        /// <summary>
        /// カード認証コード
        /// </summary>
        public string CVV { get; set; }

        /// <summary>
        /// カードの呼び名（用途）
        /// </summary>
        public string CardName { get; set; }

        public string CardholderName { get; set; }

        public string CardholderEmailAddress { get; set; }

        public string CardholderCellNum { get; set; }

        /// <summary>
        /// 月と年（2桁または4桁）からMMYYを作る
        /// </summary>
        internal static string ExpiryDateOf(string month, string year)
        {
            var yy = (year ?? "").PadLeft(2, '0');
            return (month ?? "").PadLeft(2, '0') + yy.Substring(yy.Length - 2);
        }
    }
}
