// Stand-in for the app's own server: what it keeps between requests (in memory, for the life of the process).
namespace NorsaRaServer
{
	public partial class NorsaRaServer
	{
		public class Member
		{
			public string UserNumber;
			public string MailAddress;
			public string Password;
			public string Name;
			public string NameKana;
			public string Birthday;
			public string Sex;
			public string Phone;
			public string PostalCode;
			public string SecretQuestion;
			public string SecretAnswer;
			/// <summary>Whether the member takes the operator's mails.</summary>
			public bool MailDelivery;
		}

		public class Card
		{
			public string IDm;
			public string Cid;
			public string Name;
			/// <summary>The member the card is registered to; null for an anonymous card.</summary>
			public string UserNumber;
		}

		public class CreditCard
		{
			public string AccountId;
			public string MaskedNumber;
			public string ExpiryDate;
			public string Name;
			public string Holder;
		}

		public class Pass
		{
			public string Number;
			public string IDm;
			public bool Bus;
			public string Section;
			public string From;
			public string To;
			public string Company;
			public string ValidityTerm;
			public DateTimeOffset Start;
			public DateTimeOffset End;
			public long Fare;
			public DateTimeOffset Bought;
			public bool Refunded;
			/// <summary>The last digits of the member's credit card that paid for it; null for a pass not paid by the member's card
			/// (e.g. sold at the operator's counter), which is refunded by bank transfer.</summary>
			public string PaidWith;
			/// <summary>The kind it was sold as, in getPassInfo's words: 通勤, or 通学 for a student pass bought from an approved reservation.</summary>
			public string TicketType = "通勤";
		}

		public class Notice
		{
			public string Id;
			public string Title;
			public string Text;
			public bool Popup;
			public DateTimeOffset Time;
		}

		public List<Member> Members { get; } = new List<Member> ();
		public List<Card> Cards { get; } = new List<Card> ();
		/// <summary>Credit cards per member (user number).</summary>
		public Dictionary<string, List<CreditCard>> CreditCards { get; } = new Dictionary<string, List<CreditCard>> ();
		public List<Pass> Passes { get; } = new List<Pass> ();
		/// <summary>Notices the server's operator posts (the host adds them; the app reads them with its card list).</summary>
		public List<Notice> Notices { get; } = new List<Notice> ();
		/// <summary>Which member an auth ticket (WebAPI) or session (ServerIF) has logged in.</summary>
		public Dictionary<string, string> LoggedIn { get; } = new Dictionary<string, string> ();
		/// <summary>Push-notification ids the app registered, per card IDm.</summary>
		public Dictionary<string, string> PnsIds { get; } = new Dictionary<string, string> ();

		int nextUserNumber = 10000001;
		string NewUserNumber () => (nextUserNumber++).ToString ();

		Member MemberOf (string ticketOrSession) =>
			ticketOrSession != null && LoggedIn.TryGetValue (ticketOrSession, out var n) ? Members.FirstOrDefault (m => m.UserNumber == n) : null;

		Card CardOf (string idm) => Cards.FirstOrDefault (c => c.IDm == idm);
	}
}
