// Stand-in for the app's own server: commuter passes. The operator's purchase pages (the settings' airCommuterPassURL,
// opened in the app's WebView) quote a pass for the section and term the user enters and hand the quote's token to the
// page's script bridge (BRIVARENTeiki.success); the WebAPI calls then read the quote (getPassInfo), sell it
// (passPurchase: linkage data for the chip) and record it once the chip has it (checkDownLoadResult). A quote without a
// token (a pass bought again from the card's history, a continuation, a reissue: Tickets.cs) comes from the card's passes.
// A sale the chip never got is recovered: checkGenerallyProgress answers 4503, requestRecoveryProcess hands its linkage data again.
using System.Net;
using System.Security;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.GetPassInfo;

namespace NorsaRaServer
{
	public partial class NorsaRaServer
	{
		class Quote
		{
			public string Token = Guid.NewGuid ().ToString ("N");
			public Pass Pass;
			public string Sale;
			/// <summary>The linkage data the sale gave the chip (handed again to recover it).</summary>
			public string LinkageData;
			/// <summary>What the quote is for, as getPassInfo's reply names it.</summary>
			public eResponseProcessingType Kind = eResponseProcessingType.New;
			/// <summary>Term candidates offered (null: the quoted term only); the fare is set once a term is chosen (getPassFareInfo).</summary>
			public List<TermCandidateInfo> Terms;
			public bool Priced = true;
			/// <summary>The pass the sale takes the place of (section change, reissue): no longer valid once the chip has the new one.</summary>
			public Pass Replaces;
			/// <summary>Where the refund of the pass a section change replaces goes: the last digits of the card that paid, or the bank account.</summary>
			public string RefundTo;
			/// <summary>Last digits of the credit card that paid.</summary>
			public string PaidWith;
		}

		readonly Dictionary<string, Quote> quotes = new ();
		/// <summary>Quotes for a getPassInfo without a token, by what it asks for (Tickets.cs, Reservations.cs): the first that answers.</summary>
		readonly List<Func<WebAPIRequestHeader, RequestPayload, Quote>> passInfoQuotes = new ();
		/// <summary>Further parts of a getPassInfo reply (e.g. refund information), added after the quote's.</summary>
		readonly List<Action<WebAPIRequestHeader, RequestPayload, ResponsePayload>> passInfoParts = new ();

		/// <summary>The operator's tariff is not known here: a flat monthly rate.</summary>
		static long MonthlyFare (bool bus) => bus ? 8000 : 10000;

		/// <summary>The card's token for the operator pages (ssapi), per IDm.</summary>
		readonly Dictionary<string, string> pageTokens = new ();

		/// <summary>An operator page (student: the student-pass reservation page): the form with no query; with one, the quote and the script call that hands it to the app.</summary>
		string PurchasePage (bool bus, Dictionary<string, string> query, bool student = false)
		{
			var kind = (bus ? "バス" : "鉄道") + (student ? "通学定期券" : "定期券");
			if (string.IsNullOrEmpty (Field (query, "from")) || string.IsNullOrEmpty (Field (query, "to")))
				return $"<html><body><h1>{kind}{(student ? " 予約" : "")}</h1><form method=\"get\"><input name=\"from\"/><input name=\"to\"/>" +
					"<select name=\"months\"><option>1</option><option>3</option><option>6</option></select><input type=\"submit\"/></form></body></html>";
			var months = int.TryParse (Field (query, "months"), out var m) && (m is 1 or 3 or 6 || m == 12 && !student) ? m : 1;
			var start = DateTimeOffset.Now.Date;
			var quote = new Quote {
				Pass = new Pass {
					Bus = bus, From = Field (query, "from"), To = Field (query, "to"), Section = $"{Field (query, "from")}－{Field (query, "to")}",
					Company = bus ? "NorsaRaバス" : "NorsaRa鉄道", ValidityTerm = $"{months}ヶ月", Start = start, End = start.AddMonths (months).AddDays (-1),
					Fare = MonthlyFare (bus) * months,
				},
			};
			if (student)
				quote.Kind = eResponseProcessingType.TicketPurchaseStudentReservation;
			quotes [quote.Token] = quote;
			var text = SecurityElement.Escape ($"{kind} {quote.Pass.Section} {quote.Pass.ValidityTerm} {quote.Pass.Fare}円");
			return $"<html><body><p>{text}</p><script>BRIVARENTeiki.success(\"{quote.Token}\")</script></body></html>";
		}

