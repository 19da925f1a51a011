using System.Security.Cryptography;
using System.Text;
using Android.Runtime;
using BRIVAREN.Interfaces;
using BRIVAREN.WebAPI;
using NorsaRa;
using NorsaRa.Platform.Cryptography;
using NorsaRa.Services;
using Xunit;

namespace NorsaRa.Tests
{
    /// <summary>
    /// The app's container, built as NorsaRaApplication.OnCreate builds it (InitialDIContainer ends in Verify).
    /// </summary>
    // NorsaRaApplication's container is static: run with the other tests that start the app (SplashTests).
    [Collection("FeliCa device")]
    public class NorsaRaAppTests
    {
        static NorsaRaAppTests()
        {
            // The host makes the application first; the container's services read its context.
            _ = new NorsaRaApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
        }

        [Fact]
        public void InitialDIContainer_Verifies_TakesTheUrlsFromTheSettings_AndKeepsTheAuthTicketAcrossARebuild()
        {
            NorsaRaApplication.InitialDIContainer();
            var container = NorsaRaApplication.DIContainerInstance;
            var apiParams = container.GetInstance<IAPIParams>();
            Assert.StartsWith("http://127.0.0.1", apiParams.MESIAServerBaseUrl);
            Assert.StartsWith("http://127.0.0.1", apiParams.TokenPaymentTokenizeWebViewURL);
            Assert.NotNull(container.GetInstance<IContactInfoService>());

            var holder = container.GetInstance<IAuthTicketHolder>();
            holder.AuthTicket = "ticket";
            holder.TimeStamp = "20240101000000";
            NorsaRaApplication.InitialDIContainer();

            var rebuilt = NorsaRaApplication.DIContainerInstance.GetInstance<IAuthTicketHolder>();
            Assert.NotSame(holder, rebuilt);
            Assert.Equal("ticket", rebuilt.AuthTicket);
            Assert.Equal("20240101000000", rebuilt.TimeStamp);
        }

        [Fact]
        public void CryptoService_EncryptsWithTheSettingsKey_SoTheServerCanDecrypt()
        {
            NorsaRaApplication.InitialDIContainer();
            var container = NorsaRaApplication.DIContainerInstance;
            var cipher = Convert.FromBase64String(container.GetInstance<ICryptoService>().EncryptToBase64String("uuid-1"));

            using var aes = Aes.Create();
            aes.Key = Convert.FromBase64String(container.GetInstance<IAppPropertiesProvider>().AppProps.CryptoKey);
            var plain = aes.DecryptCbc(cipher.AsSpan(16), cipher.AsSpan(0, 16));
            Assert.Equal("uuid-1", Encoding.UTF8.GetString(plain));
        }
    }
}
