// Stand-in for the app's own server: a card's passes bought again, continued, section-changed and reissued.
// - getPassInfo without a token: from history (the card's latest pass, to start on a day the user picks), continuation
//   (its current pass, from the day after it ends), reservation (a reissue the operator put on the card);
// - getPassFareInfo: the fare for the term and start day chosen;
// - the operator's section-change page (airCommuterPassURL's railwayChangeSection): the new section for the card's
//   rail pass, for the rest of its term, quoted with the refund of the old pass;
// - the card list (getTickenInfo, WebApi.cs): a reissue waiting shows as the card's reservation (Reservations.cs), with the notes on a section change.
// The sale itself is passPurchase / checkDownLoadResult (Passes.cs).
using System.Security;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.GetPassInfo;
using Newtonsoft.Json.Linq;

namespace NorsaRaServer
{
	public partial class NorsaRaServer
	{
		/// <summary>Passes the operator reissues, per card IDm (e.g. after the card the pass was on was lost); done once the new one is on the chip.</summary>
		readonly Dictionary<string, Pass> reissues = new ();

		/// <summary>The operator reissues a pass onto a card; the app then finds it with the card's reservations.</summary>
		public void Reissue (Pass pass, string idm)
		{
			lock (gate)
				reissues [idm] = pass;
		}

		/// <summary>The term code of the getPassFareInfo request being answered.</summary>
		string chosenTerm;

		const string SectionChangeNotes = "区間変更では、現在の定期券を払いもどし、新しい区間の定期券を残りの期間で購入します。払いもどしには手数料がかかります。";

		/// <summary>A copy of a pass for a card, as a new quote offers it.</summary>
		static Pass Copy (Pass x, string idm) => new Pass {
			IDm = idm, Bus = x.Bus, Section = x.Section, From = x.From, To = x.To, Company = x.Company, ValidityTerm = x.ValidityTerm,
			Start = x.Start, End = x.End, Fare = x.Fare,
		};

		/// <summary>The card's latest pass of the kind asked for, else of the other kind.</summary>
		Pass LatestPass (string idm, eTicketDistinguish distinguish, bool valid) =>
			Passes.LastOrDefault (x => x.IDm == idm && x.Bus == (distinguish == eTicketDistinguish.Bus) && !(valid && x.Refunded)) ??
			Passes.LastOrDefault (x => x.IDm == idm && !(valid && x.Refunded));

		/// <summary>The terms the operator sells, each starting within [from, to].</summary>
		static List<TermCandidateInfo> Terms (DateTime from, DateTime to) =>
			new [] { 1, 3, 6 }.Select (m => new TermCandidateInfo { Name = $"{m}ヶ月", Code = m.ToString (), From = from, To = to }).ToList ();

		/// <summary>A section-change quote for its card: the new section from today to the end of the card's rail pass.</summary>
		void ChangeSection (Quote quote)
		{
			var old = Passes.LastOrDefault (x => x.IDm == quote.Pass.IDm && !x.Bus && !x.Refunded && x.End.Date >= DateTimeOffset.Now.Date)
				?? throw new ResultError ("5501", "区間変更できる定期券がありません。");
			var x = quote.Pass;
			var today = DateTimeOffset.Now.Date;
			var months = Math.Max (1, (old.End.Year - today.Year) * 12 + old.End.Month - today.Month + (old.End.Day >= today.Day ? 1 : 0));
			(x.Company, x.ValidityTerm, x.Start, x.End, x.Fare) = (old.Company, old.ValidityTerm, today, old.End, MonthlyFare (false) * months);
			quote.Replaces = old;
		}

		string SectionChangePage (Dictionary<string, string> query)
		{
			if (string.IsNullOrEmpty (Field (query, "from")) || string.IsNullOrEmpty (Field (query, "to")))
				return "<html><body><h1>鉄道定期券 区間変更</h1><form method=\"get\"><input name=\"from\"/><input name=\"to\"/><input type=\"submit\"/></form></body></html>";
			var quote = new Quote {
				Kind = eResponseProcessingType.Change,
				Pass = new Pass { From = Field (query, "from"), To = Field (query, "to"), Section = $"{Field (query, "from")}－{Field (query, "to")}" },
			};
			quotes [quote.Token] = quote;
			var text = SecurityElement.Escape ($"区間変更 {quote.Pass.Section}");
			return $"<html><body><p>{text}</p><script>BRIVARENTeiki.success(\"{quote.Token}\")</script></body></html>";
		}