		void RegisterPasses ()
		{
			pages ["/airCommuterPass/railwayNewPurchase"] = query => PurchasePage (false, query);
			pages ["/airCommuterPass/busNewPurchase"] = query => PurchasePage (true, query);

			jsonPosts ["/ssapi/api/token"] = json => {
				var request = Newtonsoft.Json.JsonConvert.DeserializeObject<BRIVAREN.WebAPI.SSApiToken.Request> (json);
				var token = pageTokens [request.ProfileId ?? ""] = Guid.NewGuid ().ToString ("N");
				return Newtonsoft.Json.JsonConvert.SerializeObject (new BRIVAREN.WebAPI.SSApiToken.Response { Token = token, Header = { ResultCode = "0000" } });
			};

			// The quote the page handed over, for the card the app names; without a token, the one the request asks for.
			On<RequestPayload, ResponsePayload> ("/kh/tk/getPassInfo", (h, p) => {
				Quote quote = null;
				if (!string.IsNullOrEmpty (p.Token)) {
					if (quotes.TryGetValue (p.Token, out quote)) {
						quote.Pass.IDm = h.IDm;
						if (quote.Kind == eResponseProcessingType.Change)
							ChangeSection (quote);
					}
				} else
					quote = passInfoQuotes.Select (f => f (h, p)).FirstOrDefault (q => q != null);
				if (quote == null)
					throw new ResultError ("5501", "定期券情報が見つかりません。");
				quotes [quote.Token] = quote;
				var reply = PassInfoReply (quote);
				foreach (var part in passInfoParts)
					part (h, p, reply);
				return reply;
			});

			// The sale: the card's quoted pass, paid by the member's registered card; the chip gets linkage data.
			On<BRIVAREN.WebAPI.PassPurchase.RequestPayload, BRIVAREN.WebAPI.PassPurchase.ResponsePayload> ("/kh/tk/passPurchase", (h, p) => {
				var quote = quotes.Values.LastOrDefault (q => q.Pass.IDm == h.IDm && q.Priced && q.Pass.Bus == (p.PassType == BRIVAREN.WebAPI.PassPurchase.ePassType.Bus))
					?? throw new ResultError ("5501", "購入する定期券がありません。");
				var owner = CardOf (h.IDm)?.UserNumber;
				var account = p.SettlementInformation?.AccountMethod;
				if (p.SettlementInformation?.SettlementMode == BRIVAREN.WebAPI.PassPurchase.eSettlementMode.CreditCard &&
					!(owner != null && CreditCards.TryGetValue (owner, out var cards) && cards.Any (c => c.AccountId == account)))
					throw new ResultError ("5501", "お支払いのクレジットカードが登録されていません。");
				quote.PaidWith = owner != null && CreditCards.TryGetValue (owner, out var paying) ? paying.FirstOrDefault (c => c.AccountId == account)?.MaskedNumber : null;
				quote.Sale = Guid.NewGuid ().ToString ("N");
				// A section change refunds the pass it replaces as passRefund does (Reservations.cs): to the card that paid, else into the account sent.
				var a = p.BankAccountInformation;
				if (quote.Replaces != null && quote.Kind != eResponseProcessingType.Reissue)
					quote.RefundTo = quote.Replaces.PaidWith ?? RefundAccount (a?.BankCode, a?.BranchCode, a?.AccountNumber, a?.AccountName);
				return new BRIVAREN.WebAPI.PassPurchase.ResponsePayload {
					ValueType = "1", OperationBusinessId = quote.Token, ProcessInfoId = quote.Sale,
					LinkageData = quote.LinkageData = Convert.ToHexString (System.Security.Cryptography.RandomNumberGenerator.GetBytes (16)),
				};
			});

			// Before a new process on a card: whether a sale for it still waits for the chip ("0": none); one that does is to be recovered first (4503).
			On<BRIVAREN.WebAPI.CheckGenerallyProgress.RequestPayload, BRIVAREN.WebAPI.CheckGenerallyProgress.ResponsePayload> ("/ka/cm/checkGenerallyProgress", (h, p) =>
				PendingSale (h.IDm) is string sale ? throw new ResultError ("4503", "お買い上げの定期券がカードに書き込まれていません。書き込みます。", new BRIVAREN.WebAPI.CheckGenerallyProgress.ResponsePayload { BusinessId = sale })
					: new () { BusinessId = "0" });

			// The recovery of that sale: its linkage data again for the chip, then reported as after a purchase (checkDownLoadResult).
			On<BRIVAREN.WebAPI.RequestRecoveryProcess.RequestPayload, BRIVAREN.WebAPI.RequestRecoveryProcess.ResponsePayload> ("/kh/cm/requestRecoveryProcess", (h, p) => {
				var quote = quotes.Values.FirstOrDefault (q => q.Pass.IDm == h.IDm && q.Sale != null && q.Sale == p.BusinessId) ?? throw new ResultError ("5501", "復旧する処理がありません。");
				return new () {
					RecoveryProcessingType = BRIVAREN.WebAPI.RequestRecoveryProcess.eRecoveryProcessingType.PassPurchase,
					ValueType = "1", OperationBusinessId = quote.Token, ProcessInfoId = quote.Sale, LinkageData = quote.LinkageData,
				};
			});

			// The chip has the pass: it is sold, and shows in the card's passes and history.
			On<BRIVAREN.WebAPI.CheckDownloadResult.RequestPayload, BRIVAREN.WebAPI.CheckDownloadResult.ResponsePayload> ("/kh/cm/checkDownLoadResult", (h, p) => {
				if (p.OperationBusinessId == null || !quotes.TryGetValue (p.OperationBusinessId, out var quote) || quote.Sale != p.ProcessInfoId)
					throw new ResultError ("5501", "購入処理が見つかりません。");
				quotes.Remove (quote.Token);
				quote.Pass.Number = quote.Sale.Substring (0, 10).ToUpperInvariant ();
				quote.Pass.Bought = DateTimeOffset.Now;
				if (quote.Replaces != null)
					quote.Replaces.Refunded = true;
				if (quote.RefundTo != null)
					RefundsPaid [quote.Replaces] = quote.RefundTo;
				quote.Pass.PaidWith = quote.PaidWith;
				if (reservedQuotes.ContainsKey (quote.Token))
					quote.Pass.TicketType = "通学";
				Passes.Add (quote.Pass);
				return new ();
			});
		}

