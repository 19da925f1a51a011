using Android.App;
using Xunit;
using Pass = NorsaRaServer.NorsaRaServer.Pass;

namespace NorsaRa.Tests
{
	// A card's rail pass bought again and section-changed, from the start (StartTests.Run), typed on the rail-pass
	// menu's screens (card management → rail pass).
	[Collection ("FeliCa device")]
	public class TicketJobsTests
	{
		/// <summary>A member with a named card and a registered credit card, and a 3-month rail pass the server sold to the card
		/// earlier, paid with that credit card; then the card's rail-pass menu.</summary>
		static async Task<(string Idm, Pass Pass)> MemberWithPass (StartTests.Run run, string mail, int startedMonthsAgo)
		{
			var idm = await run.Host.OnMain (() => JobsTests.RegisterMember (mail, "pass1234"));
			run.Host.Start (run.Server.BaseUrl);
			await JobsTests.RegisterCreditCard (run, "TARO YAMADA");
			var start = DateTimeOffset.Now.Date.AddMonths (-startedMonthsAgo);
			var pass = new Pass { IDm = idm, Number = "P000000001", Section = "中央－港町", From = "中央", To = "港町", Company = "NorsaRa鉄道",
				ValidityTerm = "3ヶ月", Start = start, End = start.AddMonths (3).AddDays (-1), Fare = 30000, Bought = start, PaidWith = "1111" };
			run.Server.Passes.Add (pass);
			run.Host.Command ("click reloadButton");
			run.Host.Command ("start BrivarenManagementActivity");
			run.Host.Command ("click railSeasonPassButton");
			return (idm, pass);
		}

		/// <summary>A person's pace: a screen takes no second screen change within 5 s of one (its double-tap guard).</summary>
		static void Paced () => Thread.Sleep (5000);

		/// <summary>Pays on the confirm screen with the member's credit card (the one registered last, on the card list) and confirms.</summary>
		static void PayByCard (StartTests.Run run, string button)
		{
			run.Host.Command ("click " + button);
			run.Host.Command ($"item creditCardList {BRIVAREN.Models.AppState.GetInstance ().CreditCardInfoList.Count - 1}");
			run.Host.Command ("click nextButton");
			Paced ();
			run.Host.Command ("dialog positive");
		}

		// A rail pass that ran out is bought again from the card's history (the term and start day chosen on the
		// date screen, paid by credit card); the chip gets it and the server records it for the card.
		[Fact]
		public async Task ExpiredRailPass_BoughtAgainFromHistory_IsTheCardsNewPass ()
		{
			using var run = new StartTests.Run ();
			var (idm, old) = await MemberWithPass (run, "hanako@example.org", 4);
			run.Host.Command ("click TicketPurchaseHistoryButton");
			run.Host.Command ("click next_button");
			run.Host.Command ("item period_radio_group 1");
			run.Host.Command ("click start_date_select_button");
			run.Host.Command ("dialog positive");
			Paced ();
			run.Host.Command ("click next_button");
			PayByCard (run, "payment_button");
			Assert.IsType<TicketPurchaseCompleteActivity> (AndroidHost.CurrentActivity);
			var pass = Assert.Single (run.Server.Passes, p => p.IDm == idm && p != old);
			Assert.Equal ((old.Section, 30000L, DateTimeOffset.Now.Date), (pass.Section, pass.Fare, pass.Start.Date));
		}

