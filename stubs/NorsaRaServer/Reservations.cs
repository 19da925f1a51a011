// Stand-in for the app's own server: a pass's refund and student-pass reservations.
// - getBankInformation / getBranchInformation: the banks and branches a refund can be paid into (the small list below),
//   found by the (katakana) name the app sends;
// - getPassInfo for a refund (the history search the refund menu sends): the refund of the card's current pass;
// - passRefund: the card's pass in force refunded, to the credit card that paid for it or, for a pass not paid by the
//   member's card, by transfer to the bank account sent (a bank and branch of the list below); linkage data for the chip;
//   checkUpLoadResult: the chip has taken it, the pass is gone from the card (RefundsPaid: where the money went);
// - the operator's student-pass pages (reservation/student/railway|bus on the commuter-pass site): a student pass quoted for the
//   section and term entered, its token handed to the page's script bridge; getPassInfo with it answers a student reservation;
// - schoolPassReserve: the student's application for the card's quoted pass, with the photos sent, unapproved until the
//   operator approves it;
// - getTickenInfo: the card's reservations and whether they wait for approval;
// - getPassInfo for a reservation: the card's reserved pass to buy, or to change its pass in force to (fare and sale:
//   Tickets.cs, Passes.cs); the sale ends it;
// - deletePassReservation: the card's reservation cancelled.
using System.Security;
using BRIVAREN.WebAPI.GetPassInfo;
using Newtonsoft.Json.Linq;

namespace NorsaRaServer
{
	public partial class NorsaRaServer
	{
		/// <summary>The banks (code, katakana name) and their branches the server knows.</summary>
		static readonly (string Code, string Name, (string Code, string Name) [] Branches) [] Banks = {
			("0901", "ミナトギンコウ", new [] { ("001", "ホンテン"), ("101", "エキマエ"), ("102", "ミナトマチ") }),
			("0902", "チュウオウギンコウ", new [] { ("001", "ホンテン"), ("201", "ミナミグチ") }),
			("0903", "ミナトシンヨウキンコ", new [] { ("001", "ホンテン") }),
		};

		/// <summary>An account a refund is paid into, as the server records it (bank, branch, number, holder); null when the server
		/// knows no such branch or the number or holder is missing.</summary>
		static string RefundAccount (string bankCode, string branchCode, string number, string holder)
		{
			var bank = Banks.FirstOrDefault (b => b.Code == bankCode);
			var branch = bank.Branches?.FirstOrDefault (x => x.Code == branchCode);
			return branch?.Name == null || string.IsNullOrEmpty (number) || string.IsNullOrEmpty (holder) ? null : $"{bank.Name} {branch?.Name} {number} {holder}";
		}

		public class Reservation
		{
			public Pass Pass;
			public string SchoolName;
			public string GraduationYM;
			/// <summary>The photos the student sent (student card, certificate; front and back), as JPEG bytes.</summary>
			public List<byte []> Photos;
			public bool Approved;
		}

		/// <summary>Student-pass reservations per card IDm.</summary>
		public Dictionary<string, List<Reservation>> Reservations { get; } = new ();
		/// <summary>The reservation each quote offered for purchase sells.</summary>
		readonly Dictionary<string, Reservation> reservedQuotes = new ();

		/// <summary>Where the refund of each pass refunded at the member's request was paid: the credit card's last digits, or the bank account.</summary>
		public Dictionary<Pass, string> RefundsPaid { get; } = new ();
		/// <summary>Refunds waiting for the chip, by operation id: the pass, the sale id, where the money goes.</summary>
		readonly Dictionary<string, (Pass Pass, string Sale, string To)> refunds = new ();

		/// <summary>The operator approves the card's reservation of that kind; the app can then buy it.</summary>
		public void Approve (string idm, bool bus)
		{
			lock (gate)
				ReservationOf (idm, bus).Approved = true;
		}

		/// <summary>The card's pass of that kind in force (not refunded, not yet ended).</summary>
		Pass InForce (string idm, bool bus) => Passes.LastOrDefault (x => x.IDm == idm && x.Bus == bus && !x.Refunded && x.End.Date >= DateTimeOffset.Now.Date);

