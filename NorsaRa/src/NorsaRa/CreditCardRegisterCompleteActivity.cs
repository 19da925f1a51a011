/*
 * Runs the screen shown after a credit card is registered. OnCreate reads the registration context
 * from the JSON intent extra, builds the view model from container services, and wires both
 * buttons to it. The view model answers by posting transition events on the ReactiveUI message
 * bus. The handlers set up in the constructor turn those events into intents for the main screen
 * or for the rail or bus pass menu, and they exist only while the activity is activated. Other
 * screens reach this one through GetTransitionIntent, which stores the context under the same
 * extra name that Context_ reads.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using Newtonsoft.Json;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// クレジットカード登録の完了画面。トップへでメイン画面へ戻り、鉄道・バスの定期券購入から来た場合は購入メニューへ進める。
    /// </summary>
    [Activity(Label = "CreditCardRegisterCompleteActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class CreditCardRegisterCompleteActivity : BrivarenReactiveActivityBase<CreditCardRegisterCompleteViewModel>
    {
        public Button TopButton { get; private set; }
        public Button PassPurchaseButton { get; private set; }

        public CreditCardRegisterCompleteActivity()
        {
            // Both subscriptions are added to the activation's disposables, so they end when the
            // activity deactivates and start again on the next activation.
            this.WhenActivated(disposables =>
            {
                // Only Main transitions are handled by this subscription; pass menu transitions
                // arrive as a separate event type below.
                MessageBus.Current.Listen<CreditCardRegisterCompleteViewModel.TransitionEventArgs>()
                                  .Where(args => args.TransitionType == CreditCardRegisterCompleteViewModel.eTransitionType.Main)
                                  .Subscribe(_ => ViewModel.ExecuteTransitTask(() =>
                                  {
                                      var intent = new Intent(this, typeof(MainActivity));
                                      // 会員登録の流れからは、それまでの画面を閉じてメイン画面を開き直す
                                      if (Context_.IsMemberRegistration)
                                          intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                                      else
                                          intent.AddFlags(ActivityFlags.ClearTop);
                                      intent.PutExtra("isNeedReload", true);
                                      StartActivity(intent);
                                      ActivityAnimationService.AnimateGoTop(this);
                                  }))
                                  .DisposeWith(disposables);

                MessageBus.Current.Listen<CreditCardRegisterCompleteViewModel.TransitionPassMenuEventArgs>()
                                  .Subscribe(args => ViewModel.ExecuteTransitTask(() =>
                                  {
                                      // BusPassPurchaseMenu opens the bus menu and any other type
                                      // opens the rail menu; both receive the reservation status
                                      // result carried by the event.
                                      StartActivity(args.TransitionType == CreditCardRegisterCompleteViewModel.eTransitionType.BusPassPurchaseMenu
                                          ? BusSeasonPassMenuActivity.GetTransitionIntent(this, args.CheckPurchaseReservationStatusResult, isRegistration: true)
                                          : RailSeasonPassMenuActivity.GetTransitionIntent(this, args.CheckPurchaseReservationStatusResult, ignoreCurrentBrivarenCard: true));
                                  }))
                                  .DisposeWith(disposables);
            });
        }

        /// <summary>
        /// The context is deserialized again on every access, so each read returns a new object
        /// built from the intent string. The extra must be present.
        /// </summary>
        CreditCardRegistrationContext Context_ => JsonConvert.DeserializeObject<CreditCardRegistrationContext>(Intent.GetStringExtra(CreditCardRegistrationContext.Intent_EXTRA_NAME));

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_credit_card_register_complete);
            TopButton = FindViewById<Button>(Resource.Id.topButton);
            PassPurchaseButton = FindViewById<Button>(Resource.Id.passPurchaseButton);

            var container = BRIVARENStandardDIContainer.Container;
            // ViewModel has to be assigned before the click handlers below can run, because every
            // handler calls into it.
            ViewModel = new CreditCardRegisterCompleteViewModel(Context_, container.GetInstance<IRecoveryService>(), container.GetInstance<IPASMOProvider>(),
                container.GetInstance<IWebAPI_Repository>(), container.GetInstance<IPASMOCardListService>());

            TopButton.Click += (s, e) => ViewModel.TopButtonClickCommand();
            PassPurchaseButton.Click += async (s, e) => await ViewModel.PassPurchaseButtonClick();
            // 定期券購入から来た場合だけ購入メニューへ進める
            if (Context_.RegistrationMode == CreditCardRegistrationContext.eRegistrationMode.Normal)
                PassPurchaseButton.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Counterpart of Context_: it serializes the context to JSON under the same extra name, so
        /// the completion screen can rebuild it.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, CreditCardRegistrationContext creditCardRegistrationContext)
        {
            var intent = new Intent(activity, typeof(CreditCardRegisterCompleteActivity));
            intent.PutExtra(CreditCardRegistrationContext.Intent_EXTRA_NAME, JsonConvert.SerializeObject(creditCardRegistrationContext));
            return intent;
        }
    }
}
