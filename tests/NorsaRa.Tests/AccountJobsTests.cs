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
		// A9: the holder of an anonymous card asks for a mail on the mail-address screen, opens the upgrade screen with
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

		// A11: a registered credit card's usage name is changed on the card settings screens (name only: the payment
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

		// A11: a credit card registered on its screens (the month and year pickers are screens of their own) is, back on the
		// main screen, the card its charge offers: no reload asked for.
		[Fact]
		public async Task CreditCard_RegisteredOnItsScreens_IsOfferedForACharge ()
		{
			using var run = new StartTests.Run ();
			await run.Host.OnMain (() => JobsTests.RegisterMember ("saburo@example.org", "pass1357"));
			run.Host.Start (run.Server.BaseUrl);
			// "(5 s)": a person's pace, as the screen takes no second screen change within 5 s of one.
			foreach (var command in new [] { "click accountSettingsButton", "click creditCardInfoButton", "click creditCardRegisterButton",
				"type CardNumberEdit 4111111111111111", "type CardHolderNameEdit SABURO YAMADA", "click CardMonthEdit", "item InvestigationItems 11", "(5 s)",
				"click CardYearEdit", "item InvestigationItems 4", "type CardSecurityCodeEdit 123", "(5 s)", "click NextButton", "click registrationButton",
				"(5 s)", "click charge_button", "click credit_card_charge_button" })
				if (command == "(5 s)")
					Thread.Sleep (5000);
				else
					run.Host.Command (command);
			Assert.IsType<ChargeCreditCardSelectActivity> (AndroidHost.CurrentActivity);
			Assert.Contains ("****1111", run.Host.Screen ());
		}

		// A10 + A18: the member menu's page, shown again after the page the server answered a wrong entry with, takes the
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
