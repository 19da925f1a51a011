/*
 * Screen where the user enters a name for a card to add and then goes on to member-registration
 * completion. A BRIVARENCardAddContext arrives as JSON in the starting Intent. GetTransitionIntent
 * writes it and GetFromIntent_BRIVARENCardAddContext reads it back, and it is handed to the view
 * model together with the registration service. The name field and the next button are bound to
 * the view model. Two view-model streams drive navigation: one returns to MainActivity, and the
 * other opens MemberRegistrationCompleteActivity in the registration mode that matches the
 * context's AddMode.
 */
using Android.App;
using System.Reactive;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using ReactiveUI;
using Newtonsoft.Json;

namespace NorsaRa
{
    [Activity(Label = "BrivarenCardAddActivity", ScreenOrientation = ScreenOrientation.SensorPortrait)]
    public class BrivarenCardAddActivity : BrivarenReactiveActivityBase<BRIVAREN.ViewModels.BrivarenCardAddViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public TextView NextButton { get; private set; }
        public EditText BrivarenNameEdit { get; private set; }

        /// <summary>
        /// Views can be looked up only after SetContentView, and the view model must exist before
        /// the Bind, BindCommand and stream subscriptions below use it.
        /// </summary>
        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.BrivarenCardAddView);

            Toolbar = FindViewById<Toolbar>(Resource.Id.BrivarenCardAddView_Toolbar);
            NextButton = FindViewById<TextView>(Resource.Id.BrivarenCardAddView_NextButton);
            BrivarenNameEdit = FindViewById<EditText>(Resource.Id.BrivarenCardAddView_BrivarenNameEdit);

            var openDIContainer = BRIVARENStandardDIContainer.Container;
            var memberRegistrationService = openDIContainer.GetInstance<IMemberRegistrationService>();
            var apiParams = openDIContainer.GetInstance<BRIVAREN.Interfaces.IAPIParams>();
            // The activity expects to have been started with an Intent built by
            // GetTransitionIntent, because the context is read from that Intent's extra here.
            ViewModel = new BRIVAREN.ViewModels.BrivarenCardAddViewModel(GetFromIntent_BRIVARENCardAddContext(Intent), memberRegistrationService);

            //画面実装
            var toolbar = FindViewById<Toolbar>(Resource.Id.BrivarenCardAddView_Toolbar);
            toolbar.NavigationOnClick += (sender, e) => Finish();
            toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back);
            toolbar.SetTitleTextColor(Color.White);
            // Two-way binding: typing updates BRIVARENName, and changes to BRIVARENName refresh
            // the edit text.
            this.Bind(ViewModel, vm => vm.BRIVARENName, v => v.BrivarenNameEdit.Text);

            // Clicks on NextButton execute NextButtonClickCommand through ReactiveUI's command
            // binding on the Click event.
            this.BindCommand(ViewModel, vm => vm.NextButtonClickCommand, v => v.NextButton, "Click");

            // ClearTop brings an existing MainActivity to the front and closes the screens above
            // it, this one included, and isNeedReload is passed to it as true.
            ViewModel.TransitionMainStream.Subscribe(Observer.Create<System.Reactive.Unit>(_ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(MainActivity));
                    intent.AddFlags(ActivityFlags.ClearTop);
                    intent.PutExtra("isNeedReload", true);
                    StartActivity(intent);
                    ActivityAnimationService.AnimateGoTop(this);
                });
            }));

            ViewModel.BrivarenCardAddCompleteStream.Subscribe(Observer.Create<BRIVARENCardAddContext>(brivarenCardAddContext =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    // Each mode copies itself into a new MemberRegistrationContext with
                    // IsBrivarenAdd set. Any other AddMode value falls through with no navigation
                    // at all.
                    switch (brivarenCardAddContext.AddMode)
                    {
                        // Example: an add started from the railway page of
                        // BrivarenCardIssueActivity carries AddMode Railway and ends in
                        // MemberRegistrationCompleteActivity with RegistrationMode Railway.
                        case BRIVARENCardAddContext.eAddMode.Normal:
                            MemberRegistrationContext context = new MemberRegistrationContext();
                            context.IsBrivarenAdd = true;
                            context.RegistrationMode = MemberRegistrationContext.eRegistrationMode.Normal;
                            Intent intent = MemberRegistrationCompleteActivity.GetTransitionIntent(this, context);
                            this.StartActivity(intent);
                            break;
                        case BRIVARENCardAddContext.eAddMode.Railway:
                            MemberRegistrationContext context1 = new MemberRegistrationContext();
                            context1.IsBrivarenAdd = true;
                            context1.RegistrationMode = MemberRegistrationContext.eRegistrationMode.Railway;
                            Intent intent1 = MemberRegistrationCompleteActivity.GetTransitionIntent(this, context1);
                            this.StartActivity(intent1);
                            break;
                        case BRIVARENCardAddContext.eAddMode.Bus:
                            MemberRegistrationContext context2 = new MemberRegistrationContext();
                            context2.IsBrivarenAdd = true;
                            context2.RegistrationMode = MemberRegistrationContext.eRegistrationMode.Bus;
                            Intent intent2 = MemberRegistrationCompleteActivity.GetTransitionIntent(this, context2);
                            this.StartActivity(intent2);
                            break;
                    }
                });
            }));
        }

        /// <summary>
        /// Serializes the whole context to JSON and stores it under Intent_EXTRA_NAME, the same key
        /// GetFromIntent_BRIVARENCardAddContext reads in the new activity.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, BRIVARENCardAddContext brivarenCardAddContext)
        {
            var intent = new Intent(activity, typeof(BrivarenCardAddActivity));
            string jsonString = JsonConvert.SerializeObject(brivarenCardAddContext);
            intent.PutExtra(BRIVARENCardAddContext.Intent_EXTRA_NAME, jsonString);
            return intent;
        }

        /// <summary>
        /// Reverses GetTransitionIntent by deserializing the JSON string stored under
        /// Intent_EXTRA_NAME into a new context object.
        /// </summary>
        private BRIVARENCardAddContext GetFromIntent_BRIVARENCardAddContext(Intent intent)
        {
            BRIVARENCardAddContext context = JsonConvert.DeserializeObject<BRIVARENCardAddContext>(intent.GetStringExtra(BRIVARENCardAddContext.Intent_EXTRA_NAME));
            return context;
        }
    }
}
