/*
 * Offers the two ways to get a card: the issue row opens the card issue screen, and the add row
 * opens the card add screen in normal mode. The back arrow finishes the screen.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.Models;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;

namespace NorsaRa
{
    /// <summary>
    /// カードの発行方法の選択：新しく発行する（発行画面）か、持っているカードを取り込む（カード追加画面）。
    /// </summary>
    [Activity(Label = "WelcomeIssueTypeSelectActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class WelcomeIssueTypeSelectActivity : BrivarenReactiveActivityBase<EmptyViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public SingleLineListItem CardIssueButton { get; private set; }
        public SingleLineListItem CardAddButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_welcome_issue_type_select);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            CardIssueButton = FindViewById<SingleLineListItem>(Resource.Id.card_issue_button);
            CardAddButton = FindViewById<SingleLineListItem>(Resource.Id.card_add_button);
            ViewModel = new EmptyViewModel();

            Toolbar.SetNavigationIcon(Resource.Drawable.back_arrow);
            // A plain Finish with no custom animation returns to the screen that started this one.
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            CardIssueButton.Click += (s, e) => ViewModel.ExecuteTransitTask(() =>
            {
                // Started with a bare intent and no animation call, unlike the welcome screen's
                // push.
                StartActivity(new Intent(this, typeof(BrivarenCardIssueActivity)));
            });
            CardAddButton.Click += (s, e) => ViewModel.ExecuteTransitTask(() =>
            {
                // The add screen receives its context through an intent built by its own
                // GetTransitionIntent; Normal is the only AddMode this screen sets.
                var brivarenCardAddContext = new BRIVARENCardAddContext();
                brivarenCardAddContext.AddMode = BRIVARENCardAddContext.eAddMode.Normal;
                StartActivity(BrivarenCardAddActivity.GetTransitionIntent(this, brivarenCardAddContext));
            });
        }
    }
}
