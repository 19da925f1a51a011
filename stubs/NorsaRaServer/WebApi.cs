// Stand-in for the app's own server: the WebAPI JSON calls (POST /frna/...), answered from the request and the
// server's state. Payload classes are BRIVAREN's own (BRIVAREN.WebAPI.*).
using BRIVAREN.WebAPI;

namespace NorsaRaServer
{
	public partial class NorsaRaServer
	{
		/// <summary>Cards being issued: the chip derives the card's IDm from its SE ID, the linkage data and its issue serial.</summary>
		readonly List<(string SeId, string LinkageData, string UserNumber)> issuing = new ();

		/// <summary>The card the app names, once the server knows it: a card it issued is recognised by its IDm.</summary>
		Card Known (string idm, string cid)
		{
			var card = CardOf (idm);
			if (card != null || cid == null || cid.Length < 8)
				return card;
			foreach (var i in issuing)
				if (ChipIdm (i.SeId, i.LinkageData, cid.Substring (0, 8)) == idm) {
					issuing.Remove (i);
					card = new Card { IDm = idm, Cid = cid, UserNumber = anonymous.Contains (i.UserNumber) ? null : i.UserNumber,
						Name = cardNames.Remove (i.UserNumber, out var name) ? name : "" };
					Cards.Add (card);
					return card;
				}
			return null;
		}

		static string ChipIdm (string seId, string linkageData, string serial) =>
			Convert.ToHexString (System.Security.Cryptography.SHA256.HashData (System.Text.Encoding.UTF8.GetBytes (string.Join ("\n", seId, linkageData, serial)))).Substring (0, 16);