		// The card's rail pass in force is continued for the term chosen on the continuation's date screen (from the
		// day after it ends), paid by credit card; the card list then still shows the pass in force, marked continued.
		[Fact]
		public async Task RailPassInForce_Continued_StartsTheDayAfterIt ()
		{
			using var run = new StartTests.Run ();
			var (idm, old) = await MemberWithPass (run, "jiro@example.org", 1);
			run.Host.Command ("click TicketPurchaseContinueButton");
			run.Host.Command ("click next_button");
			Assert.IsType<TicketContinueDateSelectActivity> (AndroidHost.CurrentActivity);
			run.Host.Command ("item period_radio_group 2");
			Paced ();
			run.Host.Command ("click next_button");
			PayByCard (run, "payment_button");
			Assert.IsType<TicketPurchaseCompleteActivity> (AndroidHost.CurrentActivity);
			var pass = Assert.Single (run.Server.Passes, p => p.IDm == idm && p != old);
			Assert.Equal ((old.End.AddDays (1), old.End.AddDays (1).AddMonths (6).AddDays (-1)), (pass.Start, pass.End));

			var cards = BRIVAREN.Dependency.BRIVARENStandardDIContainer.Container.GetInstance<NorsaRa.Services.IPASMOCardListService> ();
			await run.Host.OnMain (() => cards.LoadBRIVARENCardListByAPIAsync (idm));
			var shown = cards.LoadRailwayCommuterPass (idm);
			Assert.Equal ((old.Number, true), (shown.PassNumber, shown.IsContinued));
		}

		// The card's rail pass in use gets a new section on the operator's section-change page (the menu's "change
		// section" opens the type-select screen, whose check lets it open the page in the app's web view); the confirm screen
		// shows the old pass's refund and the new fare, paid by credit card only once both boxes are ticked; the new pass
		// replaces the old one for the rest of its term.
		[Fact]
		public async Task RailPassInUse_SectionChanged_ReplacesTheOldPass ()
		{
			using var run = new StartTests.Run ();
			var (idm, old) = await MemberWithPass (run, "ichiro@example.org", 1);
			run.Host.Command ("click EditButton");
			run.Host.Command ("click TicketPurchaseNewButton");
			Assert.IsType<WebViewActivity> (AndroidHost.CurrentActivity);
			run.Host.Command ("web from=港町 to=山手");
			Assert.Contains ("9,780", run.Host.Screen ());
			run.Host.Command ("click RefundDetailButton");
			Assert.Matches (@"^\[TicketSectionChangeNotesActivity\][\s\S]*NotesText text: 区間変更では", run.Host.Screen ());
			run.Host.Command ("back");
			Paced ();
			run.Host.Command ("check Confirmation1Check");
			Assert.Throws<InvalidOperationException> (() => run.Host.Command ("click PaymentButton"));
			run.Host.Command ("check Confirmation2Check");
			PayByCard (run, "PaymentButton");
			Assert.IsType<TicketPurchaseCompleteActivity> (AndroidHost.CurrentActivity);
			var pass = Assert.Single (run.Server.Passes, p => p.IDm == idm && !p.Refunded);
			Assert.Equal (("港町－山手", old.End, 20000L), (pass.Section, pass.End, pass.Fare));
		}

		// A student's bus pass, reserved and approved, paid on the confirm screen by token payment with a card typed
		// in for it: the tokenizer page in the app's hidden web view turns the card into a token, the server asks 3-D Secure
		// for a 6-month pass (the member's password on its page), the chip gets the pass and the server records it as paid
		// with that card.
		[Fact]
		public async Task StudentPass_PaidByTokenPayment_AfterThreeDSecure_IsOnTheCard ()
		{
			using var run = new StartTests.Run ();
			var idm = await run.Host.OnMain (() => JobsTests.RegisterMember ("kenta@example.org", "pass1234"));
			run.Host.Start (run.Server.BaseUrl);
			run.Server.Reservations [idm] = new () { new NorsaRaServer.NorsaRaServer.Reservation { SchoolName = "港町高校", GraduationYM = "209903",
				Pass = new Pass { IDm = idm, Bus = true, Section = "駅前－学園前", Company = "NorsaRaバス", ValidityTerm = "6ヶ月" } } };
			run.Server.Approve (idm, true);
			foreach (var command in new [] { "click reloadButton", "click ticketPurchaseButton", "click busSeasonPassButton", "click BusReservationButton",
				"click next_button", "item period_selector 2", "click start_date_selector", "dialog positive" })
				run.Host.Command (command);
			Paced ();
			foreach (var command in new [] { "click next_button", "click token_payment_button", "type CardNumberEdit 4111111111111111", "type CardMonthEdit 05",
				"type CardYearEdit 30", "type CardSecurityCodeEdit 123", "type CardHolderNameEdit KENTA SATO", "type CreditCardPhoneNumberEdit 09012345678" })
				run.Host.Command (command);
			foreach (var command in new [] { "click NextButton", "click purchaseButton", "dialog positive", "web" })
				run.Host.Command (command);
			Assert.IsType<TokenPaymentThreeDSecureWebViewActivity> (AndroidHost.CurrentActivity);
			run.Host.Command ("web password=pass1234");
			Assert.IsType<TicketPurchaseCompleteActivity> (AndroidHost.CurrentActivity);
			var pass = Assert.Single (run.Server.Passes, p => p.IDm == idm);
			Assert.Equal (("駅前－学園前", 48000L, "1111"), (pass.Section, pass.Fare, pass.PaidWith));
			Assert.Empty (run.Server.Reservations [idm]);
		}

