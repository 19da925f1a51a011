using Android.App;
using Android.Runtime;
using BRIVAREN.Constants;
using BRIVAREN.Models;
using Java.Interop;
using Xunit;

namespace NorsaRa.Tests
{
    // The app's start as the host runs it: NorsaRaApplication.OnCreate builds the container, then the launcher
    // activity (SplashActivity, MainLauncher) is started through the Android stand-in and drives SplashViewModel.
    [Collection("FeliCa device")]
    public class SplashTests
    {
        // The payment SDK and the FeliCa chip answer (device stand-ins), so the terminal set-up and the chip checks
        // pass; the app's server (127.0.0.1:8080 in AppProperties.json) is not running here, so the start-screen
        // lookup fails with N001: the splash screen shows that error and the app is not marked initialized
        // (MainActivity would send the user back here).
        [Fact]
        public async Task Launch_WithNoAppServer_EndsInTheCommunicationErrorDialog()
        {
            // The runtime makes the app's Java object first, then its managed peer over that handle.
            new NorsaRaApplication(JniHost.NewObject(JniHost.JavaClassOf(typeof(NorsaRaApplication))), JniHandleOwnership.DoNotTransfer).OnCreate();
            AndroidHost.Reset();

            var splash = AndroidHost.Launch(typeof(SplashActivity));
            for (var i = 0; i < 200 && AndroidHost.CurrentDialog == null && AndroidHost.CurrentActivity == splash; i++)
                await Task.Delay(50);

            Assert.Same(splash, AndroidHost.CurrentActivity);
            var dialog = Assert.IsType<AlertDialog>(AndroidHost.CurrentDialog, exactMatch: false);
            Assert.Equal(ApplicationErrorCode.N001.MessageString(), dialog.Message);
            Assert.False(AppState.GetInstance().IsApplicationInitialized);
        }
    }
}
