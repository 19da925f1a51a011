/*
 * Shows section-change notes handed over by the confirm screen, with a back-only toolbar. A terms
 * button opens the section-change URL from IAPIParams in WebViewActivity, and an underlined FAQ
 * link opens in the browser. The notes arrive as the "NotesText" string extra that
 * GetTransitionIntent writes and OnCreate reads back.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

using ReactiveUI;
using Android.Graphics;
using NorsaRa.ViewBase;
using BRIVAREN.Dependency;
using NorsaRa.ViewModels;
using NorsaRa.Services;
using BRIVAREN.Interfaces;
using Newtonsoft.Json;

namespace NorsaRa
{
    [Activity(Label = "TicketSectionChangeNotesActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketSectionChangeNotesActivity : BrivarenReactiveActivityBase<EmptyViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ScreenTicketSectionChangeNotes);

            // DI - START
            this.ViewModel = new EmptyViewModel();
            // DI - END

            // TOOLBARのボタン設定- START
            var toolbar = (Toolbar)FindViewById(Resource.Id.Toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_back);
            toolbar.NavigationOnClick += (sender, e) => Finish();
            toolbar.SetTitleTextColor(Color.White);
            // TOOLBARのボタン設定- End

            this.FindViewById(Resource.Id.TemporarilyDisabledCommuterPassUserTermsButton).Click += (sender, e) => ViewModel.ExecuteTransitTask(() =>
            {
                // The URL is fetched from the DI container on each click and passed with
                // IS_SECTION_CHANGE set to true.
                string url = BRIVARENStandardDIContainer.Container.GetInstance<IAPIParams>().RailPassSectionChangeUrl;
                var transitionIntent = new Intent(this, typeof(WebViewActivity));
                transitionIntent.PutExtra("URL", url);
                transitionIntent.PutExtra("IS_SECTION_CHANGE", true);
                this.StartActivity(transitionIntent);
                ActivityAnimationService.AnimateModal(this);
            });
            TextView commuterPassFAQLinkText = (TextView)FindViewById(Resource.Id.CommuterPassFAQLink);
            commuterPassFAQLinkText.PaintFlags = PaintFlags.UnderlineText;
            commuterPassFAQLinkText.Click += (sender, e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    NorsaRa.Utils.LaunchBrowserUtil.LaunchBrowser("https://faq.transitcard.example/faq/show/257?site_domain=default", this);
                });
            };

            TextView notesTextView = FindViewById<TextView>(Resource.Id.NotesText);

            // Android's GetStringExtra gives null when the extra is absent.
            string notesText = GetFromIntent_NotesText(Intent);
            notesTextView.Text = notesText;
        }

        /// <summary>
        /// The "NotesText" key must match the one read in GetFromIntent_NotesText.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, string notesText)
        {
            var intent = new Intent(activity, typeof(TicketSectionChangeNotesActivity));
            intent.PutExtra("NotesText", notesText);
            return intent;
        }

        string GetFromIntent_NotesText(Intent intent)
        {
            return intent.GetStringExtra("NotesText");
        }
    }
}
