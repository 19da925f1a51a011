/*
 * Confirms the continued purchase of a commuter pass and takes payment by one of two paths. The
 * payment button leads through the view model to the card selection screen, opened for a result
 * with request code 1. OnActivityResult reads the chosen card, asks for confirmation and calls
 * TicketPurchase. The Google Pay button stays hidden until IsReadyToPayAsync reports true and then
 * calls TicketPurchaseWithGooglePay. Success on either path arrives on
 * TransitionTicketPurchaseCompleteStream, and an unrecoverable 3-D Secure error restarts the app
 * through SplashActivity.Restart.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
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
    /// 定期券の継続購入の確認。登録済みカードかGoogle Payで支払い、購入完了画面へ進む。
    /// </summary>
    [Activity(Label = "TicketContinueConfirmActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketContinueConfirmActivity : BrivarenReactiveActivityBase<TicketContinueConfirmViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public Button PaymentButton { get; set; }
        public View GooglePayButton { get; set; }
        public PurchaseCommuterPassInfoView PurchaseCommuterPassInfoView { get; set; }
        public TextView Fare2Text { get; set; }
        public View OmittedTermLayout { get; set; }
        public TicketPurchaseListItem OmittedTermItem { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ticket_continue_confirm_activity);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            PaymentButton = FindViewById<Button>(Resource.Id.payment_button);
            GooglePayButton = FindViewById<View>(Resource.Id.google_pay);
            PurchaseCommuterPassInfoView = FindViewById<PurchaseCommuterPassInfoView>(Resource.Id.purchase_commuter_pass_info_view);
            Fare2Text = FindViewById<TextView>(Resource.Id.fare2_text);
            OmittedTermLayout = FindViewById<View>(Resource.Id.omitted_term_layout);
            OmittedTermItem = FindViewById<TicketPurchaseListItem>(Resource.Id.omitted_term_item);

            var container = BRIVARENStandardDIContainer.Container;
            // The purchase context comes from the JSON extra written by GetTransitionIntent; a
            // missing extra makes DeserializeObject throw ArgumentNullException.
            ViewModel = new TicketContinueConfirmViewModel(GetFromIntent_TicketContinueContext(Intent), container.GetInstance<ITicketPurchaseService>(), container.GetInstance<ICreditCardService>());

            Toolbar.SetNavigationIcon(Resource.Drawable.IcCts18BackArrow);
            Toolbar.NavigationOnClick += (sender, e) => Finish();
            Toolbar.SetTitleTextColor(Android.Graphics.Color.White);

            // These one-way bindings keep the fare text and the omitted-term row in step with
            // later view model changes.
            this.OneWayBind(ViewModel, vm => vm.Fare2, v => v.Fare2Text.Text);
            this.OneWayBind(ViewModel, vm => vm.OmittedTerm, v => v.OmittedTermItem.SubText);
            this.BindCommand(ViewModel, vm => vm.PaymentButtonClickCommand, v => v.PaymentButton);
            // The Google Pay path skips the card selection screen and goes straight to the view
            // model.
            GooglePayButton.Click += async (s, e) => await ViewModel.TicketPurchaseWithGooglePay();

            ViewModel.TransitionCreditCardSelectStream.Subscribe(_ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    // Request code 1 must match the check in OnActivityResult.
                    StartActivityForResult(new Intent(this, typeof(ChargeCreditCardSelectActivity)), 1);
                    ActivityAnimationService.AnimateModal(this);
                });
            });
            ViewModel.TransitionTicketPurchaseCompleteStream.Subscribe(_ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    // This screen is not finished here, so it stays below the completion screen.
                    StartActivity(TicketPurchaseCompleteActivity.GetTransitionIntent(this, ViewModel.PurchaseCommuterPassInfo));
                });
            });
            // An unrecoverable 3-D Secure failure restarts the app; a recoverable one stays here.
            ViewModel.ThreeDSecureDialogErrorStream.Subscribe(resultType =>
            {
                // Recoverable results need no action on this screen.
                if (resultType == CreditCardPaymentThreeDSecureWebViewResult.eResultType.UnrecoverableError)
                {
                    SplashActivity.Restart(this, true);
                }
            });

            // Checked once at creation: a null or empty omitted term hides the whole row.
            if (string.IsNullOrEmpty(ViewModel.OmittedTerm))
            {
                OmittedTermLayout.Visibility = ViewStates.Gone;
            }
            // Without a registered card, Google Pay is the only payment path left.
            if (!AppState.GetInstance().HasCreditCard)
            {
                PaymentButton.Visibility = ViewStates.Gone;
            }
            // The pass summary is set once from the view model at creation.
            PurchaseCommuterPassInfoView.PassInfo = ViewModel.PurchaseCommuterPassInfo;

            // The button stays hidden until the check below decides; when the check returns false,
            // it never appears.
            GooglePayButton.Visibility = ViewStates.Gone;
            _ = IsReadyToPay_();
        }

        private async System.Threading.Tasks.Task IsReadyToPay_()
        {
            // The await resumes on the UI thread's synchronization context, so the view can be
            // changed here.
            if (await NorsaRa.Platform.GooglePay.PaymentsUtil.IsReadyToPayAsync(this))
            {
                GooglePayButton.Visibility = ViewStates.Visible;
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Cancelling, or any other request code, leaves the screen unchanged.
            if (resultCode != Result.Ok || requestCode != 1)
            {
                return;
            }
            // The chosen card arrives as JSON under CreditCardInfo.Intent_EXTRA_NAME.
            var creditCardInfo = JsonConvert.DeserializeObject<CreditCardInfo>(data.GetStringExtra(CreditCardInfo.Intent_EXTRA_NAME));
            // The purchase starts only after confirmation; the cancel button just closes the
            // dialog.
            new AlertDialog.Builder(this)
                .SetMessage(GetString(Resource.String.ticket_purchase_message))
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.purchase_button, async (s1, e1) => await ViewModel.TicketPurchase(creditCardInfo))
                .SetNegativeButton(Resource.String.cancel_button, (s1, e2) => { })
                .Show();
        }

        /// <summary>
        /// Writes the context as JSON under the same key that GetFromIntent_TicketContinueContext
        /// reads.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, TicketPurchaseHistoryContext ticketContinueContext)
        {
            var intent = new Intent(activity, typeof(TicketContinueConfirmActivity));
            intent.PutExtra(TicketPurchaseHistoryContext.Intent_ExtraName, JsonConvert.SerializeObject(ticketContinueContext));
            return intent;
        }

        private TicketPurchaseHistoryContext GetFromIntent_TicketContinueContext(Intent intent)
        {
            return JsonConvert.DeserializeObject<TicketPurchaseHistoryContext>(intent.GetStringExtra(TicketPurchaseHistoryContext.Intent_ExtraName));
        }
    }
}
