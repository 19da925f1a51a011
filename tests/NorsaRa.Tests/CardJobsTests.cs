using Android.App;
using BRIVAREN.Dependency;
using Com.Torvaria.Mfc;
using NorsaRa.Component;
using System.Reactive.Linq;
using Xunit;

namespace NorsaRa.Tests
{
	// A card's own screens from the start (StartTests.Run), with typed commands: its detail and management menu, its
	// stored-fare history and last use as the chip logged them, its bus points, its deletion.
	[Collection ("FeliCa device")]
	public class CardJobsTests
	{
		/// <summary>A member's card on the main screen, after the chip logged what the world did with it.</summary>
		static async Task<string> MemberCard (StartTests.Run run, string mail, Action<string> world = null)
		{
			var idm = await run.Host.OnMain (() => JobsTests.RegisterMember (mail, "pass1234"));
			world?.Invoke (idm);
			run.Host.Command ("click reloadButton");
			return idm;
		}

		static string Sub (StartTests.Run run, string id) => ((TwoColumnListItem) run.Host.View (id)).SubText;

		/// <summary>Reads the chip through the app's provider, as its screens do (then lets the chip go).</summary>
		static Task<T> Chip<T> (StartTests.Run run, Func<NorsaRa.Services.IPASMOProvider, IObservable<T>> read) => run.Host.OnMain (async () => {
			var provider = BRIVARENStandardDIContainer.Container.GetInstance<NorsaRa.Services.IPASMOProvider> ();
			try { return await read (provider); } finally { await provider.Inactivate (); }
		});

		// Cash charged at a machine and a ride through the gates are on the chip; the card's stored-fare history
		// (read from the chip, named by the server) shows the ride with its stations and fare, and last use shows the gate.
		[Fact]
		public async Task SFHistoryAndLastUse_ShowTheRideTheChipLogged ()
		{
			using var run = new StartTests.Run ();
			var today = DateTime.Today;
			await MemberCard (run, "shiro@example.org", idm => {
				FelicaDevice.Charge (idm, 1000, today.AddDays (-1));
				FelicaDevice.Gate (idm, true, 1, 1, 0, today.AddHours (8));
				Assert.False (FelicaDevice.Gate (idm, false, 1, 2, 2000, today.AddHours (8.5)));
				Assert.True (FelicaDevice.Gate (idm, false, 1, 2, 210, today.AddHours (8.5)));
			});
			run.Host.Command ("click brivarenCardInfoButton");
			Assert.Equal ("￥790", Sub (run, "balanceItem"));
			run.Host.Command ("click sfHistoryButton");
			var rows = ((SFHistoryActivity) AndroidHost.CurrentActivity).HistoryList.Descendants ().OfType<TwoColumnListItem> ().ToList ();
			Assert.Equal (2, rows.Count);
			Assert.Equal ($"{today:yyyy/MM/dd} 改札機 運賃支払 中央 港町", rows [0].MainText);
			Assert.Equal ("-210 / ¥790", rows [0].SubText);

			run.Host.Command ("back");
			Thread.Sleep (5000); // a person's pace: a screen takes no second screen change within 5 s of one
			run.Host.Command ("click lastUseHistoryButton");
			Assert.Equal (Application.Context.GetString (Resource.String.label_tickey_log), Sub (run, "lastUseStateItem"));
			Assert.Equal (today.ToString ("yyyy/MM/dd"), Sub (run, "lastUseDateItem"));
		}