		// By transfer: the same section change of a rail pass sold at the operator's counter: its refund goes into a bank
		// account, entered after the refund's screen; the section change's confirm screen shows the account, and the server pays into it.
		[Fact]
		public async Task CounterRailPass_SectionChanged_RefundsTheOldPassIntoABankAccount ()
		{
			using var run = new StartTests.Run ();
			var (_, old) = await MemberWithPass (run, "shiro@example.org", 1);
			old.PaidWith = null;
			run.Host.Command ("click EditButton");
			run.Host.Command ("click TicketPurchaseNewButton");
			run.Host.Command ("web from=港町 to=山手");
			Assert.IsType<TicketSectionChangeRefundConfirmActivity> (AndroidHost.CurrentActivity);
			run.Host.Command ("click next_button");
			ReservationJobsTests.EnterBankAccount (run);
			Assert.IsType<TicketSectionChangeConfirmActivity> (AndroidHost.CurrentActivity);
			Assert.Contains ("ミナトギンコウ", run.Host.Screen ());
			run.Host.Command ("check Confirmation1Check");
			run.Host.Command ("check Confirmation2Check");
			PayByCard (run, "PaymentButton");
			Assert.IsType<TicketPurchaseCompleteActivity> (AndroidHost.CurrentActivity);
			Assert.True (old.Refunded);
			Assert.Equal ("ミナトギンコウ エキマエ 1234567 ヤマダ　ハナコ", run.Server.RefundsPaid [old]);
		}

		// A pass the operator reissues onto the card (e.g. from a card that was lost) waits as the card's reservation; the
		// rail-pass menu's reservation opens the reissue's confirm screen, where it is reissued: the chip gets it, the server
		// records it for the card, and the complete screen shows it.
		[Fact]
		public async Task ReissueQueuedByTheOperator_IsWrittenToTheCard ()
		{
			using var run = new StartTests.Run ();
			var idm = await run.Host.OnMain (() => JobsTests.RegisterMember ("goro@example.org", "pass1234"));
			run.Host.Start (run.Server.BaseUrl);
			var start = DateTimeOffset.Now.Date.AddMonths (-1);
			var lost = new Pass { IDm = "0000000000000000", Number = "P000000005", Section = "中央－山手", From = "中央", To = "山手", Company = "NorsaRa鉄道",
				ValidityTerm = "3ヶ月", Start = start, End = start.AddMonths (3).AddDays (-1), Fare = 30000, Bought = start };
			run.Server.Reissue (lost, idm);
			foreach (var command in new [] { "click reloadButton", "click ticketPurchaseButton", "click railSeasonPassButton", "click RailwayReservationButton" })
				run.Host.Command (command);
			Assert.IsType<TicketReissueConfirmActivity> (AndroidHost.CurrentActivity);
			run.Host.Command ("click payment_button");
			run.Host.Command ("dialog positive");
			Assert.IsType<TicketReissueCompleteActivity> (AndroidHost.CurrentActivity);
			Assert.Contains ("中央－山手", run.Host.Screen ());
			var pass = Assert.Single (run.Server.Passes, p => p.IDm == idm);
			Assert.Equal ((lost.Section, lost.End, true), (pass.Section, pass.End, lost.Refunded));
		}
	}
}