		/// <summary>The card in the card list with its reservations (a student pass, or a reissue the operator queued: Tickets.cs):
		/// status 1 rail, 2 bus, 3 both; unapproved ones flagged; a student pass can be reserved while none of its kind is.</summary>
		BRIVAREN.WebAPI.getTicketInfo.CardList WithReservations (BRIVAREN.WebAPI.getTicketInfo.CardList card)
		{
			var (rail, bus) = (ReservationOf (card.Idm, false), ReservationOf (card.Idm, true));
			var reissue = reissues.TryGetValue (card.Idm ?? "", out var x) && !x.Refunded ? x : null;
			var hasRail = rail != null || reissue is { Bus: false };
			var hasBus = bus != null || reissue is { Bus: true };
			card.PurchaseReservationStatus = hasRail && hasBus ? 3 : hasRail ? 1 : hasBus ? 2 : 0;
			card.RailwayUnapproved = rail is { Approved: false } ? 1 : 0;
			card.BusUnapproved = bus is { Approved: false } ? 1 : 0;
			if (card.RailwayCommuterPass?.PurchaseReservationInfo is { } railInfo)
				railInfo.OperationFlg = rail == null ? 1 : 0;
			if (card.BusCommuterPass?.PurchaseReservationInfo is { } busInfo)
				busInfo.OperationFlg = bus == null ? 1 : 0;
			return card;
		}

		Reservation ReservationOf (string idm, bool bus) =>
			Reservations.TryGetValue (idm ?? "", out var list) ? list.FirstOrDefault (r => r.Pass.Bus == bus) : null;

