/*
 * Completion screen after a member upgrade recovery that leads the user back to MainActivity. The
 * button runs the view model's TopButtonClickCommand. Navigation happens when a
 * TransitionEventArgs of type Main arrives on the global MessageBus while the activity is active.
 * Finish is overridden so that closing this screen also starts MainActivity in a fresh task.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using ReactiveUI;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using NorsaRa.ViewModels;
using NorsaRa.ViewBase;
using NorsaRa.Utils;
using Android.Content;
using NorsaRa.Services;
using Android.Graphics;
using BRIVAREN.Dependency;
using SimpleInjector;
using BRIVAREN.Interfaces;
using BRIVAREN;

namespace NorsaRa
{
    [Activity(Label = "MemberUpgradeRecoveryCompleteActivity", ScreenOrientation = ScreenOrientation.SensorPortrait)]
    public class MemberUpgradeRecoveryCompleteActivity : BrivarenReactiveActivityBase<MemberUpgradeRecoveryCompleteViewModel>
    {
        public Button PublishBrivarenButton { get; private set; }

        public MemberUpgradeRecoveryCompleteActivity() : base()
        {
            // WhenActivated ties the subscription to activation: it is created on each activation
            // and disposed through disposables on deactivation, so messages sent while the screen
            // is inactive are not handled here.
            this.WhenActivated(disposables =>
            {
                MessageBus.Current
                    .Listen<MemberUpgradeRecoveryCompleteViewModel.TransitionEventArgs>()
                    .Where(args => args.TransitionType == MemberUpgradeRecoveryCompleteViewModel.eTransitionType.Main)
                    .Subscribe(_ =>
                    {
                        // ViewModel is set in OnCreate, which runs before the activity becomes
                        // active, so it is non-null here.
                        ViewModel!.ExecuteTransitTask(() =>
                        {
                            var intent = new Intent(this, typeof(MainActivity));
                            // ClearTask together with NewTask discards every activity in the task,
                            // this one included, and starts MainActivity as the only screen.
                            intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                            intent.PutExtra("isNeedReload", true);
                            StartActivity(intent);
                            ActivityAnimationService.AnimateGoTop(this);
                        });
                    })
                    .DisposeWith(disposables);
            });
        }

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.MemberUpgradeRecoveryCompleteView);

            PublishBrivarenButton = FindViewById<Button>(Resource.Id.MemberUpgradeRecoveryCompleteView_PublishBrivarenButton);

            var recoveryService = BRIVARENStandardDIContainer.Container.GetInstance<IRecoveryService>();
            ViewModel = new MemberUpgradeRecoveryCompleteViewModel(recoveryService);

            //画面実装
            PublishBrivarenButton.Click += async (e, s) => await ViewModel.TopButtonClickCommand();
            
        }

        /// <summary>
        /// Replaces the usual close with the same MainActivity restart as the Main transition; the
        /// ClearTask flag removes this activity along with the rest of the task.
        /// </summary>
        public override void Finish()
        {
            var intent = new Intent(this, typeof(MainActivity));
            intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
            intent.PutExtra("isNeedReload", true);
            StartActivity(intent);
            ActivityAnimationService.AnimateGoTop(this);
        }
    }
}
