/*
 * Shows the amounts refunded as part of a section change, opened as a modal. A
 * TicketSectionChangeContext arrives as JSON in the intent extra and is the view model's only
 * input. The rows are bound one way and the pass view is set once. Next reads the same extra again
 * and passes that context to TicketRefundBankSelectActivity. Finish is overridden so that closing
 * plays the modal-back animation.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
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
    /// 区間変更で払いもどす定期券と金額（購入額・使用分・手数料・払いもどし額）の確認。
    /// 口座振込で払いもどすので、次へで払いもどし先の口座の入力へ進む（その次が区間変更の確認画面）。
    /// </summary>
    [Activity(Label = "TicketSectionChangeRefundConfirmActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketSectionChangeRefundConfirmActivity : BrivarenReactiveActivityBase<TicketSectionChangeRefundConfirmViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public PurchaseCommuterPassInfoView PurchaseCommuterPassInfoView { get; private set; }
        public TwoColumnListItem LastUseDateItem { get; private set; }
        public TwoColumnListItem PurchaseAmountItem { get; private set; }
        public TwoColumnListItem RefundFixedTermFareItem { get; private set; }
        public TwoColumnListItem FeeItem { get; private set; }
        public TwoColumnListItem RefundAmountItem { get; private set; }
        public TextView NextButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_ticket_section_change_refund_confirm);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            PurchaseCommuterPassInfoView = FindViewById<PurchaseCommuterPassInfoView>(Resource.Id.purchase_commuter_pass_info_view);
            LastUseDateItem = FindViewById<TwoColumnListItem>(Resource.Id.lastUseDateItem);
            PurchaseAmountItem = FindViewById<TwoColumnListItem>(Resource.Id.purchaseAmountItem);
            RefundFixedTermFareItem = FindViewById<TwoColumnListItem>(Resource.Id.refundFixedTermFareItem);
            FeeItem = FindViewById<TwoColumnListItem>(Resource.Id.feeItem);
            RefundAmountItem = FindViewById<TwoColumnListItem>(Resource.Id.refundAmountItem);
            NextButton = FindViewById<TextView>(Resource.Id.next_button);

            // Unlike TicketRefundConfirmActivity, no ticket purchase service is passed here; the
            // view model gets only the context.
            ViewModel = new TicketSectionChangeRefundConfirmViewModel(GetFromIntent_TicketSectionChangeContext(Intent));

            // A close icon is used instead of a back arrow, which fits the modal animations used
            // on entry and in Finish.
            Toolbar.SetNavigationIcon(Resource.Drawable.titlebar_close);
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            // Each row's SubText follows the matching view-model text as it changes.
            this.OneWayBind(ViewModel, vm => vm.LastUseDateText, v => v.LastUseDateItem.SubText);
            this.OneWayBind(ViewModel, vm => vm.PurchaseAmountText, v => v.PurchaseAmountItem.SubText);
            this.OneWayBind(ViewModel, vm => vm.RefundFixedTermFareItem, v => v.RefundFixedTermFareItem.SubText);
            this.OneWayBind(ViewModel, vm => vm.FeeText, v => v.FeeItem.SubText);
            this.OneWayBind(ViewModel, vm => vm.RefundAmountText, v => v.RefundAmountItem.SubText);
            PurchaseCommuterPassInfoView.PassInfo = ViewModel.CommuterPassInfo;

            // The context is deserialized again from the intent instead of being kept in a local.
            // The bank screen therefore gets a new copy equal to the context this screen was
            // opened with.
            NextButton.Click += (s, e) => ViewModel.ExecuteTransitTask(() =>
            {
                StartActivity(TicketRefundBankSelectActivity.GetTransitionIntent(this, GetFromIntent_TicketSectionChangeContext(Intent)));
                ActivityAnimationService.AnimateModal(this);
            });
        }

        /// <summary>
        /// Every close passes through here, including the toolbar icon, so each one plays
        /// AnimateModalBack after base.Finish.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            ActivityAnimationService.AnimateModalBack(this);
        }

        /// <summary>
        /// Callers open this screen with the intent built here; the extra name is
        /// TicketSectionChangeContext.Intent_ExtraName.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, TicketSectionChangeContext ticketSectionChangeContext)
        {
            var intent = new Intent(activity, typeof(TicketSectionChangeRefundConfirmActivity));
            intent.PutExtra(TicketSectionChangeContext.Intent_ExtraName, JsonConvert.SerializeObject(ticketSectionChangeContext));
            return intent;
        }

        private TicketSectionChangeContext GetFromIntent_TicketSectionChangeContext(Intent intent)
        {
            return JsonConvert.DeserializeObject<TicketSectionChangeContext>(intent.GetStringExtra(TicketSectionChangeContext.Intent_ExtraName));
        }
    }
}
