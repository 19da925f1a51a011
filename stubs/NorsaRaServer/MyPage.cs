// Stand-in for the app's own server: the member's own pages (Mesia pages whose forms post back). On the member menu:
// device information (the member's cards and their push registration), password change, mail settings and sign-out
// (the member's log-ins end; the member menu then asks for the password again); the other menu's links (the operator's
// notices). From the log-in screen: password re-entry (the member is identified by mail address and birthday, answers
// the secret question registered, and sets a new password, with which the member then logs in).
using System.Globalization;

namespace NorsaRaServer
{
	public partial class NorsaRaServer
	{
		/// <summary>Members who signed out on the member menu, until they log in again.</summary>
		readonly HashSet<string> signedOut = new ();
		/// <summary>Password re-entries under way: the page's token -> the member identified.</summary>
		readonly Dictionary<string, string> reEntries = new ();

		partial void RegisterMyPage ()
		{
			const string menuPath = "/frms/ai/mm/MMAIMemberManage.aspx", loginPath = "/frms/va/sp/SPPreUserLogin.aspx";
			var menu = forms ["/ai/mm/MMAIMemberManage.aspx"];
			forms ["/ai/mm/MMAIMemberManage.aspx"] = (form, query) => {
				var card = CardOf (Field (form, "MM_IDm"));
				var member = Members.FirstOrDefault (m => m.UserNumber != null && m.UserNumber == card?.UserNumber);
				if (member == null)
					return menu (form, query);
				var button = Field (form, "MM_ButtonID");
				string Form (string next, string fields, string submit) =>
					$"<form action=\"{menuPath}\" method=\"post\"><input type=\"hidden\" name=\"MM_IDm\" value=\"{card.IDm}\"/>" +
					$"<input type=\"hidden\" name=\"MM_ButtonID\" value=\"{next}\"/>{fields}<input type=\"submit\" value=\"{submit}\"/></form>";
				if (signedOut.Contains (member.UserNumber)) {
					if (Field (form, "MM_Password") != member.Password)
						return Page ("ログイン", (form.ContainsKey ("MM_Password") ? "<p>パスワードが正しくありません。</p>" : "<p>ログアウトしています。パスワードを入力してください。</p>") +
							Form (button, "<p>パスワード</p><input type=\"password\" name=\"MM_Password\" value=\"\"/>", "ログイン"));
					signedOut.Remove (member.UserNumber);
				}
				switch (button) {
				case "MMDeviceInformation":
					return Page ("利用端末情報", string.Concat (Cards.Where (c => c.UserNumber == member.UserNumber).Select (c =>
						$"<p>{E (c.Name)} {CardNumberOf (c.Cid)}</p><p>お知らせの通知: {(PnsIds.ContainsKey (c.IDm) ? "この携帯電話で受け取る" : "受け取らない")}</p>")));
				case "MMFenranorPassword":
				case "MMFenranorPasswordUpdate":
					var update = button == "MMFenranorPasswordUpdate";
					if (update && Field (form, "Password") == member.Password && !string.IsNullOrEmpty (Field (form, "NewPassword")) && Field (form, "NewPassword") == Field (form, "NewPassword2")) {
						member.Password = Field (form, "NewPassword");
						return Page ("パスワード", "<p>パスワードを変更しました。次のログインから新しいパスワードをお使いください。</p>");
					}
					return Page ("パスワード", (update ? "<p>現在のパスワードと、同じ新しいパスワードを2回入力してください。</p>" : "") + Form ("MMFenranorPasswordUpdate",
						"<p>現在のパスワード</p><input type=\"password\" name=\"Password\" value=\"\"/><p>新しいパスワード</p><input type=\"password\" name=\"NewPassword\" value=\"\"/>" +
						"<p>新しいパスワード（確認）</p><input type=\"password\" name=\"NewPassword2\" value=\"\"/>", "変更する"));
				case "MMMailSettings":
				case "MMMailSettingsUpdate":
					if (button == "MMMailSettingsUpdate")
						member.MailDelivery = Field (form, "MailDelivery") == "1";
					string Option (bool value, string text) => $"<option value=\"{(value ? 1 : 0)}\"{(member.MailDelivery == value ? " selected=\"selected\"" : "")}>{text}</option>";
					return Page ("メール配信設定", (button == "MMMailSettingsUpdate" ? "<p>設定を変更しました。</p>" : "") + $"<p>メールアドレス: {E (member.MailAddress)}</p>" +
						$"<p>お知らせメール: {(member.MailDelivery ? "受け取る" : "受け取らない")}</p>" + Form ("MMMailSettingsUpdate",
						$"<select name=\"MailDelivery\">{Option (true, "受け取る")}{Option (false, "受け取らない")}</select>", "設定する"));
				case "MMSignOut":
					return Page ("ログアウト", "<p>ログアウトすると、次に会員メニューを開くときにパスワードが必要です。</p>" + Form ("MMSignOutConfirm", "", "ログアウトする"));
				case "MMSignOutConfirm":
					foreach (var ticket in LoggedIn.Where (l => l.Value == member.UserNumber).Select (l => l.Key).ToList ())
						LoggedIn.Remove (ticket);
					foreach (var session in sessions.Where (s => s.Value == member.UserNumber).Select (s => s.Key).ToList ())
						sessions [session] = null;
					signedOut.Add (member.UserNumber);
					return Page ("ログアウト", "<p>ログアウトしました。</p>");
				default:
					return menu (form, query);
				}
			};

