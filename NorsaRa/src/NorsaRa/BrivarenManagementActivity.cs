/*
 * Runs the card management menu. OnCreate builds BrivarenManagementViewModel from six services in
 * the DI container, binds the balance and section texts one way, and ties eight list items to
 * commands. Screen changes arrive as TransitionSeasonPassMenuEventArgs and TransitionEventArgs on
 * ReactiveUI's MessageBus. The constructor subscribes to both, and each handler runs inside
 * ViewModel.ExecuteTransitTask. Season pass events open the rail or bus menu, and the other events
 * go through TransitAutoCharge_ to an auto-charge screen or an alert.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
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
using static BRIVAREN.ViewModels.BrivarenManagementViewModel;

namespace NorsaRa
{
    /// <summary>
    /// カードの管理メニュー（残高、定期券の期限、定期券メニュー、各種設定）。
    /// 画面遷移はビューモデルがMessageBusで送る遷移種別に従う。
    /// </summary>
    [Activity(Label = "BrivarenManagementActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BrivarenManagementActivity : BrivarenReactiveActivityBase<BrivarenManagementViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public TextView BalanceText { get; private set; }
        public TextView SectionText { get; private set; }
        public SingleLineListItem RailSeasonPassButton { get; private set; }
        public SingleLineListItem BusSeasonPassButton { get; private set; }
        public SingleLineListItem BrivarenNameChangeButton { get; private set; }
        public SingleLineListItem CreditCardInfoButton { get; private set; }
        public SingleLineListItem AutoChargeSettingButton { get; private set; }
        public SingleLineListItem SfSettingButton { get; private set; }
        public SingleLineListItem NavigationServiceSettingButton { get; private set; }
        public SingleLineListItem BrivarenRefundButton { get; private set; }

        /// <summary>
        /// The subscriptions are made in WhenActivated, so they live only while the screen is
        /// activated and are disposed with disposables when it deactivates. MessageBus.Current is
        /// shared across the app, so every such message sent in that window reaches this screen.
        /// </summary>
        public BrivarenManagementActivity()
        {
            this.WhenActivated(disposables =>
            {
                MessageBus.Current.Listen<TransitionSeasonPassMenuEventArgs>()
                    .Subscribe(args => ViewModel.ExecuteTransitTask(() =>
                    {
                        // Only BusSeasonPassMenu opens the bus menu, and every other transition
                        // type on this event opens the rail menu. Both menus receive the
                        // reservation status, and the bus menu is also passed false.
                        var intent = args.TransitionType == eTransitionType.BusSeasonPassMenu
                            ? BusSeasonPassMenuActivity.GetTransitionIntent(this, args.ReservationStatus, false)
                            : RailSeasonPassMenuActivity.GetTransitionIntent(this, args.ReservationStatus);
                        StartActivity(intent);
                    }))
                    .DisposeWith(disposables);

                // Every TransitionEventArgs goes to TransitAutoCharge_, which does nothing for a
                // type it has no case for.
                MessageBus.Current.Listen<TransitionEventArgs>()
                    .Subscribe(args => ViewModel.ExecuteTransitTask(() => TransitAutoCharge_(args)))
                    .DisposeWith(disposables);
            });
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_brivaren_management);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            BalanceText = FindViewById<TextView>(Resource.Id.balanceText);
            SectionText = FindViewById<TextView>(Resource.Id.sectionText);
            RailSeasonPassButton = FindViewById<SingleLineListItem>(Resource.Id.railSeasonPassButton);
            BusSeasonPassButton = FindViewById<SingleLineListItem>(Resource.Id.busSeasonPassButton);
            BrivarenNameChangeButton = FindViewById<SingleLineListItem>(Resource.Id.brivarenNameChangeButton);
            CreditCardInfoButton = FindViewById<SingleLineListItem>(Resource.Id.creditCardInfoButton);
            AutoChargeSettingButton = FindViewById<SingleLineListItem>(Resource.Id.autoChargeSettingButton);
            SfSettingButton = FindViewById<SingleLineListItem>(Resource.Id.sfSettingButton);
            NavigationServiceSettingButton = FindViewById<SingleLineListItem>(Resource.Id.navigationServiceSettingButton);
            BrivarenRefundButton = FindViewById<SingleLineListItem>(Resource.Id.brivarenRefundButton);

            // The view model needs six services, and all of them are resolved from the shared
            // container each time the screen is created.
            var container = BRIVARENStandardDIContainer.Container;
            ViewModel = new BrivarenManagementViewModel(
                container.GetInstance<IPASMOCardListService>(),
                container.GetInstance<ILoginService>(),
                container.GetInstance<IAccountSettingsService>(),
                container.GetInstance<IRecoveryService>(),
                container.GetInstance<IAutoChargeService>(),
                container.GetInstance<ITicketPurchaseService>());

            // The close icon goes through the overridden Finish, which adds the modal-back
            // animation.
            Toolbar.SetNavigationIcon(Resource.Drawable.titlebar_close);
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            // OneWayBind copies the view model's BalanceText and SectionText into the TextViews
            // whenever they change. The view never writes them back.
            this.OneWayBind(ViewModel, vm => vm.BalanceText, v => v.BalanceText.Text);
            this.OneWayBind(ViewModel, vm => vm.SectionText, v => v.SectionText.Text);

            // Each item's Click runs its command. This activity has no navigation code other than
            // the MessageBus handlers and Finish, so any screen change has to arrive through those
            // handlers.
            this.BindCommand(ViewModel, vm => vm.RailSeasonPassButtonClickCommand, v => v.RailSeasonPassButton, "Click");
            this.BindCommand(ViewModel, vm => vm.BusSeasonPassButtonClickCommand, v => v.BusSeasonPassButton, "Click");
            this.BindCommand(ViewModel, vm => vm.BrivarenNameChangeButtonClickCommand, v => v.BrivarenNameChangeButton, "Click");
            this.BindCommand(ViewModel, vm => vm.CreditCardInfoButtonClickCommand, v => v.CreditCardInfoButton, "Click");
            this.BindCommand(ViewModel, vm => vm.AutoChargeSettingButtonClickCommand, v => v.AutoChargeSettingButton, "Click");
            this.BindCommand(ViewModel, vm => vm.SfSettingButtonClickCommand, v => v.SfSettingButton, "Click");
            this.BindCommand(ViewModel, vm => vm.NavigationServiceSettingButtonClickCommand, v => v.NavigationServiceSettingButton, "Click");
            this.BindCommand(ViewModel, vm => vm.BrivarenRefundButtonClickCommand, v => v.BrivarenRefundButton, "Click");
        }

        public override void Finish()
        {
            base.Finish();
            ActivityAnimationService.AnimateModalBack(this);
        }

        /// <summary>
        /// オートチャージの申込状態に応じた画面へ進む。Jsonは申込状態の応答。
        /// </summary>
        private void TransitAutoCharge_(TransitionEventArgs args)
        {
            switch (args.TransitionType)
            {
                // Agreement and settings change share one screen: both open
                // AutoChargeAmountChangeActivity and pass args.Json on under Intent_AC_INFO.
                case eTransitionType.AutoChargeAgreement:
                case eTransitionType.AutoChargeSettingsChange:
                    var intent = new Intent(this, typeof(AutoChargeAmountChangeActivity));
                    intent.PutExtra(AutoChargeAmountChangeActivity.Intent_AC_INFO, args.Json);
                    StartActivity(intent);
                    break;
                // Setting confirmation opens credit card input, and extension confirmation opens
                // the extension screen. Neither passes any extras.
                case eTransitionType.AutoChargeSettingConfirm:
                    StartActivity(new Intent(this, typeof(AutoChargeCreditInfoInputActivity)));
                    break;
                case eTransitionType.AutoChargeExtensionConfirm:
                    StartActivity(new Intent(this, typeof(AutoChargeExtensionActivity)));
                    break;
                // An incomplete offer shows an alert that cannot be cancelled and whose OK button
                // only closes it. No screen opens.
                case eTransitionType.DispOfferIncomplete:
                    new AlertDialog.Builder(this)
                        .SetMessage(Resource.String.scr_auto_charge_offer_incomplete)
                        .SetCancelable(false)
                        .SetPositiveButton(Resource.String.scr_ok, (s, e) => { })
                        .Show();
                    break;
            }
        }
    }
}