		partial void RegisterTickets ()
		{
			pages ["/airCommuterPass/railwayChangeSection"] = SectionChangePage;

			// From history: the card's latest pass again, from a day within the next two weeks.
			passInfoQuotes.Add ((h, p) => p.ProcessingType != eProcessingType.History || LatestPass (h.IDm, p.TicketDistinguish, false) is not Pass x ? null :
				new Quote { Kind = eResponseProcessingType.History, Pass = Copy (x, h.IDm), Priced = false, Terms = Terms (DateTime.Today, DateTime.Today.AddDays (13)) });
			// Continuation: the card's pass, from the day after it ends.
			passInfoQuotes.Add ((h, p) => p.ProcessingType != eProcessingType.Continue || LatestPass (h.IDm, p.TicketDistinguish, true) is not Pass x ? null :
				new Quote { Kind = eResponseProcessingType.Continue, Pass = Copy (x, h.IDm), Priced = false, Terms = Terms (x.End.Date.AddDays (1), x.End.Date.AddDays (1)) });
			// Reservation: a reissue waiting for the card, at no charge.
			passInfoQuotes.Add ((h, p) => p.ProcessingType != eProcessingType.Reservation || !reissues.TryGetValue (h.IDm ?? "", out var x) ||
				x.Refunded || x.Bus != (p.TicketDistinguish == eTicketDistinguish.Bus) ? null :
				new Quote { Kind = eResponseProcessingType.Reissue, Pass = Copy (x, h.IDm), Replaces = x, Priced = true });

			// The fare for the term and start day chosen.
			On<BRIVAREN.WebAPI.GetPassFareInfo.RequestPayload, BRIVAREN.WebAPI.GetPassFareInfo.ResponsePayload> ("/kh/tk/getPassFareInfo", (h, p) => {
				var key = new [] { p.RailwayPassBuyInfo, p.BusPassBuyInfo }.FirstOrDefault (i => !string.IsNullOrEmpty (i?.KeyInfo));
				if (key == null || !quotes.TryGetValue (key.KeyInfo, out var quote) || quote.Pass.IDm != h.IDm)
					throw new ResultError ("5501", "定期券情報が見つかりません。");
				var term = quote.Terms?.FirstOrDefault (t => t.Code == chosenTerm) ?? throw new ResultError ("5502", "購入できない期間です。");
				var start = DateTime.TryParse (key.StartDate, out var d) ? d : term.From ?? DateTime.Today;
				if (start < term.From || start > term.To)
					throw new ResultError ("5502", "購入できない開始日です。");
				var x = quote.Pass;
				var months = int.Parse (term.Code);
				(x.Start, x.End, x.ValidityTerm, x.Fare) = (start, start.AddMonths (months).AddDays (-1), term.Name, MonthlyFare (x.Bus) * months);
				quote.Priced = true;
				var reply = new BRIVAREN.WebAPI.GetPassFareInfo.ResponsePayload {
					commonInfo = new () { ProcessingType = p.ProcessingType, _StartDateForUsingPassage = "2", SchoolPassReservationInduction = "" },
				};
				var (from, to) = (x.Start.ToString ("yyyy-MM-dd"), x.End.ToString ("yyyy-MM-dd"));
				// A reserved pass is a student pass (Reservations.cs).
				var (ticketType, school) = reservedQuotes.ContainsKey (quote.Token) ? ("通学", "2") : ("通勤", "");
				if (x.Bus)
					reply.busPassBuyInfo = new () { KeyInfo = quote.Token, IssueCompanyName = x.Company, TicketType = ticketType, BusSectionName = x.Section, PassType = ticketType,
						TermOfValidity = x.ValidityTerm, StartDate = from, EndDate = to, Fare = (int) x.Fare, OmittedTerm = "", SchoolPassType = school };
				else
					reply.railwayPassBuyInfo = new () { KeyInfo = quote.Token, IssueCompanyName = x.Company, TicketType = ticketType, SectionName1 = x.Section,
						DepartureStationName1 = x.From, ArrivalStationName1 = x.To, RailwaySectionInfoDisp = x.Section, PassType = ticketType, TermOfValidity = x.ValidityTerm,
						StartDate = from, EndDate = to, Fare = (int) x.Fare, OmittedTerm = "", RoutedStationSummaryDisplay = "", SchoolPassType = school };
				return reply;
			});

			// The request's term (its payload class writes the term but reads none back).
			var fare = webApi ["/kh/tk/getPassFareInfo"];
			webApi ["/kh/tk/getPassFareInfo"] = json => {
				var payload = JObject.Parse (json) ["payload"];
				chosenTerm = new [] { "railwayPassBuyInfo", "busPassBuyInfo" }.Select (k => (string) payload? [k]? ["term"]).FirstOrDefault (t => !string.IsNullOrEmpty (t));
				return fare (json);
			};
		}
	}
}
