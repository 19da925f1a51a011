using Android.App;
using Xunit;

namespace NorsaRa.Tests
{
	// A pass's refund (by credit card or bank transfer) and student-pass reservations, from the start (StartTests.Run), typed as a user would.
	[Collection ("FeliCa device")]
	public class ReservationJobsTests
	{
		/// <summary>Until the screen shows the text and its loading dialog is gone (the searches run 0.5 s after the tap), at most 10 s.</summary>
		static string Shows (StartTests.Run run, string text)
		{
			string screen = null;
			for (var waited = 0; waited < 10000; waited += 100) {
				run.Host.OnMain (() => screen = run.Host.Screen ());
				if (screen.Contains (text) && !screen.Contains ("<dialog"))
					break;
				Thread.Sleep (100);
			}
			return screen;
		}

		/// <summary>A member with a named card holding a rail pass the server sold a month ago (paid with the member's credit card
		/// ending in those digits; null: sold at the operator's counter); then the refund from the card's rail-pass menu, past its notes.</summary>
		static async Task<NorsaRaServer.NorsaRaServer.Pass> RefundOfRailPass (StartTests.Run run, string mail, string paidWith)
		{
			var idm = await run.Host.OnMain (() => JobsTests.RegisterMember (mail, "pass1234"));
			run.Host.Start (run.Server.BaseUrl);
			var start = DateTimeOffset.Now.Date.AddMonths (-1);
			var pass = new NorsaRaServer.NorsaRaServer.Pass { IDm = idm, Number = "P000000002", Section = "中央－港町", From = "中央", To = "港町",
				Company = "NorsaRa鉄道", ValidityTerm = "3ヶ月", Start = start, End = start.AddMonths (3).AddDays (-1), Fare = 30000, Bought = start, PaidWith = paidWith };
			run.Server.Passes.Add (pass);
			foreach (var command in new [] { "click reloadButton", "click ticketPurchaseButton", "click railSeasonPassButton", "click TicketRefundButton", "click next_button" })
				run.Host.Command (command);
			return pass;
		}

		/// <summary>Refunds on the confirm and final confirm screens; the app then reloads the card list on the main screen.</summary>
		static async Task Refund (StartTests.Run run, NorsaRaServer.NorsaRaServer.Pass pass)
		{
			foreach (var command in new [] { "click next_button", "click refund_button", "dialog positive" })
				run.Host.Command (command);
			Assert.IsType<MainActivity> (AndroidHost.CurrentActivity);
			Assert.True (pass.Refunded);
			var cards = BRIVAREN.Dependency.BRIVARENStandardDIContainer.Container.GetInstance<NorsaRa.Services.IPASMOCardListService> ();
			await run.Host.OnMain (() => cards.LoadBRIVARENCardListByAPIAsync (pass.IDm));
			Assert.DoesNotContain (cards.LoadRailwayCommuterPassListByRealm (), p => p.Idm == pass.IDm);
		}

		/// <summary>On the account screen: the bank searched by its name in hiragana (the app sends it in katakana) and picked, its
		/// branch searched and picked, an ordinary account's number and holder typed; then next.</summary>
		internal static void EnterBankAccount (StartTests.Run run)
		{
			run.Host.Command ("click bank_select_text");
			run.Host.Command ("type editTxtRfdBkSearchInput みなと");
			run.Host.Command ("click btnRfdBkSearch");
			var banks = Shows (run, "ミナトシンヨウキンコ");
			Assert.Contains ("ミナトギンコウ", banks);
			Assert.DoesNotContain ("チュウオウギンコウ", banks);
			run.Host.Command ("item resultList 0");
			// A person's pace: the screen takes no second screen change within 5 s of one (its double-tap guard).
			Thread.Sleep (5000);
			run.Host.Command ("click bank_branch_select_text");
			run.Host.Command ("type editTxtRfdBkSearchInput えき");
			run.Host.Command ("click btnRfdBkSearch");
			Assert.DoesNotContain ("ホンテン", Shows (run, "エキマエ"));
			foreach (var command in new [] { "item resultList 0", "click bank_account_type_select_text", "dialog positive", "type bank_account_number_edit 1234567",
				"type bank_account_name_sei_edit やまだ", "type bank_account_name_mei_edit はなこ" })
				run.Host.Command (command);
			Thread.Sleep (5000);
			run.Host.Command ("click next_button");
		}

