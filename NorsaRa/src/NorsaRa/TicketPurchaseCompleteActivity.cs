/*
 * Shows the result screen after a commuter pass purchase or section change, choosing one of two
 * layouts from an int extra in the launching intent. GetTransitionIntent is the matching producer:
 * it writes the pass info as JSON and the purchase type as an int, and OnCreate reads both back to
 * build a TicketPurchaseCompleteViewModel with services from the shared container. The view
 * model's commands and streams drive the buttons and the SF setting text. Leaving the screen,
 * through the transition stream or Finish, starts MainActivity in a fresh task with the
 * isNeedReload flag set.
 */
using Android.App;
using Android.Widget;
using Android.Content;
using BRIVAREN.Dependency;
using NorsaRa.Services;
using BRIVAREN.Models;
using System;
using ReactiveUI;
using System.Reactive.Linq;
using System.Reactive;
using BRIVAREN.ViewModels;
using Android.Graphics;
using NorsaRa.Component;
using Newtonsoft.Json;
using NorsaRa.Platform;

namespace NorsaRa
{
    /// <summary>
    /// Ticket purchase complete activity
    /// </summary>
    [Activity(Label = "TicketPurchaseCompleteActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class TicketPurchaseCompleteActivity : ViewBase.BrivarenReactiveActivityBase<TicketPurchaseCompleteViewModel>
    {
        public Toolbar Toolbar { get; private set; }

        public TwoColumnListItem TicketPurchaseSfSettingItem { get; set; }

        public SingleLineListItem SfSettingButton { get; set; }

        public TextView CompleteButton { get; set; }

        public PurchaseCommuterPassInfoView PurchaseCommuterPassInfoView { get; set; }

        /// <summary>
        /// Chooses the layout in SetContentViewByPurchaseType_. It travels between activities as
        /// its int value under a key equal to the enum's name, so the member order fixes what each
        /// stored int means.
        /// </summary>
        public enum ePurchaseType
        {
            Purchase,
            SectionChange,
        }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The layout has to be in place before the FindViewById calls below, because they
            // search the current content view.
            SetContentViewByPurchaseType_();

            // Resource ID
            this.Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            this.TicketPurchaseSfSettingItem = FindViewById<TwoColumnListItem>(Resource.Id.ticket_purchase_sf_setting_item);
            this.SfSettingButton = FindViewById<SingleLineListItem>(Resource.Id.sf_setting_button);
            this.CompleteButton = FindViewById<TextView>(Resource.Id.complete_button);
            this.PurchaseCommuterPassInfoView = FindViewById<PurchaseCommuterPassInfoView>(Resource.Id.purchase_commuter_pass_info_view);

            // Null when the intent carries no pass info extra; see
            // GetFromIntent_TicketCommuterPassInfo.
            var commuterPassInfo = GetFromIntent_TicketCommuterPassInfo(Intent);

            // Model
            var container = BRIVARENStandardDIContainer.Container;
            IAccountSettingsService accountSettingsService = container.GetInstance<IAccountSettingsService>();
            IPASMOProvider brivarenProvider = container.GetInstance<IPASMOProvider>();
            ViewModel = new TicketPurchaseCompleteViewModel(commuterPassInfo, accountSettingsService, brivarenProvider);

            // For TitleBar
            Toolbar.SetTitleTextColor(Color.White); // Dummy to set TextColor.White as it is a default title text_view

            // Prepare data binding
            this.BindCommand(ViewModel, vm => vm.CompleteButtonClickCommand, v => v.CompleteButton, nameof(CompleteButton.Click));
            this.BindCommand(ViewModel, vm => vm.SFSettingButtonClickCommand, v => v.SfSettingButton, nameof(SfSettingButton.Click));

            // The view model fills SfUseSettingText when OnResume refreshes it, and this binding
            // copies each change into the list item's sub text.
            this.OneWayBind(ViewModel, vm => vm.SfUseSettingText, v => v.TicketPurchaseSfSettingItem.SubText);
            // Fires when the view model decides the flow is over. The resulting navigation is the
            // same as Finish: MainActivity in a new, cleared task with isNeedReload set to true.
            ViewModel.TransitionMainStream.Subscribe(Observer.Create<Unit>(_ =>
            {
                this.ViewModel.ExecuteTransitTask(() =>
                {
                    Intent intent = new Intent(this, typeof(MainActivity));
                    intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                    intent.PutExtra("isNeedReload", true);
                    StartActivity(intent);
                    ActivityAnimationService.AnimateGoTop(this);
                });
            }));

            // Settings
            PurchaseCommuterPassInfoView.PassInfo = ViewModel.PurchaseCommuterPassInfo;
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, not only the first one, so the SF setting text is fetched
            // again each time the user comes back to this screen, for example from the SF setting
            // screen.
            ViewModel.GetPurchaseSfSettingAsync();
        }

        /// <summary>
        /// base.Finish is never called here. Back navigation and any other Finish call instead
        /// replace the whole task stack with MainActivity, so the user cannot return to the
        /// purchase screens.
        /// </summary>
        public override void Finish()
        {
            Intent intent = new Intent(this, typeof(MainActivity));
            intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
            intent.PutExtra("isNeedReload", true);
            StartActivity(intent);
            ActivityAnimationService.AnimateGoTop(this);
        }


        /// <summary>
        /// Set contentView by purchase type from Intent
        /// </summary>
        private void SetContentViewByPurchaseType_()
        {
            // A missing extra yields Purchase. Only the two enum values pick a layout.
            var purchaseType = GetFromIntent_PurchaseType(Intent);
            switch (purchaseType)
            {
                case ePurchaseType.Purchase:
                    SetContentView(Resource.Layout.ticket_purchase_complete_activity);
                    break;
                case ePurchaseType.SectionChange:
                    SetContentView(Resource.Layout.ticket_purchase_section_change_complete_activity);
                    break;
            }
        }

        /// <summary>
        /// Get intent for transition
        /// </summary>
        /// <param name="activity">Activity of transition source</param>
        /// <param name="commuterPassInfo">Latest commuterPassInfo</param>
        /// <param name="ePurchaseType">purchase type</param>
        /// <returns></returns>
        public static Intent GetTransitionIntent(Activity activity, CommuterPassInfo commuterPassInfo, ePurchaseType ePurchaseType = ePurchaseType.Purchase)
        {
            var intent = new Intent(activity, typeof(TicketPurchaseCompleteActivity));
            // The pass info is sent as a JSON string rather than a parcelable, and
            // GetFromIntent_TicketCommuterPassInfo reverses this with the same extra name.
            var json = JsonConvert.SerializeObject(commuterPassInfo);
            intent.PutExtra(CommuterPassInfo.Intent_ExtraName, json);
            // Stored as an int under the key "ePurchaseType", which GetFromIntent_PurchaseType
            // reads with the same nameof key.
            intent.PutExtra(nameof(ePurchaseType), (int)ePurchaseType);

            return intent;
        }

        /// <summary>
        /// Get CommuterPassInfo from Instance
        /// </summary>
        /// <param name="intent">Instance</param>
        /// <returns>CommuterPassInfo</returns>
        private CommuterPassInfo GetFromIntent_TicketCommuterPassInfo(Android.Content.Intent intent)
        {
            string json = intent.GetStringExtra(CommuterPassInfo.Intent_ExtraName);
            // A missing extra gives null instead of a deserialization error, so the view model may
            // receive a null pass info.
            return json != null ? JsonConvert.DeserializeObject<CommuterPassInfo>(json) : null;
        }

        /// <summary>
        /// Get purchaseType from Instance
        /// </summary>
        /// <param name="intent">Instance</param>
        /// <returns>purchaseType</returns>
        private ePurchaseType GetFromIntent_PurchaseType(Android.Content.Intent intent)
        {
            // Falls back to Purchase when the extra is absent. For example, an intent built with
            // the default argument of GetTransitionIntent stores 0, which casts back to Purchase.
            int purchaseTypeInt = intent.GetIntExtra(nameof(ePurchaseType), (int)ePurchaseType.Purchase);
            return (ePurchaseType)purchaseTypeInt;
        }
    }
}
