/*
 * Android service that receives Firebase token refresh events and hands the new token to a fresh
 * NotificationClient, which stores it and registers it with the hub.
 */
using Android.App;
using Firebase.Iid;
using BRIVAREN.Util;

namespace NorsaRa.Platform.Push
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class FirebaseIIDService : FirebaseInstanceIdService
    {
        const string TAG = "FirebaseIIDService";

        public override void OnTokenRefresh()
        {
            var refreshedToken = FirebaseInstanceId.Instance.Token;
            BRIVARENStandardLoggerUtil.Debug(TAG, "FCM token refreshed");
            new NotificationClient(this).UpdateToken(refreshedToken);
        }
    }
}
