using BRIVAREN.Dependency;
using BRIVAREN.Models;
using NorsaRa.Services;
using NorsaRa.Services.Models;
using Xunit;

namespace NorsaRa.Tests
{
	// The device and SDK stand-ins (FeliCa chip, payment SDK) under the app, with the app's server stand-in.
	// (The start through SplashActivity, with the payment-SDK and FeliCa checks passing, is StartTests.)
	[Collection ("FeliCa device")]
	public class DevicesAppTests
	{
		// A11: a member registers a credit card through the app's CreditCardService (server: member data, customer
		// access token, the result; payment SDK: the account); the app's own list call then shows it.
		[Fact]
		public async Task CreditCardRegistration_IsListedByTheAppsOwnCall ()
		{
			using var run = new StartTests.Run ();
			await JobsTests.RegisterMember ("hanako@example.org", "pass5678");
			run.Host.Start (run.Server.BaseUrl);

			var service = BRIVARENStandardDIContainer.Container.GetInstance<ICreditCardService> ();
			await service.RegistrationCreditCard (new RegistrationCreditCardInfo {
				AccountNumber = "5555555555554444", ExpiryMonth = "12", ExpiryYear = "29", CVV = "123", CardholderName = "HANAKO YAMADA" }, false, null);

			var stored = Assert.Single (run.Server.CreditCards [AppState.GetInstance ().UserNumber.ToString ()]);
			var card = Assert.Single (AppState.GetInstance ().CreditCardInfoList, c => c.AccountMethod == stored.AccountId);
			Assert.EndsWith ("4444", card.AccountNumber);
		}
	}
}