		// A rail pass paid by the member's credit card is refunded to that card: the notes, the confirm screen (amounts, the
		// card the refund goes back to), the final confirm; the chip takes the server's linkage data, and the pass is gone from the card.
		[Fact]
		public async Task Refund_OfAPassPaidByCreditCard_GoesBackToTheCard ()
		{
			using var run = new StartTests.Run ();
			var pass = await RefundOfRailPass (run, "kenta@example.org", "1111");
			Assert.IsType<TicketRefundConfirmActivity> (AndroidHost.CurrentActivity);
			Assert.Contains ("************1111", run.Host.Screen ());
			await Refund (run, pass);
			Assert.Equal ("1111", run.Server.RefundsPaid [pass]);
		}

		// By transfer: a rail pass sold at the operator's counter is refunded into a bank account entered after the notes
		// (bank and branch found by the server's searches); the confirm screen shows the account, and the server pays into it.
		[Fact]
		public async Task Refund_OfAPassSoldAtTheCounter_IsPaidIntoTheBankAccountEntered ()
		{
			using var run = new StartTests.Run ();
			var pass = await RefundOfRailPass (run, "hanako@example.org", null);
			Assert.IsType<TicketRefundBankSelectActivity> (AndroidHost.CurrentActivity);
			EnterBankAccount (run);
			Assert.Contains ("ヤマダ　ハナコ", run.Host.Screen ());
			await Refund (run, pass);
			Assert.Equal ("ミナトギンコウ エキマエ 1234567 ヤマダ　ハナコ", run.Server.RefundsPaid [pass]);
		}
	
		// A student bus pass reserved for the card: the bus-pass menu's reservation opens the operator's student page in
		// the app's web view, whose quote opens the input screen; the student's details are typed there and applied; the server
		// keeps the reservation unapproved (no photo: a bus pass needs none); the card's menu then offers it, and it is
		// cancelled there.
		[Fact]
		public async Task StudentBusPass_ReservedOnTheInputScreen_IsCancelledFromTheCardsMenu ()
		{
			using var run = new StartTests.Run ();
			var idm = await run.Host.OnMain (() => JobsTests.RegisterMember ("yuki@example.org", "pass1234"));
			run.Host.Start (run.Server.BaseUrl);
			var start = DateTimeOffset.Now.Date.AddMonths (-1);
			run.Server.Passes.Add (new NorsaRaServer.NorsaRaServer.Pass { IDm = idm, Bus = true, Number = "P000000003", Section = "駅前－学園前",
				Company = "NorsaRaバス", ValidityTerm = "3ヶ月", Start = start, End = start.AddMonths (3).AddDays (-1), Fare = 24000, Bought = start });
			run.Host.Command ("click reloadButton");
			run.Host.Command ("click ticketPurchaseButton");
			run.Host.Command ("click busSeasonPassButton");
			run.Host.Command ("click TicketReservationButton");
			run.Host.Command ("web from=駅前 to=学園前 months=6");
			Assert.IsType<TicketPurchaseReservedStudentInputActivity> (AndroidHost.CurrentActivity);
			run.Host.Command ("type SchoolNameEdit 港町高校");
			run.Host.Command ("type SchoolAddressEdit 港町1-1");
			run.Host.Command ("type MemberAddressEdit 駅前2-2");
			run.Host.Command ("type SpecialNoteEdit なし");
			run.Host.Command ("click GraduationYearMonthEdit");
			run.Host.Command ("item yearmonthpicker_year 1");
			run.Host.Command ("dialog positive");
			foreach (var check in new [] { "Confirmation1Check", "Confirmation2Check", "Confirmation3Check" })
				run.Host.Command ("check " + check);
			run.Host.Command ("click ApplyButton");
			Assert.IsType<TicketPurchaseReservedStudentCompleteActivity> (AndroidHost.CurrentActivity);
			var reservation = Assert.Single (run.Server.Reservations [idm]);
			Assert.Equal (("港町高校", $"{DateTime.Today.Year + 1}01", false), (reservation.SchoolName, reservation.GraduationYM, reservation.Approved));

			// The card's bus-pass menu now offers the reservation (unapproved: it can't be bought yet), which is cancelled.
			run.Host.Command ("click top_button");
			run.Host.Command ("click ticketPurchaseButton");
			run.Host.Command ("click busSeasonPassButton");
			run.Host.Command ("click BusReservationButton");
			Assert.IsType<TicketPurchaseReservedActivity> (AndroidHost.CurrentActivity);
			run.Host.Command ("click cancel_button");
			run.Host.Command ("click cancel_button");
			Assert.IsType<TicketPurchaseReservedCancelCompleteActivity> (AndroidHost.CurrentActivity);
			Assert.Empty (run.Server.Reservations [idm]);
		}
	
