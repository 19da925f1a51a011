/*
 * Shows the welcome layout and resets the app state for a start without a card each time the
 * screen is created. The start button pushes the issue-type selection with the push animation.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using BRIVAREN.Models;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;

namespace NorsaRa
{
    /// <summary>
    /// ウェルカム画面（カードを持たない状態での起動）。会員ログイン時の情報を消し、
    /// はじめるボタンでカードの発行方法の選択へ進む。
    /// </summary>
    [Activity(Label = "WelcomViewActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class WelcomViewActivity : BrivarenReactiveActivityBase<EmptyViewModel>
    {
        public View StartButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_welcom_view);

            StartButton = FindViewById<View>(Resource.Id.start_button);
            ViewModel = new EmptyViewModel();

            // Runs in OnCreate, so the reset happens as soon as the screen is built, before the
            // user taps anything.
            AppState.AppStateResetForWelcome();

            StartButton.Click += (s, e) => ViewModel.ExecuteTransitTask(() =>
            {
                StartActivity(new Intent(this, typeof(WelcomeIssueTypeSelectActivity)));
                ActivityAnimationService.AnimatePush(this);
            });
        }
    }
}