			// The other menu: the links to the operator's notices, and each notice.
			forms ["/ai/om/OMAIOtherMenu.aspx"] = (form, query) => {
				if (Field (query, "OM_NoticeID") is string id)
					return Notices.FirstOrDefault (n => n.Id == id) is Notice notice ? Page (notice.Title, $"<p>{E (notice.Text)}</p>") : null;
				if (Field (form, "OM_ButtonID") != "OMLinkCollection")
					return null;
				return Page ("案内とリンク", Notices.Count == 0 ? "<p>お知らせはありません。</p>" :
					string.Concat (Notices.Select (n => $"<p><a href=\"/frms/ai/om/OMAIOtherMenu.aspx?OM_NoticeID={Uri.EscapeDataString (n.Id)}\">{E (n.Title)}</a></p>")));
			};

			// The log-in form's forgotten-password button (PASSRENTRY), then the re-entry pages it opens; a log-in ends a sign-out.
			var login = forms ["/va/sp/SPPreUserLogin.aspx"];
			forms ["/va/sp/SPPreUserLogin.aspx"] = (form, query) => {
				string Form (string step, string fields, string submit) =>
					$"<form action=\"{loginPath}\" method=\"post\"><input type=\"hidden\" name=\"PASSRENTRY\" value=\"{step}\"/>{fields}<input type=\"submit\" value=\"{submit}\"/></form>";
				string Identify (string note) => Page ("パスワードの再設定", note + Form ("IDENTIFY", "<p>メールアドレス</p><input type=\"text\" name=\"MailAddress\" value=\"\"/>" +
					"<p>生年月日（例: 19900401）</p><input type=\"text\" name=\"Birthday\" value=\"\"/>", "次へ"));
				string Reset (string token, string note) => Page ("パスワードの再設定", note + $"<p>秘密の質問: {E (MemberNumbered (reEntries [token]).SecretQuestion)}</p>" +
					Form ("RESET", $"<input type=\"hidden\" name=\"Token\" value=\"{token}\"/><p>答え</p><input type=\"text\" name=\"Answer\" value=\"\"/>" +
					"<p>新しいパスワード</p><input type=\"password\" name=\"NewPassword\" value=\"\"/><p>新しいパスワード（確認）</p><input type=\"password\" name=\"NewPassword2\" value=\"\"/>", "再設定する"));
				switch (Field (form, "PASSRENTRY")) {
				case "PASSRENTRY":
					return Identify ("");
				case "IDENTIFY":
					var member = Members.FirstOrDefault (m => m.MailAddress == Field (form, "MailAddress") &&
						DateTime.TryParse (m.Birthday, CultureInfo.InvariantCulture, out var birthday) && birthday.ToString ("yyyyMMdd") == Field (form, "Birthday"));
					if (member == null)
						return Identify ("<p>メールアドレスまたは生年月日が登録と違います。</p>");
					var token = Guid.NewGuid ().ToString ("N");
					reEntries [token] = member.UserNumber;
					return Reset (token, "");
				case "RESET":
					var entry = Field (form, "Token") ?? "";
					if (!reEntries.TryGetValue (entry, out var number))
						return Identify ("<p>はじめからやり直してください。</p>");
					var found = MemberNumbered (number);
					if (Field (form, "Answer") != found.SecretAnswer)
						return Reset (entry, "<p>秘密の質問の答えが違います。</p>");
					if (string.IsNullOrEmpty (Field (form, "NewPassword")) || Field (form, "NewPassword") != Field (form, "NewPassword2"))
						return Reset (entry, "<p>同じ新しいパスワードを2回入力してください。</p>");
					reEntries.Remove (entry);
					found.Password = Field (form, "NewPassword");
					return Page ("パスワードの再設定", "<p>パスワードを再設定しました。新しいパスワードでログインしてください。</p>");
				default:
					var reply = login (form, query);
					if (Members.FirstOrDefault (m => m.UserNumber == CardOf (Field (form, "VA_Idm"))?.UserNumber) is Member user && user.Password == Field (form, "VA_Password"))
						signedOut.Remove (user.UserNumber);
					return reply;
				}
			};
		}
	}
}
