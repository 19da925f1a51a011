using Android.App;
using BRIVAREN.Dependency;
using NorsaRa.Services;
using Xunit;

namespace NorsaRa.Tests
{
	// Charging a card from the start (StartTests.Run), with typed commands: stored fare by credit card, points,
	// auto-charge.
	[Collection ("FeliCa device")]
	public class ChargeJobsTests
	{
		static void Typed (StartTests.Run run, params string [] commands)
		{
			foreach (var command in commands)
				run.Host.Command (command);
		}

		/// <summary>A screen takes no new screen change or busy task within 5 s of its last screen change (the app's double-tap guard): a person's pace.</summary>
		static Task Pace () => Task.Delay (TimeSpan.FromSeconds (5));

		/// <summary>A member's card on the main screen, with a credit card registered as the card-registration screen does it.</summary>
		static async Task<string> MemberWithCreditCard (StartTests.Run run, string mail, string password)
		{
			var idm = await run.Host.OnMain (() => JobsTests.RegisterMember (mail, password));
			await JobsTests.RegisterCreditCard (run, "TARO YAMADA");
			run.Host.Command ("click reloadButton");
			return idm;
		}

		/// <summary>A charge from the main screen's charge view with the first credit card, through the issuer's 3-D Secure page.</summary>
		static async Task ChargeByCreditCard (StartTests.Run run, string password)
		{
			Typed (run, "click charge_button", "click credit_card_charge_button", "item creditCardList 0", "click nextButton");
			await Pace ();
			run.Host.Command ("dialog positive");
			Assert.IsType<CreditCardPaymentThreeDSecureWebViewActivity> (AndroidHost.CurrentActivity);
			run.Host.Command ("web password=" + password);
		}

		// A member with a registered credit card charges ¥3,000 from the main screen (amount, card choice, the
		// confirm dialog) and passes the issuer's 3-D Secure page (its script hands the auth id to the app's bridge; a
		// wrong password charges nothing); the chip takes the charge: the main screen and the next reload show it.
		[Fact]
		public async Task SFCharge_ByCreditCard_AfterThreeDSecure_ShowsTheNewBalance ()
		{
			using var run = new StartTests.Run ();
			await MemberWithCreditCard (run, "shiro@example.org", "pass9753");
			Typed (run, "click charge_button", "click charge_amount_change_button", "click amount_3000_button", "click close_button1");
			await ChargeByCreditCard (run, "wrong");
			// Back on the main screen, the charge view still offers the payment: closed, it starts anew.
			Typed (run, "dialog positive", "click close_button1");
			Assert.Empty (run.Server.Charges);
			await ChargeByCreditCard (run, "pass9753");
			Assert.Equal ("￥3,000", ((MainActivity) AndroidHost.CurrentActivity).ViewModel.BalanceText);
			Assert.True (Assert.Single (run.Server.Charges).OnChip);
			run.Host.Command ("click reloadButton");
			Assert.Equal ("￥3,000", ((MainActivity) AndroidHost.CurrentActivity).ViewModel.BalanceText);
		}

		// Near the balance limit: with ¥19,000 on the card the amount screen offers ¥500 and ¥1,000; the member
		// picks ¥500, and the server takes it.
		[Fact]
		public async Task SFCharge_Of500_PickedOnTheAmountScreenNearTheBalanceLimit_IsTaken ()
		{
			using var run = new StartTests.Run ();
			var idm = await MemberWithCreditCard (run, "kuro@example.org", "pass4444");
			Com.Torvaria.Mfc.FelicaDevice.Charge (idm, 19000, DateTime.Now);
			Typed (run, "click reloadButton", "click charge_button", "click charge_amount_change_button", "click amount_other_button");
			Assert.Equal (2, ((MainChargeAmountActivity) AndroidHost.CurrentActivity).FindViewById<Android.Widget.LinearLayout> (Resource.Id.MainChargeAmountActivity_ItemsLayout).ChildCount);
			Typed (run, "item MainChargeAmountActivity_ItemsLayout 0", "click close_button1");
			await ChargeByCreditCard (run, "pass4444");
			Assert.Equal (500, Assert.Single (run.Server.Charges).Amount);
			Assert.Equal ("￥19,500", ((MainActivity) AndroidHost.CurrentActivity).ViewModel.BalanceText);
		}

