using Android.App;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using NorsaRa.Services;
using Xunit;

namespace NorsaRa.Tests
{
	// The member's account jobs from the start (StartTests.Run), typed on their screens as a user would.
	[Collection ("FeliCa device")]
	public class AccountJobsTests
	{
		// The holder of an anonymous card asks for a mail on the mail-address screen, opens the upgrade screen with
		// the mail's one-time key (as its link would) and fills it in; after the chip's step the card is the new member's.
		[Fact]
		public async Task MemberUpgrade_WithTheMailsKey_MakesTheAnonymousCardTheMembers ()
		{
			using var run = new StartTests.Run ();
			await run.Host.OnMain (() => BRIVARENStandardDIContainer.Container.GetInstance<IMemberRegistrationService> ().MemberRegistrationAnonymousAsync ());
			run.Host.Start (run.Server.BaseUrl);
			var idm = AppState.GetInstance ().CurrentBRIVARENCardIdm;
			run.Host.Command ("click ticketPurchaseButton");
			run.Host.Command ("click registration_button");
			run.Host.Command ("type editText_MailAddress1 hanako@example.org");
			run.Host.Command ("type editText_MailAddress2 hanako@example.org");
			run.Host.Command ("click button_Submit");
			var key = run.Server.Mails.Single (m => m.To == "hanako@example.org").Text.Split (' ').Last ();

			run.Host.Command ($"start MemberUpgradeActivity MemberRegistrationContext={{\"MailAddress\":\"hanako@example.org\",\"OneTimeKey\":\"{key}\"}}");
			var vm = ((MemberUpgradeActivity) AndroidHost.CurrentActivity).ViewModel;
			run.Host.OnMain (() => {
				var info = vm.MemberRegistrationInfo;
				info.Password1 = info.Password2 = "pass5678";
				(info.BrivarenName, info.FamillyName, info.GivenName, info.FamillyNameKana, info.GivenNameKana) = ("通学用", "山田", "花子", "ヤマダ", "ハナコ");
				(info.BirthDayString, info.Gender, info.PostalCode, info.PhoneNumber) = ("19950505", "女性", "1000001", "09087654321");
				(info.SecretQuestion, info.SecretQuestionAnswer, vm.IsCreditCardRegistrationSelected) = ("好きな電車は?", "やまのて", true);
			});
			run.Host.Command ("click registrationNextButton");

			Assert.IsType<MemberRegistrationCompleteActivity> (AndroidHost.CurrentActivity);
			var member = run.Server.Members.Single (m => m.MailAddress == "hanako@example.org");
			Assert.Equal ((member.UserNumber, "通学用"), run.Server.Cards.Where (c => c.IDm == idm).Select (c => (c.UserNumber, c.Name)).Single ());
		}

		// Two different addresses on the mail-address screen show the form's input message under the second; no mail goes out.
		[Fact]
		public async Task MailAddresses_TypedDifferently_ShowTheInputMessage ()
		{
			using var run = new StartTests.Run ();
			await run.Host.OnMain (() => BRIVARENStandardDIContainer.Container.GetInstance<IMemberRegistrationService> ().MemberRegistrationAnonymousAsync ());
			run.Host.Start (run.Server.BaseUrl);
			foreach (var command in new [] { "click ticketPurchaseButton", "click registration_button", "type editText_MailAddress1 hanako@example.org",
				"type editText_MailAddress2 hanako@example.com", "click button_Submit" })
				run.Host.Command (command);
			Assert.Equal (BRIVAREN.Constants.ApplicationErrorCodeExtensions.MessageString (BRIVAREN.Constants.ApplicationErrorCode.U077), ((Android.Widget.TextView) run.Host.View ("textView_MailAddressValidation2")).Text);
			Assert.Empty (run.Server.Mails);
		}