		/// <summary>The sale on the card that the app began and never reported done on the chip (checkDownLoadResult), if any.</summary>
		string PendingSale (string idm) => quotes.Values.FirstOrDefault (q => q.Pass.IDm == idm && q.Sale != null)?.Sale;

		/// <summary>getPassInfo's reply for a quote: the pass to buy (and, for a section change, the refund of the pass it replaces).</summary>
		ResponsePayload PassInfoReply (Quote quote)
		{
			var x = quote.Pass;
			var reply = new ResponsePayload {
				commonInfo = new CommonInfo {
					ProcessingType = quote.Kind, TicketDistinguish = x.Bus ? eTicketDistinguish.Bus : eTicketDistinguish.Railway,
					SectionChangeJuge = eSectionChangeJuge.enable,
				},
			};
			var terms = quote.Terms ?? new List<TermCandidateInfo> { new TermCandidateInfo { Name = x.ValidityTerm, Code = x.ValidityTerm, From = x.Start.Date, To = x.End.Date } };
			string Day (DateTimeOffset d) => quote.Priced ? d.ToString ("yyyy-MM-dd") : "";
			if (x.Bus)
				reply.busPassBuyInfo = new BusPassBuyInfo {
					KeyInfo = quote.Token, IssueCompanyName = x.Company, TicketType = "通勤", BusSectionName = x.Section, PassType = "通勤",
					TermOfValidity = x.ValidityTerm, TermOfValidityCode = x.ValidityTerm, StartDate = Day (x.Start), EndDate = Day (x.End),
					Fare = (int) x.Fare, TermList = terms, OmittedTerm = "", SchoolPassType = "", FareRevisionGuidance = "",
				};
			else
				reply.railwayPassBuyInfo = new RailwayPassBuyInfo {
					KeyInfo = quote.Token, IssueCompanyName = x.Company, TicketType = "通勤", SectionName1 = x.Section, DepartureStationName1 = x.From,
					ArrivalStationName1 = x.To, RailwaySectionInfoDisp = x.Section, PassType = "通勤", TermOfValidity = x.ValidityTerm, TermOfValidityCode = x.ValidityTerm,
					StartDate = Day (x.Start), EndDate = Day (x.End), Fare = (int) x.Fare, TermList = terms, OmittedTerm = "", SchoolPassType = "",
				};
			if (quote.Kind == eResponseProcessingType.Change && quote.Replaces != null)
				RefundInfo (quote.Replaces, reply);
			return reply;
		}

