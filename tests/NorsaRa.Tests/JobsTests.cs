using Android.App;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.ViewModels;
using NorsaRa.Services;
using NorsaRa.Services.Models;
using NorsaRa.ViewModels;
using Xunit;

namespace NorsaRa.Tests
{
	// The app's jobs after the start (StartTests.Run: the server stand-in, the app started as examples/Start starts it),
	// through the services the screens call.
	[Collection ("FeliCa device")]
	public class JobsTests
	{
		/// <summary>Registers a member with a named card as MemberRegistrationActivity does (its view model's input, the app's service).</summary>
		internal static async Task<string> RegisterMember (string mail, string password)
		{
			var service = BRIVARENStandardDIContainer.Container.GetInstance<IMemberRegistrationService> ();
			var vm = new MemberRegistrationViewModel (service, new MemberRegistrationContext { MailAddress = mail });
			var info = vm.MemberRegistrationInfo;
			info.Password1 = info.Password2 = password;
			info.BrivarenName = "通勤用";
			(info.FamillyName, info.GivenName, info.FamillyNameKana, info.GivenNameKana) = ("山田", "太郎", "ヤマダ", "タロウ");
			info.BirthDay = new DateTime (1990, 4, 1);
			info.PostalCode = "1000001";
			info.PhoneNumber = "09012345678";
			(info.SecretQuestion, info.SecretQuestionAnswer) = ("好きな電車は?", "やまのて");
			await service.MemberRegistrationAsync (info);
			return AppState.GetInstance ().CurrentBRIVARENCardIdm;
		}

		/// <summary>Registers a credit card for the member as the card-registration screen does (the app's CreditCardService).</summary>
		internal static Task RegisterCreditCard (StartTests.Run run, string holder, string usage = null) =>
			run.Host.OnMain (() => BRIVARENStandardDIContainer.Container.GetInstance<ICreditCardService> ().RegistrationCreditCard (new RegistrationCreditCardInfo {
				AccountNumber = "4111111111111111", ExpiryMonth = "12", ExpiryYear = "29", CVV = "123", CardholderName = holder, CardName = usage }, false, null));

		// Member registration issues a named card on the chip; on the next start the server knows the
		// card as the member's, and the member logs in with the card and the password (a wrong one is refused).
		[Fact]
		public async Task MemberRegistration_IssuesACard_ThenTheMemberLogsInWithIt ()
		{
			string idm;
			using (var run = new StartTests.Run ()) {
				idm = await run.Host.OnMain (() => RegisterMember ("taro@example.org", "pass1234"));
				Assert.Contains (run.Server.Members, m => m.MailAddress == "taro@example.org");

				run.Host.Start (run.Server.BaseUrl);
				Assert.IsType<MainActivity> (AndroidHost.CurrentActivity);
				Assert.Equal (run.Server.Cards.Single (c => c.IDm == idm).UserNumber, AppState.GetInstance ().UserNumber.ToString ());

				var login = BRIVARENStandardDIContainer.Container.GetInstance<ILoginService> ();
				await Assert.ThrowsAsync<BRIVAREN.Exception.ServerIFOnMessageException> (() => login.SignInAsync (idm, "wrong"));
				await login.SignInAsync (idm, "pass1234");
				Assert.True (AppState.GetInstance ().IsLogin);
			}
		}
	
		// An anonymous card issued from the main screen is on it once the issue is done (no reload asked for); a second
		// one, issued on the card-add screens, joins it.
		[Fact]
		public void AnonymousCards_IssuedTwice_ShowOnTheMainScreen ()
		{
			using var run = new StartTests.Run ();
			int Shown () => Assert.IsType<MainActivity> (AndroidHost.CurrentActivity).ViewModel.BRIVARENDisplayInformationList.Count;
			var before = Shown ();
			run.Host.Command ("click ticketPurchaseButton");
			run.Host.Command ("click anonymous_button");
			Assert.Equal (before + 1, Shown ());
			Thread.Sleep (5000); // a person's pace: the screen takes no second screen change within 5 s of one
			foreach (var command in new [] { "click brivarenAddButton", "click card_issue_button", "click ApplyView_Apply#3" })
				run.Host.Command (command);
			Assert.Equal (before + 2, Shown ());
		}
	