		// A new user asks for the mail on the mail-address screen; its link (the launch parameter the splash passes
		// on) opens the server's start page, while a key the server never sent is refused; the registration screen then
		// takes the member with the mailed key, the card is issued, and the key is used up.
		[Fact]
		public void MailLink_OpensTheStartPage_ThenItsKeyRegistersTheMember ()
		{
			using var run = new StartTests.Run ();
			foreach (var command in new [] { "click ticketPurchaseButton", "click registration_button", "type editText_MailAddress1 shiro@example.org",
				"type editText_MailAddress2 shiro@example.org", "click button_Submit", "start SplashActivity LaunchParameter=TYPE=mail&PARAM=0BADC0DE" })
				run.Host.Command (command);
			Assert.Contains (AndroidHost.Dialogs.OfType<AlertDialog> (), d => d.Message.Contains ("このリンクは無効です"));
			run.Host.Command ("dialog positive");
			var key = run.Server.Mails.Single (m => m.To == "shiro@example.org").Text.Split (' ').Last ();
			run.Host.Command ($"start SplashActivity LaunchParameter=TYPE=mail&PARAM={key}");
			Assert.Contains ("メールアドレス（shiro@example.org）を確認しました", Shown (run));

			run.Host.Command ($"start MemberRegistrationActivity MemberRegistrationContext={{\"MailAddress\":\"shiro@example.org\",\"OneTimeKey\":\"{key}\"}}");
			var info = ((MemberRegistrationActivity) AndroidHost.CurrentActivity).ViewModel.MemberRegistrationInfo;
			run.Host.OnMain (() => {
				info.Password1 = info.Password2 = "pass4444";
				(info.BrivarenName, info.FamillyName, info.GivenName, info.FamillyNameKana, info.GivenNameKana) = ("通勤用", "山田", "四郎", "ヤマダ", "シロウ");
				(info.BirthDayString, info.Gender, info.PostalCode, info.PhoneNumber) = ("19920202", "男性", "1000001", "09011112222");
				(info.SecretQuestion, info.SecretQuestionAnswer) = ("好きな電車は?", "やまのて");
			});
			foreach (var command in new [] { "check registrationCreditCardNotRegistrationRadioButton", "click nextButton", "click PublishBrivarenButton", "click reloadButton" })
				run.Host.Command (command);
			var member = run.Server.Members.Single (m => m.MailAddress == "shiro@example.org");
			Assert.Contains (run.Server.Cards, c => c.UserNumber == member.UserNumber);
			run.Host.Command ($"start SplashActivity LaunchParameter=TYPE=mail&PARAM={key}");
			Assert.Contains (AndroidHost.Dialogs.OfType<AlertDialog> (), d => d.Message.Contains ("このリンクは無効です"));
			run.Host.Command ("dialog positive");
		}

		// Password re-entry: on the app's next start the member menu asks for the log-in; the log-in screen's
		// forgotten-password button opens the server's pages, which identify the member, take the registered secret
		// answer and the new password; the old password is then refused and the new one logs in.
		[Fact]
		public async Task PasswordReEntry_OnTheServersPages_ThenTheNewPasswordLogsIn ()
		{
			using var run = new StartTests.Run ();
			await run.Host.OnMain (() => JobsTests.RegisterMember ("goro@example.org", "pass1111"));
			// The app's next start: no one is logged in yet.
			AppState.GetInstance ().IsLogin = false;
			run.Host.Start (run.Server.BaseUrl);
			foreach (var command in new [] { "click accountSettingsButton", "click personalInformationButton", "click forgetPasswordButton",
				"type field#0 goro@example.org", "type field#1 19900401", "click button#0", "type field#0 やまのて", "type field#1 pass2222",
				"type field#2 pass2222", "click button#0" })
				run.Host.Command (command);
			Assert.Contains ("新しいパスワードでログインしてください", Shown (run));

			while (AndroidHost.CurrentActivity is not LoginActivity)
				run.Host.Command ("back");
			foreach (var command in new [] { "type passwordEdit pass1111", "click signInButton", "dialog positive", "type passwordEdit pass2222", "click signInButton" })
				run.Host.Command (command);
			Assert.Contains ("お名前: 山田 太郎", Shown (run));
		}

		/// <summary>The screen as examples/Start prints it.</summary>
		static string Shown (StartTests.Run run)
		{
			string screen = null;
			run.Host.OnMain (() => screen = run.Host.Screen ());
			return screen;
		}

		// A registered credit card's usage name is changed on the card settings screens (name only: the payment
		// service is not asked); the confirm screen then goes to the usage-change complete screen, and the app's list shows the new name.
		[Fact]
		public async Task CreditCardUsage_ChangedOnItsScreens_IsListedUnderTheNewName ()
		{
			using var run = new StartTests.Run ();
			await run.Host.OnMain (() => JobsTests.RegisterMember ("jiro@example.org", "pass2468"));
			run.Host.Start (run.Server.BaseUrl);
			await JobsTests.RegisterCreditCard (run, "JIRO YAMADA", "通勤用");

			foreach (var command in new [] { "click accountSettingsButton", "click creditCardInfoButton", "item creditCardList 0", "click nextButton",
				"click credit_card_name_change_button", "type card_usage_edit 休日用", "click next_button", "click registrationButton" })
				run.Host.Command (command);

			Assert.IsType<AccountCreditCardSettingChangeUsageCompleteActivity> (AndroidHost.CurrentActivity);
			Assert.Equal ("休日用", Assert.Single (AppState.GetInstance ().CreditCardInfoList).AccountLabel);
		}

