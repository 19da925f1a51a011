using System.Security.Cryptography;
using System.Text;
using Android.Runtime;
using BRIVAREN.Interfaces;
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
        public void InitialDIContainer_Verifies_TakesTheUrlsFromTheSettings()
        {
            NorsaRaApplication.InitialDIContainer();
            var apiParams = NorsaRaApplication.DIContainerInstance.GetInstance<IAPIParams>();
            Assert.StartsWith("http://127.0.0.1", apiParams.MESIAServerBaseUrl);
            Assert.StartsWith("http://127.0.0.1", apiParams.TokenPaymentTokenizeWebViewURL);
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
