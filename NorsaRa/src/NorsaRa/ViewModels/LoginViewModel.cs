/*
 * Backs the sign-in screen. The view binds Password1, and the sign-in command checks the login
 * flow limit, signs in with the current card Idm from AppState and that password, then emits on
 * LoginCompleteStream. The forgot-password command runs the same flow limit check before asking
 * the account settings service to show the password re-entry screen. Both commands run inside
 * ExecuteBusyBackGroundTask, and the web API repository is resolved from the DI container on each
 * call instead of being injected.
 */
using MFCBindingLibrary.Models;
using BRIVAREN.Constants;
using BRIVAREN.Exceptions;
using BRIVAREN.ViewModels.Base;
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using BRIVAREN.Dependency;
using NorsaRa.Services;


using BRIVAREN.Repositorys;
using NorsaRa.Platform;

namespace NorsaRa.ViewModels
{
    public class LoginViewModel : BRIVARENViewModelBase
    {
        /// <summary>
        /// ログイン完了ストリーム
        /// </summary>
        public IObservable<Unit> LoginCompleteStream
        {
            get
            {
                return LoginCompleteSubject_;
            }
        }

        /// <summary>
        /// Protected so that subclasses can emit too; it emits once for each sign-in that completes
        /// without throwing.
        /// </summary>
        protected Subject<Unit> LoginCompleteSubject_ = new Subject<Unit>();


        private string Password1_;

        /// <summary>
        /// サインインボタン クリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Task> SignInButtonClickCommand { get; private set; }

        /// <summary>
        /// パスワードを忘れた場合 クリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Task> ForgetPasswordButtonClickCommand { get; private set; }

        /// <summary>
        /// パスワード１
        /// </summary>
        public string Password1
        {
            get
            {
                return Password1_;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.Password1_, value);
            }
        }

        private ILoginService LoginService_ { get; set; }

        private IAccountSettingsService AccountSettingService_ { get; set; }


        /// <summary>
        /// Leaves the services and commands unset; only the other constructor creates the commands.
        /// </summary>
        public LoginViewModel()
        { }

        public LoginViewModel(
              ILoginService loginService
            , IAccountSettingsService accountSettingService)
        {
            this.LoginService_ = loginService;
            this.AccountSettingService_ = accountSettingService;

            SignInButtonClickCommand = ReactiveCommand.Create<Task>(SignInButtonClickCommand_);
            ForgetPasswordButtonClickCommand = ReactiveCommand.Create<Task>(ForgetPasswordButtonClickCommand_);
        }

        /// <summary>
        /// パスワード再入力画面を表示
        /// </summary>
        /// <returns></returns>
        private async Task ForgetPasswordButtonClickCommand_()
        {
            await base.ExecuteBusyBackGroundTask(async () =>
            {
                var webAPIRepository = BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>();
                // The flow limit check comes first, so if it throws, the re-entry screen is not
                // shown.
                await webAPIRepository.CheckFlowLimitForLoginAsync();

                await AccountSettingService_.ShowSPPreUserLoginPassReEntryAsync();
            }, true);
        }

        /// <summary>
        /// サインインボタン押下
        /// </summary>
        private async Task SignInButtonClickCommand_()
        {
            await base.ExecuteBusyBackGroundTask(async () =>
            {
                var webAPIRepository = BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>();
                // Same check as the forgot-password path; if it throws, sign-in is not attempted
                // and no completion is emitted.
                await webAPIRepository.CheckFlowLimitForLoginAsync();

                var cardIdm = BRIVAREN.Models.AppState.GetInstance().CurrentBRIVARENCardIdm;

                // Reads the backing field, which holds the same value as Password1. The completion
                // notice below is emitted only after SignInAsync returns without throwing.
                await LoginService_.SignInAsync(cardIdm, Password1_);

                // ログイン完了通知
                LoginCompleteSubject_.OnNext(Unit.Default);

            }, true);
        }

    }
}
