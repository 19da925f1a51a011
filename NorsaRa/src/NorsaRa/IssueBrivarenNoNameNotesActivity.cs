/*
 * Shows notes with a single next button bound to the view model's NextButtonClickCommand. The view
 * model decides when to move on by emitting on TransitionMemberRegistrationCompleteStream; the
 * activity only reacts by opening MemberRegistrationCompleteActivity through ExecuteTransitTask.
 */
using System;
using System.Reactive.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.ViewModels;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using ReactiveUI;

namespace NorsaRa
{
    [Activity(Label = "IssueBrivarenNoNameNotesActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class IssueBrivarenNoNameNotesActivity : BrivarenReactiveActivityBase<IssueBrivarenNoNameNotesViewModel>
    {
        public Toolbar Toolbar { get; private set; }

        public View NextButton { get; private set; }

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_issue_brivaren_no_name_notes);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            NextButton = FindViewById<View>(Resource.Id.nextButton);

            // DI
            var diContainer = BRIVARENStandardDIContainer.Container;
            // The registration service goes only to the view model; the activity itself never
            // calls it.
            var memberRegistrationService = diContainer.GetInstance<IMemberRegistrationService>();

            // ビューモデル
            ViewModel = new IssueBrivarenNoNameNotesViewModel(memberRegistrationService);

            // バインド
            this.BindCommand(ViewModel, vm => vm.NextButtonClickCommand, v => v.NextButton, nameof(Button.Click));

            // 会員登録完了画面へ遷移
            ViewModel.TransitionMemberRegistrationCompleteStream.Subscribe(_ =>
            {
                // Navigation is wrapped in ExecuteTransitTask, like the other screen transitions
                // in these activities.
                ViewModel.ExecuteTransitTask(() =>
                {
                    // This activity does not finish itself here, so it stays on the back stack
                    // under the completion screen.
                    var intent = new Android.Content.Intent(this, typeof(MemberRegistrationCompleteActivity));
                    StartActivity(intent);
                });
            });
        }
    }
}
