/*
 * Collects credit card details for token payment. A TokenPaymentContext arrives as JSON in the
 * intent, the view model is built from it, and the six text fields are two-way bound to view-model
 * properties. Month and year are not typed: tapping those fields opens selector screens for a
 * result, and OnActivityResult writes the choice back into the field. Pressing Next runs
 * NextButtonClickCommand. The view model then drives this screen through streams: it shows an
 * error under a field, focuses an error label, clears all errors, or moves to the confirm screen
 * with a new context.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BRIVAREN.Models;
using Newtonsoft.Json;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using ReactiveUI;
using static NorsaRa.ViewModels.TokenPaymentCreditCardsRegisterViewModel;

namespace NorsaRa
{
    /// <summary>
    /// トークン決済で支払うクレジットカードの入力。入力はビューモデルに結び、次へで入力チェックを行って確認画面へ進む。
    /// 有効期限の月・年は選択画面で選ぶ。
    /// </summary>
    [Activity(Label = "TokenPaymentCreditCardRegisterActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TokenPaymentCreditCardRegisterActivity : BrivarenReactiveActivityBase<TokenPaymentCreditCardsRegisterViewModel>
    {
        /// <summary>
        /// Request codes tell OnActivityResult which selector has returned, so the two values must
        /// differ.
        /// </summary>
        private const int RequestCodeCardMonth = 5;
        private const int RequestCodeCardYear = 6;

        public Toolbar Toolbar { get; private set; }
        public TextView NextButton { get; private set; }
        public EditText CardNumberEdit { get; private set; }
        public EditText CardMonthEdit { get; private set; }
        public EditText CardYearEdit { get; private set; }
        public EditText CardSecurityCodeEdit { get; private set; }
        public EditText CardOwnerNameEdit { get; private set; }
        public EditText CreditCardPhoneNumberEdit { get; private set; }

        /// <summary>
        /// Maps each validation item type to the label under its field. The view model's error
        /// streams name items by these keys, and a key missing from this map throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<ValidateItemType, TextView> ValidationTexts_;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.TokenPaymentCreditCardRegister);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            NextButton = FindViewById<TextView>(Resource.Id.NextButton);
            CardNumberEdit = FindViewById<EditText>(Resource.Id.CardNumberEdit);
            CardMonthEdit = FindViewById<EditText>(Resource.Id.CardMonthEdit);
            CardYearEdit = FindViewById<EditText>(Resource.Id.CardYearEdit);
            CardSecurityCodeEdit = FindViewById<EditText>(Resource.Id.CardSecurityCodeEdit);
            CardOwnerNameEdit = FindViewById<EditText>(Resource.Id.CardHolderNameEdit);
            CreditCardPhoneNumberEdit = FindViewById<EditText>(Resource.Id.CreditCardPhoneNumberEdit);
            // Filled right after the views are found and before any stream subscription, because
            // the stream handlers index into this map.
            ValidationTexts_ = new Dictionary<ValidateItemType, TextView>
            {
                [ValidateItemType.CardNumber] = FindViewById<TextView>(Resource.Id.CardNumberValidationText),
                [ValidateItemType.CardMonth] = FindViewById<TextView>(Resource.Id.CardMonthValidationText),
                [ValidateItemType.CardYear] = FindViewById<TextView>(Resource.Id.CardYearValidationText),
                [ValidateItemType.CardSecurityCode] = FindViewById<TextView>(Resource.Id.CardSecurityCodeValidationText),
                [ValidateItemType.CardOwnerName] = FindViewById<TextView>(Resource.Id.CardHolderNameValidationText),
                [ValidateItemType.CreditCardPhoneNumber] = FindViewById<TextView>(Resource.Id.CreditCardPhoneNumberValidationText),
            };

            ViewModel = new TokenPaymentCreditCardsRegisterViewModel(GetFromIntent_TokenPaymentContext(Intent));

            Toolbar.SetNavigationIcon(Resource.Drawable.back_btn);
            Toolbar.NavigationOnClick += (sender, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            // Two-way bindings: typing updates the view model, and a view-model change rewrites
            // the field text.
            this.Bind(ViewModel, vm => vm.CardNumber, v => v.CardNumberEdit.Text);
            this.Bind(ViewModel, vm => vm.CardMonth, v => v.CardMonthEdit.Text);
            this.Bind(ViewModel, vm => vm.CardYear, v => v.CardYearEdit.Text);
            this.Bind(ViewModel, vm => vm.CardSecurityCode, v => v.CardSecurityCodeEdit.Text);
            this.Bind(ViewModel, vm => vm.CardOwnerName, v => v.CardOwnerNameEdit.Text);
            this.Bind(ViewModel, vm => vm.CreditCardPhoneNumber, v => v.CreditCardPhoneNumberEdit.Text);
            this.BindCommand(ViewModel, vm => vm.NextButtonClickCommand, v => v.NextButton);

            // The selectors are opened for a result, so the chosen value comes back through
            // OnActivityResult with the request code given here.
            CardMonthEdit.Click += (s, e) => ViewModel.ExecuteTransitTask(() =>
            {
                StartActivityForResult(new Intent(this, typeof(CreditCardMonthSelectActivity)), RequestCodeCardMonth);
                ActivityAnimationService.AnimateModal(this);
            });
            CardYearEdit.Click += (s, e) => ViewModel.ExecuteTransitTask(() =>
            {
                StartActivityForResult(new Intent(this, typeof(CreditCardYearSelectActivity)), RequestCodeCardYear);
                ActivityAnimationService.AnimateModal(this);
            });

            // Item1 picks the label and Item2 is its message. The label must be made visible,
            // because ClearValidationText_ leaves every label Gone.
            ViewModel.DispValidationErrorStream.Subscribe(error =>
            {
                var text = ValidationTexts_[error.Item1];
                text.Text = error.Item2;
                text.Visibility = ViewStates.Visible;
            });
            // Focus is requested on the item's error label, not on its input field.
            ViewModel.ScrollValidationErrorItemStream.Subscribe(itemType => ValidationTexts_[itemType].RequestFocus());
            ViewModel.ClearValidationTextStream.Subscribe(_ => ClearValidationText_());
            ViewModel.TransitionCreditCardRegisterConfirmStream.Subscribe(context => ViewModel.ExecuteTransitTask(() =>
                StartActivity(TokenPaymentCreditCardRegisterConfirmActivity.GetTransitionIntent(this, context))));

            // All labels start empty and Gone, whatever text the layout gives them.
            ClearValidationText_();
        }

        /// <summary>
        /// Resets every label in the map, so all six items are cleared in one call.
        /// </summary>
        private void ClearValidationText_()
        {
            foreach (var text in ValidationTexts_.Values)
            {
                text.Text = "";
                text.Visibility = ViewStates.Gone;
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // A cancelled selector or a missing intent gives null, and an empty choice is treated
            // the same way; in each of these cases the field keeps its old value. For example,
            // returning with Result.Canceled leaves CardMonthEdit unchanged.
            var selectItem = resultCode == Result.Ok ? data?.GetStringExtra("SELECT_ITEM") : null;
            if (string.IsNullOrEmpty(selectItem))
            {
                return;
            }
            // Writing the field text lets the two-way binding carry the choice to CardMonth or
            // CardYear. Any other request code is ignored.
            if (requestCode == RequestCodeCardMonth)
            {
                CardMonthEdit.Text = selectItem;
            }
            else if (requestCode == RequestCodeCardYear)
            {
                CardYearEdit.Text = selectItem;
            }
        }

        /// <summary>
        /// Uses TokenPaymentContext.Intent_EXTRA_NAME, which GetFromIntent_TokenPaymentContext
        /// reads back.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, TokenPaymentContext tokenPaymentContext)
        {
            var intent = new Intent(activity, typeof(TokenPaymentCreditCardRegisterActivity));
            intent.PutExtra(TokenPaymentContext.Intent_EXTRA_NAME, JsonConvert.SerializeObject(tokenPaymentContext));
            return intent;
        }

        private TokenPaymentContext GetFromIntent_TokenPaymentContext(Intent intent)
        {
            return JsonConvert.DeserializeObject<TokenPaymentContext>(intent.GetStringExtra(TokenPaymentContext.Intent_EXTRA_NAME));
        }
    }
}
