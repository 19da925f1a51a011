/*
 * Login screen that binds the password field and the sign-in and forgot-password buttons to the
 * view model, and closes with the modal back animation. OnCreate first reads saved preferences: if
 * auto-login was stored, the checkbox is ticked and the saved password is set on the view model,
 * and the two-way bind copies it into PasswordEdit. When LoginCompleteStream fires, the checkbox
 * state is saved and the entered password is saved only if that state is on. The screen then
 * returns Result.Ok to its caller.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BRIVAREN.Dependency;
using NorsaRa.Platform;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// ビュー：ログイン画面
    /// </summary>
    [Activity(Label = "BRIVAREN", ScreenOrientation = ScreenOrientation.Portrait, Icon = "@mipmap/icon")]
    public class LoginActivity : BrivarenReactiveActivityBase<LoginViewModel>
    {
        public Button CloseButton { get; set; }

        public EditText PasswordEdit { get; set; }

        public Button SignInButton { get; set; }

        public Button ForgetPasswordButton { get; set; }

        public CheckBox StorePasswordCheckbox { get; set; }

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_login);

            CloseButton = FindViewById<Button>(Resource.Id.closeButton);
            PasswordEdit = FindViewById<EditText>(Resource.Id.passwordEdit);
            SignInButton = FindViewById<Button>(Resource.Id.signInButton);
            ForgetPasswordButton = FindViewById<Button>(Resource.Id.forgetPasswordButton);
            StorePasswordCheckbox = FindViewById<CheckBox>(Resource.Id.storePasswordCheckbox);

            // DI
            var diContainer = BRIVARENStandardDIContainer.Container;
            var loginService = diContainer.GetInstance<ILoginService>();
            var accountSettingsService = diContainer.GetInstance<IAccountSettingsService>();

            ViewModel = new LoginViewModel(loginService, accountSettingsService);

            //---------------------
            // バインド
            //---------------------
            this.BindCommand(ViewModel, vm => vm.SignInButtonClickCommand, v => v.SignInButton, nameof(Button.Click));
            this.BindCommand(ViewModel, vm => vm.ForgetPasswordButtonClickCommand, v => v.ForgetPasswordButton, nameof(Button.Click));
            // Two-way, so text the user types reaches Password1, and a value set on Password1 in
            // GetAutoPasswordSettings appears in the field.
            this.Bind(ViewModel, vm => vm.Password1, v => v.PasswordEdit.Text);

            // Closes without SetResult, so the caller gets Android's default cancelled result.
            CloseButton.Click += (s, e) =>
            {
                Finish();
            };

            //ビューモデルからの通知
            ViewModel.LoginCompleteStream.Subscribe(_ =>
            {
                PreferencesService preferencesService = new PreferencesService(this);

                // 自動ログインチェックボックスの値を保存
                preferencesService.SetIsAutoLogin(StorePasswordCheckbox.Checked);

                // Reads back the flag just stored from the checkbox; when it is off, no password
                // is written here.
                if (preferencesService.GetIsAutoLogin())
                {
                    // パスワードを保存
                    // ※初回起動時はパスワード入力欄空白で暗号化されるが
                    // ユーザー操作が禁止されているため画面操作で発生することはない
                    preferencesService.SetLoginPassword(PasswordEdit.Text);
                }

                // The result is set before Finish so a caller waiting for a result gets Ok.
                SetResult(Result.Ok);
                Finish();
            });

            // 自動ログインパスワードの処理
            GetAutoPasswordSettings();
        }

        /// <summary>
        /// 自動ログインパスワードの処理
        /// </summary>
        private void GetAutoPasswordSettings()
        {
            // Unlike the handler above, this one is created without the activity passed in.
            var preferencesService = new PreferencesService();

            // 保存されている自動ログイン設定
            if(preferencesService.GetIsAutoLogin())
            {
                // Ticking the box here means a later successful login saves the password again
                // unless the user clears it.
                StorePasswordCheckbox.Checked = true;

                // 保存されている場合に暗号化したパスワードを読み込んで復号した結果をセット
                ViewModel.Password1 = preferencesService.GetLoginPassword();
            } else {
                StorePasswordCheckbox.Checked = false;
            }

        }

        /// <summary>
        /// 画面を閉じる処理
        /// </summary>
        public override void Finish()
        {
            base.Finish();

            // Runs after base.Finish on every close, both from the close button and after a
            // successful login.
            ActivityAnimationService.AnimateModalBack(this);
        }
    }
}
