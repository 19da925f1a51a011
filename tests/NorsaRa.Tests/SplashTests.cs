using Android.App;
using BRIVAREN.Constants;
using BRIVAREN.Models;
using Xunit;

namespace NorsaRa.Tests
{
    // The app's start as the host runs it: NorsaRaApplication.OnCreate builds the container, then the launcher
    // activity (SplashActivity, MainLauncher) is started through the Android stand-in and drives SplashViewModel.
    [Collection("FeliCa device")]
    public class SplashTests
    {
        // The payment SDK and the FeliCa chip answer (device stand-ins), so the terminal set-up and the chip checks
        // pass; the app's server is not running (the settings overlay points the app at a port of this test's own that
        // nothing listens on), so the start-screen lookup fails with N001: the splash screen shows that error and the
        // app is not marked initialized (MainActivity would send the user back here).
        [Fact]
        public void Launch_WithNoAppServer_EndsInTheCommunicationErrorDialog()
        {
            using var run = new StartTests.Run(server => server.Dispose());

            Assert.IsType<SplashActivity>(AndroidHost.CurrentActivity);
            var dialog = Assert.IsType<AlertDialog>(AndroidHost.CurrentDialog, exactMatch: false);
            Assert.Equal(ApplicationErrorCode.N001.MessageString(), dialog.Message);
            Assert.False(AppState.GetInstance().IsApplicationInitialized);
        }
    }
}
