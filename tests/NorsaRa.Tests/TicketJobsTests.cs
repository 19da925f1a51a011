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
		/// earlier; then the card's rail-pass menu.</summary>
		static async Task<(string Idm, Pass Pass)> MemberWithPass (StartTests.Run run, string mail, int startedMonthsAgo)
		{
			var idm = await run.Host.OnMain (() => JobsTests.RegisterMember (mail, "pass1234"));
			run.Host.Start (run.Server.BaseUrl);
			await JobsTests.RegisterCreditCard (run, "TARO YAMADA");
			var start = DateTimeOffset.Now.Date.AddMonths (-startedMonthsAgo);
			var pass = new Pass { IDm = idm, Number = "P000000001", Section = "中央－港町", From = "中央", To = "港町", Company = "NorsaRa鉄道",
				ValidityTerm = "3ヶ月", Start = start, End = start.AddMonths (3).AddDays (-1), Fare = 30000, Bought = start };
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

		// A13: a rail pass that ran out is bought again from the card's history (the term and start day chosen on the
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

		// A13 (continuation): the card's rail pass in use bought again to follow it; the date screen's picker opens on the first
		// day it allows, the day after the pass ends, and the pass bought starts then.
		[Fact]
		public async Task RailPass_Continued_FromTheDayAfterItEnds ()
		{
			using var run = new StartTests.Run ();
			var (idm, old) = await MemberWithPass (run, "jiro@example.org", 2);
			run.Host.Command ("click TicketPurchaseContinueButton");
			run.Host.Command ("click next_button");
			run.Host.Command ("item period_radio_group 1");
			run.Host.Command ("click start_date_select_button");
			run.Host.Command ("dialog positive");
			Paced ();
			run.Host.Command ("click next_button");
			PayByCard (run, "payment_button");
			Assert.IsType<TicketPurchaseCompleteActivity> (AndroidHost.CurrentActivity);
			var pass = Assert.Single (run.Server.Passes, p => p.IDm == idm && p != old);
			Assert.Equal (old.End.Date.AddDays (1), pass.Start.Date);
		}

		// A14: the card's rail pass in use gets a new section on the operator's section-change page (the menu's "change
		// section" opens it in the app's web view); the confirm screen shows the old pass's refund and the new fare, paid
		// by credit card; the new pass replaces the old one for the rest of its term.
		[Fact]
		public async Task RailPassInUse_SectionChanged_ReplacesTheOldPass ()
		{
			using var run = new StartTests.Run ();
			var (idm, old) = await MemberWithPass (run, "ichiro@example.org", 1);
			run.Host.Command ("click EditButton");
			Assert.IsType<WebViewActivity> (AndroidHost.CurrentActivity);
			run.Host.Command ("web from=港町 to=山手");
			Assert.Contains ("9,780", run.Host.Screen ());
			run.Host.Command ("check Confirmation1Check");
			run.Host.Command ("check Confirmation2Check");
			PayByCard (run, "PaymentButton");
			Assert.IsType<TicketPurchaseCompleteActivity> (AndroidHost.CurrentActivity);
			var pass = Assert.Single (run.Server.Passes, p => p.IDm == idm && !p.Refunded);
			Assert.Equal (("港町－山手", old.End, 20000L), (pass.Section, pass.End, pass.Fare));
		}
	}
}