		// The card's detail shows its number and its pass's term (one sold at the counter); on its management menu the
		// stored-fare use setting (the member menu's page) is written to the card by the chip, and the deposit refund,
		// confirmed and then on the member menu's page, deletes the card: the server forgets it, the chip takes it off.
		[Fact]
		public async Task CardDetail_ManagementMenu_DeletesTheCard ()
		{
			using var run = new StartTests.Run ();
			var idm = await MemberCard (run, "goro@example.org", idm => run.Server.Passes.Add (new NorsaRaServer.NorsaRaServer.Pass { IDm = idm, Section = "中央－港町",
				Company = "NorsaRa鉄道", ValidityTerm = "3ヶ月", Start = new DateTime (2025, 3, 7), End = new DateTime (2025, 6, 6), Bought = new DateTime (2025, 3, 7) }));
			run.Host.Command ("click brivarenCardInfoButton");
			Assert.Matches (@"^PB\w{3} \w{4} \w{4} \w{4}$", Sub (run, "cardIdItem"));
			Assert.Contains ("2025.03.07〜2025.06.06", run.Host.Screen ());
			run.Host.Command ("click ticketPurchaseButton");
			run.Host.Command ("click sfSettingButton");
			run.Host.Command ("item choice#0 0");
			run.Host.Command ("click button#0");
			Assert.IsType<BrivarenManagementActivity> (AndroidHost.CurrentActivity);
			var cid = BRIVAREN.Models.AppState.GetInstance ().CurrentBRIVARENCardCid;
			Assert.True ((await Chip (run, p => p.GetBRIVARENPassPropertiesAsync (cid))).IsBalanceAllowedForCommute);
			run.Host.Command ("click brivarenRefundButton");
			run.Host.Command ("dialog positive");
			run.Host.Command ("click button#0");
			Assert.IsType<CardDeleteCompleteActivity> (AndroidHost.CurrentActivity);
			Assert.DoesNotContain (run.Server.Cards, c => c.IDm == idm);
			run.Host.Command ("click CardDeleteCompleteButton");
			Assert.IsType<MainActivity> (AndroidHost.CurrentActivity);
			Assert.DoesNotContain (await Chip (run, p => p.GetBRIVARENPassListAsync ()), c => c.IDm == idm);
		}

		// Bus points: the points the bus operator credited to the card show on its bus-point screen; a card
		// with none gets the app's no-points dialog.
		[Fact]
		public async Task BusPoints_CreditedByTheOperator_ShowOnTheCardsBusPointScreen ()
		{
			using var run = new StartTests.Run ();
			var idm = await MemberCard (run, "rokuro@example.org");
			run.Host.Command ("click brivarenCardInfoButton");
			run.Host.Command ("click busPointButton");
			Assert.Contains (AndroidHost.Dialogs.OfType<AlertDialog> (), d => d.Message == Application.Context.GetString (Resource.String.bus_point_none));
			run.Host.Command ("dialog positive");
			run.Server.AwardBusPoints (idm, 1250);
			run.Host.Command ("back");
			Thread.Sleep (5000);
			run.Host.Command ("click busPointButton");
			Assert.Equal ("1,250P", Sub (run, "PointItem"));
		}

		// Recovery: the chip failed to write a rail pass the server sold, so the app never reported it done; the
		// card list marks the card unfinished, and a tap on its image runs the recovery (confirmed, the server's
		// progress check, its recovery process): the pass is written and sold, and the next tap opens the card's detail.
		[Fact]
		public async Task UnfinishedCard_TappedOnItsImage_RecoversItsPassOntoTheCard ()
		{
			using var run = new StartTests.Run ();
			var idm = await run.Host.OnMain (() => JobsTests.RegisterMember ("hachiro@example.org", "pass1234"));
			await JobsTests.RegisterCreditCard (run, "HACHIRO YAMADA");
			run.Host.Start (run.Server.BaseUrl);
			// A device fault: the chip fails the pass's write (registered again below, it works as before).
			Java.Interop.JniHost.Register ("com/torvaria/mfc/mfi/Card", "access.(Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardAccessEventCallback;)V", c => {
				((Com.Torvaria.Mfc.Mfi._CardAccessEventCallback) c.Arguments [1]).OnError (Com.Torvaria.Mfc.Mfi.BaseMfiEventCallback.TypeAccessFailed, "access failed");
				return null;
			});
			try {
				foreach (var command in new [] { "click ticketPurchaseButton", "click railSeasonPassButton", "click TicketPurchaseNewButton",
					"click TicketPurchaseNewButton", "web from=中央 to=港町 months=1", "click payment_button", "item creditCardList 0", "click nextButton" })
					run.Host.Command (command);
				Thread.Sleep (5000);
				run.Host.Command ("dialog positive");
			} finally {
				FelicaDevice.Register ();
			}

			run.Host.Start (run.Server.BaseUrl);
			run.Host.Command ("click brivarenCardInfoButton");
			run.Host.Command ("dialog positive");
			// The server's message (the sale to recover), the chip's write and report, then the app's announcement: back on the main screen.
			run.Host.Command ("dialog positive");
			run.Host.Command ("dialog positive");
			Assert.IsType<MainActivity> (AndroidHost.CurrentActivity);
			Assert.Contains (BRIVARENStandardDIContainer.Container.GetInstance<NorsaRa.Services.IPASMOCardListService> ().LoadRailwayCommuterPassListByRealm (), p => p.Idm == idm && p.SectionText1.Contains ("港町"));
			Assert.Contains (run.Server.Passes, p => p.IDm == idm && p.Section == "中央－港町");
			Thread.Sleep (5000);
			run.Host.Command ("click brivarenCardInfoButton");
			Assert.IsType<BrivarenDetailActivity> (AndroidHost.CurrentActivity);
			Assert.Contains ("pass_type text: 通勤1ヶ月", run.Host.Screen ());
		}

