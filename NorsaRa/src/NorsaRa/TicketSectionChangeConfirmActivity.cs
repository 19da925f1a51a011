/*
 * Shows the confirmation screen for changing a commuter pass's section. It reads a JSON
 * TicketSectionChangeContext from the launching intent and builds a
 * TicketSectionChangeConfirmViewModel from it and three services taken from the DI container. It
 * then binds the view-model's refund, fare, fee and target texts onto the layout's list items. The
 * payment area stays hidden until both confirmation checkboxes are ticked, and which payment
 * buttons appear depends on app state and Google Pay readiness. Card payment goes through a
 * card-selection activity whose result returns in OnActivityResult and, after a confirm dialog,
 * calls the view-model's TicketSectionChange; view-model streams drive the completion and 3-D
 * Secure error navigation.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

using ReactiveUI;
using Android.Graphics;
using NorsaRa.ViewBase;
using NorsaRa.Component;
using NorsaRa.Constants;
using BRIVAREN.Dependency;
using BRIVAREN.ViewModels;
using NorsaRa.Services;
using Newtonsoft.Json;
using Model = BRIVAREN.Models;

namespace NorsaRa
{
    /// <summary>
    /// Locked to portrait; the generic argument ties the ReactiveUI bindings in OnCreate to
    /// TicketSectionChangeConfirmViewModel.
    /// </summary>
    [Activity(Label = "TicketSectionChangeConfirmActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketSectionChangeConfirmActivity : BrivarenReactiveActivityBase<TicketSectionChangeConfirmViewModel>
    {
        /// <summary>
        /// Assigned once in OnCreate; its navigation icon and click behaviour depend on the modal
        /// flag from the intent.
        /// </summary>
        public Toolbar Toolbar { get; private set; }

        /// <summary>
        /// These widget properties are null until OnCreate's FindViewById block runs, and the
        /// binding lambdas reach the widgets through them.
        /// </summary>
        public TicketPurchaseListItem RefundmentAmountItem { get; set; }
        public TicketPurchaseListItem PurchaseAmountItem { get; set; }
        public PurchaseCommuterPassInfoView AfterCommuterPassInfoView { get; set; }

        /// <summary>
        /// The whole row is hidden in OnCreate when the view-model's OmittedTerm is null or empty.
        /// </summary>
        public View OmittedTermLayout { get; set; }
        public TicketPurchaseListItem OmittedTermItem { get; set; }
        public ImageButton OmittedTermHelpButton { get; set; }

        public PurchaseCommuterPassInfoView BeforeCommuterPassInfoView { get; set; }
        public TicketPurchaseListItem LastDateItem { get; private set; }
        public TicketPurchaseListItem BeforePassFareItem { get; private set; }
        public TicketPurchaseListItem RefundFixedTermFareItem { get; private set; }
        public TicketPurchaseListItem FeeItem { get; private set; }
        public SectionInfoView RefundTargetItem { get; private set; }
        public Button RefundDetailButton { get; private set; }

        public CheckBox Confirmation1Check { get; set; }

        public CheckBox Confirmation2Check { get; set; }

        /// <summary>
        /// Starts Gone and is shown only by OnConfirmationCheckedChange while both checkboxes are
        /// checked.
        /// </summary>
        public LinearLayout PurchaseButtonLayout { get; set; }

        public Button PaymentButton { get; private set; }

        /// <summary>
        /// Typed as a plain View because only its visibility and Click are used.
        /// </summary>
        public View GooglePayButton { get; set; }

        public Button TokenPaymentButton { get; set; }

        public Button PaymentCancelButton { get; set; }

        public TextView Fare2Text { get; set; }

        /// <summary>
        /// Hidden by JudgePaymentButtonVisible when neither PaymentButton nor TokenPaymentButton is
        /// visible.
        /// </summary>
        public LinearLayout CreditPaymentLayout { get; set; }

        public TextView Link1 { get; set; }

        /// <summary>
        /// Key shared by GetTransitionIntent, which writes the flag, and GetFromIntent_IsModal,
        /// which reads it.
        /// </summary>
        public static readonly string INTENT_EXTRA_IS_MODAL = "INTENT_EXTRA_IS_MODAL";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var TASK_JSON = Intent.GetStringExtra("TASK_JSON");
            // The layout must be inflated before the FindViewById calls below, or they return
            // null.
            SetContentView(Resource.Layout.ScreenTicketSectionChangeConfirm);

            // FIND VIEW - START
            this.Toolbar = FindViewById<Toolbar>(Resource.Id.Toolbar);
            this.RefundmentAmountItem = FindViewById<TicketPurchaseListItem>(Resource.Id.RefundmentAmountItem);
            this.PurchaseAmountItem = FindViewById<TicketPurchaseListItem>(Resource.Id.PurchaseAmountItem);
            this.AfterCommuterPassInfoView = FindViewById<PurchaseCommuterPassInfoView>(Resource.Id.AfterCommuterPassInfoView);
            this.OmittedTermLayout = FindViewById<View>(Resource.Id.OmittedTermLayout);
            this.OmittedTermItem = FindViewById<TicketPurchaseListItem>(Resource.Id.OmittedTermItem);
            this.OmittedTermHelpButton = FindViewById<ImageButton>(Resource.Id.OmittedTermHelpButton);
            this.BeforeCommuterPassInfoView = FindViewById<PurchaseCommuterPassInfoView>(Resource.Id.BeforeCommuterPassInfoView);
            this.LastDateItem = FindViewById<TicketPurchaseListItem>(Resource.Id.LastDateItem);
            this.BeforePassFareItem = FindViewById<TicketPurchaseListItem>(Resource.Id.BeforePassFareItem);
            this.RefundFixedTermFareItem = FindViewById<TicketPurchaseListItem>(Resource.Id.RefundFixedTermFareItem);
            this.FeeItem = FindViewById<TicketPurchaseListItem>(Resource.Id.FeeItem);
            this.RefundTargetItem = FindViewById<SectionInfoView>(Resource.Id.RefundTargetItem);
            this.RefundDetailButton = FindViewById<Button>(Resource.Id.RefundDetailButton);
            this.Confirmation1Check = FindViewById<CheckBox>(Resource.Id.Confirmation1Check);
            this.Confirmation2Check = FindViewById<CheckBox>(Resource.Id.Confirmation2Check);
            this.PurchaseButtonLayout = FindViewById<LinearLayout>(Resource.Id.PurchaseButtonLayout);
            this.PaymentButton = FindViewById<Button>(Resource.Id.PaymentButton);
            this.GooglePayButton = FindViewById<View>(Resource.Id.GooglePayButton);
            this.TokenPaymentButton = FindViewById<Button>(Resource.Id.TokenPaymentButton);
            this.PaymentCancelButton = FindViewById<Button>(Resource.Id.PaymentCancelButton);
            this.Fare2Text = FindViewById<TextView>(Resource.Id.Fare2Text);
            this.CreditPaymentLayout = FindViewById<LinearLayout>(Resource.Id.CreditPaymentLayout);
            this.Link1 = FindViewById<TextView>(Resource.Id.Link1);
            // FIND VIEW - END

            // DI - START
            var container = BRIVARENStandardDIContainer.Container;
            var ticketPurchaseService = container.GetInstance<NorsaRa.Services.ITicketPurchaseService>();
            var listService = container.GetInstance<NorsaRa.Services.IPASMOCardListService>();
            var creditCardService = container.GetInstance<NorsaRa.Services.ICreditCardService>();
            // The context is deserialized from the intent here. IsStudentPass and the
            // token-payment handler deserialize the same JSON again, so each of them works on its
            // own separate object.
            this.ViewModel = new TicketSectionChangeConfirmViewModel(
                GetFromIntent_TicketSectionChangeContext(Intent),
                ticketPurchaseService,
                listService,
                creditCardService
            );
            // DI - END

            if (GetFromIntent_IsModal(Intent))
            {
                // In modal mode the toolbar shows a cancel icon, and closing plays the modal back
                // animation after Finish.
                Toolbar.SetNavigationIcon(Resource.Drawable.ic_cancel);
                Toolbar.NavigationOnClick += (sender, e) => {
                    Finish();
                    ActivityAnimationService.AnimateModalBack(this);
                };
            }
            else
            {
                Toolbar.SetNavigationIcon(Resource.Drawable.ic_back);
                // In non-modal mode a back icon just finishes the activity, with no extra
                // animation.
                Toolbar.NavigationOnClick += (sender, e) => Finish();
            }
            this.Toolbar.SetTitleTextColor(Color.White);

            // BIND - START
            this.BindCommand(ViewModel, vm => vm.PaymentButtonClickCommand, v => v.PaymentButton);
            // OneWayBind only pushes view-model values to the widgets. The Bind calls below are
            // two-way, so a change to those SubText properties on the view side is written back to
            // the view-model.
            this.OneWayBind(ViewModel, vm => vm.RefundmentAmountText, v => v.RefundmentAmountItem.SubText);
            this.OneWayBind(ViewModel, vm => vm.FareText, v => v.PurchaseAmountItem.SubText);
            this.OneWayBind(ViewModel, vm => vm.Fare2Text, v => v.Fare2Text.Text);
            this.OneWayBind(ViewModel, vm => vm.OmittedTerm, v => v.OmittedTermItem.SubText);
            this.Bind(ViewModel, vm => vm.LastUseDateText, v => v.LastDateItem.SubText);
            this.Bind(ViewModel, vm => vm.BeforePassFareText, v => v.BeforePassFareItem.SubText);
            this.Bind(ViewModel, vm => vm.RefundFixedTermFareItem, v => v.RefundFixedTermFareItem.SubText);
            this.Bind(ViewModel, vm => vm.FeeText, v => v.FeeItem.SubText);
            this.Bind(ViewModel, vm => vm.RefundTargetText1, v => v.RefundTargetItem.SubText);
            this.Bind(ViewModel, vm => vm.RefundTargetText2, v => v.RefundTargetItem.SubText2);
            this.Bind(ViewModel, vm => vm.RefundTargetText3, v => v.RefundTargetItem.SubText3);
            this.Bind(ViewModel, vm => vm.RefundTargetText4, v => v.RefundTargetItem.SubText4);
            this.Bind(ViewModel, vm => vm.RefundTargetText5, v => v.RefundTargetItem.SubText5);

            // Cancel opens TicketSectionChangeCancelActivity with no extras, inside the
            // view-model's ExecuteTransitTask.
            this.PaymentCancelButton.Click += (sender, e) => ViewModel.ExecuteTransitTask(() => 
            {
                var transitionIntent = new Intent(this, typeof(TicketSectionChangeCancelActivity));
                this.StartActivity(transitionIntent);
            });

            this.RefundDetailButton.Click += (sender, e) => ViewModel.ExecuteTransitTask(() => 
            {
                // The notes screen gets the view-model's NotesText as a string extra and opens
                // with the modal animation.
                var transitionIntent = TicketSectionChangeNotesActivity.GetTransitionIntent(this, ViewModel.NotesText);
                this.StartActivity(transitionIntent);
                ActivityAnimationService.AnimateModal(this);
            });

            // The Google Pay click awaits the view-model's flow directly instead of going through
            // ExecuteTransitTask.
            this.GooglePayButton.Click += async (s, e) => await ViewModel.TicketSectionChangeWithGooglePay();

            this.TokenPaymentButton.Click += (s, e) => ViewModel.ExecuteTransitTask(() =>
            {
                // Token payment starts in SectionChangeReservation mode and carries the
                // section-change context re-read from this activity's intent.
                var tokenPaymentContext = new BRIVAREN.Models.TokenPaymentContext()
                {
                    Mode = BRIVAREN.Models.TokenPaymentContext.eMode.SectionChangeReservation,
                    TicketSectionChangeContext = GetFromIntent_TicketSectionChangeContext(Intent)
                };
                var intent = TokenPaymentCreditCardRegisterActivity.GetTransitionIntent(this, tokenPaymentContext);
                this.StartActivity(intent);
            });

            // Underlined so the text reads as a link; clicking it opens a fixed FAQ page in the
            // browser.
            this.Link1.PaintFlags = PaintFlags.UnderlineText;
            this.Link1.Click += (sender, e) => ViewModel.ExecuteTransitTask(() =>
            {
                NorsaRa.Utils.LaunchBrowserUtil.LaunchBrowser("https://support.transitcard.example/faq/show/3911?site_domain=default", this);
            });

            // The help button only shows OmittedTermHelpDialog_.
            this.OmittedTermHelpButton.Click += (s, e) => ViewModel.ExecuteTransitTask(() =>
            {
                OmittedTermHelpDialog_();
            });

            // Both checkboxes share one handler, so a change to either one re-evaluates the pair
            // together.
            Confirmation1Check.CheckedChange += (s, e) => OnConfirmationCheckedChange();
            Confirmation2Check.CheckedChange += (s, e) => OnConfirmationCheckedChange();

            // When the view-model asks for card selection, ChargeCreditCardSelectActivity is
            // started for a result under the ChargeCreditCardSelectActivity request code. The
            // chosen card comes back through OnActivityResult.
            ViewModel.TransitionCreditCardSelectStream.Subscribe(_ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var transitionIntent = new Intent(this, typeof(ChargeCreditCardSelectActivity));
                    StartActivityForResult(transitionIntent, (int)ActivityRequestCode.ChargeCreditCardSelectActivity);
                    ActivityAnimationService.AnimateModal(this);
                });
            });
            ViewModel.TicketSectionChangeCompleteStream.Subscribe(_ => ViewModel.ExecuteTransitTask(() =>
            {
                // On completion, the purchase complete screen receives the view-model's pass info
                // and the SectionChange purchase type.
                var transitionIntent = TicketPurchaseCompleteActivity.GetTransitionIntent(this, ViewModel.GetPurchaseCommuterPassInfo(), TicketPurchaseCompleteActivity.ePurchaseType.SectionChange);
                this.StartActivity(transitionIntent);
            }));
            ViewModel.ThreeDSecureDialogErrorStream.Subscribe(resultType => {
                switch (resultType)
                {
                    case CreditCardPaymentThreeDSecureWebViewResult.eResultType.RecoverableError:
                        // SectionChange-ThreeDSecureAuthenticationContinueActivity
                        //  componentIdでのpostBackをやっている都合で、リトライ起動画面遷移ができない
                        break;
                    case CreditCardPaymentThreeDSecureWebViewResult.eResultType.UnrecoverableError:
                        // 3DSecure後のErrorかその他のError
                        // やり直しするしかないのでトップに戻らせる
                        Restart();
                        break;
                    default:
                        // Any result type other than the two handled cases throws from inside the
                        // subscription callback.
                        throw new InvalidOperationException("invalid CreditCardPaymentThreeDSecureWebViewResult ResultType.");
                }
            });

            if (string.IsNullOrEmpty(ViewModel.OmittedTerm))
            {
                OmittedTermLayout.Visibility = Android.Views.ViewStates.Gone;
            }

            // The payment area starts hidden regardless of the checkbox states at creation.
            PurchaseButtonLayout.Visibility = Android.Views.ViewStates.Gone;

            var afterPassInfo = ViewModel.AfterPurchaseCommuterPassInfo;
            // Fare is set to -1 on each pass-info object before it is assigned, so the info view's
            // PassInfo setter receives the changed value.
            afterPassInfo.Fare = -1;
            AfterCommuterPassInfoView.PassInfo = afterPassInfo;

            var beforePassInfo = ViewModel.BeforePurchaseCommuterPassInfo;
            beforePassInfo.Fare = -1;
            BeforeCommuterPassInfoView.PassInfo = beforePassInfo;

            // 初期状態はGPayボタン不可視（購入確認Checkの押下状態・GPay用Request生成の状態で動的に表示状態が変わる）
            GooglePayButton.Visibility = ViewStates.Gone;

            // クレジットカードの選択を許可しているかどうか
            JudgePaymentButtonVisible();

            // GPayボタン初期化
            IsReadyToPay();
        }

        // 購入確認チェックが両方チェックされているときに購入ボタンを表示させる
        private void OnConfirmationCheckedChange()
        {
            // For example, only the first box checked gives false and the layout becomes Gone;
            // both checked gives true and it becomes Visible.
            var confirmationChecked = Confirmation1Check.Checked && Confirmation2Check.Checked;
            this.PurchaseButtonLayout.Visibility = confirmationChecked ? ViewStates.Visible : ViewStates.Gone;
        }

        // クレジットカード未登録の場合：購入 は非表示
        // 学割定期が選択されている場合のみ：トークン決済 を表示
        void JudgePaymentButtonVisible()
        {
            var appStatus = BRIVAREN.Models.AppState.GetInstance();
            // PaymentButton is only ever hidden here, based on HasCreditCard at the time of
            // OnCreate, and is never shown again.
            if (!appStatus.HasCreditCard) { this.PaymentButton.Visibility = ViewStates.Gone; }

            // The token button is first forced to Gone, so it ends up visible only when
            // IsStudentPass returns true.
            this.TokenPaymentButton.Visibility = ViewStates.Gone;
            if (IsStudentPass()) { this.TokenPaymentButton.Visibility = ViewStates.Visible; }

            // 両方表示できない場合は、所定の枠ごと削除する
            if (this.PaymentButton.Visibility == ViewStates.Gone && this.TokenPaymentButton.Visibility == ViewStates.Gone)
            {
                this.CreditPaymentLayout.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// 学割定期选択结果的判定
        /// </summary>
        /// <returns>True:学割 False:普通</returns>
        private bool IsStudentPass()
        {
            // Railway mode reads the railway buy info and any other mode reads the bus buy info.
            // The result is true only when that info's SchoolPassType equals "2".
            var appState = Model.AppState.GetInstance();
            var sectionChangeContext = GetFromIntent_TicketSectionChangeContext(Intent);

            if (appState.CommuterPassMode == Model.AppState.CommuterPassModeState.Railway)
            {
                return sectionChangeContext.GetPassInfoResponse.railwayPassBuyInfo.SchoolPassType == "2";
            }
            else
            {
                return sectionChangeContext.GetPassInfoResponse.busPassBuyInfo.SchoolPassType == "2";
            }
        }

        private async System.Threading.Tasks.Task IsReadyToPay()
        {
            // The button is only made visible here, never hidden, so a false result leaves the
            // Gone state set in OnCreate.
            bool isReadyToPay = await NorsaRa.Platform.GooglePay.PaymentsUtil.IsReadyToPayAsync(this);
            if (isReadyToPay == true)
            {
                GooglePayButton.Visibility = ViewStates.Visible;
            }
        }

        void Restart()
        {
            // Called for unrecoverable 3-D Secure errors; it hands control to
            // SplashActivity.Restart with this activity.
            SplashActivity.Restart(this, true);
        }

        void OmittedTermHelpDialog_()
        {
            // The dialog is not cancelable and its only button has an empty handler, so it just
            // closes.
            new AlertDialog.Builder(this)
                .SetTitle(GetString(Resource.String.NotificationDialog_OmittedTerm_Title))
                .SetMessage(GetString(Resource.String.NotificationDialog_OmittedTerm_Message))
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.CommonDialog_PositiveButton_Confirmed, (s1, e1) => { ; })
                .Show();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Results other than Ok are ignored for every request code.
            if (resultCode != Result.Ok) { return; }

            switch(requestCode) {
                // Only the card-selection request is handled; any other request code does nothing.
                case (int)ActivityRequestCode.ChargeCreditCardSelectActivity:
                    var creditCardInfoJsonString = data.GetStringExtra(BRIVAREN.Models.CreditCardInfo.Intent_EXTRA_NAME);
                    // The selected card arrives as JSON under CreditCardInfo.Intent_EXTRA_NAME.
                    var creditCardInfo = JsonConvert.DeserializeObject<BRIVAREN.Models.CreditCardInfo>(creditCardInfoJsonString);
                    var message = GetString(Resource.String.NotificationDialog_ConfirmBeforeCommuterPassPurchase_ConfirmMessage);
                    // The change is submitted only if the user taps the positive button; the
                    // negative button does nothing and the dialog cannot be dismissed otherwise.
                    new AlertDialog.Builder(this)
                        .SetMessage(message)
                        .SetCancelable(false)
                        .SetPositiveButton(Resource.String.NotificationDialog_ConfirmBeforeCommuterPassPurchase_ConfirmShopping,
                            async (s1, e1) =>
                            {
                                await ViewModel.TicketSectionChange(creditCardInfo);
                            }
                        )
                        .SetNegativeButton(Resource.String.NotificationDialog_ConfirmBeforeCommuterPassPurchase_CancelShopping,
                            (s1, e2) => { ; }
                        )
                        .Show();
                    break;
            }
        }

        /// <summary>
        /// Pairs with the two GetFromIntent_ readers below. The context travels as JSON under
        /// TicketSectionChangeContext.Intent_ExtraName, and isModal defaults to false.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, BRIVAREN.Models.TicketSectionChangeContext ticketSectionChangeContext, bool isModal = false)
        {
            var intent = new Intent(activity, typeof(TicketSectionChangeConfirmActivity));
            var contextJsonString = JsonConvert.SerializeObject(ticketSectionChangeContext);
            intent.PutExtra(BRIVAREN.Models.TicketSectionChangeContext.Intent_ExtraName, contextJsonString);
            intent.PutExtra(INTENT_EXTRA_IS_MODAL, isModal);
            return intent;
        }

        BRIVAREN.Models.TicketSectionChangeContext GetFromIntent_TicketSectionChangeContext(Intent intent)
        {
            var contextJson = intent.GetStringExtra(BRIVAREN.Models.TicketSectionChangeContext.Intent_ExtraName);
            // Each call deserializes the stored JSON into a new object.
            return JsonConvert.DeserializeObject<BRIVAREN.Models.TicketSectionChangeContext>(contextJson);
        }

        bool GetFromIntent_IsModal(Intent intent)
        {
            // If the extra is missing, the screen is treated as non-modal.
            return intent.GetBooleanExtra(INTENT_EXTRA_IS_MODAL, false);
        }
    }
}
