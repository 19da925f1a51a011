// Stand-in for the app's own server: the member's account. A mail address typed in the app gets a mail with a
// one-time key and the link that opens the app with it (Launch.cs; the mail is kept in Mails and logged: there is no
// mail delivery here); with that key the holder of an
// anonymous card upgrades it to a member's card (the upgrade form shows, takes the member's data, is confirmed, and the
// chip's step with the linkage data makes the card the member's); a change of the member's personal data on the
// member menu ends on the app's basic-info-change complete screen.

namespace NorsaRaServer
{
	public partial class NorsaRaServer
	{
		/// <summary>Mails the server sent (to, text), oldest first.</summary>
		public List<(string To, string Text)> Mails { get; } = new ();

		/// <summary>One-time key -> the mail address it was sent to.</summary>
		readonly Dictionary<string, string> oneTimeKeys = new ();

		/// <summary>An anonymous card being upgraded in a session: its IDm and key, then the member's data, then the chip's step.</summary>
		class Upgrade
		{
			public string IDm, Key, CardName;
			public Member Member;
			public bool Confirmed;
		}

		readonly Dictionary<string, Upgrade> upgrades = new ();

		partial void RegisterAccount ()
		{
			// The mail address the member typed: a mail with a one-time key (a registration or an upgrade goes on with it).
			forms ["/ka/en/ENMailAddressInput.aspx"] = (form, query) => {
				var mail = Field (form, "EN_MailAddress1");
				if (string.IsNullOrEmpty (mail))
					return Message ("ES0101", "メールアドレスを入力してください。");
				if (Members.Any (m => m.MailAddress == mail))
					return Message ("ES0102", "このメールアドレスは登録済みです。");
				var key = Convert.ToHexString (System.Security.Cryptography.RandomNumberGenerator.GetBytes (4));
				oneTimeKeys [key] = mail;
				// The mail's link opens the app with this launch parameter (Launch.cs).
				Mails.Add ((mail, $"会員登録のリンク: TYPE={MailLinkType}&PARAM={key} ワンタイムキー: {key}"));
				Log ($"mail to {mail}: one-time key {key}, link TYPE={MailLinkType}&PARAM={key}");
				return Contents (("CM_ScreenID", Field (form, "EN_RequestType") == "1" ? "ADSC-031" : "ADSC-021"));
			};

			// Upgrade of an anonymous card: first the form for the card and the key (DISPLAY), then the member's data.
			forms ["/ka/en/ENUpgradeInput.aspx"] = (form, query) => {
				var session = Field (query, "Session") ?? "";
				if (form.ContainsKey ("DISPLAY")) {
					var key = Field (form, "EN_OneTimeKey") ?? "";
					if (!oneTimeKeys.ContainsKey (key))
						return Message ("ES0103", "ワンタイムキーが正しくありません。メールアドレスの入力からやり直してください。");
					var card = CardOf (Field (form, "EN_Idm"));
					if (card == null || card.UserNumber != null)
						return Message ("ES0104", "会員登録していないカードを選んでください。");
					upgrades [session] = new Upgrade { IDm = card.IDm, Key = key };
					// Nothing of an anonymous card's holder is known: every item is typed in.
					return Contents (("CM_ScreenID", "ADSC-031"), ("EN_InputMode", "0"), ("EN_CreditCardEntryFlg", "0"));
				}
				if (!upgrades.TryGetValue (session, out var upgrade))
					return Message ("ES0105", "会員登録の手続きからやり直してください。");
				if (string.IsNullOrEmpty (Field (form, "EN_Password")) || Field (form, "EN_MailAddress1") != oneTimeKeys [upgrade.Key])
					return Message ("ES0106", "メールアドレスとパスワードを確かめてください。");
				upgrade.CardName = Field (form, "EN_FenranorCardName");
				upgrade.Member = new Member {
					MailAddress = Field (form, "EN_MailAddress1"), Password = Field (form, "EN_Password"),
					Name = $"{Field (form, "EN_LastNameKanji")} {Field (form, "EN_FirstNameKanji")}".Trim (),
					NameKana = $"{Field (form, "EN_LastNameKana")} {Field (form, "EN_FirstNameKana")}".Trim (),
					Birthday = $"{Field (form, "EN_Birthday_Year")}-{Field (form, "EN_Birthday_Month")}-{Field (form, "EN_Birthday_Day")}",
					Sex = Field (form, "EN_Sex"), Phone = Field (form, "EN_PhoneNumber3"), PostalCode = Field (form, "EN_ZipCode"),
					SecretQuestion = Field (form, "EN_ReminderQuestion"), SecretAnswer = Field (form, "EN_ReminderAnswer"), MailDelivery = Field (form, "EN_MailDeliveryServiceFlg") == "1",
				};
				return Contents (("CM_ScreenID", "ADSC-032"));
			};

			// The member confirmed: linkage data for the chip's step that makes the card a member's card.
			forms ["/ka/en/ENUpgradeConfirm.aspx"] = (form, query) => {
				if (!upgrades.TryGetValue (Field (query, "Session") ?? "", out var upgrade) || upgrade.Member == null)
					return Message ("ES0105", "会員登録の手続きからやり直してください。");
				upgrade.Confirmed = true;
				return Contents (("CM_ScreenID", "ADSC-033"), ("KH_LinkageData", "UPGRADE-" + Convert.ToHexString (System.Security.Cryptography.RandomNumberGenerator.GetBytes (16))));
			};

			// The chip's step is done (the app asks once its access is over): the card is now the new member's.
			var finishWait = forms ["/kh/cm/GPSEAccessFinishWait.aspx"];
			forms ["/kh/cm/GPSEAccessFinishWait.aspx"] = (form, query) => {
				var session = Field (query, "Session") ?? "";
				if (!upgrades.TryGetValue (session, out var upgrade) || !upgrade.Confirmed)
					return finishWait (form, query);
				upgrades.Remove (session);
				oneTimeKeys.Remove (upgrade.Key);
				upgrade.Member.UserNumber = NewUserNumber ();
				Members.Add (upgrade.Member);
				var card = CardOf (upgrade.IDm);
				(card.UserNumber, card.Name) = (upgrade.Member.UserNumber, upgrade.CardName ?? card.Name);
				sessions [session] = upgrade.Member.UserNumber;
				return Contents (("CM_ScreenID", "CNR006_WriteMemberCard"));
			};

			// Member menu: a change of the member's personal data ends on the app's basic-info-change complete screen.
			var menu = forms ["/ai/mm/MMAIMemberManage.aspx"];
			forms ["/ai/mm/MMAIMemberManage.aspx"] = (form, query) => {
				var member = Members.FirstOrDefault (m => m.UserNumber != null && m.UserNumber == CardOf (Field (form, "MM_IDm"))?.UserNumber);
				if (member == null || Field (form, "MM_ButtonID") != "MMPersonalInformationUpdate" || string.IsNullOrEmpty (Field (form, "MailAddress")))
					return menu (form, query);
				(member.MailAddress, member.Phone) = (Field (form, "MailAddress"), Field (form, "Phone") ?? member.Phone);
				return Contents (("CM_ScreenID", "SPP004_WriteBasicInfoChange"));
			};
		}
	}
}
