/*
 * Static notes screen for a carrier or model change; it only shows its layout and sets the toolbar
 * title colour to white.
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
    /// </summary>
    [Activity(Label = "MigrationNotesActivity", ScreenOrientation = ScreenOrientation.SensorPortrait)]
    public class MigrationNotesActivity : Activity
    {
        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.MigrationNotesView);

            // Uses the same toolbar ID as MigrationLoginActivity and the model change screens, and
            // sets no navigation handler.
            var toolbar = FindViewById<Toolbar>(Resource.Id.ModelChangeView_Toolbar);
            toolbar.SetTitleTextColor(Color.White);
        }
        

    }
}
