/*
 * Static Web login screen for a carrier or model change; it only shows its layout and sets the
 * toolbar title colour.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;

namespace NorsaRa
{
    /// <summary>
    /// キャリアモデル変更
    /// Webログイン
    /// </summary>
    [Activity(Label = "MigrationLoginActivity", ScreenOrientation = ScreenOrientation.SensorPortrait)]
    public class MigrationLoginActivity : Activity
    {
        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.MigrationLoginView);

            // Uses the same toolbar ID as the model change layouts, and no navigation handler is
            // set.
            var toolbar = FindViewById<Toolbar>(Resource.Id.ModelChangeView_Toolbar);
            toolbar.SetTitleTextColor(Color.White);
        }
        

    }
}
