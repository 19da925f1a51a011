/*
 * Collects a credit card's number, holder name, expiry month and year, security code and usage
 * text, two-way binding each edit field to a CreditCardsRegisterViewModel built from a
 * registration context carried as JSON in the launching intent. Month and year are chosen in
 * separate selection screens, and their results are written back into the edit fields, from where
 * the bindings push them to the view model. The view model drives the rest through streams:
 * opening the confirm screen, showing one field's validation message, scrolling to a field, or
 * hiding all messages. Field-specific helpers pair ValidateItemType values with fixed view arrays
 * by position, so the enum order and the array order must agree.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Android.Views;
using Android.App;
using NorsaRa.ViewModels;
using ReactiveUI;
using BRIVAREN.Models;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Newtonsoft.Json;
using NorsaRa.Component;
using NorsaRa.Constants;
using NorsaRa.Services;
using System;
using System.Reactive.Disposables;
using System.Collections.Generic;
using System.Linq;

namespace NorsaRa
{
    [Activity(Label = "CreditCardRegisterActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class CreditCardRegisterActivity : ViewBase.BrivarenReactiveActivityBase<CreditCardsRegisterViewModel>
    {
        public Toolbar Toolbar { get; private set; }

        public TextView NextButton { get; private set; }

        public ScrollView ScrollView { get; private set; }

        public SingleLineListItem CreditCardHelpButton { get; set; }

        public TextView CreditCardNoticeText { get; set; }

        public EditText CardNumberEdit { get; private set; }

        public ImageButton CreditCardInputHelpButton { get; private set; }

        public EditText CardHolderNameEdit { get; private set; }

        public EditText CardMonthEdit { get; private set; }

        public EditText CardYearEdit { get; private set; }

        public EditText CardSecurityCodeEdit { get; private set; }

        public EditText UsageEdit { get; private set; }

        public TextView CardNumberValidationText { get; private set; }

        public TextView CardHolderNameValidationText { get; private set; }

        public TextView CardMonthValidationText { get; private set; }

        public TextView CardYearValidationText { get; private set; }

        public TextView CardSecurityCodeValidationText { get; private set; }

        public TextView UsageValidationText { get; private set; }

        /// <summary>
        /// Every view is looked up right after SetContentView and before any binding or handler,
        /// because those lambdas dereference these properties; the final ClearValidationText_ call
        /// hides all messages before the first validation runs.
        /// </summary>
        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.CreditCardRegister);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);

            NextButton = FindViewById<TextView>(Resource.Id.NextButton);

            ScrollView = FindViewById<ScrollView>(Resource.Id.ScrollView);

            CreditCardHelpButton = FindViewById<SingleLineListItem>(Resource.Id.CreditCardHelpButton);

            CreditCardNoticeText = FindViewById<TextView>(Resource.Id.CreditCardNoticeText);

            CardNumberEdit = FindViewById<EditText>(Resource.Id.CardNumberEdit);

            CardHolderNameEdit = FindViewById<EditText>(Resource.Id.CardHolderNameEdit);

            CreditCardInputHelpButton = FindViewById<ImageButton>(Resource.Id.CreditCardInputHelpButton);

            CardMonthEdit = FindViewById<EditText>(Resource.Id.CardMonthEdit);

            CardYearEdit = FindViewById<EditText>(Resource.Id.CardYearEdit);

            CardSecurityCodeEdit = FindViewById<EditText>(Resource.Id.CardSecurityCodeEdit);

            UsageEdit = FindViewById<EditText>(Resource.Id.UsageEdit);

            CardNumberValidationText = FindViewById<TextView>(Resource.Id.CardNumberValidationText);

            CardHolderNameValidationText = FindViewById<TextView>(Resource.Id.CardHolderNameValidationText);

            CardMonthValidationText = FindViewById<TextView>(Resource.Id.CardMonthValidationText);

            CardYearValidationText = FindViewById<TextView>(Resource.Id.CardYearValidationText);

            CardSecurityCodeValidationText = FindViewById<TextView>(Resource.Id.CardSecurityCodeValidationText);

            UsageValidationText = FindViewById<TextView>(Resource.Id.UsageValidationText);

            Toolbar.SetNavigationIcon(Resource.Drawable.back_btn);
            // Back navigation goes through the overridden Finish below, so a member-registration
            // flow returns to the main screen instead of just closing this one.
            Toolbar.NavigationOnClick += (sender, e) =>
            {
                Finish();
            };

            Toolbar.SetTitleTextColor(Color.White);

            SpannableString content =
                new SpannableString(
                    CreditCardNoticeText.Text);
            // Underlines the notice's entire text, from index 0 to its length with no span flags;
            // assigning TextFormatted keeps the same characters and adds only the underline.
            content.SetSpan(
                new UnderlineSpan(),
                0,
                CreditCardNoticeText.Text.Length,
                0);

            CreditCardNoticeText.TextFormatted = content;

            var container = BRIVAREN.Dependency.BRIVARENStandardDIContainer.Container;

            // The view model is created before the Bind calls because each binding attaches to the
            // ViewModel instance current at that moment.
            ViewModel = new CreditCardsRegisterViewModel(GetFromIntent_CreditCardRegistrationContext(Intent));
            // These bindings are two-way, so a text change made in code, such as the month or year
            // set in OnActivityResult, reaches the view model just as typing does.
            this.Bind(ViewModel, vm => vm.CardNumber, v => v.CardNumberEdit.Text);
            this.Bind(ViewModel, vm => vm.CardHolderName, v => v.CardHolderNameEdit.Text);
            this.Bind(ViewModel, vm => vm.CardMonth, v => v.CardMonthEdit.Text);
            this.Bind(ViewModel, vm => vm.CardYear, v => v.CardYearEdit.Text);
            this.Bind(ViewModel, vm => vm.CardSecurityCode, v => v.CardSecurityCodeEdit.Text);
            this.Bind(ViewModel, vm => vm.Usage, v => v.UsageEdit.Text);

            // ReactiveUI runs the command on each button click and also ties the button's enabled
            // state to the command's CanExecute.
            this.BindCommand(ViewModel, vm => vm.NextButtonClickCommand, v => v.NextButton);

            CreditCardInputHelpButton.Click += (s, e) =>
            {
                ShowCreditCardInputHelpDialog_();
            };

            // Tapping the year field opens the year selector for a result; its request code is the
            // one OnActivityResult matches to fill this field.
            CardYearEdit.Click += (sender, e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(CreditCardYearSelectActivity));
                    StartActivityForResult(intent, (int)ActivityRequestCode.CreditCardYearSelectActivity);

                    ActivityAnimationService.AnimateModal(this);
                });
            };

            CardMonthEdit.Click += (sender, e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(CreditCardMonthSelectActivity));
                     StartActivityForResult(intent, (int)ActivityRequestCode.CreditCardMonthSelectActivity);

                    ActivityAnimationService.AnimateModal(this);
                });
            };

            // The help row opens an external browser, but only after the user confirms in the
            // dialog that LaunchBrowser_ shows.
            CreditCardHelpButton.Click += (s, e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    LaunchBrowser_("https://www.transitcard.example/mp/and/start/add-card/#cardlist");
                });
            };

            // Each context emitted by the view model is passed unchanged to the confirm screen's
            // intent builder, which starts that screen.
            ViewModel.TransitionCreditCardRegisterConfirmStream
                .Subscribe(crContext =>
                {
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        var intent = CreditCardRegisterConfirmActivity.GetTransitionIntent(this, crContext);
                        StartActivity(intent);
                    });
                });

            // Item1 names the field whose message should be shown, and Item2 is the message text.
            ViewModel.DispValidationErrorStream
                .Subscribe(validateError =>
                {
                    DispValidateMessage_(validateError.Item1, validateError.Item2);
                });

            ViewModel.ScrollValidationErrorItemStream
                .Subscribe(type =>
                {
                    ScrollValidateItem_(type);
                });

            ViewModel.ClearValidationTextStream
                .Subscribe(_ =>
                {
                    ClearValidationText_();
                });

            ClearValidationText_();
        }

        /// <summary>
        /// The dialog cannot be dismissed by tapping outside it; only OK starts an ACTION_VIEW
        /// intent for the given address, and Cancel only closes the dialog.
        /// </summary>
        private void LaunchBrowser_(string url)
        {
            var builder = new Android.App.AlertDialog.Builder(this);

            LayoutInflater.From(this).Inflate(Resource.Layout.Empty, null);
            builder.SetTitle(Resource.String.LaunchBrowser).
                     SetMessage(Resource.String.LaunchBrowserMsg).
                     SetCancelable(false).
                     SetPositiveButton(Resource.String.ok, (s1, e1)=>
                     {
                         var uri = Android.Net.Uri.Parse(url);
                         var intent = new Intent(Intent.ActionView, uri);
                         StartActivity(intent);
                     }).
                     SetNegativeButton(Resource.String.cancel, (sender, e) =>
                     {
                     });
            builder.Show();
        }

        /// <summary>
        /// An informational dialog with a resource title and message; its only button, Close,
        /// simply dismisses it.
        /// </summary>
        private void ShowCreditCardInputHelpDialog_() 
        {
            var builder = new Android.App.AlertDialog.Builder(this);

            var inflater = LayoutInflater.From(this);
            var title = GetString(Resource.String.CreditCardInputHelpTitle);
            var message = GetString(Resource.String.CreditCardInputHelpMsg);

            inflater.Inflate(Resource.Layout.Empty, null);
            builder.SetTitle(title).
                     SetMessage(message).
                     SetCancelable(false).
                     SetPositiveButton(GetString(Resource.String.Close), (s1, e1) =>
                     {
                     });
            builder.Show();
        }

        /// <summary>
        /// Only OK results are handled, so a cancelled selection leaves the field as it was. Both
        /// selectors return their choice in the "SELECT_ITEM" extra, and a null or empty value is
        /// ignored rather than clearing the field.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent? data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (resultCode == Result.Ok)
            {
                if (requestCode == (int)ActivityRequestCode.CreditCardMonthSelectActivity)
                {
                    var selectItem = data.GetStringExtra("SELECT_ITEM");
                    if (!string.IsNullOrEmpty(selectItem))
                    {
                        CardMonthEdit.Text = selectItem;
                    }
                }
                else if (requestCode == (int)ActivityRequestCode.CreditCardYearSelectActivity)
                {
                    var selectItem = data.GetStringExtra("SELECT_ITEM");
                    if (!string.IsNullOrEmpty(selectItem))
                    {
                        CardYearEdit.Text = selectItem;
                    }
                }

            }
        }

        /// <summary>
        /// The registration context is read again from the intent. When IsMemberRegistration is
        /// true, the main screen is started with ClearTask and NewTask, which replaces the whole
        /// task, this screen included, and passes isNeedReload set to true. base.Finish is not
        /// called on that path.
        /// </summary>
        public override void Finish()
        {
            // The null-conditional covers a deserialized context of null, which is then treated as
            // not being a member registration.
            var isMemberRegistration = GetFromIntent_CreditCardRegistrationContext(Intent)?.IsMemberRegistration == true;
            if (isMemberRegistration)
            {
                var intent = new Intent(this, typeof(MainActivity));
                intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                intent.PutExtra("isNeedReload", true);

                StartActivity(intent);

                ActivityAnimationService.AnimateGoTop(this);
            }
            else
            {
                base.Finish();
            }
        }

        /// <summary>
        /// Enum.GetValues returns the values sorted by their underlying numbers, and Zip pairs them
        /// by index with the edit fields, stopping at the shorter sequence. For example, the third
        /// value pairs with CardMonthEdit. Views missing from the layout (null) are skipped.
        /// </summary>
        private void ScrollValidateItem_(CreditCardsRegisterViewModel.ValidateItemType itemType)
        {
            IEnumerable<CreditCardsRegisterViewModel.ValidateItemType> types =
                    Enum.GetValues(typeof(CreditCardsRegisterViewModel.ValidateItemType)).OfType<CreditCardsRegisterViewModel.ValidateItemType>();

            View[] views = new View[]
            {
                CardNumberEdit,
                CardHolderNameEdit,
                CardMonthEdit,
                CardYearEdit,
                CardSecurityCodeEdit,
                UsageEdit
            };

            types
                .Zip(views, (i, c) => (Item1: i, Item2: c))
                .Where(pair => pair.Item2 != null && pair.Item1 == itemType)
                .Select(pair => pair.Item2)
                .ToList()
                .ForEach(control =>
                {
                    // GetX and GetY are the field's position relative to its own parent, and they
                    // are used here as the scroll target. Requesting focus then moves the cursor
                    // to that field.
                    ScrollView.ScrollTo((int)control.GetX(), (int)control.GetY());
                    control.RequestFocus();
                });
        }

        /// <summary>
        /// Only the matching field's message is set and shown. Messages of other fields keep their
        /// current state until ClearValidationText_ hides them.
        /// </summary>
        private void DispValidateMessage_(CreditCardsRegisterViewModel.ValidateItemType itemType, string message)
        {
            IEnumerable<CreditCardsRegisterViewModel.ValidateItemType> types =
                    Enum.GetValues(typeof(CreditCardsRegisterViewModel.ValidateItemType)).OfType<CreditCardsRegisterViewModel.ValidateItemType>();

            View[] views = new View[]
            {
                CardNumberValidationText,
                CardHolderNameValidationText,
                CardMonthValidationText,
                CardYearValidationText,
                CardSecurityCodeValidationText,
                UsageValidationText
            };

            // The `is TextView` test also excludes null entries, so a message view missing from
            // the layout is skipped rather than dereferenced.
            types
                .Zip(views, (i, c) => (Item1: i, Item2: c))
                .Where(pair => pair.Item2 is TextView && pair.Item1 == itemType)
                .Select(pair => pair.Item2 as TextView)
                .ToList()
                .ForEach(control =>
                {
                    control.Text = message;
                    control.Visibility = ViewStates.Visible;
                });
        }

        /// <summary>
        /// Messages are blanked and set to Gone rather than Invisible, so hidden messages take no
        /// space in the layout.
        /// </summary>
        private void ClearValidationText_()
        {
            View[] views = new View[]
            {
                CardNumberValidationText,
                CardHolderNameValidationText,
                CardMonthValidationText,
                CardYearValidationText,
                CardSecurityCodeValidationText,
                UsageValidationText
            };

            views
                .OfType<TextView>()
                .ToList()
                .ForEach(control =>
                {
                    control.Text = "";
                    control.Visibility = ViewStates.Gone;
                });
        }

        /// <summary>
        /// The context is sent as a JSON string under the context class's extra name.
        /// GetFromIntent_CreditCardRegistrationContext reads it back under the same key, so both
        /// sides must keep using that key and a JSON-compatible shape.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, CreditCardRegistrationContext creditCardRegistrationContext, bool backToTop = false)
        {
            var intent = new Intent(activity, typeof(CreditCardRegisterActivity));

            var jsonString = JsonConvert.SerializeObject(creditCardRegistrationContext);
            intent.PutExtra(CreditCardRegistrationContext.Intent_EXTRA_NAME, jsonString);

            return intent;
        }

        /// <summary>
        /// When the intent has no context extra, a fresh context in Normal registration mode is
        /// returned. Otherwise the JSON is deserialized, and a JSON text of "null" yields null.
        /// </summary>
        private CreditCardRegistrationContext? GetFromIntent_CreditCardRegistrationContext(Intent intent)
        {
            string? jsonText = intent.GetStringExtra(CreditCardRegistrationContext.Intent_EXTRA_NAME);
            if (jsonText == null)
            {
                return new CreditCardRegistrationContext()
                {
                    RegistrationMode = CreditCardRegistrationContext.eRegistrationMode.Normal
                };
            }

            return JsonConvert.DeserializeObject<CreditCardRegistrationContext>(jsonText);
        }
    }
}
