/*
 * Data passed to the mail address input screen: the kind of request, a new registration or an
 * upgrade, and the address the user entered.
 */
namespace NorsaRa.Models
{
    /// <summary>
    /// メールアドレス入力画面のコンテキスト情報。Typeはサーバへリクエスト種別として送る。
    /// </summary>
    public class MailAddressInputContext
    {
        public enum MailAddressInputType
        {
            //!< 新規会員登録
            Registration = 0,
            //!< 会員アップグレード（表示中のカードのIDmも送る）
            Upgrade = 1,
        }

        public MailAddressInputType Type { get; set; }

        public string MailAddress { get; set; }
    }
}
