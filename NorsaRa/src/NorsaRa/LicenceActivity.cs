/*
 * Shows the full text of the Licence.txt asset in the licenceText view, with a toolbar back arrow
 * that closes the screen.
 */
using System.Reactive.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.ViewModels;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using ReactiveUI;
using System.IO;

namespace NorsaRa
{
    /// <summary>
    /// ビュー：ライセンス画面
    /// </summary>
    [Activity(Label = "LicenceActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class LicenceActivity : Activity
    {
        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_licence);

            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.arrow_white);
            toolbar.NavigationOnClick += (sender, e) => { Finish(); };
            toolbar.SetTitleTextColor(Color.White);

            LoadLicenceText();
        }

        /// <summary>
        /// async void lets OnCreate start the read without waiting; the text view is filled only
        /// after ReadToEndAsync completes.
        /// </summary>
        private async void LoadLicenceText()
        {
            // Starts empty, so the view shows an empty string if the asset holds no text.
            string myText = "";
            var asset = Resources.Assets;
            // The using blocks close the reader and the asset stream before the view is updated.
            using (var stream = asset.Open("Licence.txt"))
            {
                using (var reader = new StreamReader(stream))
                {
                    myText = await reader.ReadToEndAsync();
                }
            }

            var textView = FindViewById<TextView>(Resource.Id.licenceText);
            textView.Text = myText;
        }
    }
}