		// A registered credit card's screens show the holder it was registered with; unregistered on them, it
		// leaves the server and the payment service, whose list the app reads.
		[Fact]
		public async Task CreditCard_ShowsItsHolder_ThenUnregistered_IsGoneFromTheAppsList ()
		{
			using var run = new StartTests.Run ();
			await run.Host.OnMain (() => JobsTests.RegisterMember ("saburo@example.org", "pass1357"));
			run.Host.Start (run.Server.BaseUrl);
			await JobsTests.RegisterCreditCard (run, "HANAKO YAMADA");

			foreach (var command in new [] { "click accountSettingsButton", "click creditCardInfoButton", "item creditCardList 0", "click nextButton", "click credit_card_unregister_button" })
				run.Host.Command (command);
			Assert.Equal ("HANAKO YAMADA", ((NorsaRa.Component.TwoColumnListItem) run.Host.View ("card_holder_name_item")).SubText);
			run.Host.Command ("click unregister_button");

			Assert.IsType<AccountCreditCardUnregisterCompleteActivity> (AndroidHost.CurrentActivity);
			Assert.Empty (AppState.GetInstance ().CreditCardInfoList);
		}

		// A credit card registered on its screens (the fields, the month and year pickers, the confirm screen) reaches the
		// registration's complete screen, whose top button goes back to the main screen; the server keeps the card, and the
		// main screen's charge offers it.
		[Fact]
		public async Task CreditCard_RegisteredOnItsScreens_ReachesTheCompleteScreen_ThenIsOfferedForACharge ()
		{
			using var run = new StartTests.Run ();
			await run.Host.OnMain (() => JobsTests.RegisterMember ("goro@example.org", "pass3690"));
			run.Host.Start (run.Server.BaseUrl);
			foreach (var command in new [] { "click accountSettingsButton", "click creditCardInfoButton", "click creditCardRegisterButton",
				"type CardNumberEdit 4111111111111111", "type CardHolderNameEdit GORO YAMADA", "click CardMonthEdit", "item InvestigationItems 11" })
				run.Host.Command (command);
			Thread.Sleep (5000);
			foreach (var command in new [] { "click CardYearEdit", "item InvestigationItems 3", "type CardSecurityCodeEdit 123", "type UsageEdit 通勤用" })
				run.Host.Command (command);
			Thread.Sleep (5000);
			run.Host.Command ("click NextButton");
			// A collection while the confirm screen is shown (its view model holds the screen's delegate weakly).
			GC.Collect ();
			GC.WaitForPendingFinalizers ();
			run.Host.Command ("click registrationButton");
			Assert.IsType<CreditCardRegisterCompleteActivity> (AndroidHost.CurrentActivity);
			run.Host.Command ("click topButton");
			Assert.Equal ("1111", Assert.Single (run.Server.CreditCards [AppState.GetInstance ().UserNumber.ToString ()]).MaskedNumber);
			// Back on the main screen, the card is the one its charge offers: no reload asked for.
			Thread.Sleep (5000);
			run.Host.Command ("click charge_button");
			run.Host.Command ("click credit_card_charge_button");
			Assert.IsType<ChargeCreditCardSelectActivity> (AndroidHost.CurrentActivity);
			Assert.Contains ("****1111", run.Host.Screen ());
		}

		// The member menu's page, shown again after the page the server answered a wrong entry with, takes the
		// change: its fields are there to type into again.
		[Fact]
		public async Task MemberMenuPage_ShownAgainAfterBack_TakesTheChange ()
		{
			using var run = new StartTests.Run ();
			await run.Host.OnMain (() => JobsTests.RegisterMember ("shiro@example.org", "pass1357"));
			run.Host.Start (run.Server.BaseUrl);
			foreach (var command in new [] { "click accountSettingsButton", "click personalInformationButton", "type field#0", "click button#0", "back",
				"type field#0 shiro@example.net", "click button#0" })
				run.Host.Command (command);
			Assert.IsType<BasicInfoChangeCompleteActivity> (AndroidHost.CurrentActivity);
			Assert.Contains (run.Server.Members, m => m.MailAddress == "shiro@example.net");
		}
	}
}
