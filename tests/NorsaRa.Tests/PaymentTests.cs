using AlnoTec.Exceptions;
using AlnoTec.Logger;
using AlnoTec.Services;
using NorsaRa.Services;
using Xunit;

namespace NorsaRa.Tests
{
    // The app reaches the payment SDK through NorsaRa's CafisServiceFactory, which builds a CafisService over the SDK
    // binding; the SDK's Java side is stubs/PaymentSdk, a working SDK that registers itself when it loads.
    public class PaymentTests
    {
        static ICafisService GetService(ICafisDelegate cafisDelegate, ICafisLogger cafisLogger) => new CafisServiceFactory(cafisDelegate, cafisLogger).GetService();

        class Logger : ICafisLogger
        {
            public readonly List<string> Lines = new List<string>();
            public void Verbose(string tag, string msg) => Lines.Add(msg);
            public void Debug(string tag, string msg) => Lines.Add(msg);
            public void Info(string tag, string msg) => Lines.Add(msg);
            public void Warn(string tag, string msg) => Lines.Add(msg);
            public void Error(string tag, string msg) => Lines.Add(msg);
        }

        // NorsaRa's CafisDelegate hands CafisService the customer access token that the app's server gives.
        class Delegate : ICafisDelegate
        {
            readonly string token;
            public int Asked;
            public Delegate(string token = "customer-token") => this.token = token;
            public Task<string> GetCustomerAccessTokenAsync() { Asked++; return Task.FromResult(token); }
        }

        static PaymentTests() => _ = Android.App.Application.Context ?? new Android.App.Application();

        static RegistAccountCreditRequest Card() => new RegistAccountCreditRequest
        {
            AccountNum = "4111111111111111", ExpiryDate = "2912", Cvv = "123", IsThreeDSecure = true, CardholderName = "TARO YAMADA",
        };

        [Fact]
        public async Task CafisInitialize_HandsTheSdkItsSettingsAndSucceeds()
        {
            var logger = new Logger();
            var result = await new CafisServiceFactory(new Delegate(), logger).CafisInitializeAsync();

            Assert.True(result.Result);
            Assert.Contains(logger.Lines, l => l.Contains("Mode = RELEASE") && l.Contains("\"connectTimeout\":\"30000\"") && l.Contains("\"readTimeout\":\"60000\""));
        }

        // AutoChargeService.cs:131 registers a card with the request alone; CreditCardService then lists the accounts
        // (null, null, true) and asks a one-time token for the card's account method. With no customer token held,
        // the first register answers E100001 and CafisService renews the token through ICafisDelegate and retries.
        [Fact]
        public async Task RegistAccountCredit_RenewsTheCustomerTokenAndTheCardIsListedWithAToken()
        {
            var cafisDelegate = new Delegate();
            var logger = new Logger();
            var service = GetService(cafisDelegate, logger);
            await service.DeleteCustomerAccessTokenAsync();

            var registered = await service.RegistAccountCreditAsync(Card());
            var list = await service.QueryAccountListAsync(null, null, true);
            var token = await service.RequestAccountOTATokenAsync(registered.AccountMethod);

            Assert.True(registered.Result);
            Assert.Equal(1, cafisDelegate.Asked);
            var listed = Assert.Single(list.SearchResult, a => a.AccountMethod == registered.AccountMethod);
            Assert.EndsWith("1111", listed.AccountNum);
            Assert.Equal("2912", listed.ExpiryDate);
            Assert.True(token.Result);
            Assert.False(string.IsNullOrEmpty(token.Token));
            // The card number and the holder's name stay out of the log.
            Assert.DoesNotContain(logger.Lines, l => l.Contains("4111111111111111") || l.Contains("TARO YAMADA"));
        }

        // A renewed customer token that the SDK refuses stops there with RegistCustomerAccessTokenFailedException.
        [Fact]
        public async Task RegistAccountCredit_WithAnExpiredTokenWhoseRenewalIsRejected_ThrowsTheRegistrationFailure()
        {
            var cafisDelegate = new Delegate("");
            var service = GetService(cafisDelegate, new Logger());
            await service.DeleteCustomerAccessTokenAsync();

            var ex = await Assert.ThrowsAsync<AggregateException>(() => service.RegistAccountCreditAsync(Card(), null));

            Assert.IsType<RegistCustomerAccessTokenFailedException>(ex.InnerException);
            Assert.False(((CafisException)ex.InnerException).Result.Result);
            Assert.Equal(1, cafisDelegate.Asked);
        }
    }
}