		// From the main screen, as typed: the rail-pass menu's type-select screen checks that the card may buy a pass and
		// opens the operator's page in the app's WebView; the page,
		// filled in, hands its quote to the app's bridge; the confirm screen shows it, the member picks the registered
		// credit card and buys; the chip gets the pass and the card list then shows it.
		[Fact]
		public async Task RailPass_QuotedOnTheOperatorPage_Bought_ShowsInTheCardList ()
		{
			using var run = new StartTests.Run ();
			var idm = await run.Host.OnMain (() => RegisterMember ("jiro@example.org", "pass2468"));
			await RegisterCreditCard (run, "JIRO YAMADA");
			run.Host.Start (run.Server.BaseUrl);

			foreach (var command in new [] { "click ticketPurchaseButton", "click railSeasonPassButton", "click TicketPurchaseNewButton",
				"click TicketPurchaseNewButton", "web from=中央 to=港町 months=3", "click payment_button", "item creditCardList 0", "click nextButton" })
				run.Host.Command (command);
			Assert.IsType<TicketPurchaseConfirmActivity> (AndroidHost.CurrentActivity);
			Assert.Contains ("textViewSub#1 text: 通勤\n", run.Host.Screen ());
			// The confirm screen takes no second screen change within 5 s of the last (its double-tap guard).
			Thread.Sleep (5000);
			run.Host.Command ("dialog positive");
			Assert.IsType<TicketPurchaseCompleteActivity> (AndroidHost.CurrentActivity);

			var cards = BRIVARENStandardDIContainer.Container.GetInstance<IPASMOCardListService> ();
			await run.Host.OnMain (() => cards.LoadBRIVARENCardListByAPIAsync (idm));
			var pass = Assert.Single (cards.LoadRailwayCommuterPassListByRealm (), p => p.Idm == idm);
			Assert.Contains ("港町", pass.SectionText1);
		}
	
		// A card with no pass yet gets its first bus pass: the bus menu's type-select screen checks the card's bus
		// conditions (the server sends them for a card with no bus pass too) and opens the operator's bus page; bought by credit card.
		[Fact]
		public async Task FirstBusPass_BoughtThroughTheTypeSelectScreen_IsTheCardsBusPass ()
		{
			using var run = new StartTests.Run ();
			var idm = await run.Host.OnMain (() => RegisterMember ("shiro@example.org", "pass1470"));
			await RegisterCreditCard (run, "SHIRO YAMADA");
			run.Host.Start (run.Server.BaseUrl);

			foreach (var command in new [] { "click ticketPurchaseButton", "click busSeasonPassButton", "click TicketPurchaseNewButton",
				"click TicketPurchaseNewButton", "web from=駅前 to=学園前 months=1", "click payment_button", "item creditCardList 0", "click nextButton" })
				run.Host.Command (command);
			Thread.Sleep (5000);
			run.Host.Command ("dialog positive");
			Assert.IsType<TicketPurchaseCompleteActivity> (AndroidHost.CurrentActivity);
			Assert.Contains (run.Server.Passes, p => p.IDm == idm && p.Bus && p.Section == "駅前－学園前");
		}
	
