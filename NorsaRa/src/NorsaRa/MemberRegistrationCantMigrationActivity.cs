/*
 * Portrait screen that inflates its layout, paints the toolbar title white and wires two buttons:
 * one closes the screen with a modal-back animation, the other opens a fixed web page through
 * LaunchBrowserUtil.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Graphics;
using Android.Widget;
using Android.Views;

using ReactiveUI;

using NorsaRa.ViewBase;
using NorsaRa.Utils;

namespace NorsaRa
{
    [Activity(Label = "MemberRegistrationCantMigrationActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MemberRegistrationCantMigrationActivity : ReactiveActivity
    {
        /// <summary>
        /// These view properties are assigned only in OnCreate, so they are null until it has run.
        /// </summary>
        public Toolbar Toolbar { get; private set; }
        public View CompleteButton { get; private set; }
        public View Button1 { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The layout must be set before the FindViewById calls, or they return null and the
            // Click wiring below throws.
            SetContentView(Resource.Layout.activity_member_registration_cannot_migration);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolBar);
            CompleteButton = FindViewById<View>(Resource.Id.CompleteButton);
            Button1 = FindViewById<View>(Resource.Id.Button1);

            Toolbar.SetTitleTextColor(Color.White);

            this.CompleteButton.Click += (s, e) =>
            {
                // Finish runs before the modal-back animation so the transition applies to this
                // closing screen.
                this.Finish();
                Services.ActivityAnimationService.AnimateModalBack(this);
            };

            Button1.Click += (sender, e) =>
            {
                // Opens the supported-cards list in the browser.
                LaunchBrowser_("https://www.transitcard.example/mp/and/start/transfer/process/#availableCards");
            };
        }

        /// <summary>
        /// Passes this activity along with the url, so LaunchBrowserUtil has an activity to work
        /// from.
        /// </summary>
        private void LaunchBrowser_(string url)
        {
            LaunchBrowserUtil.LaunchBrowser(url, this);
        }
    }
}
