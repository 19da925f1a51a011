/*
 * Maps a recovery result to whether the caller should continue, and for ReturnToTop also navigates
 * back to MainActivity.
 */
using AndroidX.AppCompat.App;
using Android.App;
using Android.Content;
using BRIVAREN.Util;
using NorsaRa.Services;
using Newtonsoft.Json;

namespace NorsaRa.Utils
{
    public static class RecoveryResultUtil
    {
        public static bool ProcessRecoveryResult(RecoveryResult recoveryResult)
        {
            switch (recoveryResult.Result)
            {
                case eRecoveryResult.Success:
                    return true;
                case eRecoveryResult.Terminate:
                    return false;
                case eRecoveryResult.ReturnToTop:
                    processReturnToTop();
                    return false;
            }
            // Any other enum value is treated like Success.
            return true;
        }

        private static void processReturnToTop()
        {
            var currentActivity = NorsaRaApplication.CurrentAppCompatActivity;
            // With no current activity, nothing navigates, but false is still returned.
            if (currentActivity == null) return;

            var intent = new Intent(currentActivity, typeof(MainActivity));
            // ClearTop closes activities above an existing MainActivity, and isNeedReload is set
            // to true.
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.PutExtra("isNeedReload", true);
            currentActivity.StartActivity(intent);
            ActivityAnimationService.AnimateGoTop(currentActivity);
        }
    }
}