		// Next-day charge: the chip logged the card entering a station's gates, so the server books the charge for
		// the next day (the Mesia script asks the chip) and the app shows its next-day screen; the chip is not written.
		[Fact]
		public async Task SFCharge_WhileTheCardIsInsideTheGates_IsBookedForTheNextDay ()
		{
			using var run = new StartTests.Run ();
			var idm = await MemberWithCreditCard (run, "hachiro@example.org", "pass3333");
			Com.Torvaria.Mfc.FelicaDevice.Gate (idm, true, 1, 1, 0, DateTime.Now);
			await ChargeByCreditCard (run, "pass3333");
			Assert.IsType<NextDaySFCompleteActivity> (AndroidHost.CurrentActivity);
			Assert.True (Assert.Single (run.Server.Charges).NextDay);
		}

		// A member exchanges an operator's points for stored fare: from the main screen's charge view to the operator
		// choice, the operator's terms agreed, the operator's page (its script calls the app's BRIVARENPoint bridge);
		// the app then waits until the server has the charge and goes back to the main screen.
		[Fact]
		public async Task PointCharge_OnTheOperatorsPage_IsConfirmedByTheServer ()
		{
			using var run = new StartTests.Run ();
			await run.Host.OnMain (() => JobsTests.RegisterMember ("rokuro@example.org", "pass1111"));
			Typed (run, "click reloadButton", "click charge_button", "click point_charge_button1", "click odakyuButton", "click agreementButton");
			Assert.IsType<PointChargeWebViewActivity> (AndroidHost.CurrentActivity);
			run.Host.Command ("web points=500");
			// The app first asks the server 10 s after the page's success.
			for (var i = 0; i < 200 && AndroidHost.CurrentActivity is not MainActivity; i++)
				await Task.Delay (100);
			var charge = Assert.Single (run.Server.PointCharges);
			Assert.Equal (("ODAKYU", 500, true), (charge.Operator, charge.Points, charge.Confirmed));
			Assert.IsType<MainActivity> (AndroidHost.CurrentActivity);
		}

		// Auto-charge from the card's management menu: a new card's payment info registered with the payment
		// service, the setting then written to the chip (the extension screen), then its amounts changed on the chip.
		[Fact]
		public async Task AutoCharge_Registered_SetOnTheChip_ThenItsAmountsChanged ()
		{
			using var run = new StartTests.Run ();
			await run.Host.OnMain (() => JobsTests.RegisterMember ("shichiro@example.org", "pass2222"));
			string [] menu = { "click brivarenCardInfoButton", "click ticketPurchaseButton", "click autoChargeSettingButton" };
			Typed (run, menu.Prepend ("click reloadButton").Concat (new [] { "type credit_card_number_edit 4111111111111111", "type credit_card_month_edit 12",
				"type credit_card_year_edit 30", "type credit_card_phone_number_edit 09012345678", "type credit_card_gender_edit 男性", "click next_button", "click registrationButton", "click topButton" }).ToArray ());
			await Pace ();
			Typed (run, menu.Append ("click auto_charge_setting_confirm_button").ToArray ());
			Assert.IsType<AutoChargeExtensionCompleteActivity> (AndroidHost.CurrentActivity);
			Typed (run, "click topButton");
			await Pace ();
			Typed (run, menu.Concat (new [] { "item sf_bounce_amount_spinner 1", "item charge_bounce_amount_spinner 4", "click nextButton", "click amount_charge_button" }).ToArray ());
			Assert.IsType<AutoChargeAmountSettingCompleteActivity> (AndroidHost.CurrentActivity);
			var status = (await run.Host.OnMain (() => BRIVARENStandardDIContainer.Container.GetInstance<IAutoChargeService> ().CheckACRequestStatusAsync ())).Payload;
			Assert.Equal (("00", 5000, 2000), (status.RequestStatus, status.AutoChargeInfos [0].AutoChargeAmount, status.AutoChargeInfos [0].AutoChargeExecutionAmount));
		}
	}
}
