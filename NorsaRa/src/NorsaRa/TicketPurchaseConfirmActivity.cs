/*
 * Presents the confirmation step of a ticket purchase, built from a TicketPurchaseContext passed
 * as JSON in the intent, and offers up to three payment paths: saved credit card, token payment
 * and Google Pay. A saved-card purchase is a round trip: the payment button opens a card selection
 * screen for a result, and OnActivityResult turns the returned card into a confirm dialog that
 * calls the view model. Purchase success and 3-D Secure failures arrive as view model streams,
 * which either move on to the complete screen or restart the app. Button visibility is decided
 * once in OnCreate from app state, the pass type and an asynchronous Google Pay readiness check.
 */
using Android.App;
using Android.Widget;
using Android.Content;
using Android.Runtime;
using BRIVAREN.Dependency;
using NorsaRa.Services;
using BRIVAREN.ViewModels;
using BRIVAREN.Models;
using System;
using ReactiveUI;
using System.Reactive.Linq;
using static NorsaRa.Platform.GooglePay.PaymentsUtil;
using System.Reactive;
using NorsaRa.Component;
using Newtonsoft.Json;
using NorsaRa.Utils;
using NorsaRa.Platform.GooglePay;
using NorsaRa.Platform;
using CreditCardPaymentThreeDSecureWebViewResult = NorsaRa.CreditCardPaymentThreeDSecureWebViewResult;
using System.Threading.Tasks;
using Android.Views;