		// Media change: a member moving a card onto this phone registers with the media-change choice; the
		// server's page asks for the old card's number, then the member's card is issued on the chip, the
		// media-change complete screen shows, and the card the main screen lists is the member's.
		[Fact]
		public void MediaChange_IssuesTheMembersCardOnThePhone ()
		{
			using var run = new StartTests.Run ();
			run.Host.Command ("start MemberRegistrationActivity MemberRegistrationContext={\"MailAddress\":\"nana@example.org\"}");
			foreach (var field in new [] { "password_editText Pass1234", "password_editText#1 Pass1234", "brivarenNameEdit 通勤用", "famillyNameEdit 山田",
				"givenNameEdit 花子", "famillyNameKanaEdit ヤマダ", "givenNameKanaEdit ハナコ", "birthDayEdit 19900401", "postalCodeEdit 1000001",
				"phoneNumberEdit 09012345678", "secretQuestionAnswerEdit やまのて" })
				run.Host.Command ("type " + field);
			// What the gender and secret-question pickers hand back (each a screen of its own).
			var info = ((MemberRegistrationActivity) AndroidHost.CurrentActivity).ViewModel.MemberRegistrationInfo;
			run.Host.OnMain (() => (info.Gender, info.SecretQuestion) = ("男性", "好きな電車は?"));
			run.Host.Command ("check registrationCreditCardNotRegistrationRadioButton");
			run.Host.Command ("check brivarenMediaChangeRadioButton");
			run.Host.Command ("click nextButton");
			run.Host.Command ("type field#0 1234567890");
			run.Host.Command ("click button#0");
			Assert.IsType<IdiMediaChangeCompleteActivity> (AndroidHost.CurrentActivity);
			run.Host.Command ("click topButton");
			var member = run.Server.Members.Single (m => m.MailAddress == "nana@example.org");
			Assert.Contains (run.Server.Cards, c => c.UserNumber == member.UserNumber);
		}

		// With two cards on the chip (a second one issued on the card-add screens), each charged at a machine: the
		// main screen shows each card's own balance, and its stored-fare history its own charge.
		[Fact]
		public async Task TwoCards_EachShowsItsOwnBalanceAndHistory ()
		{
			using var run = new StartTests.Run ();
			var first = await MemberCard (run, "hachiro@example.org");
			foreach (var command in new [] { "click brivarenAddButton", "click card_issue_button", "click ApplyView_Apply",
				"type BrivarenCardAddView_BrivarenNameEdit 休日用", "click BrivarenCardAddView_NextButton", "click PublishBrivarenButton" })
				run.Host.Command (command);
			var second = run.Server.Cards.Select (c => c.IDm).Single (idm => idm != first);
			FelicaDevice.Charge (first, 1000, DateTime.Today);
			FelicaDevice.Charge (second, 2000, DateTime.Today);
			Thread.Sleep (5000); // a person's pace: a screen takes no second screen change within 5 s of one
			run.Host.Command ("click reloadButton");

			var shown = new Dictionary<string, (string Balance, string History)> ();
			foreach (var idm in new [] { first, second }) {
				run.Host.Command ($"item mainViewPager {((MainActivity) AndroidHost.CurrentActivity).ViewModel.BRIVARENDisplayInformationList.FindIndex (c => c.Idm == idm)}");
				var balance = ((MainActivity) AndroidHost.CurrentActivity).ViewModel.BalanceText;
				run.Host.Command ("click sfHistoryButton");
				shown [idm] = (balance, Assert.Single (((SFHistoryActivity) AndroidHost.CurrentActivity).HistoryList.Descendants ().OfType<TwoColumnListItem> ()).SubText);
				run.Host.Command ("back");
				Thread.Sleep (5000);
			}
			Assert.Equal (("￥1,000", "￥2,000"), (shown [first].Balance, shown [second].Balance));
			Assert.EndsWith ("¥1,000", shown [first].History);
			Assert.EndsWith ("¥2,000", shown [second].History);
		}
	}
}
