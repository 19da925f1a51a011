/*
 * Shows the card entered for token payment, lets the purchase button run the view model's purchase
 * command, and turns the view model's result streams into screen changes or dialogs. The payment
 * context travels as JSON in the intent extra written by GetTransitionIntent and is read back
 * before the view model is built. The card texts are copied into the list rows once, at creation,
 * and are not bound. A completed purchase or section change opens the purchase complete screen, a
 * tokenizer error shows an OK-only dialog, and an unrecoverable 3-D Secure error restarts the app
 * through the splash screen.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.Dependency;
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
    /// トークン決済の確認画面。入力したカードを表示し、購入ボタンでカードをトークン化して（求められれば3-D Secureを経て）定期券を購入し、
    /// 購入完了画面（区間変更なら区間変更の完了）へ進む。
    /// </summary>
    [Activity(Label = "TokenPaymentCreditCardRegisterConfirmActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TokenPaymentCreditCardRegisterConfirmActivity : BrivarenReactiveActivityBase<TokenPaymentCreditCardRegisterConfirmViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public Button PurchaseButton { get; private set; }
        public TwoColumnListItem CreditCardNumberItem { get; private set; }
        public TwoColumnListItem CardHolderNameItem { get; private set; }
        public TwoColumnListItem CreditCardExpireItem { get; private set; }
        public TwoColumnListItem CreditCardPhoneNumberItem { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.TokenPaymentCreditCardRegisterConfirm);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            PurchaseButton = FindViewById<Button>(Resource.Id.purchaseButton);
            CreditCardNumberItem = FindViewById<TwoColumnListItem>(Resource.Id.creditCardNumberItem);
            CardHolderNameItem = FindViewById<TwoColumnListItem>(Resource.Id.cardHolderNameItem);
            CreditCardExpireItem = FindViewById<TwoColumnListItem>(Resource.Id.creditCardExpireItem);
            CreditCardPhoneNumberItem = FindViewById<TwoColumnListItem>(Resource.Id.creditCardPhoneNumberItem);

            var container = BRIVARENStandardDIContainer.Container;
            // The view model takes both services from the shared container and the context from
            // this screen's intent. It must exist before the text copy, the command binding and
            // the subscriptions below, which all read it.
            ViewModel = new TokenPaymentCreditCardRegisterConfirmViewModel(container.GetInstance<ITokenPaymentService>(), container.GetInstance<ITicketPurchaseService>(), GetFromIntent_TokenPaymentContext(Intent));

            Toolbar.SetNavigationIcon(Resource.Drawable.back_btn);
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            // Plain assignments read once: if the view model's texts change later, these rows keep
            // the old values.
            CreditCardNumberItem.SubText = ViewModel.CardNumberText;
            CardHolderNameItem.SubText = ViewModel.CardOwnerNameText;
            CreditCardExpireItem.SubText = ViewModel.ExpiryDateText;
            CreditCardPhoneNumberItem.SubText = ViewModel.CreditCardPhoneNumberText;

            // ReactiveUI runs the command on a tap and keeps the button enabled only while the
            // command can execute.
            this.BindCommand(ViewModel, vm => vm.PurchaseButtonClickCommand, v => v.PurchaseButton);

            // Both completion streams open the same complete screen with the pass info; only the
            // section-change stream passes ePurchaseType.SectionChange, and this one passes no
            // type.
            ViewModel.TransitionPurchaseCompleteStream.Subscribe(passInfo => ViewModel.ExecuteTransitTask(() =>
                StartActivity(TicketPurchaseCompleteActivity.GetTransitionIntent(this, passInfo))));
            ViewModel.TransitionSectionChangeCompleteStream.Subscribe(passInfo => ViewModel.ExecuteTransitTask(() =>
                StartActivity(TicketPurchaseCompleteActivity.GetTransitionIntent(this, passInfo, TicketPurchaseCompleteActivity.ePurchaseType.SectionChange))));
            // トークン化できなかったカードは、そのメッセージを出してこの画面に留まる
            ViewModel.TokenPaymentTokenizerErrorStream.Subscribe(result => new AlertDialog.Builder(this)
                .SetTitle(result.ErrorTitle)
                .SetMessage(result.ErrorMessage)
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.common_button_ok, (s, e) => { })
                .Show());
            // 3-D Secureの回復可能なエラーはこの画面でやり直し、回復できないエラーはトップからやり直す
            ViewModel.ThreeDSecureDialogErrorStream.Subscribe(resultType =>
            {
                // Only this result type acts here; every other type that reaches this stream is
                // ignored.
                if (resultType == CreditCardPaymentThreeDSecureWebViewResult.eResultType.UnrecoverableError)
                {
                    SplashActivity.Restart(this, true);
                }
            });
        }

        public static Intent GetTransitionIntent(Activity activity, TokenPaymentContext tokenPaymentContext)
        {
            var intent = new Intent(activity, typeof(TokenPaymentCreditCardRegisterConfirmActivity));
            // Serialized as JSON under the context's own extra name, which is the same key
            // GetFromIntent_TokenPaymentContext reads.
            intent.PutExtra(TokenPaymentContext.Intent_EXTRA_NAME, JsonConvert.SerializeObject(tokenPaymentContext));
            return intent;
        }

        private TokenPaymentContext GetFromIntent_TokenPaymentContext(Intent intent)
        {
            // A missing extra gives a null string, which Json.NET rejects with an exception, so
            // this screen must be started through GetTransitionIntent.
            return JsonConvert.DeserializeObject<TokenPaymentContext>(intent.GetStringExtra(TokenPaymentContext.Intent_EXTRA_NAME));
        }
    }
}
