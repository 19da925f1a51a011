// Stand-in for the app's own server: the ServerIF forms (POST /frms/...aspx?Session=..., Shift_JIS bodies) and their
// Shift_JIS XML replies (<TargetDataContents>), answered from the form and the server's state.
using System.Security;

namespace NorsaRaServer
{
	public partial class NorsaRaServer
	{
		/// <summary>path after /frms -> (form fields, query fields) -> XML reply.</summary>
		readonly Dictionary<string, Func<Dictionary<string, string>, Dictionary<string, string>, string>> forms = new ();

		/// <summary>Session id -> the member it belongs to (null until the session logs in or registers).</summary>
		readonly Dictionary<string, string> sessions = new ();

		void RegisterForms ()
		{
			// A new session; its id travels in the URL (?Session=...) of the forms that follow.
			forms ["/va/sp/SPStartSession.aspx"] = (form, query) => {
				var id = Guid.NewGuid ().ToString ("N");
				sessions [id] = null;
				return Contents (("CM_ScreenID", "ADSC-001"), ("SC_SessionID", id), ("VA_UrlPrefix", BaseUrl + "/"));
			};

			// Log-in with a card's IDm and the member's password: a WebAPI auth ticket for the member.
			forms ["/va/sp/SPPreUserLogin.aspx"] = (form, query) => {
				var member = Members.FirstOrDefault (m => m.UserNumber == CardOf (Field (form, "VA_Idm"))?.UserNumber);
				if (member == null || member.Password != Field (form, "VA_Password"))
					return Message ("ES0001", "カードまたはパスワードが正しくありません。");
				var ticket = Guid.NewGuid ().ToString ("N");
				LoggedIn [ticket] = member.UserNumber;
				if (Field (query, "Session") is string session)
					sessions [session] = member.UserNumber;
				return Contents (("CM_ScreenID", "ADSC-015"), ("VA_AuthTicket", ticket), ("VA_UserNumber", member.UserNumber));
			};

			// Member registration (named card): the member, and a user number for the card the app then issues.
			forms ["/ka/en/ENGeneralInput.aspx"] = (form, query) => {
				var mail = Field (form, "EN_MailAddress1");
				if (string.IsNullOrEmpty (mail) || string.IsNullOrEmpty (Field (form, "EN_Password")))
					return Message ("ES0002", "メールアドレスとパスワードを入力してください。");
				var member = new Member {
					UserNumber = NewUserNumber (), MailAddress = mail, Password = Field (form, "EN_Password"),
					Name = $"{Field (form, "EN_LastNameKanji")} {Field (form, "EN_FirstNameKanji")}".Trim (),
					NameKana = $"{Field (form, "EN_LastNameKana")} {Field (form, "EN_FirstNameKana")}".Trim (),
					Birthday = $"{Field (form, "EN_Birthday_Year")}-{Field (form, "EN_Birthday_Month")}-{Field (form, "EN_Birthday_Day")}",
					Sex = Field (form, "EN_Sex"), Phone = Field (form, "EN_PhoneNumber3"), PostalCode = Field (form, "EN_ZipCode"),
					SecretQuestion = Field (form, "EN_ReminderQuestion"), SecretAnswer = Field (form, "EN_ReminderAnswer"), MailDelivery = Field (form, "EN_MailDeliveryServiceFlg") == "1",
				};
				Members.Add (member);
				if (Field (query, "Session") is string session)
					sessions [session] = member.UserNumber;
				cardNames [member.UserNumber] = Field (form, "EN_FenranorCardName");
				return Contents (("CM_ScreenID", "ADSC-015"), ("VA_UserNumber", member.UserNumber));
			};

			// Another card for a member: first the page for the card held now (its owner is the member), then the
			// new card's name; the user number is the member's, for the card the app then issues.
			forms ["/ka/ad/ADAddFenranorInput.aspx"] = (form, query) => {
				var session = Field (query, "Session") ?? "";
				if (form.ContainsKey ("AD_Idm")) {
					var owner = CardOf (Field (form, "AD_Idm"))?.UserNumber;
					if (owner != null)
						sessions [session] = owner;
					return Contents (("CM_ScreenID", "ADSC-041"));
				}
				var member = sessions.TryGetValue (session, out var n) && n != null ? Members.FirstOrDefault (m => m.UserNumber == n) : null;
				if (member == null)
					return Message ("ES0003", "カードを追加するには、会員登録したカードでログインしてください。");
				cardNames [member.UserNumber] = Field (form, "AD_FenranorCardName");
				return Contents (("CM_ScreenID", "ADSC-015"), ("VA_UserNumber", member.UserNumber));
			};

			// Member menu (Mesia pages): the member's own data, from the card the app names; a page's form posts back here.
			forms ["/ai/mm/MMAIMemberManage.aspx"] = (form, query) => {
				var card = CardOf (Field (form, "MM_IDm"));
				var member = Members.FirstOrDefault (m => m.UserNumber == card?.UserNumber);
				if (member == null)
					return Message ("ES0004", "会員登録したカードを選んでください。");
				var self = "/frms/ai/mm/MMAIMemberManage.aspx";
				var hidden = $"<input type=\"hidden\" name=\"MM_IDm\" value=\"{card.IDm}\"/>";
				switch (Field (form, "MM_ButtonID")) {
				case "MMPersonalInformation":
					return Page ("会員情報", $"<p>お名前: {E (member.Name)}（{E (member.NameKana)}）</p><p>生年月日: {E (member.Birthday)}</p><p>郵便番号: {E (member.PostalCode)}</p>" +
						$"<form action=\"{self}\" method=\"post\">{hidden}<input type=\"hidden\" name=\"MM_ButtonID\" value=\"MMPersonalInformationUpdate\"/>" +
						$"<p>メールアドレス</p><input type=\"text\" name=\"MailAddress\" value=\"{E (member.MailAddress)}\"/><p>携帯電話番号</p><input type=\"text\" name=\"Phone\" value=\"{E (member.Phone)}\"/>" +
						"<input type=\"submit\" value=\"変更する\"/></form>");
				case "MMPersonalInformationUpdate":
					if (string.IsNullOrEmpty (Field (form, "MailAddress")))
						return Page ("会員情報", "<p>メールアドレスを入力してください。</p>");
					(member.MailAddress, member.Phone) = (Field (form, "MailAddress"), Field (form, "Phone") ?? member.Phone);
					return Page ("会員情報", $"<p>会員情報を変更しました。</p><p>メールアドレス: {E (member.MailAddress)}</p><p>携帯電話番号: {E (member.Phone)}</p>");
				case "MMFenranorCardName":
					return Page ("カード名称", $"<form action=\"{self}\" method=\"post\">{hidden}<input type=\"hidden\" name=\"MM_ButtonID\" value=\"MMFenranorCardNameUpdate\"/>" +
						$"<p>カード名称</p><input type=\"text\" name=\"CardName\" value=\"{E (card.Name)}\"/><input type=\"submit\" value=\"変更する\"/></form>");
				case "MMFenranorCardNameUpdate":
					card.Name = Field (form, "CardName") ?? card.Name;
					return Page ("カード名称", $"<p>カード名称を「{E (card.Name)}」に変更しました。</p>");
				case "MMCreditCard":
					var cards = CreditCards.TryGetValue (member.UserNumber, out var list) ? list : new List<CreditCard> ();
					return Page ("クレジットカード", cards.Count == 0 ? "<p>登録されたクレジットカードはありません。</p>" :
						string.Concat (cards.Select (c => $"<p>{E (c.Name)} ****{E (c.MaskedNumber)} {E (c.ExpiryDate)}</p>")));
				default:
					return null;
				}
			};

			// An anonymous card: a user number of its own, with no member behind it.
			forms ["/ka/en/ENAnonymousFenranor.aspx"] = (form, query) => {
				var number = NewUserNumber ();
				anonymous.Add (number);
				return Contents (("CM_ScreenID", "ADSC-015"), ("VA_UserNumber", number));
			};
		}

