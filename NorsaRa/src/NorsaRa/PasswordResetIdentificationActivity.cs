/*
 * Shows the identification step of password reset. The Next button runs the view model's command,
 * which emits on the password-reset transition stream, and the subscription here then opens
 * PasswordResetActivity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.ViewModels;
using ReactiveUI;
using System;
using System.Reactive;

namespace NorsaRa
{
    [Activity(Label = "PasswordResetIdentificationActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PasswordResetIdentificationActivity : ReactiveActivity<PasswordResetIdentificationViewModel>
    {
        [WireUpResource("toolbar")]
        public Toolbar Toolbar { get; private set; }

        [WireUpResource("next_button")]
        public TextView NextButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            this.SetContentView(Resource.Layout.PasswordResetIdentificationActivity);
            this.WireUpControls(ControlFetcherMixin.ResolveStrategy.ExplicitOptIn);

            this.ViewModel = new PasswordResetIdentificationViewModel();

            // Find our toolbar
            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            toolbar.SetTitleTextColor(Color.White);

            // BindCommand hooks the button's Click event to the command, so tapping Next calls
            // NextButtonClickCommand_ in the view model.
            this.BindCommand(ViewModel, vm => vm.NextButtonClickCommand, v => v.NextButton, "Click");
            ViewModel.TransitionPasswordResetStream.Subscribe(Observer.Create<Unit>(_ =>
            {
                // No flags are set, so this screen stays beneath the reset screen in the back
                // stack.
                var intent = new Intent(this, typeof(PasswordResetActivity));
                this.StartActivity(intent);
            }));
        }
    }
}
