/*
 * Shows the card details entered earlier so the user can confirm them, then registers the card on
 * request. OnCreate decodes the registration context from the JSON intent extra and builds the
 * view model from the card service, that context and a callback delegate. It then fills the four
 * detail rows from the view model's text properties and binds the registration button to the view
 * model's command. Each context emitted on the completion stream opens the completion screen with
 * that context.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using AlnoTec.Services;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using Newtonsoft.Json;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// クレジットカード登録の確認画面。登録ボタンでカードを登録し、終われば登録完了画面へ進む。
    /// </summary>
    [Activity(Label = "CreditCardRegisterConfirmActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class CreditCardRegisterConfirmActivity : BrivarenReactiveActivityBase<CreditCardRegisterConfirmViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public Button RegistrationButton { get; private set; }
        public TwoColumnListItem CreditCardNumberItem { get; private set; }
        public TwoColumnListItem CardHolderNameItem { get; private set; }
        public TwoColumnListItem CreditCardExpireItem { get; private set; }
        public TwoColumnListItem CreditCardNameItem { get; private set; }

        // The view model holds its delegate weakly; the screen keeps it alive while it is shown.
        private AccountCreditDelegate AccountCreditDelegate_;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_credit_card_register_confirm);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            RegistrationButton = FindViewById<Button>(Resource.Id.registrationButton);
            CreditCardNumberItem = FindViewById<TwoColumnListItem>(Resource.Id.creditCardNumberItem);
            CardHolderNameItem = FindViewById<TwoColumnListItem>(Resource.Id.cardHolderNameItem);
            CreditCardExpireItem = FindViewById<TwoColumnListItem>(Resource.Id.creditCardExpireItem);
            CreditCardNameItem = FindViewById<TwoColumnListItem>(Resource.Id.creditCardNameItem);

            var creditCardService = BRIVARENStandardDIContainer.Container.GetInstance<ICreditCardService>();
            // The delegate passed here is how the card service starts the 3-D Secure screen.
            ViewModel = new CreditCardRegisterConfirmViewModel(creditCardService, GetFromIntent_CreditCardRegistrationContext(Intent), AccountCreditDelegate_ = AccountCreditDelegate);

            Toolbar.SetNavigationIcon(Resource.Drawable.back_btn);
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            // The rows are filled once with plain assignments rather than bindings, so later
            // changes to these view model texts are not shown.
            CreditCardNumberItem.SubText = ViewModel.CardNumberText;
            CardHolderNameItem.SubText = ViewModel.CardHolderNameText;
            CreditCardExpireItem.SubText = ViewModel.ExpiryDateText;
            CreditCardNameItem.SubText = ViewModel.UsageText;

            // The button click runs the view model's registration command.
            this.BindCommand(ViewModel, vm => vm.RegistrationButtonClickCommand, v => v.RegistrationButton);

            // The emitted context is handed on unchanged, so the completion screen receives it
            // through its own JSON extra.
            ViewModel.TransitionCreditCardRegisterCompleteStream.Subscribe(context =>
                ViewModel.ExecuteTransitTask(() => StartActivity(CreditCardRegisterCompleteActivity.GetTransitionIntent(this, context))));
        }

        /// <summary>
        /// The card service calls this delegate. Only Activity requests start the given intent;
        /// requests of any other delegate type are ignored.
        /// </summary>
        private void AccountCreditDelegate(DelegateType delegateType, Intent intent)
        {
            if (delegateType == DelegateType.Activity)
            {
                StartActivity(intent);
            }
        }

        /// <summary>
        /// Screens that open this one use this method. The context is stored as JSON so that
        /// GetFromIntent_CreditCardRegistrationContext can restore it.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, CreditCardRegistrationContext creditCardRegistrationContext)
        {
            var intent = new Intent(activity, typeof(CreditCardRegisterConfirmActivity));
            intent.PutExtra(CreditCardRegistrationContext.Intent_EXTRA_NAME, JsonConvert.SerializeObject(creditCardRegistrationContext));
            return intent;
        }

        /// <summary>
        /// The extra must be present. The context is read once in OnCreate and passed to the view
        /// model.
        /// </summary>
        private CreditCardRegistrationContext GetFromIntent_CreditCardRegistrationContext(Intent intent)
        {
            return JsonConvert.DeserializeObject<CreditCardRegistrationContext>(intent.GetStringExtra(CreditCardRegistrationContext.Intent_EXTRA_NAME));
        }
    }
}
