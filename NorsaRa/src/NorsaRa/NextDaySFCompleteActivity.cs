/*
 * Completion screen after a next-day SF setting. It offers a path to credit card registration, a
 * further SF setting action and a return to MainActivity. Whether the credit card section appears
 * depends on a boolean extra written by GetTransitionIntent and read back by
 * GetFromIntent_IsCreditCardRegister. Both the top button and Finish bring MainActivity to the
 * front with ClearTop and pass isNeedReload.
 */
using System.Reactive.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Util;
using NorsaRa.Component;
using NorsaRa.Platform;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using ReactiveUI;

namespace NorsaRa
{
    [Activity(Label = "NextDaySFCompleteActivity", ScreenOrientation = ScreenOrientation.SensorPortrait)]
    public class NextDaySFCompleteActivity : BrivarenReactiveActivityBase<NextDaySFCompleteViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public TextView TopButton { get; private set; }
        public TextView CreditCardRegisterText { get; private set; }
        public SingleLineListItem CreditCardRegisterButton { get; private set; }
        public SingleLineListItem SFSettingButton { get; private set; }

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.NextDaySFCompleteView);

            Toolbar = FindViewById<Toolbar>(Resource.Id.NextDaySFCompleteView_Toolbar);
            TopButton = FindViewById<TextView>(Resource.Id.NextDaySFCompleteView_TopButton);
            CreditCardRegisterText = FindViewById<TextView>(Resource.Id.NextDaySFCompleteView_CreditCardRegisterText);
            // The null-forgiving operator asserts that both list items exist in the layout; a
            // missing ID would fail later when a Click handler is attached or a binding runs.
            CreditCardRegisterButton = FindViewById<SingleLineListItem>(Resource.Id.NextDaySFCompleteView_CreditCardRegisterButton)!;
            SFSettingButton = FindViewById<SingleLineListItem>(Resource.Id.NextDaySFCompleteView_SFSettingButton)!;

            Toolbar.SetTitleTextColor(Color.White);

            var accountSettingsService = BRIVARENStandardDIContainer.Container.GetInstance<IAccountSettingsService>();
            ViewModel = new NextDaySFCompleteViewModel(accountSettingsService);

            // The SF setting item runs the view model's command through ReactiveUI, while the
            // other two buttons use plain click handlers.
            this.BindCommand(ViewModel, vm => vm.SFSettingButtonClickCommand, vw => vw.SFSettingButton, "Click");
            CreditCardRegisterButton.Click += (sender, e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    // Passes true to the credit card select screen and opens it with the modal
                    // animation; this screen is not finished, so it stays underneath.
                    var intent = AccountSettingsCreditCardSelectActivity.GetTransitionIntent(this, true)!;
                    StartActivity(intent);
                    ActivityAnimationService.AnimateModal(this);
                });
            };
            TopButton!.Click += (sender, e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(MainActivity));
                    intent.AddFlags(ActivityFlags.ClearTop);
                    intent.PutExtra("isNeedReload", true);
                    StartActivity(intent);
                    ActivityAnimationService.AnimateGoTop(this);
                });
            };

            // A missing extra reads as false, so the credit card text and button are hidden unless
            // the caller asked for them, and Gone also removes their space from the layout.
            if (!GetFromIntent_IsCreditCardRegister(Intent))
            {
                CreditCardRegisterText.Visibility = ViewStates.Gone;
                CreditCardRegisterButton.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Back navigation or any other Finish call leads to MainActivity instead of the previous
        /// screen. When MainActivity is already in the task, ClearTop closes the screens above it,
        /// this one included.
        /// </summary>
        public override void Finish()
        {
            var intent = new Intent(this, typeof(MainActivity));
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.PutExtra("isNeedReload", true);
            StartActivity(intent);
            ActivityAnimationService.AnimateGoTop(this);
        }

        /// <summary>
        /// Pairs with GetFromIntent_IsCreditCardRegister through the shared isCreditCardRegister
        /// key; for example, passing false hides the credit card section.
        /// </summary>
        public static Intent GetTransitionIntent(Context context, bool isCreditCardRegister)
        {
            var intent = new Intent(context, typeof(NextDaySFCompleteActivity));
            intent.PutExtra("isCreditCardRegister", isCreditCardRegister);
            return intent;
        }

        private bool GetFromIntent_IsCreditCardRegister(Intent intent)
        {
            return intent.GetBooleanExtra("isCreditCardRegister", false);
        }
    }
}