		// A student rail pass applied for on the input screen with the student card photographed, front and back (the
		// camera screen's shot shows on the input screen); the server gets the two photos with the application.
		[Fact]
		public async Task StudentRailPass_AppliedForWithTwoPhotos_SendsThePhotos ()
		{
			using var run = new StartTests.Run ();
			var idm = await run.Host.OnMain (() => JobsTests.RegisterMember ("mai@example.org", "pass1234"));
			run.Host.Start (run.Server.BaseUrl);
			var start = DateTimeOffset.Now.Date.AddMonths (-1);
			run.Server.Passes.Add (new NorsaRaServer.NorsaRaServer.Pass { IDm = idm, Number = "P000000005", Section = "中央－港町", From = "中央", To = "港町",
				Company = "NorsaRa鉄道", ValidityTerm = "3ヶ月", Start = start, End = start.AddMonths (3).AddDays (-1), Fare = 30000, Bought = start });
			// "(5 s)": a person's pace, as the screen takes no second screen change within 5 s of one.
			foreach (var command in new [] { "click reloadButton", "click ticketPurchaseButton", "click railSeasonPassButton", "click TicketReservationButton",
				"web from=中央 to=港町 months=6", "click AddStudentCardFrontButton", "click shutter_button", "(5 s)", "click AddStudentCardBackButton", "click shutter_button",
				"type SchoolNameEdit 港町高校", "type SchoolAddressEdit 港町1-1", "type MemberAddressEdit 駅前2-2", "click GraduationYearMonthEdit",
				"item yearmonthpicker_year 1", "dialog positive", "check Confirmation1Check", "check Confirmation2Check", "check Confirmation3Check", "(5 s)", "click ApplyButton" })
				if (command == "(5 s)")
					Thread.Sleep (5000);
				else
					run.Host.Command (command);
			Assert.IsType<TicketPurchaseReservedStudentCompleteActivity> (AndroidHost.CurrentActivity);
			var reservation = Assert.Single (run.Server.Reservations [idm]);
			Assert.False (reservation.Pass.Bus);
			Assert.Equal (2, reservation.Photos.Count);
			Assert.All (reservation.Photos, photo => Assert.Equal (new byte [] { 0xFF, 0xD8 }, photo [..2]));
		}
	
		// Once the operator approves the student's reservation, the card's bus-pass menu offers it; as the card still
		// holds a bus pass in force, the reserved pass takes its place (term and start day chosen, the old pass's refund
		// shown, paid by credit card): the old pass is refunded, the new one sold, the reservation done.
		[Fact]
		public async Task ApprovedReservation_TakesThePlaceOfTheCardsPassInForce ()
		{
			using var run = new StartTests.Run ();
			var idm = await run.Host.OnMain (() => JobsTests.RegisterMember ("aoi@example.org", "pass1234"));
			await JobsTests.RegisterCreditCard (run, "AOI YAMADA");
			run.Host.Start (run.Server.BaseUrl);
			var today = DateTimeOffset.Now.Date;
			var old = new NorsaRaServer.NorsaRaServer.Pass { IDm = idm, Bus = true, Number = "P000000004", Section = "駅前－学園前",
				Company = "NorsaRaバス", ValidityTerm = "3ヶ月", Start = today.AddMonths (-1), End = today.AddMonths (2).AddDays (-1), Fare = 24000, Bought = today.AddMonths (-1), PaidWith = "1111" };
			run.Server.Passes.Add (old);
			run.Server.Reservations [idm] = new () { new NorsaRaServer.NorsaRaServer.Reservation { SchoolName = "港町高校", GraduationYM = "209903",
				Pass = new NorsaRaServer.NorsaRaServer.Pass { IDm = idm, Bus = true, Section = "駅前－高校前", Company = "NorsaRaバス", ValidityTerm = "6ヶ月" } } };
			run.Server.Approve (idm, true);

			foreach (var command in new [] { "click reloadButton", "click ticketPurchaseButton", "click busSeasonPassButton", "click BusReservationButton",
				"click next_button", "item period_selector 0", "click start_date_selector", "dialog positive" })
				run.Host.Command (command);
			Thread.Sleep (5000);
			run.Host.Command ("click next_button");
			Assert.IsType<TicketPurchaseReservedSectionChangeConfirmActivity> (AndroidHost.CurrentActivity);
			foreach (var command in new [] { "click next_button", "check Confirmation1Check", "check Confirmation2Check", "click PaymentButton",
				"item creditCardList 0", "click nextButton" })
				run.Host.Command (command);
			Thread.Sleep (5000);
			run.Host.Command ("dialog positive");
			Assert.IsType<TicketPurchaseCompleteActivity> (AndroidHost.CurrentActivity);
			Assert.True (old.Refunded);
			Assert.Contains (run.Server.Passes, p => p.IDm == idm && p.Section == "駅前－高校前" && !p.Refunded);
			Assert.Empty (run.Server.Reservations [idm]);
		}
	}
}
