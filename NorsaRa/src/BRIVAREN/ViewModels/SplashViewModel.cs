/*
 * Runs app startup when InvokeAppCommand executes. It initializes the CAFIS service, invalidates
 * all sessions and then checks the FeliCa stack and identify service through IPASMOProvider,
 * inactivating the provider however those checks end. Next it loads the initial screen info,
 * stores the launch pattern, registers push notifications, updates the PNS id through a
 * process-wide first-run flag and runs the launch pattern. Failed checks return early and report
 * through the unsupported dialog subject or the two NG streams. None of the steps after the
 * provider checks run on those early returns.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.Util;
using NorsaRa.Services;
using System.Reactive.Subjects;
using NorsaRa.Platform;
using BRIVAREN.Constants;
using LanneTia.Session;
using ReactiveUI;
using NorsaRa.Utils;

namespace BRIVAREN.ViewModels
{
    public class SplashViewModel: Base.BRIVARENViewModelBase
    {
        public ReactiveCommand<string, System.Reactive.Unit> InvokeAppCommand { get; private set; }
        public ICafisServiceFactory CafisServiceFactory_ { set; get; }

        /// <summary>
        /// These are declared as Subject but exposed as IObservable, and InvokeApp hands them to
        /// ExecTransitionStreamOnNext together with the value to report.
        /// </summary>
        public IObservable<string> CheckFenranorNgStream = new Subject<string>();
        public IObservable<eFelicaVersionCheckResult> CheckFelicaVersionCheckNgStream = new Subject<eFelicaVersionCheckResult>();

        private IUpdatePnsIdService UpdatePnsIdService_ { get; }
        /// <summary>
        /// Because this flag is static, it is shared by every SplashViewModel in the process. It is
        /// true only until the first UpdatePnsId_ call.
        /// </summary>
        private static bool IsAppInitializeForUpdatePnsId_ = true;

        public SplashViewModel()
        {
            
        }

		public SplashViewModel(ICafisServiceFactory cafisServiceFactory, IUpdatePnsIdService updatePnsIdService)
        {
			CafisServiceFactory_ = cafisServiceFactory;
            // Only this constructor creates the command, so an instance built with the
            // parameterless constructor has a null InvokeAppCommand.
            InvokeAppCommand = ReactiveCommand.Create<string>(InvokeAppCommand_);
            UpdatePnsIdService_ = updatePnsIdService;
        }


        private async void InvokeAppCommand_(string launchParameter)
        {
            // The command path passes showProgress false, while a direct call that omits the
            // argument would use the default true.
            await InvokeApp(launchParameter, false);
        }

        private async Task InvokeApp(string launchParameter = "",bool showProgress = true)
        {
            await ExecuteBusyBackGroundTask(async () =>
            {
                var container = BRIVARENStandardDIContainer.Container;
                
                // ①~⑦端末ID取得
				var cafisResult = await CafisServiceFactory_.CafisInitializeAsync();
                if (!cafisResult.Result)
                {
                    // A failed CAFIS result is handed to CAFISErrorUtil, and execution continues
                    // past this point only if that call returns.
                    CAFISErrorUtil.ThrowIfErrorWithCafisResult(cafisResult);
                }
                
				var brivarenProvider = container.GetInstance<IPASMOProvider>();

				var sessionManager = container.GetInstance<ISessionManager>();
                // Sessions are invalidated before any card check, so every later outcome starts
                // without existing sessions.
                sessionManager.InvalidateAllSessions();

                // The finally block runs Inactivate on every exit from the switch, including the
                // early returns and any thrown exception.
                try
                {
                    var felicaResult = await brivarenProvider.CheckFelicaVersion();
                                        
                    BRIVARENStandardLoggerUtil.Debug($"", $"MFCVersion{felicaResult.MFCVersion}");
                    BRIVARENStandardLoggerUtil.Debug($"", $"MfiClientVersion{felicaResult.MfiClientVersion}");
                                   
                    switch (felicaResult.Result)
                    {
                        case eFelicaVersionCheckResult.FeliaNotSupported:
                            {
                                // On an unsupported device, startup shows the dialog and stops
                                // before loading screen info or registering notifications.
                                ShowUnsupportedDialogSubject_.OnNext(Android.App.Application.Context.GetString(Resource.String.text_5011h));
                                return;
                            }
                        // Missing MFC, missing MfiClient and an old MfiClient share one transition
                        // that carries the specific result value.
                        case eFelicaVersionCheckResult.MfcNotFound:
                        case eFelicaVersionCheckResult.MfiClientNotFound:
                        case eFelicaVersionCheckResult.OldMfiClient:
                            {
                                ExecTransitionStreamOnNext(CheckFelicaVersionCheckNgStream, felicaResult.Result);
                                return;
                            }
                        case eFelicaVersionCheckResult.OK:
                        // Any result without its own case is handled the same way as OK.
                        default:
                            {
                                var checkIdentifyResult = await brivarenProvider.CheckIdentifyService();

                                if (!checkIdentifyResult.IsValid)
                                {
                                    var errorMessage = "";
                                    // Service code 1 maps to F0-08 and -1 maps to F0-09. Any other
                                    // code leaves an empty message, which is still pushed to the
                                    // stream.
                                    switch (checkIdentifyResult.ServiceCode)
                                    {
                                        case 1:
                                            errorMessage = ErrorMessageExtensions.GetMFIErrorMessage("F0-08");
                                            break;
                                        case -1:
                                            errorMessage = ErrorMessageExtensions.GetMFIErrorMessage("F0-09");
                                            break;
                                    }

                                    ExecTransitionStreamOnNext(CheckFenranorNgStream, errorMessage);
                                    return;
                                }

                                try
                                {
                                    // Any exception from provisioning is discarded, so startup
                                    // continues to the screen-info load.
                                    await brivarenProvider.ProvisionServerOperationAsync();
                                }
                                catch (System.Exception){}

                                break;
                            }
                    }
                }
                finally
                {
                    await brivarenProvider.Inactivate();
                }

                var appInitialScreenInfo = await container.GetInstance<IAppInitialScreenInfoService>().LoadByAPIAsync(launchParameter);
                var launchPattern = appInitialScreenInfo.LaunchPattern;
                // The pattern is stored before the null check below, so a null pattern is also
                // recorded in AppState.
                AppState.GetInstance().SetLaunchPattern(launchPattern);

                //PushNotificationsの登録
                BRIVARENStandardLoggerUtil.Debug("SplashViewModel", "Start PostNotificationsRequest()");
                // Push registration and the PNS update run before the availability check, so they
                // still happen when the unsupported dialog is shown.
                await PostNotificationsRequest();
                BRIVARENStandardLoggerUtil.Debug("SplashViewModel", "End PostNotificationsRequest()");

                UpdatePnsId_(appInitialScreenInfo);

                // A missing launch pattern or one whose data is not available shows the second
                // unsupported message and skips the launch.
                if (appInitialScreenInfo.LaunchPattern == null || !appInitialScreenInfo.LaunchPattern.Data.IsAvailable)
                {
                    ShowUnsupportedDialogSubject_.OnNext(Android.App.Application.Context.GetString(Resource.String.text_5012h));
                    return;
                }

                await ExecuteLaunchPattern(appInitialScreenInfo.LaunchPattern.Data.DefaultIDm, appInitialScreenInfo.LaunchPattern, Models.AppState.GetInstance().IsShowAnnouncementPopup);
                // These two flags are reset only after ExecuteLaunchPattern completes, so every
                // early return leaves them unchanged.
                AppState.GetInstance().IsNeedReload = false;
                AppState.GetInstance().IsShowAnnouncementPopup = false;
            }, showProgress);
        }

        private void UpdatePnsId_(AppIniticalScreenInfo appInitialScreenInfo)
        {
            // The service receives the first-run flag and the card list from screen info and
            // decides whether an update is needed.
            if (UpdatePnsIdService_.JudgeNeedUpdatePnsId(IsAppInitializeForUpdatePnsId_, appInitialScreenInfo.IdmList))
            {
                // The returned task is not awaited, so the flag below is cleared and startup
                // continues before the update finishes.
                UpdatePnsIdService_.UpdatePnsIdAsync(appInitialScreenInfo.IdmList);
            }
            // The flag is cleared whether or not an update ran, so later calls pass false.
            IsAppInitializeForUpdatePnsId_ = false;
        }
    }
}
