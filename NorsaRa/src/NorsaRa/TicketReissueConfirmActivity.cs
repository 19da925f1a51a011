/*
 * Confirms and performs the reissue of a reserved pass. OnCreate restores the TicketReissueContext
 * from the JSON intent extra and builds the view model from it and the ticket purchase service in
 * the DI container. The payment button only opens a confirmation dialog, and the dialog's positive
 * choice starts TicketPurchase. The screen moves on only when TransitionReissueCompleteStream
 * emits; it then hands the view model's PurchaseCommuterPassInfo to the complete screen.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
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
    /// 予約された定期券の再発行の確認。再発行ボタンで確かめてから再発行（カードに書き込む）し、再発行完了画面へ進む。
    /// </summary>
    [Activity(Label = "TicketReissueConfirmActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketReissueConfirmActivity : BrivarenReactiveActivityBase<TicketReissueConfirmViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public PurchaseCommuterPassInfoView PurchaseCommuterPassInfoView { get; private set; }
        public View OmittedTermLayout { get; private set; }
        public TicketPurchaseListItem OmittedTermItem { get; private set; }
        public Button PaymentButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_ticket_reissue_confirm);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            PurchaseCommuterPassInfoView = FindViewById<PurchaseCommuterPassInfoView>(Resource.Id.purchase_commuter_pass_info_view);
            OmittedTermLayout = FindViewById<View>(Resource.Id.omitted_term_layout);
            OmittedTermItem = FindViewById<TicketPurchaseListItem>(Resource.Id.omitted_term_item);
            PaymentButton = FindViewById<Button>(Resource.Id.payment_button);

            var context = JsonConvert.DeserializeObject<TicketReissueContext>(Intent.GetStringExtra(TicketReissueContext.Intent_ExtraName));
            ViewModel = new TicketReissueConfirmViewModel(context, BRIVARENStandardDIContainer.Container.GetInstance<ITicketPurchaseService>());

            Toolbar.SetNavigationIcon(Resource.Drawable.nagvigation_backarrow);
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            // The omitted-term row's text stays bound, but its visibility is decided only once,
            // further down.
            this.OneWayBind(ViewModel, vm => vm.OmittedTerm, v => v.OmittedTermItem.SubText);
            // The dialog cannot be dismissed by tapping outside it or by Back, so the user must
            // choose reissue or cancel. Cancel does nothing and leaves the screen as it was.
            PaymentButton.Click += (s, e) => new AlertDialog.Builder(this)
                .SetMessage(GetString(Resource.String.scr_ticket_reissue_confirm_message))
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.scr_ticket_reissue_button, async (s1, e1) => await ViewModel.TicketPurchase())
                .SetNegativeButton(Resource.String.cancel_button, (s1, e1) => { })
                .Show();
            // PurchaseCommuterPassInfo is read when the stream emits, so the complete screen gets
            // the value as it is at that moment.
            ViewModel.TransitionReissueCompleteStream.Subscribe(_ => ViewModel.ExecuteTransitTask(() =>
                StartActivity(TicketReissueCompleteActivity.GetTransitionIntent(this, ViewModel.PurchaseCommuterPassInfo))));

            // Checked only at creation. When OmittedTerm is null or empty the whole row is removed
            // from the layout, and a value that arrives later does not bring it back.
            if (string.IsNullOrEmpty(ViewModel.OmittedTerm))
            {
                OmittedTermLayout.Visibility = ViewStates.Gone;
            }
            PurchaseCommuterPassInfoView.PassInfo = ViewModel.PurchaseCommuterPassInfo;
        }

        public static Intent GetTransitionIntent(Activity activity, TicketReissueContext ticketReissueContext)
        {
            var intent = new Intent(activity, typeof(TicketReissueConfirmActivity));
            intent.PutExtra(TicketReissueContext.Intent_ExtraName, JsonConvert.SerializeObject(ticketReissueContext));
            return intent;
        }
    }
}
