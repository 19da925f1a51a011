// Stand-in for the app's own server: the app's start (brivarenRegistInfoCheck) as the launch decides it. A link the
// server mailed (TYPE=mail&PARAM=one-time key, the launch parameter the splash passes on) opens the server's Mesia
// start page (its application start URL), registered or not as the phone's cards are; a key it never sent is refused.
// Its operator can stop the service or ask for a version-up; a registration that carries a one-time key is taken only
// with a key mailed to that address.
using BRIVAREN.WebAPI.BRIVARENRegistInfoCheck;

namespace NorsaRaServer
{
	public partial class NorsaRaServer
	{
		/// <summary>The launch type of the link in the server's mails.</summary>
		public const string MailLinkType = "mail";

		bool serviceStopped;
		(bool Force, string Url)? versionUp;

		/// <summary>The operator stops the service (the app says it can't be used) or starts it again.</summary>
		public void StopService (bool stopped)
		{
			lock (gate)
				serviceStopped = stopped;
		}

		/// <summary>The operator asks the app for a version-up from the store page at url (force: no "later"); null url: no longer.</summary>
		public void AskVersionUp (string url, bool force = false)
		{
			lock (gate)
				versionUp = url == null ? null : (force, url);
		}

		/// <summary>The start's reply, from the launch the app passes on and the operator's settings.</summary>
		ResponsePayload Launch (RequestPayload request, ResponsePayload reply)
		{
			if (request.Type == MailLinkType) {
				if (!oneTimeKeys.ContainsKey (request.Param ?? ""))
					throw new ResultError ("2000", "このリンクは無効です。メールアドレスの入力からやり直してください。");
				(reply.InitialScreen, reply.ApplicationStartUrl) = ("mesia", $"{BaseUrl}/frms/va/sp/SPApplicationStart.aspx?EN_OneTimeKey={request.Param}");
			}
			if (versionUp is (bool force, string url))
				(reply.AppUpDecisionCode, reply.AppUpURL, reply.ScreenWhenUpdateCancelled) = (force ? eAppUpDecisionCode.versionUpForce : eAppUpDecisionCode.versionUpOptional, url, reply.InitialScreen);
			if (serviceStopped)
				reply.NotAvailableFlg = eNotAvailableFlg.notAvailable;
			return reply;
		}

		partial void RegisterLaunch ()
		{
			// The Mesia start page of a mailed link: the mail address is confirmed; the registration goes on in the app.
			forms ["/va/sp/SPApplicationStart.aspx"] = (form, query) => {
				if (!oneTimeKeys.TryGetValue (Field (query, "EN_OneTimeKey") ?? "", out var mail))
					return Message ("ES0107", "このリンクは無効です。メールアドレスの入力からやり直してください。");
				return Page ("メールアドレスの確認", $"<p>メールアドレス（{E (mail)}）を確認しました。</p>" +
					"<p>お手続きは、アプリの画面で続けてください。</p><button><label>トップへ</label><quit/></button>");
			};

			// A registration with a one-time key: the key must be one mailed to that address; it is used up.
			var generalInput = forms ["/ka/en/ENGeneralInput.aspx"];
			forms ["/ka/en/ENGeneralInput.aspx"] = (form, query) => {
				var key = Field (form, "EN_OneTimeKey");
				if (string.IsNullOrEmpty (key))
					return generalInput (form, query);
				if (!oneTimeKeys.TryGetValue (key, out var mail) || mail != Field (form, "EN_MailAddress1"))
					return Message ("ES0103", "ワンタイムキーが正しくありません。メールアドレスの入力からやり直してください。");
				oneTimeKeys.Remove (key);
				return generalInput (form, query);
			};
		}
	}
}
