/*
 * Hosts the final password reset step. When the view model's main-screen transition stream emits,
 * it starts MainActivity in a fresh task.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using System;
using ReactiveUI;
using BRIVAREN.ViewModels;
using System.Reactive;
using NorsaRa.Services;

namespace NorsaRa
{
    [Activity(Label = "PasswordResetActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PasswordResetActivity : ReactiveActivity<PasswordResetViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            this.SetContentView(Resource.Layout.PasswordResetActivity);
            this.WireUpControls(ControlFetcherMixin.ResolveStrategy.ExplicitOptIn);

            // Created before the subscription below, which reads the view model's stream.
            this.ViewModel = new PasswordResetViewModel();

            // Find our toolbar
            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            toolbar.SetTitleTextColor(Color.White);

            ViewModel.TransitionMainStream.Subscribe(Observer.Create<Unit>(_ =>
            {
                var intent = new Intent(this, typeof(MainActivity));
                // ClearTask with NewTask discards the existing task, so back cannot return to the
                // password reset screens.
                intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                this.StartActivity(intent);
                ActivityAnimationService.AnimateModal(this);
            }));
        }
    }
}