		partial void RegisterReservations ()
		{
			On<BRIVAREN.WebAPI.GetBankInformation.RequestPayload, BRIVAREN.WebAPI.GetBankInformation.ResponsePayload> ("/kh/tk/getBankInformation", (h, p) => new () {
				BankInformations = Banks.Where (b => b.Name.Contains (p.SearchBankName ?? "")).Select (b => new BRIVAREN.WebAPI.GetBankInformation.BankInformation { BankCode = b.Code, BankName = b.Name }).ToList (),
			});
			On<BRIVAREN.WebAPI.GetBranchInformation.RequestPayload, BRIVAREN.WebAPI.GetBranchInformation.ResponsePayload> ("/kh/tk/getBranchInformation", (h, p) => new () {
				BranchInformations = Banks.Where (b => b.Code == p.BankCode).SelectMany (b => b.Branches).Where (x => x.Name.Contains (p.SearchBranchName ?? ""))
					.Select (x => new BRIVAREN.WebAPI.GetBranchInformation.BranchInformation { BranchCode = x.Code, BranchName = x.Name }).ToList (),
			});

			// The refund menu asks with a history search: the refund of the card's pass in force, of the kind asked for.
			passInfoParts.Add ((h, p, reply) => {
				if (p.ProcessingType == eProcessingType.HistorySearch && InForce (h.IDm, p.TicketDistinguish == eTicketDistinguish.Bus) is Pass pass)
					RefundInfo (pass, reply);
			});

			// The refund: back to the card that paid, else by transfer to an account at a bank and branch the server knows.
			On<BRIVAREN.WebAPI.PassRefund.RequestPayload, BRIVAREN.WebAPI.PassRefund.ResponsePayload> ("/kh/tk/passRefund", (h, p) => {
				var pass = InForce (h.IDm, p.PassType == BRIVAREN.WebAPI.PassRefund.ePassType.Bus) ?? throw new ResultError ("5501", "払いもどしできる定期券がありません。");
				if ((p.RefundType == BRIVAREN.WebAPI.PassRefund.eRefundType.CreditCard) != (pass.PaidWith != null))
					throw new ResultError ("5502", "この定期券はこの方法では払いもどしできません。");
				var a = p.BankAccountInformation ?? new ();
				var to = pass.PaidWith ?? RefundAccount (a.BankCode, a.BranchCode, a.AccountNumber, a.AccountName) ?? throw new ResultError ("5503", "払いもどし先の口座が正しくありません。");
				var operation = Guid.NewGuid ().ToString ("N");
				refunds [operation] = (pass, Guid.NewGuid ().ToString ("N"), to);
				return new () {
					ValueType = "1", OperationBusinessId = operation, ProcessInfoId = refunds [operation].Sale,
					LinkageData = Convert.ToHexString (System.Security.Cryptography.RandomNumberGenerator.GetBytes (16)),
				};
			});
			On<BRIVAREN.WebAPI.CheckUpLoadResult.RequestPayload, BRIVAREN.WebAPI.CheckUpLoadResult.ResponsePayload> ("/kh/cm/checkUpLoadResult", (h, p) => {
				if (p.OperationBusinessId == null || !refunds.TryGetValue (p.OperationBusinessId, out var r) || r.Sale != p.ProcessInfoId)
					throw new ResultError ("5501", "払いもどし処理が見つかりません。");
				refunds.Remove (p.OperationBusinessId);
				r.Pass.Refunded = true;
				RefundsPaid [r.Pass] = r.To;
				return new ();
			});

			pages ["/reservation/student/railway"] = query => PurchasePage (false, query, student: true);
			pages ["/reservation/student/bus"] = query => PurchasePage (true, query, student: true);

			On<BRIVAREN.WebAPI.SchoolPassReserve.RequestPayload, BRIVAREN.WebAPI.SchoolPassReserve.ResponsePayload> ("/kh/tk/schoolPassReserve", (h, p) => {
				var bus = p.PassType == BRIVAREN.WebAPI.SchoolPassReserve.ePassType.Bus;
				var quote = quotes.Values.LastOrDefault (q => q.Pass.IDm == h.IDm && q.Kind == eResponseProcessingType.TicketPurchaseStudentReservation && q.Pass.Bus == bus)
					?? throw new ResultError ("5501", "予約する定期券がありません。");
				var s = p.StudentInformation ?? new ();
				if (s.GraduationYM?.Length != 6)
					throw new ResultError ("5502", "卒業予定年月が正しくありません。");
				if (ReservationOf (h.IDm, bus) != null)
					throw new ResultError ("5503", "すでに予約があります。");
				quotes.Remove (quote.Token);
				var list = Reservations.TryGetValue (h.IDm, out var l) ? l : Reservations [h.IDm] = new ();
				list.Add (new Reservation {
					Pass = quote.Pass, SchoolName = s.SchoolName, GraduationYM = s.GraduationYM,
					Photos = new [] { s.StudentCardFront, s.StudentCardBack, s.SchoolCertificateFront, s.SchoolCertificateBack }
						.Where (x => !string.IsNullOrEmpty (x)).Select (Convert.FromBase64String).ToList (),
				});
				return new ();
			});

			// A reservation offered for purchase, to start on a day within the next two weeks: bought, or, while the card
			// holds a pass of that kind in force, in place of that pass (a section change: its rest refunded).
			passInfoQuotes.Add ((h, p) => p.ProcessingType != eProcessingType.Reservation ||
				ReservationOf (h.IDm, p.TicketDistinguish == eTicketDistinguish.Bus) is not Reservation r ? null :
				new Quote {
					Replaces = InForce (h.IDm, r.Pass.Bus), Pass = Copy (r.Pass, h.IDm), Priced = false, Terms = Terms (DateTime.Today, DateTime.Today.AddDays (13)),
					Kind = InForce (h.IDm, r.Pass.Bus) != null ? eResponseProcessingType.ReserveSectionChange : eResponseProcessingType.ReservePurchase,
				});
			// A student pass, applied for or reserved (unapproved until the operator approves it).
			passInfoParts.Add ((h, p, reply) => {
				var kind = reply.commonInfo?.ProcessingType;
				if (kind != eResponseProcessingType.ReservePurchase && kind != eResponseProcessingType.ReserveSectionChange && kind != eResponseProcessingType.TicketPurchaseStudentReservation)
					return;
				var r = kind != eResponseProcessingType.TicketPurchaseStudentReservation ? ReservationOf (h.IDm, reply.busPassBuyInfo != null) : null;
				if (kind == eResponseProcessingType.ReserveSectionChange && InForce (h.IDm, reply.busPassBuyInfo != null) is Pass old)
					RefundInfo (old, reply);
				if (r != null)
					reservedQuotes [reply.busPassBuyInfo?.KeyInfo ?? reply.railwayPassBuyInfo.KeyInfo] = r;
				var unapproved = r is { Approved: false } ? "1" : "0";
				if (reply.busPassBuyInfo is BusPassBuyInfo b)
					(b.TicketType, b.PassType, b.SchoolPassType, b.Unapproved) = ("通学", "通学", "2", unapproved);
				else
					(reply.railwayPassBuyInfo.TicketType, reply.railwayPassBuyInfo.PassType, reply.railwayPassBuyInfo.SchoolPassType, reply.railwayPassBuyInfo.Unapproved) = ("通学", "通学", "2", unapproved);
			});

			On<BRIVAREN.WebAPI.DeletePassReservation.RequestPayload, BRIVAREN.WebAPI.DeletePassReservation.ResponsePayload> ("/kh/tk/deletePassReservation", (h, p) => {
				var r = ReservationOf (h.IDm, p.PassType == BRIVAREN.WebAPI.DeletePassReservation.ePassType.Bus) ?? throw new ResultError ("5501", "予約がありません。");
				Reservations [h.IDm].Remove (r);
				return new ();
			});

			// The reserved pass on the chip: the reservation is done.
			var downloaded = webApi ["/kh/cm/checkDownLoadResult"];
			webApi ["/kh/cm/checkDownLoadResult"] = json => {
				var key = (string) JObject.Parse (json) ["payload"]? ["operationBusinessId"] ?? "";
				var reply = downloaded (json);
				if ((string) JObject.Parse (reply) ["header"]? ["resultCode"] == "0000" && reservedQuotes.Remove (key, out var r))
					foreach (var list in Reservations.Values)
						list.Remove (r);
				return reply;
			};
		}
	}
}