		void RegisterWebApi ()
		{
			// Card issue: linkage data and a one-time password for the chip, for the user number the forms gave.
			On<BRIVAREN.WebAPI.GetCard.RequestPayload, BRIVAREN.WebAPI.GetCard.ResponsePayload> ("/va/sp/getCard", (h, p) => {
				if (string.IsNullOrEmpty (p.UserNumber) || string.IsNullOrEmpty (p.SeId) || !(Members.Any (m => m.UserNumber == p.UserNumber) || anonymous.Contains (p.UserNumber)))
					throw new ResultError ("2000", "利用者番号が正しくありません。");
				var linkage = Convert.ToHexString (System.Security.Cryptography.RandomNumberGenerator.GetBytes (16));
				issuing.Add ((p.SeId, linkage, p.UserNumber));
				return new BRIVAREN.WebAPI.GetCard.ResponsePayload {
					LinkageData = linkage, Otp = System.Security.Cryptography.RandomNumberGenerator.GetInt32 (1000000).ToString ("D6"), CardNumber = p.UserNumber,
				};
			});

			// Start-up: which screen the app opens, from the cards the phone holds and the launch (Launch.cs).
			On<BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.RequestPayload, BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.ResponsePayload> ("/va/sp/brivarenRegistInfoCheck", (h, p) => {
				var known = p.CardList.Select (c => Known (c.IDm, c.Cid)).Where (c => c != null).ToList ();
				var owner = known.Select (c => c.UserNumber).FirstOrDefault (n => n != null);
				return Launch (p, new BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.ResponsePayload {
					InitialScreen = "main",
					NotAvailableFlg = BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.eNotAvailableFlg.available,
					AppUpDecisionCode = BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.eAppUpDecisionCode.available,
					UserInfoRegisterFlg = owner != null ? BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.eUserInfoRegisterFlg.registered : BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.eUserInfoRegisterFlg.unregistered,
					DefaultIDm = p.CardList.FirstOrDefault ()?.IDm ?? "",
					AnonymousCardFlg = known.Any (c => c.UserNumber == null) ? BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.eAnonymousFenranorFlg.anonymous : BRIVAREN.WebAPI.BRIVARENRegistInfoCheck.eAnonymousFenranorFlg.otherwise,
					RepresentUserNumber = owner,
					_CreditHaveFlg = owner != null && CreditCards.TryGetValue (owner, out var cc) && cc.Count > 0 ? "1" : "0",
					MaxCardNumber = 5,
					NowCardNumber = known.Count,
				});
			});

			// Credit cards (the card data itself stays with the payment service; the server keeps what the app reports).
			On<BRIVAREN.WebAPI.PreInsertCreditInfo.RequestPayload, BRIVAREN.WebAPI.PreInsertCreditInfo.ResponsePayload> ("/si/ai/preInsertCreditInfo", (h, p) => {
				var member = MemberNumbered (p.RepresentUserNumber.ToString ());
				if (CreditCards.TryGetValue (member.UserNumber, out var cards) && cards.Any (c => c.MaskedNumber == p.CardNumberLower4 && c.ExpiryDate == p.ExpiryDate))
					throw new ResultError ("5501", "このクレジットカードは登録済みです。");
				holders [member.UserNumber] = p.CardHolderName;
				return new () { MailAddress1 = member.MailAddress, PhoneNumber3 = member.Phone };
			});
			On<BRIVAREN.WebAPI.SetCustomer.RequestPayload, BRIVAREN.WebAPI.SetCustomer.ResponsePayload> ("/si/ai/setCustomer", (h, p) =>
				new () { CAccessToken = CustomerToken (MemberNumbered (p.RepresentUserNumber.ToString ()).UserNumber, renew: false) });
			On<BRIVAREN.WebAPI.GetCustomerAccessToken.RequestPayload, BRIVAREN.WebAPI.GetCustomerAccessToken.ResponsePayload> ("/si/ai/getCustomerAccessToken", (h, p) =>
				new () { CAccessToken = CustomerToken (MemberNumbered (p.RepresentUserNumber.ToString ()).UserNumber, renew: false) });
			On<BRIVAREN.WebAPI.ReceiveInsertAccountResult.RequestPayload, BRIVAREN.WebAPI.ReceiveInsertAccountResult.ResponsePayload> ("/si/ai/receiveInsertAccountResult", (h, p) => {
				var member = MemberNumbered (p.RepresentUserNumber.ToString ());
				// Only a registration the payment service accepted (an account method came back) is kept.
				if (!string.IsNullOrEmpty (p.AccountMethod))
					CardsOf (member).Add (new CreditCard { AccountId = p.AccountMethod, MaskedNumber = p.CardNumberLower4, ExpiryDate = p.CardPeriod, Name = p.CardName,
						Holder = holders.GetValueOrDefault (member.UserNumber) });
				return new ();
			});
			On<BRIVAREN.WebAPI.ReceiveUpdateAccountResult.RequestPayload, BRIVAREN.WebAPI.ReceiveUpdateAccountResult.ResponsePayload> ("/si/ai/receiveUpdateAccountResult", (h, p) => {
				var member = MemberNumbered (p.RepresentUserNumber.ToString ());
				var card = CardsOf (member).FirstOrDefault (c => c.AccountId == p.AccountMethod);
				if (card != null) {
					card.Name = p.CardName ?? card.Name;
					if (!p.CardNameChangeOnlyFlg) {
						card.MaskedNumber = p.CardNumberLower4 ?? card.MaskedNumber;
						card.ExpiryDate = p.CardPeriod ?? card.ExpiryDate;
						card.Holder = holders.GetValueOrDefault (member.UserNumber) ?? card.Holder;
					}
				}
				return new ();
			});
			// A card unregistered leaves the payment service too (the list the app then reads from the payment SDK).
			On<BRIVAREN.WebAPI.DeleteAccount.RequestPayload, BRIVAREN.WebAPI.DeleteAccount.ResponsePayload> ("/si/ai/deleteAccount", (h, p) => {
				var member = MemberNumbered (p.RepresentUserNumber.ToString ());
				CardsOf (member).RemoveAll (c => c.AccountId == p.AccountMethod);
				PaymentService.Accounts.Delete (CustomerToken (member.UserNumber, renew: false), p.AccountMethod);
				return new ();
			});
			// The cards the payment service lists, named as the member named them, with the holder they were registered with.
			On<BRIVAREN.WebAPI.UpdateAccountInfo.RequestPayload, BRIVAREN.WebAPI.UpdateAccountInfo.ResponsePayload> ("/si/ai/updateAccountInfo", (h, p) => {
				var member = MemberNumbered (p.RepresentUserNumber.ToString ());
				var cards = CardsOf (member);
				return new () {
					AccountInfos = p.AccountInfos.Select (a => new BRIVAREN.WebAPI.UpdateAccountInfo.ResponseAccountInfo {
						AccountMethod = a.AccountMethod, CardName = cards.FirstOrDefault (c => c.AccountId == a.AccountMethod)?.Name ?? "",
						CardHolderName = cards.FirstOrDefault (c => c.AccountId == a.AccountMethod)?.Holder ?? "",
					}).ToList (),
				};
			});

			// Payment check before a charge or purchase: the card must be the member's; this server asks for no 3-D Secure step.
			On<BRIVAREN.WebAPI.ThreeDSAuthenticationPaymentCheck.RequestPayload, BRIVAREN.WebAPI.ThreeDSAuthenticationPaymentCheck.ResponsePayload> ("/si/ai/threeDSAuthenticationPaymentCheck", (h, p) => {
				var owner = CardOf (h.IDm)?.UserNumber;
				if (!(owner != null && CreditCards.TryGetValue (owner, out var cards) && cards.Any (c => c.AccountId == p.AccountMethod)))
					throw new ResultError ("5501", "お支払いのクレジットカードが登録されていません。");
				return new () { TransId = Guid.NewGuid ().ToString ("N"), ThreeDSAuthFlag = "0" };
			});

			// Push registration: the id is kept per card.
			On<BRIVAREN.WebAPI.UpdatePnsId.RequestPayload, BRIVAREN.WebAPI.UpdatePnsId.ResponsePayload> ("/va/sp/updatePnsId", (h, p) => {
				foreach (var c in p.CardList ?? new List<BRIVAREN.WebAPI.UpdatePnsId.CardInfo> ())
					PnsIds [c.IDm] = p.DeviceInfo?.PnsId;
				return new BRIVAREN.WebAPI.UpdatePnsId.ResponsePayload ();
			});

			// Home: what the server knows of each card the phone holds, and the notices.
			On<BRIVAREN.WebAPI.getTicketInfo.RequestPayload, BRIVAREN.WebAPI.getTicketInfo.ResponsePayload> ("/ai/dc/getTickenInfo", (h, p) => {
				var targets = p.Target ?? new List<string> ();
				var reply = new BRIVAREN.WebAPI.getTicketInfo.ResponsePayload { CardList = new (), NoticeList = new () };
				foreach (var rc in p.CardList ?? new ()) {
					var card = Known (rc.Idm, rc.Cid);
					var passes = Passes.Where (x => x.IDm == rc.Idm && !x.Refunded).ToList ();
					reply.CardList.Add (WithReservations (new BRIVAREN.WebAPI.getTicketInfo.CardList {
						Idm = rc.Idm, Cid = rc.Cid, Available = true, Name = card?.Name ?? "",
						IsUnfinished = PendingSale (rc.Idm) != null,
						CardFaceId = card?.UserNumber != null ? 1 : 0,
						DisplayInformation = targets.Contains ("displayInformation") ? new BRIVAREN.WebAPI.getTicketInfo.DisplayInformation { Visible = true, Div1 = card?.Name ?? "" } : null,
						RailwayCommuterPass = targets.Contains ("railwayCommuterPass") ? RailPass (passes.Where (x => !x.Bus).ToList ()) : null,
						BusCommuterPass = targets.Contains ("busCommuterPass") ? BusPass (passes.Where (x => x.Bus).ToList ()) : null,
						RailwayCommuterPassHistory = targets.Contains ("railwayCommuterPassHistory") ? Passes.Where (x => x.IDm == rc.Idm && !x.Bus).Select (RailHistory).ToList () : null,
						BusCommuterPassHistory = targets.Contains ("busCommuterPassHistory") ? Passes.Where (x => x.IDm == rc.Idm && x.Bus).Select (BusHistory).ToList () : null,
						UsageHistory = targets.Contains ("usageHistory") ? UsageHistoryOf (rc.HistoryData) : new (), CardId = CardNumberOf (card?.Cid),
					}));
				}
				if (targets.Contains ("noticeList"))
					reply.NoticeList = Notices.Select ((n, i) => new BRIVAREN.WebAPI.getTicketInfo.NoticeList {
						Id = n.Id, Order = i + 1, IsNew = true, TimeStamp = n.Time, Title = n.Title, Text = n.Text, PopupDisplayFlag = n.Popup,
					}).ToList ();
				return reply;
			});
		}

