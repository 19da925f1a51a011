/*
 * Builds the account settings menu. OnCreate finds the toolbar and eight list items, creates
 * AccountSettingsViewModel from the DI container, and binds each item's Click to a view model
 * command. Only two results come back to the activity, as the observables
 * TransitionCreditCardSelect and TransitionInformationListStream, and each one opens a screen
 * inside ViewModel.ExecuteTransitTask. Every other command does its work inside the view model.
 * Closing always goes through the overridden Finish, which adds the modal-back animation.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.ViewModels;
using NorsaRa.Component;
using NorsaRa.Platform;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// マイページ。各メニューはAccountSettingsViewModelのコマンドに結び、会員メニューのMesia画面、
    /// クレジットカード選択、お知らせ一覧へ進む。
    /// </summary>
    [Activity(Label = "AccountSettingsActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AccountSettingsActivity : BrivarenReactiveActivityBase<AccountSettingsViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public SingleLineListItem PersonalInformationButton { get; private set; }
        public SingleLineListItem CreditCardInfoButton { get; private set; }
        public SingleLineListItem DeviceInformationButton { get; private set; }
        public SingleLineListItem BrivarenPasswordButton { get; private set; }
        public SingleLineListItem MailSettingsButton { get; private set; }
        public SingleLineListItem InformationListButton { get; private set; }
        public SingleLineListItem InformationAndLinkButton { get; private set; }
        public SingleLineListItem SignOutButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The layout must be set before the FindViewById calls below, which return null for
            // any id that is not in it.
            SetContentView(Resource.Layout.activity_account_settings);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            PersonalInformationButton = FindViewById<SingleLineListItem>(Resource.Id.personalInformationButton);
            CreditCardInfoButton = FindViewById<SingleLineListItem>(Resource.Id.creditCardInfoButton);
            DeviceInformationButton = FindViewById<SingleLineListItem>(Resource.Id.deviceInformationButton);
            BrivarenPasswordButton = FindViewById<SingleLineListItem>(Resource.Id.brivarenPasswordButton);
            MailSettingsButton = FindViewById<SingleLineListItem>(Resource.Id.mailSettingsButton);
            InformationListButton = FindViewById<SingleLineListItem>(Resource.Id.informationListButton);
            InformationAndLinkButton = FindViewById<SingleLineListItem>(Resource.Id.informationAndLinkButton);
            SignOutButton = FindViewById<SingleLineListItem>(Resource.Id.signOutButton);

            // The view model takes the account settings and recovery services from the shared
            // container, which is asked for them each time the screen is created.
            var container = BRIVARENStandardDIContainer.Container;
            ViewModel = new AccountSettingsViewModel(container.GetInstance<IAccountSettingsService>(), container.GetInstance<IRecoveryService>());

            // The close icon ends the screen through the overridden Finish, so it also gets the
            // modal-back animation.
            Toolbar.SetNavigationIcon(Resource.Drawable.titlebar_close);
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            // Each BindCommand ties the named item's Click event to one command, so a tap runs
            // that command on the view model.
            this.BindCommand(ViewModel, vm => vm.PersonalInformationButtonClickCommand, v => v.PersonalInformationButton, "Click");
            this.BindCommand(ViewModel, vm => vm.CreditCardInfoButtonClickCommand, v => v.CreditCardInfoButton, "Click");
            this.BindCommand(ViewModel, vm => vm.DeviceInformationButtonClickCommand, v => v.DeviceInformationButton, "Click");
            this.BindCommand(ViewModel, vm => vm.BrivarenPasswordButtonClickCommand, v => v.BrivarenPasswordButton, "Click");
            this.BindCommand(ViewModel, vm => vm.MailSettingsButtonClickCommand, v => v.MailSettingsButton, "Click");
            this.BindCommand(ViewModel, vm => vm.InformationListButtonClickCommand, v => v.InformationListButton, "Click");
            this.BindCommand(ViewModel, vm => vm.InformationAndLinkClickCommand, v => v.InformationAndLinkButton, "Click");
            this.BindCommand(ViewModel, vm => vm.SignOutButtonClickCommand, v => v.SignOutButton, "Click");

            // A credit card selection signal opens the select screen with backToTop false, which
            // that screen passes on to card registration, and plays the modal animation.
            ViewModel.TransitionCreditCardSelect.Subscribe(_ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    StartActivity(AccountSettingsCreditCardSelectActivity.GetTransitionIntent(this, false));
                    ActivityAnimationService.AnimateModal(this);
                });
            });
            // The information list opens with a plain intent and no animation call, unlike the
            // credit card screen.
            ViewModel.TransitionInformationListStream.Subscribe(_ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    StartActivity(new Intent(this, typeof(InformationListActivity)));
                });
            });
        }

        public override void Finish()
        {
            base.Finish();
            ActivityAnimationService.AnimateModalBack(this);
        }
    }
}
