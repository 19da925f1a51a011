/*
 * Shows the amounts of a commuter-pass refund before the final refund step. A TicketRefundContext
 * arrives as JSON in the intent extra named by TicketRefundContext.Intent_ExtraName. OnCreate
 * deserializes it and builds the view model from it and an ITicketPurchaseService taken from the
 * DI container, then fills the screen from the view model. The same context object is serialized
 * again for TicketRefundFinalConfirmActivity, so it passes to the next screen unchanged. Callers
 * open this screen with GetTransitionIntent so that the extra it reads is present.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.ViewModels;
using Newtonsoft.Json;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// 払いもどす定期券と金額（購入額・使用分・手数料・払いもどし額）、払いもどし先、留意事項の確認。
    /// 次へで払いもどしの最終確認へ進む。
    /// </summary>
    [Activity(Label = "TicketRefundConfirmActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketRefundConfirmActivity : BrivarenReactiveActivityBase<TicketRefundConfirmViewModel>
    {
        /// <summary>
        /// Set once in OnCreate and read by the binding expressions there, such as v =&gt;
        /// v.FeeItem.SubText.
        /// </summary>
        public Toolbar Toolbar { get; private set; }
        public PurchaseCommuterPassInfoView PurchaseCommuterPassInfoView { get; private set; }
        public TwoColumnListItem LastUseDateItem { get; private set; }
        public TwoColumnListItem PurchaseAmountItem { get; private set; }
        public TwoColumnListItem RefundFixedTermFareItem { get; private set; }
        public TwoColumnListItem FeeItem { get; private set; }
        public TwoColumnListItem RefundAmountItem { get; private set; }
        public TextView RefundTargetText { get; private set; }
        public TextView RefundNotesText { get; private set; }
        public TextView NextButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_ticket_refund_confirm);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            PurchaseCommuterPassInfoView = FindViewById<PurchaseCommuterPassInfoView>(Resource.Id.purchase_commuter_pass_info_view);
            LastUseDateItem = FindViewById<TwoColumnListItem>(Resource.Id.lastUseDateItem);
            PurchaseAmountItem = FindViewById<TwoColumnListItem>(Resource.Id.purchaseAmountItem);
            RefundFixedTermFareItem = FindViewById<TwoColumnListItem>(Resource.Id.refundFixedTermFareItem);
            FeeItem = FindViewById<TwoColumnListItem>(Resource.Id.feeItem);
            RefundAmountItem = FindViewById<TwoColumnListItem>(Resource.Id.refundAmountItem);
            RefundTargetText = FindViewById<TextView>(Resource.Id.refund_target_text);
            RefundNotesText = FindViewById<TextView>(Resource.Id.refund_notes_text);
            NextButton = FindViewById<TextView>(Resource.Id.next_button);

            // This must run after the views are found and before any binding, because every
            // binding below reads ViewModel. The context is kept in a local so the Next handler
            // can forward it.
            var context = GetFromIntent_TicketRefundContext(Intent);
            ViewModel = new TicketRefundConfirmViewModel(context, BRIVARENStandardDIContainer.Container.GetInstance<ITicketPurchaseService>());

            Toolbar.SetNavigationIcon(Resource.Drawable.nagvigation_backarrow);
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            // One-way bindings copy view-model text into each row's SubText and update it whenever
            // the view model raises a change.
            this.OneWayBind(ViewModel, vm => vm.LastUseDateText, v => v.LastUseDateItem.SubText);
            this.OneWayBind(ViewModel, vm => vm.PurchaseAmountText, v => v.PurchaseAmountItem.SubText);
            this.OneWayBind(ViewModel, vm => vm.RefundFixedTermFareItem, v => v.RefundFixedTermFareItem.SubText);
            this.OneWayBind(ViewModel, vm => vm.FeeText, v => v.FeeItem.SubText);
            this.OneWayBind(ViewModel, vm => vm.RefundAmountText, v => v.RefundAmountItem.SubText);
            this.OneWayBind(ViewModel, vm => vm.RefundNotesText, v => v.RefundNotesText.Text);
            // 払いもどし先は払いもどし方法により1～5行（空の行は出さない）
            RefundTargetText.Text = string.Join("\n", new[] { ViewModel.RefundTargetText1, ViewModel.RefundTargetText2, ViewModel.RefundTargetText3,
                ViewModel.RefundTargetText4, ViewModel.RefundTargetText5 }.Where(t => !string.IsNullOrEmpty(t)));
            // Set once rather than bound, so a later change to CommuterPassInfo in the view model
            // does not reach the pass view.
            PurchaseCommuterPassInfoView.PassInfo = ViewModel.CommuterPassInfo;

            // The intent for the final screen is built only when the button is pressed, and the
            // transition runs inside the view model's ExecuteTransitTask.
            NextButton.Click += (s, e) => ViewModel.ExecuteTransitTask(() => StartActivity(TicketRefundFinalConfirmActivity.GetTransitionIntent(this, context)));
        }

        /// <summary>
        /// The context is stored as a JSON string, so everything the next screens need must survive
        /// a Newtonsoft.Json round trip.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, TicketRefundContext ticketRefundContext)
        {
            var intent = new Intent(activity, typeof(TicketRefundConfirmActivity));
            intent.PutExtra(TicketRefundContext.Intent_ExtraName, JsonConvert.SerializeObject(ticketRefundContext));
            return intent;
        }

        /// <summary>
        /// Reads back what GetTransitionIntent stored under the same extra name.
        /// </summary>
        private TicketRefundContext GetFromIntent_TicketRefundContext(Intent intent)
        {
            return JsonConvert.DeserializeObject<TicketRefundContext>(intent.GetStringExtra(TicketRefundContext.Intent_ExtraName));
        }
    }
}
