/*
 * Screen opened for a result whose two buttons each set a result and close it: success returns
 * Result.FirstUser with an integer "code" extra, and cancel returns result code 5 with an "errMsg"
 * string extra.
 */
using Android.App;
using AndroidX.AppCompat.App;
using NorsaRa.Services;

namespace NorsaRa
{
    /// <summary>
    /// モバイルFeliCa暗証番号確認模擬画面
    /// </summary>
    [Activity(Label = "DummyMfiSilentStartActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class DummyMfiSilentStartActivity : AppCompatActivity
    {
        protected override void OnCreate(Android.OS.Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.mfi_auth_top);

            this.FindViewById(Resource.Id.successButton).Click += (sender, args) =>
            {
                var retIntent = new Android.Content.Intent();
                retIntent.PutExtra("code", 12345);
                SetResult(Result.FirstUser, retIntent);
                Finish();
            };
            this.FindViewById(Resource.Id.cancelButton).Click += (sender, args) =>
            {
                var retIntent = new Android.Content.Intent();
                retIntent.PutExtra("errMsg", "Canceled.");
                // The cancel code is a raw integer cast to Result rather than a named member, so
                // the caller has to compare against the number 5.
                SetResult((Result)5, retIntent);
                Finish();
            };
        }
    }
}
