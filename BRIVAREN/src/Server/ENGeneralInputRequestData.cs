/*
 * Describes a form post of personal, contact and account fields, together with the choices for the
 * mobile mail domain. ENGeneralInputRequestData holds the values as typed fields. Each field that
 * is not a string is paired with a string property carrying the FormParam attribute, which renders
 * it as the text to send: enum numbers, "1"/"0" flags or zero-padded date parts. The domain enum's
 * extension methods supply its label, its posted value and a full mail address built from a user
 * name.
 */
using BRIVAREN.Helper.Form;

namespace BRIVAREN.Server
{
    public enum ENMobilePhoneMailAddressDomain
    {
		/// <summary>
		/// 自由入力
		/// </summary>
		AllInput = 0,

		/// <summary>
		/// （*****）ne.jpドメイン
		/// </summary>
		NeJp,

		/// <summary>
		/// gmail.comドメイン
		/// </summary>
		Gmail,
	}

	public static class ENMobilePhoneMailAddressDomainExtensions
    {
        /// <summary>
        /// Label for the domain part; it is empty for AllInput and also for any value outside the
        /// three members.
        /// </summary>
        public static string DisplayName(this ENMobilePhoneMailAddressDomain domain)
        {
            switch (domain)
            {
                case ENMobilePhoneMailAddressDomain.AllInput: return "";
                case ENMobilePhoneMailAddressDomain.NeJp: return "*****.ne.jp";
                case ENMobilePhoneMailAddressDomain.Gmail: return "gmail.com";
            }
            return "";
        }

        /// <summary>
        /// Posted form value, which differs from the label. AllInput sends the word "AllInput",
        /// NeJp sends an empty string and Gmail sends its label with a leading "@", while unlisted
        /// values also give "".
        /// </summary>
        public static string PostValue(this ENMobilePhoneMailAddressDomain domain)
        {
            switch (domain)
            {
                case ENMobilePhoneMailAddressDomain.AllInput: return "AllInput";
                case ENMobilePhoneMailAddressDomain.NeJp: return "";
                case ENMobilePhoneMailAddressDomain.Gmail: return $"@{DisplayName(domain)}";
            }
            return "";
        }

        public static string MailAddress(this ENMobilePhoneMailAddressDomain domain, string userName)
        {
            switch (domain)
            {
                case ENMobilePhoneMailAddressDomain.AllInput: return userName;
                case ENMobilePhoneMailAddressDomain.NeJp: return userName + "@*****.ne.jp";
                case ENMobilePhoneMailAddressDomain.Gmail: return userName + "@gmail.com";
            }
            return userName;
        }
    }
    
    public class ENGeneralInputRequestData
	{
		[FormParam(Name = "baseVariable")]
		public string baseVariable;

		/// <summary>
		/// The typed field below has no FormParam attribute, so only this string is sent: the
		/// enum's underlying integer, for example "2" for a member whose value is 2.
		/// </summary>
		[FormParam(Name = "EN_FenranorType")]
		public string _EN_FenranorType { get { return ((int)EN_FenranorType).ToString(); } }
		public ENFenranorType EN_FenranorType;

		/// <summary>
		/// Booleans in this class post as "1" for true and "0" for false.
		/// </summary>
		[FormParam(Name = "EN_CreditNasiFlg")]
		public string _EN_CreditNasiFlg { get { return EN_CreditNasiFlg ? "1" : "0"; } }
		public bool EN_CreditNasiFlg;

		/// <summary>
		/// Default is handed to FormParam for this field; the field itself starts null.
		/// </summary>
		[FormParam(Name = "EN_FenranorCardName", Default = "名称未登録")]
		public string EN_FenranorCardName;

		[FormParam(Name = "EN_MailAddress1")]
		public string EN_MailAddress1;

		[FormParam(Name = "EN_OneTimeKey")]
		public string EN_OneTimeKey;

		[FormParam(Name = "EN_LastNameKanji")]
		public string EN_LastNameKanji;

		[FormParam(Name = "EN_FirstNameKanji")]
		public string EN_FirstNameKanji;

		[FormParam(Name = "EN_LastNameKana")]
		public string EN_LastNameKana;

		[FormParam(Name = "EN_FirstNameKana")]
		public string EN_FirstNameKana;

		/// <summary>
		/// Zero-padded to four digits: 1985 posts "1985", and the initial 0 posts "0000".
		/// </summary>
		[FormParam(Name = "EN_Birthday_Year")]
		public string _EN_Birthday_Year { get { return string.Format("{0:D4}", EN_Birthday_Year); } }
		public int EN_Birthday_Year = 0;

		/// <summary>
		/// Two digits: month 3 posts "03", and the day below is formatted the same way.
		/// </summary>
		[FormParam(Name = "EN_Birthday_Month")]
		public string _EN_Birthday_Month { get { return string.Format("{0:D2}", EN_Birthday_Month); } }
		public int EN_Birthday_Month = 0;

		[FormParam(Name = "EN_Birthday_Day")]
		public string _EN_Birthday_Day { get { return string.Format("{0:D2}", EN_Birthday_Day); } }
		public int EN_Birthday_Day = 0;

		/// <summary>
		/// Posts the underlying integer of EN_Sex, following the same pattern as EN_FenranorType.
		/// </summary>
		[FormParam(Name = "EN_Sex")]
		public string _EN_Sex { get { return ((int)EN_Sex).ToString(); } }
		public ENSex EN_Sex;

		[FormParam(Name = "EN_ZipCode")]
		public string EN_ZipCode;

		[FormParam(Name = "EN_PhoneNumber3")]
		public string EN_PhoneNumber3;

		[FormParam(Name = "EN_MailAddress1_UserName")]
		public string EN_MailAddress1_UserName;

		/// <summary>
		/// Posts PostValue() rather than the label, so NeJp sends an empty string and Gmail sends
		/// the domain with its "@".
		/// </summary>
		[FormParam(Name = "EN_MailAddress1_Domain")]
		public string _EN_MailAddress1_Domain { get { return EN_MailAddress1_Domain.PostValue(); } }
		public ENMobilePhoneMailAddressDomain EN_MailAddress1_Domain;

		[FormParam(Name = "EN_PhoneNumber1")]
		public string EN_PhoneNumber1;

		[FormParam(Name = "EN_MailAddress2")]
		public string EN_MailAddress2;

		[FormParam(Name = "EN_MailDeliveryServiceFlg")]
		public string _EN_MailDeliveryServiceFlg { get { return (EN_MailDeliveryServiceFlg ? "1" : "0"); } }
		public bool EN_MailDeliveryServiceFlg;

		[FormParam(Name = "EN_Password")]
		public string EN_Password;

		[FormParam(Name = "EN_ReminderQuestion")]
		public string EN_ReminderQuestion;

		[FormParam(Name = "EN_ReminderAnswer")]
		public string EN_ReminderAnswer;

		[FormParam(Name = "EN_CreditCardEntryFlg")]
		public string _EN_CreditCardEntryFlg { get { return (EN_CreditCardEntryFlg ? "1" : "0"); } }
		public bool EN_CreditCardEntryFlg;

		[FormParam(Name = "EN_IdiMediaChangeFlg")]
		public string _EN_IdiMediaChangeFlg { get { return (EN_IdiMediaChangeFlg ? "1" : "0"); } }
		public bool EN_IdiMediaChangeFlg;

		/// <summary>
		/// Fixed value posted under the NEXT name; it is preset and never derived from other
		/// fields.
		/// </summary>
		[FormParam(Name = "NEXT")]
		public string NEXT = "NEXT";
	}
}
