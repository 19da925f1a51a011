// Stand-in for the app's own server: commuter passes. The operator's purchase pages (the settings' airCommuterPassURL,
// opened in the app's WebView) quote a pass for the section and term the user enters and hand the quote's token to the
// page's script bridge (BRIVARENTeiki.success); the WebAPI calls then read the quote (getPassInfo), sell it
// (passPurchase: linkage data for the chip) and record it once the chip has it (checkDownLoadResult).
using System.Net;
using System.Security;
using BRIVAREN.WebAPI.GetPassInfo;

namespace NorsaRaServer
{
	public partial class NorsaRaServer
	{
		class Quote
		{
			public string Token;
			public Pass Pass;
			public string Sale;
		}

		readonly Dictionary<string, Quote> quotes = new ();
		/// <summary>The card's token for the operator pages (ssapi), per IDm.</summary>
		readonly Dictionary<string, string> pageTokens = new ();

		/// <summary>An operator page: the form with no query; with one, the quote and the script call that hands it to the app.</summary>
		string PurchasePage (bool bus, Dictionary<string, string> query)
		{
			var kind = bus ? "バス定期券" : "鉄道定期券";
			if (string.IsNullOrEmpty (Field (query, "from")) || string.IsNullOrEmpty (Field (query, "to")))
				return $"<html><body><h1>{kind}</h1><form method=\"get\"><input name=\"from\"/><input name=\"to\"/>" +
					"<select name=\"months\"><option>1</option><option>3</option><option>6</option></select><input type=\"submit\"/></form></body></html>";
			var months = int.TryParse (Field (query, "months"), out var m) && m is 1 or 3 or 6 or 12 ? m : 1;
			var start = DateTimeOffset.Now.Date;
			var quote = new Quote {
				Token = Guid.NewGuid ().ToString ("N"),
				Pass = new Pass {
					Bus = bus, From = Field (query, "from"), To = Field (query, "to"), Section = $"{Field (query, "from")}－{Field (query, "to")}",
					Company = bus ? "NorsaRaバス" : "NorsaRa鉄道", ValidityTerm = $"{months}ヶ月", Start = start, End = start.AddMonths (months).AddDays (-1),
					// The fare grows with the term: the operator's tariff is not known here, so a flat monthly rate.
					Fare = (bus ? 8000 : 10000) * months,
				},
			};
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

			// The quote the page handed over, for the card the app names.
			On<RequestPayload, ResponsePayload> ("/kh/tk/getPassInfo", (h, p) => {
				if (p.Token == null || !quotes.TryGetValue (p.Token, out var quote))
					throw new ResultError ("5501", "定期券情報が見つかりません。");
				quote.Pass.IDm = h.IDm;
				var x = quote.Pass;
				var reply = new ResponsePayload {
					commonInfo = new CommonInfo {
						ProcessingType = eResponseProcessingType.New, TicketDistinguish = x.Bus ? eTicketDistinguish.Bus : eTicketDistinguish.Railway,
						SectionChangeJuge = eSectionChangeJuge.enable,
					},
				};
				var term = new TermCandidateInfo { Name = x.ValidityTerm, Code = x.ValidityTerm, From = x.Start.Date, To = x.End.Date };
				if (x.Bus)
					reply.busPassBuyInfo = new BusPassBuyInfo {
						KeyInfo = quote.Token, IssueCompanyName = x.Company, TicketType = "通勤", BusSectionName = x.Section, PassType = "1",
						TermOfValidity = x.ValidityTerm, TermOfValidityCode = x.ValidityTerm, StartDate = x.Start.ToString ("yyyyMMdd"), EndDate = x.End.ToString ("yyyyMMdd"),
						Fare = (int) x.Fare, TermList = { term }, OmittedTerm = "", SchoolPassType = "",
					};
				else
					reply.railwayPassBuyInfo = new RailwayPassBuyInfo {
						KeyInfo = quote.Token, IssueCompanyName = x.Company, TicketType = "通勤", SectionName1 = x.Section, DepartureStationName1 = x.From,
						ArrivalStationName1 = x.To, RailwaySectionInfoDisp = x.Section, PassType = "1", TermOfValidity = x.ValidityTerm, TermOfValidityCode = x.ValidityTerm,
						StartDate = x.Start.ToString ("yyyyMMdd"), EndDate = x.End.ToString ("yyyyMMdd"), Fare = (int) x.Fare, TermList = { term }, OmittedTerm = "", SchoolPassType = "",
					};
				return reply;
			});

			// The sale: the card's quoted pass, paid by the member's registered card; the chip gets linkage data.
			On<BRIVAREN.WebAPI.PassPurchase.RequestPayload, BRIVAREN.WebAPI.PassPurchase.ResponsePayload> ("/kh/tk/passPurchase", (h, p) => {
				var quote = quotes.Values.LastOrDefault (q => q.Pass.IDm == h.IDm && q.Pass.Bus == (p.PassType == BRIVAREN.WebAPI.PassPurchase.ePassType.Bus))
					?? throw new ResultError ("5501", "購入する定期券がありません。");
				var owner = CardOf (h.IDm)?.UserNumber;
				var account = p.SettlementInformation?.AccountMethod;
				if (p.SettlementInformation?.SettlementMode == BRIVAREN.WebAPI.PassPurchase.eSettlementMode.CreditCard &&
					!(owner != null && CreditCards.TryGetValue (owner, out var cards) && cards.Any (c => c.AccountId == account)))
					throw new ResultError ("5501", "お支払いのクレジットカードが登録されていません。");
				quote.Sale = Guid.NewGuid ().ToString ("N");
				return new BRIVAREN.WebAPI.PassPurchase.ResponsePayload {
					ValueType = "1", OperationBusinessId = quote.Token, ProcessInfoId = quote.Sale,
					LinkageData = Convert.ToHexString (System.Security.Cryptography.RandomNumberGenerator.GetBytes (16)),
				};
			});

			// Before a new process on a card: whether a sale for it still waits for the chip ("0": none).
			On<BRIVAREN.WebAPI.CheckGenerallyProgress.RequestPayload, BRIVAREN.WebAPI.CheckGenerallyProgress.ResponsePayload> ("/ka/cm/checkGenerallyProgress", (h, p) =>
				new () { BusinessId = quotes.Values.FirstOrDefault (q => q.Pass.IDm == h.IDm && q.Sale != null)?.Sale ?? "0" });

			// The chip has the pass: it is sold, and shows in the card's passes and history.
			On<BRIVAREN.WebAPI.CheckDownloadResult.RequestPayload, BRIVAREN.WebAPI.CheckDownloadResult.ResponsePayload> ("/kh/cm/checkDownLoadResult", (h, p) => {
				if (p.OperationBusinessId == null || !quotes.TryGetValue (p.OperationBusinessId, out var quote) || quote.Sale != p.ProcessInfoId)
					throw new ResultError ("5501", "購入処理が見つかりません。");
				quotes.Remove (quote.Token);
				quote.Pass.Number = quote.Sale.Substring (0, 10).ToUpperInvariant ();
				quote.Pass.Bought = DateTimeOffset.Now;
				Passes.Add (quote.Pass);
				return new ();
			});
		}
	}
}
