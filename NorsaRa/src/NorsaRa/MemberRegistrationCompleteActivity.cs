/*
 * Shows the screen that ends member registration and sends the user on to the next screen. A
 * MemberRegistrationContext arrives as a JSON string extra. GetTransitionIntent writes it, and
 * GetFromIntent_MemberRegistrationContext reads it back twice: once to build the view model in
 * OnCreate and once to choose label texts in InitView_. Navigation is driven by transition
 * messages on the ReactiveUI MessageBus. While the activity is activated, four subscriptions
 * filter those messages by TransitionType, and each one starts its target activity inside
 * ViewModel.ExecuteTransitTask. Finish is overridden so that it starts MainActivity with a reload
 * flag.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

using Newtonsoft.Json;

using ReactiveUI;

using SimpleInjector;

using BRIVAREN.Dependency;
using BRIVAREN.ViewModels;
using BRIVAREN.Models;

using NorsaRa.ViewBase;
using NorsaRa.Services;

namespace NorsaRa
{
    [Activity(Label = "MemberRegistrationCompleteActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MemberRegistrationCompleteActivity : BrivarenReactiveActivityBase<MemberRegistrationCompleteViewModel>
    {
        /// <summary>
        /// The view properties stay null until OnCreate looks them up, so anything bound to them
        /// must run after those lookups.
        /// </summary>
        public Button PublishBrivarenButton { get; private set; }
        public TextView Label1 { get; private set; }
        public TextView Label2 { get; private set; }
        public TextView Label3 { get; private set; }

        public MemberRegistrationCompleteActivity()
        {
            // The subscriptions are tied to the disposables group, so they exist only while the
            // activity is activated and are removed on deactivation. Two of the listeners receive
            // TransitionEventArgs and two receive TransitionPassMenuEventArgs, and the Where
            // filters split each type further by TransitionType.
            this.WhenActivated(disposables =>
            {
                MessageBus.Current.Listen<MemberRegistrationCompleteViewModel.TransitionEventArgs>()
                                  .Where(args => args.TransitionType == MemberRegistrationCompleteViewModel.eTransitionType.Main)
                                  .Subscribe(_ =>
                                  {
                                      ViewModel.ExecuteTransitTask(() =>
                                      {
                                          var intent = new Intent(this, typeof(MainActivity));
                                          // NewTask together with ClearTask removes the existing
                                          // back stack, so MainActivity becomes the root and Back
                                          // cannot return to this screen.
                                          intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                                          // Passes MainActivity the same "isNeedReload" extra that
                                          // the Finish override sends.
                                          intent.PutExtra("isNeedReload", true);
                                          StartActivity(intent);
                                          ActivityAnimationService.AnimateGoTop(this);
                                      });
                                  })
                                  .DisposeWith(disposables);


                // Only the CreditCardRegister messages are handled here, and the Select step
                // passes their CreditCardRegistrationContext on to the intent builder.
                MessageBus.Current.Listen<MemberRegistrationCompleteViewModel.TransitionEventArgs>()
                                  .Where(args => args.TransitionType == MemberRegistrationCompleteViewModel.eTransitionType.CreditCardRegister)
                                  .Select(args => args.CreditCardRegistrationContext)
                                  .Subscribe(crContext =>
                                  {
                                      ViewModel.ExecuteTransitTask(() =>
                                      {
                                          var intent = CreditCardRegisterActivity.GetTransitionIntent(this, crContext, false);
                                          // As with the Main transition, the task is cleared, but
                                          // this path uses the push animation instead of go-top.
                                          intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                                          StartActivity(intent);
                                          ActivityAnimationService.AnimatePush(this);
                                      });
                                  })
                                  .DisposeWith(disposables);

                MessageBus.Current.Listen<MemberRegistrationCompleteViewModel.TransitionPassMenuEventArgs>()
                                  .Where(args => args.TransitionType == MemberRegistrationCompleteViewModel.eTransitionType.RailwayPassPurchaseMenu)
                                  .Subscribe(args =>
                                  {
                                      ViewModel.ExecuteTransitTask(() =>
                                      {
                                          // The pass menus are pushed without clearing the task.
                                          // ignoreCurrentBrivarenCard is passed as true on this
                                          // screen.
                                          var intent = RailSeasonPassMenuActivity.GetTransitionIntent(this, args.CheckPurchaseReservationStatusResult, ignoreCurrentBrivarenCard: true);
                                          StartActivity(intent);
                                      });
                                  })
                                  .DisposeWith(disposables);

                // This mirrors the railway handler but calls the bus menu builder, which takes
                // isRegistration rather than ignoreCurrentBrivarenCard. Like the railway path, it
                // does not clear the task.
                MessageBus.Current.Listen<MemberRegistrationCompleteViewModel.TransitionPassMenuEventArgs>()
                                  .Where(args => args.TransitionType == MemberRegistrationCompleteViewModel.eTransitionType.BusPassPurchaseMenu)
                                  .Subscribe(args =>
                                  {
                                      ViewModel.ExecuteTransitTask(() =>
                                      {
                                          var intent = BusSeasonPassMenuActivity.GetTransitionIntent(this, args.CheckPurchaseReservationStatusResult, isRegistration: true);
                                          StartActivity(intent);
                                      });
                                  })
                                  .DisposeWith(disposables);
            });
        }


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_member_registration_complete);
            PublishBrivarenButton = FindViewById<Button>(Resource.Id.PublishBrivarenButton);
            Label1 = FindViewById<TextView>(Resource.Id.Label1);
            Label2 = FindViewById<TextView>(Resource.Id.Label2);
            Label3 = FindViewById<TextView>(Resource.Id.Label3);


            // The services come from the shared static container and are passed to the view model
            // in the order its constructor lists them. The registration context is read from this
            // activity's own intent.
            Container container = BRIVARENStandardDIContainer.Container;
            var recovery = container.GetInstance<IRecoveryService>();
            var brivarenProvider = container.GetInstance<IPASMOProvider>();
            var webAPIRepository = container.GetInstance<BRIVAREN.Repositorys.IWebAPI_Repository>();
            var cardListService = container.GetInstance<IPASMOCardListService>();
            ViewModel = new MemberRegistrationCompleteViewModel(GetFromIntent_MemberRegistrationContext(this.Intent),
                                                                recovery,
                                                                brivarenProvider,
                                                                webAPIRepository,
                                                                cardListService
                                                                );

            // BindCommand needs both ViewModel and PublishBrivarenButton assigned, so it has to
            // stay after the construction and the lookup above.
            this.BindCommand(ViewModel, vm => vm.PublishBrivarenButtonClickCommand, v => v.PublishBrivarenButton);

            // This runs after binding and reads the context from the intent a second time,
            // independently of the view model's copy.
            InitView_();
        }

        private void InitView_()
        {
            Intent intent = this.Intent;
            var registrationContext = GetFromIntent_MemberRegistrationContext(intent);
            var app = AppState.GetInstance();

            // If the intent carries no context extra, the labels keep whatever text the layout
            // gives them.
            if (registrationContext == null)
            {
                return;
            }

            // Label1 and Label2 use the same condition: either the app state says user info is
            // registered or the registration was anonymous. For example, an anonymous registration
            // shows the completed message and clears Label2 even when IsUserInfoRegistered is
            // false.
            if (app.IsUserInfoRegistered || registrationContext.RegistrationMode == MemberRegistrationContext.eRegistrationMode.Anonymous)
            {
                this.Label1.Text = GetString(Resource.String.registration_completed_msg);
            }
            if (app.IsUserInfoRegistered || registrationContext.RegistrationMode == MemberRegistrationContext.eRegistrationMode.Anonymous)
            {
                this.Label2.Text = "";
            }

            // The credit-card flag is checked before the mode. A Railway registration with the
            // flag set therefore shows the credit2 message, not the purchase message. If the flag
            // is off and the mode is neither Railway nor Bus, Label3 is left unchanged.
            if (registrationContext.RegistrationCreditCardRegistration)
            {
                this.Label3.Text = GetString(Resource.String.registration_completed_credit2_msg);
            }
            else if (registrationContext.RegistrationMode == MemberRegistrationContext.eRegistrationMode.Railway || registrationContext.RegistrationMode == MemberRegistrationContext.eRegistrationMode.Bus)
            {
                this.Label3.Text = GetString(Resource.String.registration_completed_purchase_msg);
            }
        }

        /// <summary>
        /// Instead of only closing this screen, Finish starts MainActivity with ClearTop, which
        /// brings an existing MainActivity instance to the top of the stack. It also passes
        /// "isNeedReload" and plays the go-top animation.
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
        /// Callers use this to open the screen. The context is serialized to JSON under
        /// Intent_EXTRA_NAME, which is the key that GetFromIntent_MemberRegistrationContext reads.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, MemberRegistrationContext memberRegistrationContext)
        {
            Intent intent = new Intent(activity, typeof(MemberRegistrationCompleteActivity));
            var memberRegistrationContextJson = JsonConvert.SerializeObject(memberRegistrationContext);
            intent.PutExtra(MemberRegistrationContext.Intent_EXTRA_NAME, memberRegistrationContextJson);
            return intent;
        }

        private MemberRegistrationContext GetFromIntent_MemberRegistrationContext(Intent intent)
        {
            string json = intent.GetStringExtra(MemberRegistrationContext.Intent_EXTRA_NAME);
            // The check keeps a null string away from JsonConvert.DeserializeObject, so a missing
            // extra yields a null context instead of an exception.
            if (json == null)
            {
                return null;
            }
            return JsonConvert.DeserializeObject<MemberRegistrationContext>(json);
        }
    }
}