		/// <summary>The refund of a pass today, into a reply: the fare less the months begun at the monthly rate and a fee, back to the card that paid,
		/// or by bank transfer for a pass not paid by the member's card.</summary>
		void RefundInfo (Pass x, ResponsePayload reply)
		{
			var today = DateTimeOffset.Now.Date;
			var used = x.Start > today ? 0 : (today.Year - x.Start.Year) * 12 + today.Month - x.Start.Month + (today.Day >= x.Start.Day ? 1 : 0);
			var usedFare = (int) Math.Min (x.Fare, MonthlyFare (x.Bus) * used);
			const int fee = 220;
			var amount = (int) Math.Max (0, x.Fare - usedFare - fee);
			var (card, transfer) = (x.PaidWith ?? "", x.PaidWith == null ? "1" : "0");
			if (x.Bus)
				reply.busRefundInfo = new BusRefundInfo {
					KeyInfo = x.Number, LastDate = today.ToString ("yyyy/MM/dd"), IssueCompanyName = x.Company, TicketType = x.TicketType, BusSectionName = x.Section, PassType = x.TicketType,
					TermOfValidity = x.ValidityTerm, StartDate = x.Start.ToString ("yyyy-MM-dd"), EndDate = x.End.ToString ("yyyy-MM-dd"), Fare = (int) x.Fare,
					FareTotal = usedFare, Amount = amount, Fee = fee, TransferAccountFlg = transfer, CardMode = eCardMode.credit, CardNumber = card,
				};
			else
				reply.railwayRefundInfo = new RailwayRefundInfo {
					KeyInfo = x.Number, LastDate = today.ToString ("yyyy/MM/dd"), IssueCompanyName = x.Company, TicketType = x.TicketType, SectionName1 = x.Section,
					DepartureStationName1 = x.From, ArrivalStationName1 = x.To, RailwaySectionInfoDisp = x.Section, PassType = x.TicketType, TermOfValidity = x.ValidityTerm,
					StartDate = x.Start.ToString ("yyyy-MM-dd"), EndDate = x.End.ToString ("yyyy-MM-dd"), Fare = (int) x.Fare, RoutedStationSummaryDisplay = "",
					FareTotal = usedFare, Amount = amount, Fee = fee, TransferAccountFlg = transfer, CardMode = eCardMode.credit, CardNumber = card,
				};
		}
	}
}
