/*
 * Confirmation screen for a credit card setting change. The IS_ONLY_USAGE intent flag picks one of
 * two layouts and hides the card number, holder and expiry rows. The same flag also decides which
 * completion screen follows. The card details arrive as a JSON intent extra, go to the view model,
 * and its properties are bound to the row texts. The registration button runs the view model's
 * command. When ChangeCompleteStream emits, the matching completion activity starts inside a
 * transit task.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;

using ReactiveUI;
using AlnoTec.Services;

namespace NorsaRa
{
    [Activity(Label = "AccountCreditCardSettingUsageChangeConfirmActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AccountCreditCardSettingChangeConfirmActivity : BrivarenReactiveActivityBase<AccountCreditCardSettingChangeConfirmViewModel>
    {
        /// <summary>
        /// Intent extra key. An absent extra reads as false, which selects the full layout.
        /// </summary>
        public static string Intent_IS_ONLY_USAGE = "IS_ONLY_USAGE";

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

            var isOnlyUsage = Intent.GetBooleanExtra(Intent_IS_ONLY_USAGE, false);
            if (isOnlyUsage)
            {
                SetContentView(Resource.Layout.m020_03_account_credit_card_setting_confirmation_type_third);
            }
            else
            {
                // The lookups below run for either layout, so both layouts need the toolbar,
                // button and all four row IDs. This includes the rows hidden in the usage-only
                // case. A missing ID would make FindViewById return null and the later calls fail.
                SetContentView(Resource.Layout.m020_02_account_credit_card_setting_confirmation);
            }

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);

            RegistrationButton = FindViewById<Button>(Resource.Id.registrationButton);

            CreditCardNumberItem = FindViewById<TwoColumnListItem>(Resource.Id.creditCardNumberItem);
            CardHolderNameItem = FindViewById<TwoColumnListItem>(Resource.Id.cardHolderNameItem);
            CreditCardExpireItem = FindViewById<TwoColumnListItem>(Resource.Id.creditCardExpireItem);
            CreditCardNameItem = FindViewById<TwoColumnListItem>(Resource.Id.creditCardNameItem);

            // ViewModel
            var accountCreditService = BRIVARENStandardDIContainer.Container.GetInstance<ICreditCardService>();
            // One delegate instance is both stored and passed. Creating a separate delegate for
            // the field would leave the view model's copy unreferenced.
            ViewModel = new AccountCreditCardSettingChangeConfirmViewModel(accountCreditService, AccountCreditDelegate_ = AccountCreditDelegate);

            var creditCardInfoJson = Intent.GetStringExtra(CreditCardInfo.Intent_EXTRA_NAME);
            // The JSON string is passed as-is. If the extra is absent, GetStringExtra returns
            // null.
            ViewModel.SetCreditCardInfoJson(creditCardInfoJson);

            // NavigationBar
            Toolbar.SetNavigationIcon(Resource.Drawable.titlebar_close);
            Toolbar.NavigationOnClick += (sender, e) =>
            {
                // This class does not override Finish, so the close icon simply closes this
                // screen.
                Finish();
            };
            Toolbar.SetTitleTextColor(Color.White);

            // The view model gets the same flag that chose the layout.
            ViewModel.IsOnlyUsage = isOnlyUsage;
            if (isOnlyUsage)
            {
                // Hidden rows stay bound below. Only their visibility changes.
                CreditCardNumberItem.Visibility = Android.Views.ViewStates.Gone;
                CardHolderNameItem.Visibility = Android.Views.ViewStates.Gone;
                CreditCardExpireItem.Visibility = Android.Views.ViewStates.Gone;
            }

            // Bindings
            this.Bind(ViewModel, vm => vm.CardNumber, v => v.CreditCardNumberItem.SubText);
            this.Bind(ViewModel, vm => vm.CardHolderName, v => v.CardHolderNameItem.SubText);
            this.Bind(ViewModel, vm => vm.CardExpire, v => v.CreditCardExpireItem.SubText);
            this.Bind(ViewModel, vm => vm.CardName, v => v.CreditCardNameItem.SubText);

            // Commands
            this.BindCommand(ViewModel, vm => vm.RegistrationButtonClickCommand, v => v.RegistrationButton);

            // Streams
            ViewModel.ChangeCompleteStream.Subscribe(_ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    // The local isOnlyUsage is captured by the closure, so the completion screen
                    // always matches the layout chosen in OnCreate.
                    if (isOnlyUsage)
                    {
                        var i = new Intent(this, typeof(AccountCreditCardSettingChangeUsageCompleteActivity));
                        this.StartActivity(i);
                    }
                    else
                    {
                        var i = new Intent(this, typeof(AccountCreditCardSettingChangeCompleteActivity));
                        this.StartActivity(i);
                    }
                });
            });
        }

        /// <summary>
        /// Only DelegateType.Activity requests are acted on. Other delegate types are ignored.
        /// </summary>
        private void AccountCreditDelegate(DelegateType delegateType, Intent intent)
        {
            if (delegateType == DelegateType.Activity)
            {
                StartActivity(intent);
            }
        }
    }
}