		/// <summary>The card name given at registration, per user number, until the card is issued.</summary>
		readonly Dictionary<string, string> cardNames = new ();
		/// <summary>User numbers handed out for anonymous cards.</summary>
		readonly HashSet<string> anonymous = new ();

		static string Field (Dictionary<string, string> fields, string name) => fields.TryGetValue (name, out var v) ? v : null;

		static string E (string text) => SecurityElement.Escape (text ?? "");

		/// <summary>A Mesia page (a screen): its title and body.</summary>
		static string Page (string title, string body) =>
			$"<html><head><title>{E (title)}</title></head><body>{body}</body></html>";

		/// <summary>The server's message page (CM_ScreenID ADSC-510) that the client reads as MsMessageResponseData.</summary>
		static string Message (string id, string text) =>
			"<?xml version=\"1.0\" encoding=\"Shift_JIS\"?><TargetDataContents><CM_ScreenID>ADSC-510</CM_ScreenID><CM_Title>エラー</CM_Title>" +
			$"<CM_NextScreenType>0</CM_NextScreenType><CM_MessageList><CM_MessageID>{id}</CM_MessageID><CM_Message>{SecurityElement.Escape (text)}</CM_Message></CM_MessageList></TargetDataContents>";

		static string Contents (params (string name, string value) [] elements) =>
			"<?xml version=\"1.0\" encoding=\"Shift_JIS\"?><TargetDataContents>" +
			string.Concat (elements.Select (e => $"<{e.name}>{SecurityElement.Escape (e.value ?? "")}</{e.name}>")) +
			"</TargetDataContents>";
	}
}
