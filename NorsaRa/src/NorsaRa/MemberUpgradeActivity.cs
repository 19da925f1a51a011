/*
 * Drives the member upgrade form screen. It looks up its views and builds a MemberUpgradeViewModel
 * from a registration context that arrives as JSON in the launching Intent, then keeps the form
 * fields in two-way sync with the ViewModel's MemberRegistrationInfo. The ViewModel answers
 * through observable streams: these switch the input mode, show or clear per-field validation
 * messages, scroll to the failing field and trigger the move to the completion screen. Gender and
 * secret question are picked on separate screens, and their results come back through
 * OnActivityResult into the bound fields. The three validation helpers map ValidateItemType values
 * to views by position, so their arrays must follow the enum's order.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

using BRIVAREN;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.ViewModels;

using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.Component;
using NorsaRa.Constants;
using Android.Content;
using Newtonsoft.Json;
using ReactiveUI;


namespace NorsaRa
{
    /// <summary>
    /// The screen is locked to portrait and is entered through GetTransitionIntent, which stores
    /// the serialized context that OnCreate reads back.
    /// </summary>
    [Activity(Label = "MemberUpgradeActivity",ScreenOrientation  = ScreenOrientation.Portrait)]
    public class MemberUpgradeActivity : BrivarenReactiveActivityBase<MemberUpgradeViewModel>
    {
        /// <summary>
        /// These view references are filled once in OnCreate and read by the bindings and helpers
        /// below, so they stay null until SetContentView and the lookups have run.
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
        /// <summary>
        /// Each ValidationText view sits with its input and stays hidden until DispValidateMessage_
        /// shows a message for the matching ValidateItemType.
        /// </summary>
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
        public LinearLayout RegistrationCreditCardSection { get; private set; }
        public TextView RegistrationCreditCardValidationText { get; private set; }

        public ImageButton PasswordHelpButton { get; private set; }
        public ImageButton MailHelpButton { get; private set; }
        public ImageButton MigrationHelpButton { get; private set; }
        public LinearLayout GenderSelectLayout { get; private set; }
        /// <summary>
        /// Set on the first OnResume so that LoadDisplayInfoAsync runs once per activity instance
        /// and not on every return from the gender or secret question screens.
        /// </summary>
        private bool DisplayInfoLoaded;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The layout must be set before the FindViewById calls below, otherwise every lookup
            // returns null.
            SetContentView(Resource.Layout.MemberUpgrade);
            Toolbar = FindViewById<Toolbar>(Resource.Id.toolBarMemberUpgrade);
            NextButton = FindViewById<TextView>(Resource.Id.registrationNextButton);
            ScrollView = FindViewById<ScrollView>(Resource.Id.memberUpgradeScroll);

            MailAddressText = FindViewById<TextView>(Resource.Id.memberUpgradeMailAddressText);
            PcMailAddressEdit = FindViewById<EditText>(Resource.Id.memberUpgradePcMailAddressEdit);
            Password1Edit = FindViewById<PasswordEditText>(Resource.Id.memberUpgradePassword1Edit);
            Password2Edit = FindViewById<PasswordEditText>(Resource.Id.memberUpgradePassword2Edit);
            BrivarenNameEdit = FindViewById<EditText>(Resource.Id.memberUpgradeBrivarenNameEdit);
            FamillyNameEdit = FindViewById<EditText>(Resource.Id.memberUpgradeFamillyNameEdit);
            GivenNameEdit = FindViewById<EditText>(Resource.Id.memberUpgradeGivenNameEdit);
            FamillyNameKanaEdit = FindViewById<EditText>(Resource.Id.memberUpgradeFamillyNameKanaEdit);
            GivenNameKanaEdit = FindViewById<EditText>(Resource.Id.memberUpgradeGivenNameKanaEdit);
            BirthDayEdit = FindViewById<EditText>(Resource.Id.memberUpgradeBirthDayEdit);
            GenderEdit = FindViewById<EditText>(Resource.Id.memberUpgradeGenderEdit);
            PostalCodeEdit = FindViewById<EditText>(Resource.Id.memberUpgradePostalCodeEdit);
            PhoneNumberEdit = FindViewById<EditText>(Resource.Id.memberUpgradePhoneNumberEdit);
            HomePhoneNumberEdit = FindViewById<EditText>(Resource.Id.memberUpgradeHomePhoneNumberEdit);
            MailDeliveryCheckbox = FindViewById<CheckBox>(Resource.Id.memberUpgradeMailDeliveryCheckbox);
            SecretQuestionEdit = FindViewById<EditText>(Resource.Id.memberUpgradeSecretQuestionEdit);
            SecretQuestionAnswerEdit = FindViewById<EditText>(Resource.Id.memberUpgradeSecretQuestionAnswerEdit);
            RegistrationCreditCardRegistrationRadioGroup = FindViewById<RadioGroup>(Resource.Id.memberUpgradeRegistrationCreditCardRegistrationHomeRadioGroup);
            RegistrationCreditCardRegistrationRadioButton = FindViewById<RadioButton>(Resource.Id.memberUpgradeRegistrationCreditCardRegistrationHomeRadioButton);
            PcMailAddressValidationText = FindViewById<TextView>(Resource.Id.memberUpgradePcMailAddressValidationText);
            Password1ValidationText = FindViewById<TextView>(Resource.Id.memberUpgradePassword1ValidationText);
            Password2ValidationText = FindViewById<TextView>(Resource.Id.memberUpgradePassword2ValidationText);
            BrivarenNameValidationText = FindViewById<TextView>(Resource.Id.memberUpgradeBrivarenNameValidationText);
            FamillyNameValidationText = FindViewById<TextView>(Resource.Id.memberUpgradeFamillyNameValidationText);
            GivenNameValidationText = FindViewById<TextView>(Resource.Id.memberUpgradeGivenNameValidationText);
            FamillyNameKanaValidationText = FindViewById<TextView>(Resource.Id.memberUpgradeFamillyNameKanaValidationText);
            GivenNameKanaValidationText = FindViewById<TextView>(Resource.Id.memberUpgradeGivenNameKanaValidationText);
            BirthDayValidationText = FindViewById<TextView>(Resource.Id.memberUpgradeBirthDayValidationText);
            GenderValidationText = FindViewById<TextView>(Resource.Id.memberUpgradeGenderValidationText);
            PostalCodeValidationText = FindViewById<TextView>(Resource.Id.memberUpgradePostalCodeValidationText);
            PhoneNumberValidationText = FindViewById<TextView>(Resource.Id.memberUpgradePhoneNumberValidationText);
            HomePhoneNumberValidationText = FindViewById<TextView>(Resource.Id.memberUpgradeHomePhoneNumberValidationText);
            SecretQuestionValidationText = FindViewById<TextView>(Resource.Id.memberUpgradeSecretQuestionValidationText);
            SecretQuestionAnswerValidationText = FindViewById<TextView>(Resource.Id.memberUpgradeSecretQuestionAnswerValidationText);
            RegistrationCreditCardSection = FindViewById<LinearLayout>(Resource.Id.memberUpgradeRegistrationCreditCardSection);
            RegistrationCreditCardValidationText = FindViewById<TextView>(Resource.Id.memberUpgradeRegistrationCreditCardValidationText);


            // Each help button only opens a ShowHelpDialog with its own title and guidance
            // strings.
            PasswordHelpButton = FindViewById<ImageButton>(Resource.Id.memberUpgradePasswordHelpButton);
            MailHelpButton = FindViewById<ImageButton>(Resource.Id.memberUpgradeMailHelpButton);
            MigrationHelpButton = FindViewById<ImageButton>(Resource.Id.memberUpgradeMigrationHelpButton);
            GenderSelectLayout = FindViewById<LinearLayout>(Resource.Id.memberUpgradeGenderSelectLayout);

            // The registration service comes from the shared container and is handed to the
            // ViewModel together with the context read from the Intent.
            var memberRegistrationService = BRIVARENStandardDIContainer.Container.GetInstance<IMemberRegistrationService>();
            // ViewModelの作成
            var memberRegistrationContext = GetFromIntent_MemberRegistrationContext(Intent);

            // The ViewModel has to exist before BindCommand, BindEditComponent and the stream
            // subscriptions below. The context passed in is null when the Intent carried no
            // context extra.
            ViewModel = new MemberUpgradeViewModel(memberRegistrationService, memberRegistrationContext);
            // ToolBarによるNavigation
            Toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_prev);
            // The navigation arrow calls the overridden Finish, so leaving by the toolbar goes
            // through SplashActivity.Restart and does not simply close this screen.
            Toolbar.NavigationOnClick += (sender, e) => {
                Finish();
            };
            Toolbar.SetTitleTextColor(Android.Graphics.Color.White);

            // Applyのバインド
            this.BindCommand(ViewModel, vm => vm.NextButtonClickCommand, v => v.NextButton, nameof(NextButton.Click));
            // The two-way field bindings are set up after the ViewModel exists and before any
            // input mode notification can call BindEditComponent again.
            BindEditComponent();

            // ラジオボタンの選択状態と、ViewModelの状態とのバインド
            RegistrationCreditCardRegistrationRadioGroup.CheckedChange += (sender, e) =>
            {
                // Any checked change in the group marks credit card registration as selected,
                // whichever button changed. Nothing in this class sets the flag back to false.
                ViewModel.IsCreditCardRegistrationSelected = true;
            };

            // 性別選択画面への遷移
            GenderEdit.Click += delegate
            {
                // The transition runs inside ExecuteTransitTask. Its request code lets
                // OnActivityResult tell the gender result apart from the secret question result.
                ViewModel.ExecuteTransitTask(() =>
                {
                    // 画面を遷移
                    Intent selectGenderIntent = new Intent(this, typeof(GenderSelectionActivity));
                    StartActivityForResult(selectGenderIntent, (int)ActivityRequestCode.GenderSelectionActivity);
                    ActivityAnimationService.AnimateModal(this);

                });
            };

			// 秘密の質問選択画面への遷移
			SecretQuestionEdit.Click += delegate
			{
				// Follows the same pattern as the gender picker, with its own request code so that
				// the returned "SELECT_ITEM" value lands in SecretQuestionEdit.
				ViewModel.ExecuteTransitTask(() =>
				{
					// 画面を遷移
					Intent selectSecretQuestionIntent = new Intent(this, typeof(SecretQuestionActivity));
					StartActivityForResult(selectSecretQuestionIntent, (int)ActivityRequestCode.SecretQuestionActivity);
					ActivityAnimationService.AnimateModal(this);
				});
			};

			// 会員登録完了画面への遷移
			ViewModel.TransitionMemberRegistrationCompleteStream.Subscribe(_ =>
            {
                // The context is read from the ViewModel at the moment of the transition, so the
                // completion screen receives the current values, serialized by its own
                // GetTransitionIntent.
                ViewModel.ExecuteTransitTask(() =>
                {
                    // 遷移先画面のパラメータを取得
                    var memberRegistrationContext = ViewModel.GetMemberRegistrationContext();

                    var intent = MemberRegistrationCompleteActivity.GetTransitionIntent(this, memberRegistrationContext);
                    // 会員登録完了画面に遷移
                    StartActivity(intent);
                });
            });

            // 入力モードの切り替え
            ViewModel.SetInputModeStream.Subscribe(mode =>
            {
                // The ViewModel sends the mode as an int, so each case casts its InputMode value
                // for the comparison. A value that matches neither case leaves the form unchanged.
                switch (mode)
                {
                    case (int)MemberUpgradeViewModel.InputMode.CarOwner:
                        // In CarOwner mode the bindings are applied again. Then the kana name
                        // fields stop taking focus, birthday and gender are disabled, and the
                        // gender picker row is set to Gone so it also gives up its layout space.
                        BindEditComponent();
                        FamillyNameKanaEdit.Focusable = false;
                        GivenNameKanaEdit.Focusable = false;
                        BirthDayEdit.Enabled = false;
                        GenderEdit.Enabled = false;
                        GenderSelectLayout.Visibility = Android.Views.ViewStates.Gone;
                        break;

                    // Migration mode differs from CarOwner only in leaving the kana name fields
                    // focusable. Birthday, gender and the picker row are locked the same way.
                    case (int)MemberUpgradeViewModel.InputMode.Migration:
                        BindEditComponent();
                        BirthDayEdit.Enabled = false;
                        GenderEdit.Enabled = false;
                        GenderSelectLayout.Visibility = Android.Views.ViewStates.Gone;
                        break;
                };
            });
            // バリデーションエラーメッセージ通知を受け取る
            ViewModel.DispValidationErrorStream.Subscribe(validateError =>
            {
                // Item1 is the ValidateItemType that picks the field, and Item2 is the message
                // text shown under it.
                DispValidateMessage_(validateError.Item1, validateError.Item2);
            });

            // バリデーションエラーが発生した項目へスクロール
            ViewModel.ScrollValidationErrorItemStream.Subscribe(type =>
            {
                ScrollValidateItem_(type);
            });

            // Hides every message before a new validation pass reports its own errors.
            ViewModel.ClearValidationTextStream.Subscribe(_ => ClearValidationText_());
            // パスワードの設定条件ヘルプの表示
            PasswordHelpButton.Click += (s, e) =>
            {
                // The password help dialog has an empty title, so only the guidance text is shown.
                var title = "";
                var dialogText = GetString(Resource.String.field_guidance_password);
                ShowHelpDialog(title, dialogText);
            };
            // PCメールアドレスの設定条件ヘルプの表示
            MailHelpButton.Click += (s, e) =>
            {
                var title = GetString(Resource.String.page_explanation_pc_address); ;
                var dialogText = GetString(Resource.String.field_guidance_pc_mail_address);
                ShowHelpDialog(title, dialogText);
            };
            // 切替対象PASMOの設定条件ヘルプの表示
            MigrationHelpButton.Click += (s, e) =>
            {
                var title = GetString(Resource.String.page_explanation_migration);
                var dialogText = GetString(Resource.String.field_guidance_migration);
                ShowHelpDialog(title, dialogText);
            };


            // Init runs last, once every view reference exists, so all validation texts start out
            // empty and hidden.
            Init();
        }

        /// <summary>
        /// 会員登録ViewModelとのバインド
        /// </summary>
        private void BindEditComponent()
        {
            // Each this.Bind is a ReactiveUI two-way binding. Typing updates
            // MemberRegistrationInfo, and setting a view property in code, such as GenderEdit.Text
            // in OnActivityResult, also flows into the ViewModel. The mail address goes to a plain
            // TextView the user cannot edit.
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.MailAddress, v => v.MailAddressText.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.PcMailAddress, v => v.PcMailAddressEdit.Text);
            // Both password controls are PasswordEditText wrappers, so the binding targets their
            // inner PasswordEdit and not the wrapper itself.
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.Password1, v => v.Password1Edit.PasswordEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.Password2, v => v.Password2Edit.PasswordEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.BrivarenName, v => v.BrivarenNameEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.FamillyName, v => v.FamillyNameEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.GivenName, v => v.GivenNameEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.FamillyNameKana, v => v.FamillyNameKanaEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.GivenNameKana, v => v.GivenNameKanaEdit.Text);
            // Birthday is bound through its string form, so this class does no date parsing or
            // formatting.
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.BirthDayString, v => v.BirthDayEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.Gender, v => v.GenderEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.MailDelivery, v => v.MailDeliveryCheckbox.Checked);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.PostalCode, v => v.PostalCodeEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.PhoneNumber, v => v.PhoneNumberEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.HomePhoneNumber, v => v.HomePhoneNumberEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.SecretQuestion, v => v.SecretQuestionEdit.Text);
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.SecretQuestionAnswer, v => v.SecretQuestionAnswerEdit.Text);
            // The radio button's Checked state is bound here, separately from the CheckedChange
            // handler in OnCreate that sets IsCreditCardRegistrationSelected.
            this.Bind(ViewModel, vm => vm.MemberRegistrationInfo.RegistrationCreditCard, v => v.RegistrationCreditCardRegistrationRadioButton.Checked);
        }

        private void Init()
        {
            ClearValidationText_();

		}
		protected override void OnResume()
		{
            // The base call comes first so the activity lifecycle is complete before the ViewModel
            // loads its data.
            base.OnResume();

            // 画面表示を一度しか再実行しないようにする
            if (DisplayInfoLoaded == false)
            {
                // The flag is set right after the call starts, so later resumes do not call
                // LoadDisplayInfoAsync again, for example after returning from a picker screen.
                ViewModel.LoadDisplayInfoAsync();
                DisplayInfoLoaded = true;
            }
        }

        /// <summary>
        /// 他画面からの戻り
        /// </summary>
        /// <param name="requestCode"></param>
        /// <param name="resultCode"></param>
        /// <param name="data"></param>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Cancelled child screens leave the form untouched. With Result.Ok the data Intent is
            // read directly, so a child screen that returns Ok must also supply an Intent.
            if (resultCode == Result.Ok)
            {
                switch(requestCode)
                {
                    // 性別選択画面からの戻り
                    case (int)ActivityRequestCode.GenderSelectionActivity:
                        {
                            // 戻り値がNullの場合は何もしない
                            string genderSextStr = (data.GetStringExtra("SELECT_GENDER"));
                            // A null or empty selection keeps the previous gender. A non-empty one
                            // is written to GenderEdit and reaches the ViewModel through its
                            // binding.
                            if (!string.IsNullOrEmpty(genderSextStr))
                            {
                                GenderEdit.Text = genderSextStr;
                            }
                        }
                        break;
					// 秘密の質問画面からの戻り
					case (int)ActivityRequestCode.SecretQuestionActivity:
						{
							// 戻り値がNullの場合は何もしない
                            string selectedValue =(data.GetStringExtra("SELECT_ITEM"));
                            // Same rule as for gender: only a non-empty "SELECT_ITEM" value
                            // replaces the secret question text, which the binding then passes to
                            // the ViewModel.
                            if (!string.IsNullOrEmpty(selectedValue))
                            {
                                SecretQuestionEdit.Text = selectedValue;
                            }
						}
						break;
				}
			}
		}

        private void ShowHelpDialog(string title, string dialogText)
        {
            //AlertDialogを生成
            var alertDialog = new AlertDialog.Builder(this)
                .SetTitle(title)
                .SetMessage(dialogText)
                .SetCancelable(false);
            //OKボタンと処理
            alertDialog.SetPositiveButton(Resource.String.dialog_ok_button, (s1, e1) =>
            {
            });

            alertDialog.Show();
        }


        /// <summary>
        /// Finish is replaced here: base.Finish is not called, and SplashActivity.Restart is called
        /// with false instead. Every Finish call on this screen, the toolbar arrow included, takes
        /// this path.
        /// </summary>
        public override void Finish()
        {
            // 会員登録画面に戻る
            SplashActivity.Restart(this, false);
        }

        /// <summary>
        /// バリデーションエラーの項目にスクロール
        /// </summary>
        /// <param name="itemType"></param>
        private void ScrollValidateItem_(MemberUpgradeViewModel.ValidateItemType itemType)
        {
            // スクロール順
            var items = Enum.GetValues(typeof(MemberUpgradeViewModel.ValidateItemType))
                            .OfType<MemberUpgradeViewModel.ValidateItemType>();

            // The items come from Enum.GetValues in ascending order of their underlying values,
            // and Zip pairs them with this 18-entry array by position. For example, the enum's
            // first value pairs with PcMailAddressEdit and its tenth with GenderEdit. The eleventh
            // and eighteenth values pair with null, so those items have no scroll target. Any enum
            // values past the eighteenth are dropped by Zip.
            var views = new View[]
            {
                PcMailAddressEdit, // PCメールアドレス
                Password1Edit, // ログインパスワード
                Password2Edit, // パスワード（確認）
                BrivarenNameEdit, // 登録名
                FamillyNameEdit, // 氏名(漢字)
                GivenNameEdit, // 氏名(漢字)
                FamillyNameKanaEdit, // 氏名(カナ)
                GivenNameKanaEdit, // 氏名(カナ)
                BirthDayEdit, // 生年月日
                GenderEdit, // 性別
                null,
                PostalCodeEdit, // 郵便番号
                PhoneNumberEdit, // 電話番号
                HomePhoneNumberEdit, // 携帯電話番号
                SecretQuestionEdit, // 秘密の質問
                SecretQuestionAnswerEdit, // 答え
                RegistrationCreditCardValidationText, // オートチャージ申込種別
                null, // エラーメッセージ
            };

            // Only pairs whose enum value equals itemType and whose view is not null survive, so
            // items that pair with null do nothing.
            items.Zip(views, (i, c) => (i, c))
                 .Where(pair => pair.c != null && pair.i == itemType)
                 .Select(pair => pair.c)
                 .ToList()
                 .ForEach(control => {

                     // Scrolls to the view's X and Y position and then requests focus. For the
                     // credit card item the target is its validation text, because the array holds
                     // that view instead of an input.
                     ScrollView.ScrollTo((int)control.GetX(), (int)control.GetY());
                     control.RequestFocus();
                 });
        }

        /// <summary>
        /// バリデーションエラーメッセージの表示
        /// </summary>
        /// <param name="itemType"></param>
        /// <param name="message"></param>
        private void DispValidateMessage_(MemberUpgradeViewModel.ValidateItemType itemType, string message)
        {
            // スクロール順
            var items = Enum.GetValues(typeof(MemberUpgradeViewModel.ValidateItemType))
                            .OfType<MemberUpgradeViewModel.ValidateItemType>();

            // Uses the same positional mapping as ScrollValidateItem_, but onto the validation
            // texts. When a field is added to the enum, all three arrays must change in step.
            var views = new View[]
            {
                PcMailAddressValidationText, // PCメールアドレス
                Password1ValidationText, // ログインパスワード
                Password2ValidationText, // パスワード（確認）
                BrivarenNameValidationText, // 登録名
                FamillyNameValidationText, // 氏名(漢字)
                GivenNameValidationText, // 氏名(漢字)
                FamillyNameKanaValidationText, // 氏名(カナ)
                GivenNameKanaValidationText, // 氏名(カナ)
                BirthDayValidationText, // 生年月日
                GenderValidationText, // 性別
                null,
                PostalCodeValidationText, // 郵便番号
                PhoneNumberValidationText, // 電話番号
                HomePhoneNumberValidationText, // 携帯電話番号
                SecretQuestionValidationText, // 秘密の質問
                SecretQuestionAnswerValidationText, // 答え
                RegistrationCreditCardValidationText, // オートチャージ申込種別
                null, // エラーメッセージ
            };

            // The check "is TextView" is false for null, so both null slots drop out here. The
            // matching text gets the message and is made Visible. Messages already shown on other
            // fields stay until ClearValidationText_ runs.
            items.Zip(views, (i, c) => (i, c))
                 .Where(pair => pair.c is TextView && pair.i == itemType)
                 .Select(pair => pair.c as TextView)
                 .ToList()
                 .ForEach(control => {

                     control.Text = message;
                     control.Visibility = Android.Views.ViewStates.Visible;
                 });


        }
        /// <summary>
        /// バリデーションエラーメッセージのクリア
        /// </summary>
        private void ClearValidationText_()
        {
            // No enum pairing is needed here, because every non-null validation text is cleared
            // whatever its position.
            var views = new View[]
            {
                PcMailAddressValidationText, // PCメールアドレス
                Password1ValidationText, // ログインパスワード
                Password2ValidationText, // パスワード（確認）
                BrivarenNameValidationText, // 登録名
                FamillyNameValidationText, // 氏名(漢字)
                GivenNameValidationText, // 氏名(漢字)
                FamillyNameKanaValidationText, // 氏名(カナ)
                GivenNameKanaValidationText, // 氏名(カナ)
                BirthDayValidationText, // 生年月日
                GenderValidationText, // 性別
                null,
                PostalCodeValidationText, // 郵便番号
                PhoneNumberValidationText, // 電話番号
                HomePhoneNumberValidationText, // 携帯電話番号
                SecretQuestionValidationText, // 秘密の質問
                SecretQuestionAnswerValidationText, // 答え
                RegistrationCreditCardValidationText, // オートチャージ申込種別
                null, // エラーメッセージ
            };

            // OfType<TextView> skips the null entries. Each text is emptied and set to Gone so it
            // takes no space in the scrolling form.
            views.OfType<TextView>()
                 .ToList()
                 .ForEach(control => {
                     control.Text = "";
                     control.Visibility = Android.Views.ViewStates.Gone;
                 });
        }
        /// <summary>
        /// 他画面への遷移に必要なIntentを取得する
        /// </summary>
        /// <param name="activity"></param>
        /// <param name="memberRegistrationContext"></param>
        /// <returns></returns>
        public static Intent GetTransitionIntent(
            Activity activity,
            MemberRegistrationContext memberRegistrationContext)
        {
            // Other screens use this static helper to open the upgrade form with a context.
            var intent = new Intent(activity, typeof(MemberUpgradeActivity));
            // The context travels as a single JSON string under Intent_EXTRA_NAME, which
            // GetFromIntent_MemberRegistrationContext reads back with the same Newtonsoft
            // serializer. A null context is written as the JSON literal null and reads back as
            // null.
            var jsonStr = JsonConvert.SerializeObject(memberRegistrationContext);
            intent.PutExtra(MemberRegistrationContext.Intent_EXTRA_NAME, jsonStr);

            return intent;
        }
        /// <summary>
        /// 他画面から遷移に必要なパラメータを取得する
        /// </summary>
        /// <param name="intent"></param>
        private MemberRegistrationContext GetFromIntent_MemberRegistrationContext(Intent intent)
        {
            // A missing extra returns null at once. Otherwise the JSON is deserialized, and
            // malformed JSON makes DeserializeObject throw inside OnCreate.
            var jsonStr = intent.GetStringExtra(MemberRegistrationContext.Intent_EXTRA_NAME);
            if(jsonStr == null)
            {
                return null;
            }

            var obj = JsonConvert.DeserializeObject<MemberRegistrationContext>(jsonStr);
            return obj;
        }
    }
}