		Member MemberNumbered (string userNumber) =>
			Members.FirstOrDefault (m => m.UserNumber == userNumber) ?? throw new ResultError ("3002", "会員情報が見つかりません。");

		List<CreditCard> CardsOf (Member member) =>
			CreditCards.TryGetValue (member.UserNumber, out var list) ? list : CreditCards [member.UserNumber] = new List<CreditCard> ();

		/// <summary>The member's customer access token for the payment service (one per member; renew: a new one).</summary>
		string CustomerToken (string userNumber, bool renew)
		{
			if (renew || !customerTokens.ContainsKey (userNumber))
				customerTokens [userNumber] = Convert.ToHexString (System.Security.Cryptography.RandomNumberGenerator.GetBytes (16));
			return customerTokens [userNumber];
		}

		readonly Dictionary<string, string> customerTokens = new ();
		/// <summary>The card holder of the member's last card check (preInsertCreditInfo), for the card the payment service then takes.</summary>
		readonly Dictionary<string, string> holders = new ();

		static bool InUse (Pass x) => x.Start <= DateTimeOffset.Now && DateTimeOffset.Now < x.End.AddDays (1);

		/// <summary>A card's passes of one kind (not refunded): the one on its face (in force, else the last begun, else one to start
		/// later; none: a card with no such pass), whether one is in force, and whether one was bought to start later (its continuation).</summary>
		static (Pass Face, bool InForce, bool Later) Face (List<Pass> passes) => (
			passes.LastOrDefault (InUse) ?? passes.LastOrDefault (x => x.Start <= DateTimeOffset.Now) ?? passes.LastOrDefault (),
			passes.Any (InUse), passes.Any (x => x.Start > DateTimeOffset.Now));

