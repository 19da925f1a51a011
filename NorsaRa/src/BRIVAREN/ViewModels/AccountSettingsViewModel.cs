/*
 * Serves the account settings (my page) screen: each button command, except the information list,
 * sends a tap through ExecuteBusyTask, then usually a login check, then an ExecuteBackGroundTask
 * that runs a per-flow limit check from the Web API repository. Most flows also ask
 * RecoveryService_ whether the current card may proceed for that button before showing the next
 * screen through AccountSettingsService_ inside ExecuteTransitTask. The credit card and
 * information list buttons do not open a screen themselves; they push a Unit through a subject
 * that the view observes. Both services must be set before any command runs, which only the
 * two-argument constructor does.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.WebAPI;
using NorsaRa.Platform;
using NorsaRa.Services;
using NorsaRa.Utils;
using ReactiveUI;

namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// マイページ画面のViewModelのクラスです。
    /// </summary>
    public class AccountSettingsViewModel : BRIVARENViewModelBase
    {
        /// <summary>
        /// 個人情報ボタンクリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Task> PersonalInformationButtonClickCommand { get; private set; }

        /// <summary>
        /// クレジットカード情報登録／変更ボタンクリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Unit> CreditCardInfoButtonClickCommand { get; private set; }

        /// <summary>
        /// 利用端末情報ボタンクリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Unit> DeviceInformationButtonClickCommand { get; private set; }

        /// <summary>
        /// パスワードボタンクリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Unit> BrivarenPasswordButtonClickCommand { get; private set; }

        /// <summary>
        /// メール配信設定ボタンクリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Unit> MailSettingsButtonClickCommand { get; private set; }

        /// <summary>
        /// 案内とリンクボタンクリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Unit> InformationAndLinkClickCommand { get; private set; }

        /// <summary>
        /// 登録解除ボタンクリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Unit> SignOutButtonClickCommand { get; private set; }

        /// <summary>
        /// 情報一覧ボタンクリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Task> InformationListButtonClickCommand { get; private set; }

        /// <summary>
        /// アカウント設定画面サービス
        /// </summary>
        public IAccountSettingsService AccountSettingsService_ { get; set; }


        /// <summary>
        /// クレジットカード選択画面への遷移通知購読
        /// </summary>
        public IObservable<Unit> TransitionCreditCardSelect { get; set; } = new Subject<Unit>();

        /// <summary>
        /// 回復仮フローサービス
        /// </summary>
        public IRecoveryService RecoveryService_ { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AccountSettingsViewModel() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="accountSettingsService">アカウント設定画面サービス</param>
        /// <param name="recoveryService">回復仮フローサービス</param>
        /// <returns>無し</returns>
        public AccountSettingsViewModel(IAccountSettingsService accountSettingsService, IRecoveryService recoveryService)
        {
            // The parameterless constructor sets neither these services nor any command, so a view
            // model built that way has null commands.
            AccountSettingsService_ = accountSettingsService;
            RecoveryService_ = recoveryService;

            // ReactiveCommand.Create, unlike CreateFromTask, treats each handler as synchronous:
            // the command ends when the handler returns, which is at its first pending await. For
            // the two Task-returning handlers, the Task itself becomes the command's output value.
            PersonalInformationButtonClickCommand = ReactiveCommand.Create(PersonalInformationButtonClickCommand_);
            CreditCardInfoButtonClickCommand = ReactiveCommand.Create(CreditCardInfoButtonClickCommand_);
            DeviceInformationButtonClickCommand = ReactiveCommand.Create(DeviceInformationButtonClickCommand_);
            BrivarenPasswordButtonClickCommand = ReactiveCommand.Create(BrivarenPasswordButtonClickCommand_);
            MailSettingsButtonClickCommand = ReactiveCommand.Create(MailSettingsButtonClickCommand_);
            InformationAndLinkClickCommand = ReactiveCommand.Create(InformationAndLinkClickCommand_);
            SignOutButtonClickCommand = ReactiveCommand.Create(SignOutButtonClickCommand_);
            InformationListButtonClickCommand = ReactiveCommand.Create(InformationListButtonClickCommand_);
        }

        /// <summary>
        /// 個人情報ボタン画面タップ時コマンド
        /// </summary>
        /// <returns>無し</returns>
        private async Task PersonalInformationButtonClickCommand_()
        {
            // Order matters here: the login check runs before any Web API or recovery call, and
            // the screen opens only after the flow limit check and the recovery check have both
            // completed inside the background task.
            await ExecuteBusyTask(async () =>
            {
                // When the user is not logged in, the handler stops here and no limit check,
                // recovery call or screen change happens.
                if (!await CheckLoginStateAsync())
                {
                    return;
                }

                await ExecuteBackGroundTask(async () =>
                {
                    // The repository is resolved from the container on each tap rather than
                    // injected; the awaited call runs before the recovery check, so an exception
                    // from it stops the rest of the flow.
                    await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForAccountInformationAsync();

                    var appState = AppState.GetInstance();

                    // A missing card IDm or CID is passed as an empty string, not null. The button
                    // id tells the recovery service which flow is being entered, and
                    // RecoveryInteraction is handed over so the service can interact with the
                    // user. If ProcessRecoveryResult returns false, the screen is not shown.
                    if (!RecoveryResultUtil.ProcessRecoveryResult(
                        await RecoveryService_.CheckGenerallyProgressAsync(
                            appState.CurrentBRIVARENCardIdm ?? "",
                            appState.CurrentBRIVARENCardCid ?? "",
                            CheckGenerallyProgress.eButtonId.PersonalInformation,
                            RecoveryInteraction)))
                    {
                        return;
                    }

                    // The lambda always yields true after the service call completes.
                    await ExecuteTransitTask(async () =>
                    {
                        await AccountSettingsService_.ShowMemberMenuPersonalInformationAsync();
                        return await Task.FromResult(true);
                    });
                }, true);

                return;
            });
        }

        /// <summary>
        /// 情報一覧ボタン画面タップ時コマンド
        /// </summary>
        /// <returns>無し</returns>
        private async Task InformationListButtonClickCommand_()
        {
            await ExecuteBusyTask(() =>
            {
                // The information list needs no login, limit or recovery check; it only signals
                // subscribers of TransitionInformationListSubject_, and the returned completed
                // task lets ExecuteBusyTask finish at once.
                TransitionInformationListSubject_.OnNext(Unit.Default);

                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// 利用端末情報ボタン画面タップ時コマンド
        /// </summary>
        /// <returns>無し</returns>
        private async void DeviceInformationButtonClickCommand_()
        {
            // Same sequence as the personal information flow, passing the DeviceInformation button
            // id and opening the device information screen.
            await ExecuteBusyTask(async () =>
            {
                if (!await CheckLoginStateAsync())
                {
                    return;
                }

                await ExecuteBackGroundTask(async () =>
                {
                    await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForAccountInformationAsync();

                    var appState = AppState.GetInstance();

                    if (!RecoveryResultUtil.ProcessRecoveryResult(
                        await RecoveryService_.CheckGenerallyProgressAsync(
                            appState.CurrentBRIVARENCardIdm ?? "",
                            appState.CurrentBRIVARENCardCid ?? "",
                            CheckGenerallyProgress.eButtonId.DeviceInformation,
                            RecoveryInteraction)))
                    {
                        return;
                    }

                    await ExecuteTransitTask(async () =>
                    {
                        await AccountSettingsService_.ShowMMAIMemberMenuDeviceInformationAsync();
                        return await Task.FromResult(true);
                    });
                }, true);

                return;
            });
        }

        /// <summary>
        /// パスワードボタン画面タップ時コマンド
        /// </summary>
        /// <returns>無し</returns>
        private async void BrivarenPasswordButtonClickCommand_()
        {
            await ExecuteBusyTask(async () =>
            {
                if (!await CheckLoginStateAsync())
                {
                    return;
                }

                await ExecuteBackGroundTask(async () =>
                {
                    // The password flow uses its own limit check,
                    // CheckFlowLimitForPasswordInformation, instead of the account information
                    // one; the recovery call then passes the Password button id.
                    await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForPasswordInformation();

                    var appState = AppState.GetInstance();

                    if (!RecoveryResultUtil.ProcessRecoveryResult(
                        await RecoveryService_.CheckGenerallyProgressAsync(
                            appState.CurrentBRIVARENCardIdm ?? "",
                            appState.CurrentBRIVARENCardCid ?? "",
                            CheckGenerallyProgress.eButtonId.Password,
                            RecoveryInteraction)))
                    {
                        return;
                    }

                    await ExecuteTransitTask(async () =>
                    {
                        await AccountSettingsService_.ShowMMAIMemberMenuFenranorPasswordAsync();
                        return await Task.FromResult(true);
                    });
                }, true);

                return;
            });
        }

        /// <summary>
        /// メール配信設定ボタン画面タップ時コマンド
        /// </summary>
        /// <returns>無し</returns>
        private async void MailSettingsButtonClickCommand_()
        {
            // Same sequence as the personal information flow, with the MailSettings button id and
            // the mail settings screen.
            await ExecuteBusyTask(async () =>
            {
                if (!await CheckLoginStateAsync())
                {
                    return;
                }

                await ExecuteBackGroundTask(async () =>
                {
                    await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForAccountInformationAsync();

                    var appState = AppState.GetInstance();

                    if (!RecoveryResultUtil.ProcessRecoveryResult(
                        await RecoveryService_.CheckGenerallyProgressAsync(
                            appState.CurrentBRIVARENCardIdm ?? "",
                            appState.CurrentBRIVARENCardCid ?? "",
                            CheckGenerallyProgress.eButtonId.MailSettings,
                            RecoveryInteraction)))
                    {
                        return;
                    }

                    await ExecuteTransitTask(async () =>
                    {
                        await AccountSettingsService_.ShowMMAIMemberMenuMailSettingsAsync();
                        return await Task.FromResult(true);
                    });
                }, true);

                return;
            });
        }

        /// <summary>
        /// 案内とリンクボタン画面タップ時コマンド
        /// </summary>
        /// <returns>無し</returns>
        private async void InformationAndLinkClickCommand_()
        {
            // No login check and no recovery check are made here; only the account information
            // limit check gates the link collection screen.
            await ExecuteBusyTask(async () =>
            {
                await ExecuteBackGroundTask(async () =>
                {
                    // 案内とリンク画面（そのたメニューマイページ）の回数制限チェック
                    await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForAccountInformationAsync();

                    await ExecuteTransitTask(async () =>
                    {
                        await AccountSettingsService_.ShowOMAIOtherMenuLinkCollectionAsync();
                        return await Task.FromResult(true);
                    });
                }, true);

                return;
            });
        }

        /// <summary>
        /// 登録解除ボタン画面タップ時コマンド
        /// </summary>
        /// <returns>無し</returns>
        private async void SignOutButtonClickCommand_()
        {
            await ExecuteBusyTask(async () =>
            {
                if (!await CheckLoginStateAsync())
                {
                    return;
                }

                // A login is required, but no recovery check is made before the sign-out screen is
                // shown.
                await ExecuteBackGroundTask(async () =>
                {
                    await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForAccountInformationAsync();

                    await ExecuteTransitTask(async () =>
                    {
                        await AccountSettingsService_.ShowMMAIMemberMenuSignOutAsync();
                        return await Task.FromResult(true);
                    });
                }, true);

                return;
            });
        }

        /// <summary>
        /// クレジットカード情報登録／変更ボタン画面タップ時コマンド
        /// </summary>
        /// <returns>無し</returns>
        private async void CreditCardInfoButtonClickCommand_()
        {
            // Unlike the other screen flows, this one ends by signalling
            // TransitionCreditCardSelect rather than calling ExecuteTransitTask, so the view's
            // subscription performs the navigation.
            await ExecuteBusyTask(async () =>
            {
                if (!await CheckLoginStateAsync())
                {
                    return;
                }

                // The final step casts TransitionCreditCardSelect to Subject<Unit>. Because the
                // property has a public setter, assigning any observable that is not a
                // Subject<Unit> makes this tap throw InvalidCastException.
                await ExecuteBackGroundTask(async () =>
                {
                    // This flow uses CheckFlowLimitForCreditCardInformation. The recovery call
                    // then passes the CardSelect button id.
                    await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForCreditCardInformation();

                    var appState = AppState.GetInstance();

                    if (!RecoveryResultUtil.ProcessRecoveryResult(
                        await RecoveryService_.CheckGenerallyProgressAsync(
                            appState.CurrentBRIVARENCardIdm ?? "",
                            appState.CurrentBRIVARENCardCid ?? "",
                            CheckGenerallyProgress.eButtonId.CardSelect,
                            RecoveryInteraction)))
                    {
                        return;
                    }

                    ((Subject<Unit>)TransitionCreditCardSelect).OnNext(Unit.Default);
                }, true);

                return;
            });
        }
    }
}
