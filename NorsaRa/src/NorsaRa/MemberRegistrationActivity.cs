/*
 * Runs the member registration form. It finds every input, validation label and help control, then
 * builds a MemberRegistrationViewModel from a service taken from the DI container and a context
 * read back from the launching intent, and joins view and view model with ReactiveUI bindings.
 * Gender and secret question are picked on separate screens started for a result, and the picked
 * text is written into the edit fields so the bindings carry it back to the view model. The view
 * model drives the rest through observable streams: it shows, clears and scrolls to validation
 * messages and moves on to one of two completion screens. Callers open this screen through
 * GetTransitionIntent, which stores the context as JSON in an intent extra.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.ViewModels;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using ReactiveUI;
using ValidateItemType = BRIVAREN.ViewModels.MemberRegistrationViewModel.ValidateItemType;

namespace NorsaRa
{
    /// <summary>
    /// Locks the screen to portrait, so a rotation cannot recreate the activity and rebuild its
    /// bindings while the form is being filled in.
    /// </summary>
    [Activity(Label = "MemberRegistrationActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MemberRegistrationActivity : BrivarenReactiveActivityBase<MemberRegistrationViewModel>
    {
        /// <summary>
        /// Request codes tell results apart in OnActivityResult. They only need to differ from each
        /// other, because each is matched against the code passed to StartActivityForResult.
        /// </summary>
        private const int RequestCodeGender = 2;
        private const int RequestCodeSecretQuestion = 3;

        /// <summary>
        /// The views are public properties with private setters because the ReactiveUI Bind and
        /// BindCommand expressions below (v =&gt; v.NextButton and so on) read them from the view
        /// side. OnCreate assigns each one once, after SetContentView.
        /// </summary>
        public Toolbar Toolbar { get; private set; }
        public TextView NextButton { get; private set; }
        public ScrollView ScrollView { get; private set; }
        public TextView MailAddressText { get; private set; }
        public EditText PcMailAddressEdit { get; private set; }
        public PasswordEditText Password1Edit { get; private set; }
        public PasswordEditText Password2Edit { get; private set; }
        public EditText BrivarenNameEdit { get; private set; }
        public EditText FamillyNameEdit { get; private set; }
        public EditText GivenNameEdit { get; private set; }
        public EditText FamillyNameKanaEdit { get; private set; }
        public EditText GivenNameKanaEdit { get; private set; }
        public EditText BirthDayEdit { get; private set; }
        public EditText GenderEdit { get; private set; }
        public EditText PostalCodeEdit { get; private set; }
        public EditText PhoneNumberEdit { get; private set; }
        public EditText HomePhoneNumberEdit { get; private set; }
        public CheckBox MailDeliveryCheckbox { get; private set; }
        public EditText SecretQuestionEdit { get; private set; }
        public EditText SecretQuestionAnswerEdit { get; private set; }
        public RadioGroup RegistrationCreditCardRegistrationRadioGroup { get; private set; }
        public RadioButton RegistrationCreditCardRegistrationRadioButton { get; private set; }
        public RadioButton BrivarenMediaChangeRadioButton { get; private set; }
        public RadioButton BrivarenMediaNotChangeRadioButton { get; private set; }
        public ImageButton PasswordHelpButton { get; private set; }
        public ImageButton MailHelpButton { get; private set; }
        public ImageButton MigrationHelpButton { get; private set; }
        public Button MigrationInfoButton { get; private set; }
        public TextView PcMailAddressValidationText { get; private set; }
        public TextView Password1ValidationText { get; private set; }
        public TextView Password2ValidationText { get; private set; }
        public TextView BrivarenNameValidationText { get; private set; }
        public TextView FamillyNameValidationText { get; private set; }
        public TextView GivenNameValidationText { get; private set; }
        public TextView FamillyNameKanaValidationText { get; private set; }
        public TextView GivenNameKanaValidationText { get; private set; }
        public TextView BirthDayValidationText { get; private set; }
        public TextView GenderValidationText { get; private set; }
        public TextView PostalCodeValidationText { get; private set; }
        public TextView PhoneNumberValidationText { get; private set; }
        public TextView HomePhoneNumberValidationText { get; private set; }
        public TextView SecretQuestionValidationText { get; private set; }
        public TextView SecretQuestionAnswerValidationText { get; private set; }
        public TextView RegistrationCreditCardValidationText { get; private set; }
        public LinearLayout RegistrationCreditCardSection { get; private set; }
        public LinearLayout IdiMediaChangeLayout { get; private set; }

        /// <summary>
        /// Setup runs in a set order: inflate the layout, find the views, create the view model,
        /// then bind and subscribe. Each Bind call needs both the view property and ViewModel to be
        /// non-null when it runs, so this order cannot be reshuffled.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Must come before any FindViewById. Before the layout is inflated every lookup
            // returns null, and the bindings below would fail.
            SetContentView(Resource.Layout.activity_member_registration);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            NextButton = FindViewById<TextView>(Resource.Id.nextButton);
            ScrollView = FindViewById<ScrollView>(Resource.Id.scrollView);
            MailAddressText = FindViewById<TextView>(Resource.Id.mailAddressText);
            PcMailAddressEdit = FindViewById<EditText>(Resource.Id.pcMailAddressEdit);
            Password1Edit = FindViewById<PasswordEditText>(Resource.Id.password1Edit);
            Password2Edit = FindViewById<PasswordEditText>(Resource.Id.password2Edit);
            BrivarenNameEdit = FindViewById<EditText>(Resource.Id.brivarenNameEdit);
            FamillyNameEdit = FindViewById<EditText>(Resource.Id.famillyNameEdit);
            GivenNameEdit = FindViewById<EditText>(Resource.Id.givenNameEdit);
            FamillyNameKanaEdit = FindViewById<EditText>(Resource.Id.famillyNameKanaEdit);
            GivenNameKanaEdit = FindViewById<EditText>(Resource.Id.givenNameKanaEdit);
            BirthDayEdit = FindViewById<EditText>(Resource.Id.birthDayEdit);
            GenderEdit = FindViewById<EditText>(Resource.Id.genderEdit);
            PostalCodeEdit = FindViewById<EditText>(Resource.Id.postalCodeEdit);
            PhoneNumberEdit = FindViewById<EditText>(Resource.Id.phoneNumberEdit);
            HomePhoneNumberEdit = FindViewById<EditText>(Resource.Id.homePhoneNumberEdit);
            MailDeliveryCheckbox = FindViewById<CheckBox>(Resource.Id.mailDeliveryCheckbox);
            SecretQuestionEdit = FindViewById<EditText>(Resource.Id.secretQuestionEdit);
            SecretQuestionAnswerEdit = FindViewById<EditText>(Resource.Id.secretQuestionAnswerEdit);
            RegistrationCreditCardRegistrationRadioGroup = FindViewById<RadioGroup>(Resource.Id.registrationCreditCardRegistrationRadioGroup);
            RegistrationCreditCardRegistrationRadioButton = FindViewById<RadioButton>(Resource.Id.registrationCreditCardRegistrationRadioButton);
            BrivarenMediaChangeRadioButton = FindViewById<RadioButton>(Resource.Id.brivarenMediaChangeRadioButton);
            BrivarenMediaNotChangeRadioButton = FindViewById<RadioButton>(Resource.Id.brivarenMediaNotChangeRadioButton);
            PasswordHelpButton = FindViewById<ImageButton>(Resource.Id.passwordHelpButton);
            MailHelpButton = FindViewById<ImageButton>(Resource.Id.mailHelpButton);
            MigrationHelpButton = FindViewById<ImageButton>(Resource.Id.migrationHelpButton);
            MigrationInfoButton = FindViewById<Button>(Resource.Id.migrationInfoButton);
            PcMailAddressValidationText = FindViewById<TextView>(Resource.Id.pcMailAddressValidationText);
            Password1ValidationText = FindViewById<TextView>(Resource.Id.password1ValidationText);
            Password2ValidationText = FindViewById<TextView>(Resource.Id.password2ValidationText);
            BrivarenNameValidationText = FindViewById<TextView>(Resource.Id.brivarenNameValidationText);
            FamillyNameValidationText = FindViewById<TextView>(Resource.Id.famillyNameValidationText);
            GivenNameValidationText = FindViewById<TextView>(Resource.Id.givenNameValidationText);
            FamillyNameKanaValidationText = FindViewById<TextView>(Resource.Id.famillyNameKanaValidationText);
            GivenNameKanaValidationText = FindViewById<TextView>(Resource.Id.givenNameKanaValidationText);
            BirthDayValidationText = FindViewById<TextView>(Resource.Id.birthDayValidationText);
            GenderValidationText = FindViewById<TextView>(Resource.Id.genderValidationText);
            PostalCodeValidationText = FindViewById<TextView>(Resource.Id.postalCodeValidationText);
            PhoneNumberValidationText = FindViewById<TextView>(Resource.Id.phoneNumberValidationText);
            HomePhoneNumberValidationText = FindViewById<TextView>(Resource.Id.homePhoneNumberValidationText);
            SecretQuestionValidationText = FindViewById<TextView>(Resource.Id.secretQuestionValidationText);
            SecretQuestionAnswerValidationText = FindViewById<TextView>(Resource.Id.secretQuestionAnswerValidationText);
            RegistrationCreditCardValidationText = FindViewById<TextView>(Resource.Id.registrationCreditCardValidationText);
            RegistrationCreditCardSection = FindViewById<LinearLayout>(Resource.Id.registrationCreditCardSection);
            IdiMediaChangeLayout = FindViewById<LinearLayout>(Resource.Id.idiMediaChangeLayout);

            // The service is resolved from the DI container rather than created here, so the view
            // model gets the registered implementation of IMemberRegistrationService.
            var service = BRIVARENStandardDIContainer.Container.GetInstance<IMemberRegistrationService>();
            // If the launching intent carries no context extra, this is null and the view model is
            // built with a null context.
            var context = GetFromIntent_MemberRegistrationContext(Intent);
            ViewModel = new MemberRegistrationViewModel(service, context);

            Toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_prev);
            // The back arrow goes through the overridden Finish, so it restarts the splash screen
            // rather than simply closing this activity.
            Toolbar.NavigationOnClick += (sender, e) => Finish();
            Toolbar.SetTitleTextColor(Android.Graphics.Color.White);

            // Tapping NextButton runs NextButtonClickCommand. Any validation or navigation after
            // that comes back through the streams subscribed further down.
            this.BindCommand(ViewModel, vm => vm.NextButtonClickCommand, v => v.NextButton, "Click");

            // Each Bind is two-way between a MemberRegistrationInfo property and a view property.
            // Text typed by the user flows into the view model, and values set on the view model
            // appear in the fields.
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.MailAddress, v => v.MailAddressText.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.PcMailAddress, v => v.PcMailAddressEdit.Text);
            // The password controls are composite PasswordEditText views, so the binding targets
            // their inner PasswordEdit rather than the outer control.
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.Password1, v => v.Password1Edit.PasswordEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.Password2, v => v.Password2Edit.PasswordEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.BrivarenName, v => v.BrivarenNameEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.FamillyName, v => v.FamillyNameEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.GivenName, v => v.GivenNameEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.FamillyNameKana, v => v.FamillyNameKanaEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.GivenNameKana, v => v.GivenNameKanaEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.BirthDayString, v => v.BirthDayEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.Gender, v => v.GenderEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.MailDelivery, v => v.MailDeliveryCheckbox.Checked);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.PostalCode, v => v.PostalCodeEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.PhoneNumber, v => v.PhoneNumberEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.HomePhoneNumber, v => v.HomePhoneNumberEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.SecretQuestion, v => v.SecretQuestionEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.SecretQuestionAnswer, v => v.SecretQuestionAnswerEdit.Text);
            // Only the "register" radio button is bound, so RegistrationCreditCard is true exactly
            // when that button is checked.
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.RegistrationCreditCard, v => v.RegistrationCreditCardRegistrationRadioButton.Checked);
            // Only the "change" media button is bound. The "not change" button sets
            // BrivarenMediaChange to false indirectly, by unchecking its partner.
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.BrivarenMediaChange, v => v.BrivarenMediaChangeRadioButton.Checked);

            // Any change in the group sets the flag, whichever button was picked. Nothing here
            // ever resets it to false, so it records that the user made some choice.
            RegistrationCreditCardRegistrationRadioGroup.CheckedChange += (sender, e) =>
            {
                ViewModel.IsCreditCardRegistrationSelected = true;
            };

            // The gender field opens a picker instead of taking typed text. The result comes back
            // in OnActivityResult with RequestCodeGender.
            GenderEdit.Click += (sender, e) =>
            {
                // The start of the picker is wrapped in the view model's ExecuteTransitTask, the
                // same wrapper used for every other screen change it drives.
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(GenderSelectionActivity));
                    StartActivityForResult(intent, RequestCodeGender);
                    ActivityAnimationService.AnimateModal(this);
                });
            };

            // Works like the gender field: the question is picked on SecretQuestionActivity and
            // comes back with RequestCodeSecretQuestion.
            SecretQuestionEdit.Click += (sender, e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(SecretQuestionActivity));
                    StartActivityForResult(intent, RequestCodeSecretQuestion);
                    ActivityAnimationService.AnimateModal(this);
                });
            };

            // Media-change registrations go to a different completion screen. The default intent
            // is built first and only replaced when BrivarenMediaChange is true.
            ViewModel.TransitionMemberRegistrationCompleteStream.Subscribe(_ =>
            {
                // The context is read when the stream fires, not when the subscription is made, so
                // it reflects the form's values at the moment of transition.
                ViewModel.ExecuteTransitTask(() =>
                {
                    var registrationContext = ViewModel.GetMemberRegistrationContext();
                    var intent = MemberRegistrationCompleteActivity.GetTransitionIntent(this, registrationContext);
                    if (registrationContext.BrivarenMediaChange)
                    {
                        intent = IdiMediaChangeCompleteActivity.GetTransitionIntent(this, registrationContext);
                    }
                    StartActivity(intent);
                });
            });

            // Each event is a pair of item type and message text. DispValidateMessage_ puts the
            // text in that item's label and makes the label visible.
            ViewModel.DispValidationErrorStream.Subscribe(validateError =>
            {
                DispValidateMessage_(validateError.Item1, validateError.Item2);
            });

            // Scrolls to the field behind a failed item and gives it focus, so the user lands on
            // the first problem the view model reports.
            ViewModel.ScrollValidationErrorItemStream.Subscribe(type =>
            {
                ScrollValidateItem_(type);
            });

            // The view model fires this before a new validation pass, so old messages are hidden
            // before new ones appear.
            ViewModel.ClearValidationTextStream.Subscribe(_ =>
            {
                ClearValidationText_();
            });

            PasswordHelpButton.Click += (s, e) =>
            {
                // The password help dialog has an empty title; only the other two help buttons set
                // one.
                string title = "";
                string message = GetString(Resource.String.field_guidance_password);
                ShowHelpDialog(title, message);
            };

            MailHelpButton.Click += (s, e) =>
            {
                string title = GetString(Resource.String.page_explanation_pc_address);
                string message = GetString(Resource.String.field_guidance_pc_mail_address);
                ShowHelpDialog(title, message);
            };

            MigrationHelpButton.Click += (s, e) =>
            {
                string title = GetString(Resource.String.page_explanation_migration);
                string message = GetString(Resource.String.field_guidance_migration);
                ShowHelpDialog(title, message);
            };

            // Opens an information screen with a modal animation. It is not started for a result,
            // so nothing from it returns to this form.
            MigrationInfoButton.Click += (s, e) =>
            {
                var intent = new Intent(this, typeof(MemberRegistrationCantMigrationActivity));
                StartActivity(intent);
                ActivityAnimationService.AnimateModal(this);
            };

            // Runs after every binding is in place, so the changes Init makes reach the view model
            // through those bindings.
            Init();
        }

        private void Init()
        {
            // Starts with every validation label empty and hidden (Gone), so none takes layout
            // space until a message is shown.
            ClearValidationText_();
            // Sets the default media option to "not change". This happens after the bindings in
            // OnCreate, so the two-way binding on BrivarenMediaChangeRadioButton should pick up
            // the resulting unchecked state.
            BrivarenMediaNotChangeRadioButton.Checked = true;
        }

        /// <summary>
        /// Only passes through to the base class; no per-resume state is refreshed here.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // A cancelled or failed picker leaves the fields untouched, so the earlier choice
            // stays.
            if (resultCode != Result.Ok)
            {
                return;
            }

            switch (requestCode)
            {
                case RequestCodeGender:
                    // A null or empty extra is ignored, keeping the earlier value. A non-empty
                    // value is set on the EditText, and the two-way binding then copies it into
                    // MemberRegistrationInfo.Gender.
                    string gender = data.GetStringExtra("SELECT_GENDER");
                    if (!string.IsNullOrEmpty(gender))
                    {
                        GenderEdit.Text = gender;
                    }
                    break;
                case RequestCodeSecretQuestion:
                    // The secret-question screen returns its choice under the key "SELECT_ITEM",
                    // which differs from the gender picker's key.
                    string question = data.GetStringExtra("SELECT_ITEM");
                    if (!string.IsNullOrEmpty(question))
                    {
                        SecretQuestionEdit.Text = question;
                    }
                    break;
            }
        }

        /// <summary>
        /// The dialog cannot be dismissed by tapping outside or pressing back, so only OK closes
        /// it. The empty OK handler relies on the dialog closing itself when a button is pressed.
        /// </summary>
        private void ShowHelpDialog(string title, string dialogText)
        {
            new AlertDialog.Builder(this)
                .SetTitle(title)
                .SetMessage(dialogText)
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.dialog_ok_button, (s1, e1) => { })
                .Show();
        }

        /// <summary>
        /// Does not call base.Finish. Every path that finishes this activity, the toolbar back
        /// arrow included, instead hands off to SplashActivity.Restart with false.
        /// </summary>
        public override void Finish()
        {
            SplashActivity.Restart(this, false);
        }

        /// <summary>
        /// Pairs each enum value, in Enum.GetValues order, with the control at the same index, then
        /// keeps only the pairs whose type matches and whose control is not null. For example, the
        /// tenth value pairs with GenderEdit and the eleventh with null, so a request for the
        /// eleventh does nothing. Zip stops at the shorter list, so extra enum values or extra
        /// controls are silently left out.
        /// </summary>
        private void ScrollValidateItem_(ValidateItemType itemType)
        {
            var itemTypes = Enum.GetValues(typeof(ValidateItemType)).OfType<ValidateItemType>();
            // The order must follow the enum's value order exactly. The credit-card item has no
            // edit field, so its validation label stands in as the scroll target.
            View[] controls = new View[]
            {
                PcMailAddressEdit, Password1Edit, Password2Edit, BrivarenNameEdit, FamillyNameEdit, GivenNameEdit,
                FamillyNameKanaEdit, GivenNameKanaEdit, BirthDayEdit, GenderEdit, null, PostalCodeEdit,
                PhoneNumberEdit, HomePhoneNumberEdit, SecretQuestionEdit, SecretQuestionAnswerEdit,
                RegistrationCreditCardValidationText, null
            };

            itemTypes.ToList()
                .Zip(controls, (type, control) => (Type: type, Control: control))
                .Where(pair => pair.Control != null && pair.Type == itemType)
                .Select(pair => pair.Control)
                .ToList()
                .ForEach(control =>
                {
                    // GetX and GetY are the control's position within its direct parent, cast to
                    // int for ScrollTo. RequestFocus then moves focus to the control.
                    ScrollView.ScrollTo((int)control.GetX(), (int)control.GetY());
                    control.RequestFocus();
                });
        }

        /// <summary>
        /// Uses the same index pairing as ScrollValidateItem_, but over the validation labels. The
        /// "is TextView" test also drops the null entries, so item types without a label show
        /// nothing.
        /// </summary>
        private void DispValidateMessage_(ValidateItemType itemType, string message)
        {
            var itemTypes = Enum.GetValues(typeof(ValidateItemType)).OfType<ValidateItemType>();
            // The null entries sit at the same positions as in ScrollValidateItem_, so one enum
            // index refers to the matching field and label in both arrays.
            View[] controls = new View[]
            {
                PcMailAddressValidationText, Password1ValidationText, Password2ValidationText, BrivarenNameValidationText,
                FamillyNameValidationText, GivenNameValidationText, FamillyNameKanaValidationText,
                GivenNameKanaValidationText, BirthDayValidationText, GenderValidationText, null,
                PostalCodeValidationText, PhoneNumberValidationText, HomePhoneNumberValidationText,
                SecretQuestionValidationText, SecretQuestionAnswerValidationText, RegistrationCreditCardValidationText, null
            };

            itemTypes.ToList()
                .Zip(controls, (type, control) => (Type: type, Control: control))
                .Where(pair => pair.Control is TextView && pair.Type == itemType)
                .Select(pair => pair.Control as TextView)
                .ToList()
                .ForEach(control =>
                {
                    control.Text = message;
                    control.Visibility = ViewStates.Visible;
                });
        }

        private void ClearValidationText_()
        {
            // Repeats DispValidateMessage_'s label list. OfType<TextView> removes the nulls, so
            // every real label is cleared and hidden whatever the enum order.
            new View[]
            {
                PcMailAddressValidationText, Password1ValidationText, Password2ValidationText, BrivarenNameValidationText,
                FamillyNameValidationText, GivenNameValidationText, FamillyNameKanaValidationText,
                GivenNameKanaValidationText, BirthDayValidationText, GenderValidationText, null,
                PostalCodeValidationText, PhoneNumberValidationText, HomePhoneNumberValidationText,
                SecretQuestionValidationText, SecretQuestionAnswerValidationText, RegistrationCreditCardValidationText, null
            }
                .OfType<TextView>()
                .ToList()
                .ForEach(control =>
                {
                    control.Text = "";
                    control.Visibility = ViewStates.Gone;
                });
        }

        /// <summary>
        /// Caller-side entry point. The context goes across as a JSON string because an intent
        /// extra cannot carry the object itself; GetFromIntent_MemberRegistrationContext reads it
        /// back under the same extra name.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, MemberRegistrationContext memberRegistrationContext)
        {
            var intent = new Intent(activity, typeof(MemberRegistrationActivity));
            string json = JsonConvert.SerializeObject(memberRegistrationContext);
            intent.PutExtra(MemberRegistrationContext.Intent_EXTRA_NAME, json);
            return intent;
        }

        private MemberRegistrationContext GetFromIntent_MemberRegistrationContext(Intent intent)
        {
            string json = intent.GetStringExtra(MemberRegistrationContext.Intent_EXTRA_NAME);
            // A missing extra returns null instead of calling the deserializer, and that null is
            // passed on to the view model.
            if (json == null)
            {
                return null;
            }
            return JsonConvert.DeserializeObject<MemberRegistrationContext>(json);
        }

        /// <summary>
        /// Public parameterless constructor, the form Android uses to create the activity from its
        /// manifest entry. All setup is done in OnCreate instead.
        /// </summary>
        public MemberRegistrationActivity()
        {
        }
    }
}