namespace NorsaRa
{
    /// <summary>
    /// Ticket purchase confirm activity
    /// </summary>
    [Activity(Label = "TicketPurchaseConfirmActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class TicketPurchaseConfirmActivity : ViewBase.BrivarenReactiveActivityBase<TicketPurchaseConfirmViewModel>
    {
        /// <summary>
        /// Extra key shared by GetTransitionIntent, which writes it, and GetFromIntent_IsModal,
        /// which reads it.
        /// </summary>
        public static readonly string INTENT_EXTRA_IS_MODAL = "INTENT_EXTRA_IS_MODAL";

        public Toolbar Toolbar { get; private set; }
        public Button PaymentButton { get; set; }
        public View GooglePayButton { get; set; }
        public Button TokenPaymentButton { get; set; }
        public Button PaymentCancelButton { get; set; }
        public PurchaseCommuterPassInfoView PurchaseCommuterPassInfoView { get; set; }
        public TextView Fare2Text { get; set; }
        public TextView Link1 { get; set; }
        public View OmittedTermLayout { get; set; }
        public TicketPurchaseListItem OmittedTermItem { get; set; }
        public ImageButton OmittedTermHelpButton { get; set; }
        public LinearLayout CreditPaymentLayout { get; set; }


        string BackType_ { get; set; }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ticket_purchase_confirm_activity);

            // Resource ID
            this.Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            this.PaymentButton = FindViewById<Button>(Resource.Id.payment_button);
            this.GooglePayButton = FindViewById<View>(Resource.Id.google_pay);
            this.TokenPaymentButton = FindViewById<Button>(Resource.Id.token_payment_button);
            this.PaymentCancelButton = FindViewById<Button>(Resource.Id.payment_cancel_button);
            this.PurchaseCommuterPassInfoView = FindViewById<PurchaseCommuterPassInfoView>(Resource.Id.purchase_commuter_pass_info_view);
            this.Fare2Text = FindViewById<TextView>(Resource.Id.fare2_text);
            this.Link1 = FindViewById<TextView>(Resource.Id.link1);
            this.OmittedTermLayout = FindViewById<View>(Resource.Id.omitted_term_layout);
            this.OmittedTermItem = FindViewById<TicketPurchaseListItem>(Resource.Id.omitted_term_item);
            this.OmittedTermHelpButton = FindViewById<ImageButton>(Resource.Id.omitted_term_help_button);
            this.CreditPaymentLayout = FindViewById<LinearLayout>(Resource.Id.credit_payment_layout);

            // Deserialized straight from the string extra, so the caller must have built the
            // intent with GetTransitionIntent.
            var packageContext = GetFromIntent_TicketPurchaseContext(Intent);

            // Model
            var container = BRIVARENStandardDIContainer.Container;
            var creditCardService = container.GetInstance<ICreditCardService>();
            var ticketPurchaseService = container.GetInstance<ITicketPurchaseService>();
            ViewModel = new TicketPurchaseConfirmViewModel(packageContext, ticketPurchaseService, creditCardService);

            // A modal launch gets a close icon and a modal back animation. A normal launch gets a
            // back arrow and the default finish.
            if (GetFromIntent_IsModal(Intent))
            {
                this.Toolbar.SetNavigationIcon(Resource.Drawable.IcCts18BackClose);
                this.Toolbar.NavigationOnClick += (sender, e) =>
                {
                    this.Finish();
                    ActivityAnimationService.AnimateModalBack(this);
                };
            }
            else
            {
                this.Toolbar.SetNavigationIcon(Resource.Drawable.IcCts18BackArrow);
                this.Toolbar.NavigationOnClick += (sender, e) =>
                {
                    this.Finish();
                };
            }

            // For TitleBar
            Toolbar.SetTitleTextColor(Android.Graphics.Color.White); // Dummy to set TextColor.White as it is a default title text_view

            // For MessageBox
            this.OneWayBind(ViewModel, vm => vm.Fare2, v => v.Fare2Text.Text);
            this.OneWayBind(ViewModel, vm => vm.OmittedTerm, v => v.OmittedTermItem.SubText);

            // Payment cancel button
            this.PaymentCancelButton.Click += (sender, e) =>
            {
                this.ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(TicketPurchaseCancelActivity));
                    StartActivity(intent);
                });
            };

            // Payment button
            this.PaymentButton.Click += (s, e) =>
            {
                this.ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(ChargeCreditCardSelectActivity));
                    // Request code 1 is the value OnActivityResult checks to recognise a returned
                    // credit card selection.
                    StartActivityForResult(intent, requestCode: 1);
                    ActivityAnimationService.AnimateModal(this);
                });
            };

            // Google Pay button
            this.GooglePayButton.Click += async (s, e) =>
            {
                // Not wrapped in ExecuteTransitTask like the other buttons. The view model carries
                // out the Google Pay purchase itself, and its result comes back through the same
                // streams as the other payment paths.
                await ViewModel.TicketPurchaseWithGooglePay();
            };

            // Token payment button
            this.TokenPaymentButton.Click += (s, e) =>
            {
                this.ViewModel.ExecuteTransitTask(() =>
                {
                    // The token flow builds its context from a freshly deserialized copy of the
                    // intent extra, not from state held by the view model, and marks it as a new
                    // reservation.
                    var tokenPaymentContext = new TokenPaymentContext();
                    tokenPaymentContext.Mode = TokenPaymentContext.eMode.NewReservation;
                    tokenPaymentContext.TicketPurchaseContext = GetFromIntent_TicketPurchaseContext(Intent);
                    var intent = TokenPaymentCreditCardRegisterActivity.GetTransitionIntent(this, tokenPaymentContext);
                    StartActivity(intent);
                });
            };

            // For Link1
            Link1.PaintFlags = Android.Graphics.PaintFlags.UnderlineText;
            Link1.Click += (sender, e) =>
            {
                this.ViewModel.ExecuteTransitTask(() =>
                {
                    LaunchBrowserUtil.LaunchBrowser("https://support.example/faq/show/3911?site_domain=default", this);
                });
            };


            this.OmittedTermHelpButton.Click += (s, e) =>
            {
                this.ViewModel.ExecuteTransitTask(() =>
                {
                    OmittedTermHelpDialog_();
                });
            };

            // On a successful purchase, the complete screen is opened with the view model's latest
            // pass info and the default Purchase type.
            this.ViewModel.TransitionTicketPurchaseCompleteStream.Subscribe(Observer.Create<Unit>(_ =>
            {
                this.ViewModel.ExecuteTransitTask(() =>
                {
                    // Transition to ticket purchase complation page.
                    var intent = TicketPurchaseCompleteActivity.GetTransitionIntent(this, ViewModel.PurchaseCommuterPassInfo);
                    StartActivity(intent);
                });
            }));
            // A recoverable 3-D Secure error leaves the user on this screen to try again. An
            // unrecoverable one restarts the app from the splash screen, and any other result type
            // throws.
            this.ViewModel.ThreeDSecureDialogErrorStream.Subscribe(Observer.Create<CreditCardPaymentThreeDSecureWebViewResult.eResultType>(resultType =>
            {
                switch (resultType)
                {
                    case CreditCardPaymentThreeDSecureWebViewResult.eResultType.RecoverableError:
                        // Do nothing
                        return;
                    case CreditCardPaymentThreeDSecureWebViewResult.eResultType.UnrecoverableError:
                        Restart();
                        return;
                    default:
                        throw new InvalidOperationException("invalid CreditCardPaymentThreeDSecureWebViewResult ResultType.");
                }
            }));

            // Checked only once, at creation. If OmittedTerm changes later, the binding updates
            // the item text but the layout's visibility stays as it is here.
            if (string.IsNullOrEmpty(ViewModel.OmittedTerm))
            {
                OmittedTermLayout.Visibility = ViewStates.Gone;
            }

            // Data bindings
            PurchaseCommuterPassInfoView.PassInfo = ViewModel.PurchaseCommuterPassInfo;

            // Must run after the view lookups, because it reads and writes their Visibility.
            JudgePaymentButtonVisible();

            // The Google Pay button starts hidden and appears only if IsReadyToPay later reports
            // that the device can pay. Because that check is asynchronous, the button can appear
            // after OnCreate has returned.
            GooglePayButton.Visibility = ViewStates.Gone;
            IsReadyToPay();
        }

        /// <summary>
        /// Whether to display based on various conditions.
        /// </summary>
        private void JudgePaymentButtonVisible()
        {
            // Without a registered credit card, the saved-card payment button is hidden.
            if (!AppState.GetInstance().HasCreditCard)
            {
                this.PaymentButton.Visibility = ViewStates.Gone;
            }

            // The token payment button is shown only for student passes. The credit payment
            // section is then hidden when both buttons are gone. For example, a user with no card
            // buying a non-student pass sees no credit section at all, while the same user buying
            // a student pass still sees it with only the token button.
            this.TokenPaymentButton.Visibility = ViewStates.Gone;
            if (IsStudentPass())
            {
                this.TokenPaymentButton.Visibility = ViewStates.Visible;
            }

            if (this.PaymentButton.Visibility == ViewStates.Gone &&
                this.TokenPaymentButton.Visibility == ViewStates.Gone)
            {
                this.CreditPaymentLayout.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Determine if railway passes and bus traffic passes are student passes.
        /// </summary>
        /// <returns></returns>
        private bool IsStudentPass()
        {
            // The app's commuter pass mode decides which buy info to read: railway mode uses
            // railwayPassBuyInfo, and any other mode uses busPassBuyInfo. The result is true when
            // that SchoolPassType equals "2".
            var appState = AppState.GetInstance();
            var ticketPurchaseContext = GetFromIntent_TicketPurchaseContext(Intent);
            if (appState.CommuterPassMode == AppState.CommuterPassModeState.Railway)
            {
                return ticketPurchaseContext.GetPassInfoResponse.railwayPassBuyInfo.SchoolPassType == "2";
            }
            else
            {
                return ticketPurchaseContext.GetPassInfoResponse.busPassBuyInfo.SchoolPassType == "2";
            }
        }

        /// <summary>
        /// Whether Google Pay payment is possible
        /// </summary>
        private async Task IsReadyToPay()
        {
            // Before calling isReadyToPay, we recommend that you check the device (API level) to make sure that Google Pay is available to the user.
            if (await IsReadyToPayAsync(this))
            {
                // Called on the activity that awaited the check, so the visibility change is made
                // from the context that started it.
                GooglePayButton.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Restart
        /// </summary>
        private void Restart()
        {
            // Restart
            SplashActivity.Restart(this, true);
        }

        /// <summary>
        /// Display of omitted items
        /// </summary>
        private void OmittedTermHelpDialog_()
        {
            // A non-cancelable dialog with one button whose handler is empty, so the button only
            // closes it.
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle(GetString(Resource.String.omitted_term_help_title));
            alert.SetMessage(GetString(Resource.String.omitted_term_help_message));
            alert.SetCancelable(false);
            alert.SetPositiveButton(Resource.String.auth_error_button, (s1, e1) =>
            {
                // None
            });
            alert.Show();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Set cancel
            if (resultCode != Result.Ok)
            {
                return;
            }

            // Judgment of calling activity.
            if (requestCode == 1)
            {
                // The card selection screen returns the chosen card as JSON under
                // CreditCardInfo.Intent_EXTRA_NAME.
                var creditCardInfoJson = data.GetStringExtra(CreditCardInfo.Intent_EXTRA_NAME);
                CreditCardInfo creditCardInfo = JsonConvert.DeserializeObject<CreditCardInfo>(creditCardInfoJson);

                using (var uiThreadHandler = new Android.OS.Handler(Android.OS.Looper.MainLooper))
                {
                    // The dialog is posted to the main looper so it is shown on the UI thread. The
                    // purchase starts only when the user presses the purchase button; cancel just
                    // closes the dialog.
                    uiThreadHandler.Post(() =>
                    {
                        var message = this.GetString(Resource.String.ticket_purchase_message);
                        var alert = new AlertDialog.Builder(this)
                            .SetMessage(message)
                            .SetCancelable(false)
                            .SetPositiveButton(Resource.String.purchase_button, async (s1, e1) =>
                            {
                                await this.ViewModel.TicketPurchaseWithCreditCard(creditCardInfo);
                            })
                            .SetNegativeButton(Resource.String.cancel_button, (s1, e2) =>
                            {
                                // None
                            });

                        alert.Show();
                    });
                }

            }
        }

        /// <summary>
        /// Get intent for transition
        /// </summary>
        /// <param name="activity">Activity of transition source</param>
        /// <param name="ticketPurchaseContext">Display controler instance</param>
        /// <param name="isModal">modal flag</param>
        /// <returns>Instance for transition</returns>
        public static Intent GetTransitionIntent(Activity activity, TicketPurchaseContext ticketPurchaseContext, bool isModal = false)
        {
            var intent = new Intent(activity, typeof(TicketPurchaseConfirmActivity));
            // The whole purchase context travels as JSON, and GetFromIntent_TicketPurchaseContext
            // deserializes it under the same extra name.
            var json = JsonConvert.SerializeObject(ticketPurchaseContext);
            intent.PutExtra(TicketPurchaseContext.Intent_ExtraName, json);
            intent.PutExtra(INTENT_EXTRA_IS_MODAL, isModal);

            return intent;
        }

        /// <summary>
        /// Get ticketPurchaseContext from Instance
        /// </summary>
        /// <param name="intent">Instance</param>
        /// <returns>TicketPurchaseContext</returns>
        private TicketPurchaseContext GetFromIntent_TicketPurchaseContext(Android.Content.Intent intent)
        {
            return JsonConvert.DeserializeObject<TicketPurchaseContext>(intent.GetStringExtra(TicketPurchaseContext.Intent_ExtraName));
        }

        private bool GetFromIntent_IsModal(Android.Content.Intent intent)
        {
            // Defaults to false, so intents that lack the extra get the back-arrow behaviour.
            return intent.GetBooleanExtra(INTENT_EXTRA_IS_MODAL, false);
        }
    }
}
