using AlnoTec.Exceptions;
using AlnoTec.Logger;
using AlnoTec.Modules;
using AlnoTec.Services;
using Java.Interop;
using JP.Fenmevan.Sppay.Sdk.Constants;
using Xunit;

namespace NorsaRa.Tests
{
    // The app reaches the payment SDK through 004's CafisServiceFactory, which builds a CafisService over the SDK
    // binding; the SDK's Java side is stubs/PaymentSdk with no payment server behind it.
    public class PaymentTests
    {
        // The same calls in the same order as 004 NorsaRa/Services/CafisServiceFactory.cs (GetService and
        // CafisInitializeAsync), which does not compile alone (it imports 004's BRIVAREN.Repositorys).
        static ICafisService GetService(ICafisDelegate cafisDelegate, ICafisLogger cafisLogger) => new CafisService(cafisDelegate, cafisLogger);

        static Task<InitializeResult> CafisInitializeAsync(ICafisDelegate cafisDelegate, ICafisLogger cafisLogger)
        {
            var context = Android.App.Application.Context;
            var mode = CSPSdkMode.Release;
            var param = new AndroidSdkInternalParams() { ConnectionTimeout = 30000, ReadTimeout = 60000, SleepForMillis = 0L };
            return GetService(cafisDelegate, cafisLogger).InitializeAsync(context, mode, param.ToDictionary());
        }

        class Logger : ICafisLogger
        {
            public readonly List<string> Lines = new List<string>();
            public void Verbose(string tag, string msg) => Lines.Add(msg);
            public void Debug(string tag, string msg) => Lines.Add(msg);
            public void Info(string tag, string msg) => Lines.Add(msg);
            public void Warn(string tag, string msg) => Lines.Add(msg);
            public void Error(string tag, string msg) => Lines.Add(msg);
        }

        class Delegate : ICafisDelegate
        {
            public int Asked;
            public Task<string> GetCustomerAccessTokenAsync() { Asked++; return Task.FromResult("renewed-token"); }
        }

        static PaymentTests() => PaymentSdk.PaymentSdk.Register();

        static RegistAccountCreditRequest Card() => new RegistAccountCreditRequest
        {
            AccountNum = "4111111111111111", ExpiryDate = "2912", Cvv = "123", IsThreeDSecure = true, CardholderName = "TARO YAMADA",
        };

        [Fact]
        public async Task CafisInitialize_WithNoPaymentServer_EndsInAFailedResultAfterHandingTheSdkItsSettings()
        {
            var logger = new Logger();
            var result = await CafisInitializeAsync(new Delegate(), logger);

            Assert.False(result.Result);
            Assert.Contains(logger.Lines, l => l.Contains("Mode = RELEASE") && l.Contains("\"connectTimeout\":\"30000\"") && l.Contains("\"readTimeout\":\"60000\""));
        }

        // AutoChargeService.cs:131 registers a card with the request alone.
        [Fact]
        public async Task RegistAccountCredit_WithNoPaymentServer_EndsInAFailedResultAfterHandingTheSdkTheCard()
        {
            var logger = new Logger();
            var result = await GetService(new Delegate(), logger).RegistAccountCreditAsync(Card());

            Assert.False(result.Result);
            Assert.False(result.IsTokenExpired);
            Assert.Contains(logger.Lines, l => l.Contains("AccountType = 01") && l.Contains("AccountNum = 4111111111111111") && l.Contains("Cvv = ***"));
        }

        // An expired customer token (E100001) is renewed through ICafisDelegate and registered before the one retry;
        // a rejected renewal stops there with RegistCustomerAccessTokenFailedException.
        [Fact]
        public async Task RegistAccountCredit_WithAnExpiredTokenWhoseRenewalIsRejected_ThrowsTheRegistrationFailure()
        {
            const string api = "jp/fenmevan/sppay/sdk/api/account/credit/CSPAccountCreditRegister";
            JniHost.Register(api, "execute.()Z", c => { ((JniObject)c.Target.Fields["ResultDto"]).Fields["DevelopmentMessage"] = "E100001"; return false; });
            try
            {
                var cafisDelegate = new Delegate();
                var service = GetService(cafisDelegate, new Logger());

                var ex = await Assert.ThrowsAsync<AggregateException>(() => service.RegistAccountCreditAsync(Card(), null));

                Assert.IsType<RegistCustomerAccessTokenFailedException>(ex.InnerException);
                Assert.False(((CafisException)ex.InnerException).Result.Result);
                Assert.Equal(1, cafisDelegate.Asked);
            }
            finally
            {
                JniHost.Register(api, "execute.()Z", c => false);
            }
        }
    }
}