		// The member menu's card-name page (what the account-settings screen opens) comes from the server
		// as a Mesia page, which the app shows through LordeLor in its Mesia activity; the name typed on the page and
		// submitted is then the card's name in the app's card list.
		[Fact]
		public async Task CardName_ChangedOnTheMemberMenusMesiaPage_ShowsInTheCardList ()
		{
			using var run = new StartTests.Run ();
			var idm = await run.Host.OnMain (() => RegisterMember ("saburo@example.org", "pass1357"));
			run.Host.Start (run.Server.BaseUrl);

			await run.Host.OnMain (() => BRIVARENStandardDIContainer.Container.GetInstance<NorsaRa.Platform.IAccountSettingsService> ().ShowMMAIMemberMenuFenranorCardNameAsync ());
			run.Host.Settle ();
			Assert.IsAssignableFrom<LordeLor.MesiaActivity> (AndroidHost.CurrentActivity);
			run.Host.Command ("type field#0 休日用");
			run.Host.Command ("click button#0");

			var cards = BRIVARENStandardDIContainer.Container.GetInstance<IPASMOCardListService> ();
			await cards.LoadBRIVARENCardListByAPIAsync (idm);
			Assert.Equal ("休日用", cards.LoadBrivarenInfoByRealm (idm).Name);
		}
	
		// The member's own pages on the account-settings screen: a password changed there is the one the member then
		// logs in with; a mail setting changed is shown again; after sign-out the member menu asks for the password first.
		[Fact]
		public async Task MyPage_PasswordMailSettingAndSignOut_ChangeTheMembersRecord ()
		{
			using var run = new StartTests.Run ();
			var idm = await run.Host.OnMain (() => RegisterMember ("rokuro@example.org", "pass5555"));
			run.Host.Start (run.Server.BaseUrl);
			void Entry (string button, params string [] commands)
			{
				while (AndroidHost.CurrentActivity is not AccountSettingsActivity)
					run.Host.Command (AndroidHost.CurrentActivity is MainActivity ? "click accountSettingsButton" : "back");
				// The screen takes no second screen change within 5 s of the last (its double-tap guard).
				Thread.Sleep (5000);
				foreach (var command in commands.Prepend ("click " + button))
					run.Host.Command (command);
			}
			Entry ("brivarenPasswordButton", "type field#0 pass5555", "type field#1 pass6666", "type field#2 pass6666", "click button#0");
			var login = BRIVARENStandardDIContainer.Container.GetInstance<ILoginService> ();
			await Assert.ThrowsAsync<BRIVAREN.Exception.ServerIFOnMessageException> (() => login.SignInAsync (idm, "pass5555"));
			await login.SignInAsync (idm, "pass6666");

			Entry ("mailSettingsButton", "item choice#0 1", "click button#0");
			Entry ("mailSettingsButton");
			string screen = null;
			run.Host.OnMain (() => screen = run.Host.Screen ());
			Assert.Contains ("お知らせメール: 受け取らない", screen);

			Entry ("signOutButton", "click button#0");
			Entry ("personalInformationButton");
			run.Host.OnMain (() => screen = run.Host.Screen ());
			Assert.Contains ("パスワードを入力してください", screen);
			run.Host.Command ("type field#0 pass6666");
			run.Host.Command ("click button#0");
			run.Host.OnMain (() => screen = run.Host.Screen ());
			Assert.Contains ("お名前: 山田 太郎", screen);
		}

		// The operator's notice is listed on the notices screen (from the server's card-list call) and its row opens the detail.
		[Fact]
		public void Notice_PostedByTheOperator_IsListedAndOpensItsDetail ()
		{
			using var run = new StartTests.Run (server => server.Post (new NorsaRaServer.NorsaRaServer.Notice {
				Id = "n2", Title = "ダイヤ改正", Text = "来月よりダイヤを改正します。", Time = DateTimeOffset.Now }));
			run.Host.Command ("start InformationListActivity");
			run.Host.Command ("item informationList 0");
			var detail = Assert.IsType<InformationDetailActivity> (AndroidHost.CurrentActivity);
			Assert.Contains ("ダイヤを改正", detail.FindViewById<Android.Widget.TextView> (NorsaRa.Resource.Id.detailText).Text);
		}
	}
}