		static BRIVAREN.WebAPI.getTicketInfo.Info Possible (bool possible) => new () { OperationFlg = possible ? 1 : 0, NoOperationType = possible ? 0 : 1 };

		// What the card can do next, from its passes: a new pass while none is in force or bought; a continuation, a section
		// change while one is in force and none bought after it; a refund while one is in force or bought.
		static BRIVAREN.WebAPI.getTicketInfo.RailwayCommuterPass RailPass (List<Pass> passes)
		{
			var (face, inForce, later) = Face (passes);
			var x = face ?? new Pass ();
			return new () {
				Type = x.TicketType, ValidityTerm = x.ValidityTerm, TRailwaySectionName01 = x.Section, TRailwaySectionName1 = x.Section, TRailwayStartStationName1 = x.From, TRailwayArivalStationName1 = x.To,
				TRailwayIssueCompanyName = x.Company, StartDateForUsing = x.Start, EndDate = x.End, PassNumber = x.Number, ContactFare = x.Fare, OriginalDate = x.Bought,
				NewPurchasePossibleInfo = Possible (!inForce && !later), ContinuedPurchaseInfo = new () { OperationFlg = inForce && !later ? 1 : 0, NoOperationType = 1 },
				ChangeSectionInfo = Possible (inForce && !later), RefundInfo = Possible (inForce || later), ContinuedPass = inForce && later,
				// No purchase is reserved for the card (Reservations.cs sets it).
				PurchaseReservationInfo = new () { OperationFlg = 0 }, FaceFlg = face != null ? 1 : 0, UsingFlg = face != null && InUse (face) ? 1 : 0, ChangeSectionNotes = SectionChangeNotes,
			};
		}

		static BRIVAREN.WebAPI.getTicketInfo.BusCommuterPass BusPass (List<Pass> passes)
		{
			var (face, inForce, later) = Face (passes);
			var x = face ?? new Pass ();
			return new () {
				Type = x.TicketType, ValidityTerm = x.ValidityTerm, TBusSectionName01 = x.Section, TBusSectionName = x.Section, TBusIssueCompanyName = x.Company,
				StartDate = x.Start, EndDate = x.End, ContactFare = x.Fare, PassDate = x.Bought,
				NewPurchasePossibleInfo = Possible (!inForce && !later), ContinuedPurchaseInfo = new () { OperationFlg = inForce && !later ? 1 : 0, NoOperationType = 1 },
				RefundInfo = Possible (inForce || later), ContinuedPass = inForce && later,
				PurchaseReservationInfo = new () { OperationFlg = 0 }, FaceFlg = face != null ? 1 : 0, UsingFlg = face != null && InUse (face) ? 1 : 0,
			};
		}

		static BRIVAREN.WebAPI.getTicketInfo.RailwayCommuterPassHistory RailHistory (Pass x) => new () {
			Type = x.TicketType, ValidityTerm = x.ValidityTerm, RailwaySectionName01 = x.Section, RailwayStartStationName = x.From, RailwayArivalStationName = x.To,
			RailwayIssueCompanyName = x.Company, StartDateForUsing = x.Start, EndDate = x.End, PassNumber = x.Number, ContactFare = x.Fare, OriginalDate = x.Bought,
			HistoryPurchasePossibleInfo = new () { OperationFlg = 1 },
		};

		static BRIVAREN.WebAPI.getTicketInfo.BusCommuterPassHistory BusHistory (Pass x) => new () {
			Type = x.TicketType, ValidityTerm = x.ValidityTerm, BusSectionName01 = x.Section, BusIssueCompanyName = x.Company, StartDate = x.Start, EndDate = x.End,
			ContactFare = x.Fare, PassDate = x.Bought, HistoryPurchasePossibleInfo = new () { OperationFlg = 1 },
		};
	}
}
