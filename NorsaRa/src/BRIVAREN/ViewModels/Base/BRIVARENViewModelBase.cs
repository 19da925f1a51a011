/*
 * Shared base for ReactiveUI view models that never touch Android views directly. Screen changes
 * go out as values pushed into Subject fields, which the view reads through matching IObservable
 * properties. Dialogs, login, Google Pay and 3-D Secure web views are requested through
 * Interaction objects whose handlers the view registers. Two flags, IsBusy and IsTransitioning,
 * gate the Execute*Task helpers so a second tap is dropped while work or a screen change is still
 * in progress. ExecuteLaunchPattern is the start-up entry point: it switches on the launch
 * pattern's result and either emits a transition at once or calls one of the Execute*LaunchPattern
 * methods, which first update the current card in AppState and then emit a transition. Services
 * are fetched from the static BRIVARENStandardDIContainer at each call, not passed to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.Models.BRIVAREN;
using BRIVAREN.Util;
using NorsaRa;
using NorsaRa.Platform.GooglePay;
using NorsaRa.Services;
using ReactiveUI;
using TokenPaymentThreeDSecureWebViewResult = NorsaRa.CreditCardPaymentThreeDSecureWebViewResult;

namespace BRIVAREN.ViewModels.Base
{
    using Exception = System.Exception;
    /// <summary>
    /// Subclasses emit screen changes by calling OnNext on the protected subjects, or through
    /// ExecTransitionStreamOnNext, and the view subscribes to the public *Stream properties. Both
    /// sides must use the same instance, because each subject is created together with the view
    /// model.
    /// </summary>
    public class BRIVARENViewModelBase : ReactiveObject
    {
        /// <summary>
        /// The view registers a handler that shows the yes/no dialog and sets a bool answer, and
        /// the view model gets that answer by calling Handle. In ReactiveUI, Handle fails with
        /// UnhandledInteractionException if no registered handler sets an output.
        /// </summary>
        public Interaction<YesNoDialogInteractionArgs, bool> YesNoDialogInteraction { get; } = new Interaction<YesNoDialogInteractionArgs, bool>();

        public Interaction<MessageDialogInteractionArgs, bool> MessageDialogInteraction { get; } = new Interaction<MessageDialogInteractionArgs, bool>();

        public Interaction<Models.Notice, NoticeDialogInteractionResult> NoticeDialogInteraction { get; } = new Interaction<Models.Notice, NoticeDialogInteractionResult>();

        /// <summary>
        /// Protected so subclasses can push a message into it, and exposed read-only through
        /// ShowUnsupportedDialogStream. A plain Subject keeps nothing, so a message sent before the
        /// view subscribes is lost.
        /// </summary>
        protected Subject<string> ShowUnsupportedDialogSubject_ = new();

        /// <summary>
        /// Declared as IObservable with a public setter, but ExecuteLaunchPattern casts it back to
        /// Subject to emit, so it must stay the Subject it starts as. The bool in the tuple carries
        /// isAppInitialize, so the subscriber can tell a start-up check from a later one.
        /// </summary>
        public IObservable<Tuple<LaunchPattern_versionUpOptional, bool>> ShowVersionUpOptionalStream { get; set; } = new Subject<Tuple<LaunchPattern_versionUpOptional, bool>>();
        /// <summary>
        /// Carries the URL from a forced version-up launch pattern and, like the optional stream,
        /// is emitted by casting it to Subject&lt;Uri&gt;.
        /// </summary>
        public IObservable<Uri> ShowVersionUpForceStream { get; set; } = new Subject<Uri>();
        /// <summary>
        /// Used by IsReadyToPayAsync. The view's handler supplies the bool that is passed back.
        /// </summary>
        public Interaction<Unit, bool> IsReadyToPayInteraction { get; } = new Interaction<Unit, bool>();

        /// <summary>
        /// Used by ShowGooglePaySheetAsync. The view shows the Google Pay sheet for the given
        /// request and sets the sheet's result as the output.
        /// </summary>
        public Interaction<PaymentsUtil.PaymentDataRequestArgs, PaymentsUtil.GooglePaySheetResult> GooglePaySheetInteraction { get; } = new Interaction<PaymentsUtil.PaymentDataRequestArgs, PaymentsUtil.GooglePaySheetResult>();

        /// <summary>
        /// Reached only from CheckLoginStateAsync, and only when AppState reports no login. The
        /// handler's bool is passed straight back to the caller.
        /// </summary>
        public Interaction<Unit, bool> LoginInteraction { get; } = new Interaction<Unit, bool>();

        public Interaction<Unit, Unit> PostNotificationsRequestInteraction { get; } = new Interaction<Unit, Unit>();

        /// <summary>
        /// Takes the message text from a recovery event and returns the user's bool choice; see
        /// RecoveryInteraction.
        /// </summary>
        public Interaction<string, bool> RecoveryMessageDialogInteraction { get; } = new Interaction<string, bool>();

        public Interaction<CreditCardPaymentThreeDSecureWebViewActivity.CreditCardPaymentThreeDSecureWebViewActivityArgs, CreditCardPaymentThreeDSecureWebViewResult> CreditCardPaymentThreeDSecureInteraction { get; } = new Interaction<CreditCardPaymentThreeDSecureWebViewActivity.CreditCardPaymentThreeDSecureWebViewActivityArgs, CreditCardPaymentThreeDSecureWebViewResult>();

        /// <summary>
        /// The result type here is TokenPaymentThreeDSecureWebViewResult, which the using alias at
        /// the top maps to NorsaRa.CreditCardPaymentThreeDSecureWebViewResult.
        /// </summary>
        public Interaction<TokenPaymentThreeDSecureWebViewActivity.TokenPaymentThreeDSecureWebViewActivityArgs, TokenPaymentThreeDSecureWebViewResult> TokenPaymentThreeDSecureInteraction { get; } = new Interaction<TokenPaymentThreeDSecureWebViewActivity.TokenPaymentThreeDSecureWebViewActivityArgs, TokenPaymentThreeDSecureWebViewResult>();

        /// <summary>
        /// A public field rather than a property. It is typed as IObservable but created as a
        /// Subject, so ExecTransitionStreamOnNext can cast it and emit.
        /// ExecuteAutoChargeLaunchPattern fires it only when the current card is found in the
        /// loaded list.
        /// </summary>
        public IObservable<Unit> TransitionLaunchPatternAutoChargeStream = new Subject<Unit>();
        /// <summary>
        /// Emitted by ExecuteUpgradeLaunchPattern when no pass matches the given Idm, or when
        /// anything inside its lookup-and-transition block throws. Read through
        /// TrantisionUpgradeFailedStream.
        /// </summary>
        protected Subject<Unit> TrantisionUpgradeFailedSubject_ = new();
        /// <summary>
        /// Carries a MemberRegistrationContext built from the launch pattern's mail address and
        /// one-time key. Its RegistrationMode is set to Normal, Railway or Bus according to the
        /// launch pattern case.
        /// </summary>
        protected Subject<MemberRegistrationContext> TransitionMemberRegistrationSubject_ = new();
        /// <summary>
        /// Carries the same kind of context as registration, always in Normal mode. It is emitted
        /// only after the matching pass's IDm and Cid have been made current in AppState.
        /// </summary>
        protected Subject<MemberRegistrationContext> TransitionMemberUpgradeSubject_ = new();
        protected Subject<Unit> TransitionAccountSettingSubject_ = new();
        protected Subject<Unit> TransitionBrivarenDetailSubject_ = new();
        protected Subject<Unit> TransitionBrivarenManagementSubject_ = new();
        protected Subject<Unit> TransitionSFHistorySubject_ = new();
        protected Subject<Unit> TransitionDebugSettingSubject_ = new();
        /// <summary>
        /// Emitted at the end of ExecuteMainLaunchPattern. ExecuteAutoChargeLaunchPattern also
        /// emits it when the current card was not in the list.
        /// </summary>
        protected Subject<Unit> TransitionMainSubject_ = new();
        protected Subject<Unit> TransitionIssueBrivarenNoNameNotesSubject_ = new();
        protected Subject<Unit> TransitionMemberRegistrationCompleteSubject_ = new();
        protected Subject<Unit> TransitionNewTaskBrivarenCardIssueSubject_ = new();
        /// <summary>
        /// Emitted for the External launch pattern.
        /// </summary>
        protected Subject<Unit> TransitionInitialSubject_ = new();
        protected Subject<Unit> TransrationMainSubject_ = new();
        protected Subject<Unit> RailSeasonPassMenuSubject_ = new();
        protected Subject<Unit> TransitionPurchaseNewWebViewSubject_ = new();
        protected Subject<Unit> TransitionEditWebViewSubject_ = new();
        protected Subject<Unit> TransitionRefundWebViewSubject_ = new();
        protected Subject<Unit> TransitionInformationListSubject_ = new();
        protected Subject<Unit> TransitionBusPointSubject_ = new();
        protected Subject<Unit> TransitionLastUseSubject_ = new();
        protected Subject<Unit> TransitionBusPassSubject_ = new();
        protected Subject<Unit> TransitionRailPassSubject_ = new();
        protected Subject<Unit> TransitionRailSeasonPassMenuSubject_ = new();
        protected Subject<Unit> TransitionBusSeasonPassMenuSubject_ = new();
        protected Subject<Unit> TransitionHistoryWebViewSubject_ = new();
        protected Subject<Unit> TransitionAnnounceSubject_ = new();
        protected Subject<Unit> TransitionTicketContinueDateSelectSubject_ = new();
        protected Subject<Unit> TransitionTicketRefundBankSearchSubject_ = new();
        protected Subject<Unit> TransitionTicketRefundBankBranchSearchSubject_ = new();
        protected Subject<Unit> TransitionTicketRefundBankSelectSubject_ = new();
        protected Subject<Unit> TransitionBankAccoountTypeSelectSubject_ = new();
        protected Subject<Unit> TransitionTicketPurchaseReservedSubject_ = new();
        protected Subject<Unit> TransitionTicketReissueSubject_ = new();
        protected Subject<Unit> TransitionPasswordResetSubject_ = new();

        /// <summary>
        /// Carries the URL of a mail-transfer launch pattern. ExecuteLaunchPattern emits by casting
        /// it to Subject&lt;Uri&gt;, so anything assigned through the setter must also be a
        /// Subject&lt;Uri&gt;.
        /// </summary>
        public IObservable<Uri> TransitionMesiaStream { get; set; } = new Subject<Uri>();

        public BRIVARENViewModelBase()
        {
        }

        /// <summary>
        /// A plain auto-property that raises no change notification. It serves as a guard read by
        /// ExecuteBusyTask and by the delayed release in ExecuteTransitTask.
        /// </summary>
        public bool IsBusy { get; set; }

        /// <summary>
        /// Set by ExecuteTransitTask and also checked by ExecuteBusyTask, so busy tasks are dropped
        /// as well while a screen change is pending.
        /// </summary>
        public bool IsTransitioning { get; set; }

        /// <summary>
        /// Resolves IBackgroundTaskService on every call and hands it the action and the
        /// showProgress flag. This method itself neither checks nor sets IsBusy or IsTransitioning.
        /// </summary>
        public async Task ExecuteBackGroundTask(Func<Task> action, bool showProgress = true)
        {
            var backgroundTaskService = BRIVARENStandardDIContainer.Container.GetInstance<IBackgroundTaskService>();
            await backgroundTaskService.ExecuteBackGroundTask(action, showProgress);
        }

        /// <summary>
        /// Runs the action through the background task service inside ExecuteBusyTask. The call is
        /// therefore dropped without running whenever IsBusy or IsTransitioning is already true.
        /// </summary>
        public async Task ExecuteBusyBackGroundTask(Func<Task> action, bool showProgress = true, bool isStatusResponseAll = false, bool busyWhenDialogVisible = false)
        {
            await ExecuteBusyTask(async () =>
            {
                await ExecuteBackGroundTask(action, showProgress);
            });
        }

        /// <summary>
        /// When another busy task or a transition is in progress, the returned task completes
        /// without running the action. The finally block clears IsBusy even when the action throws,
        /// and the exception still reaches the caller.
        /// </summary>
        public async Task ExecuteBusyTask(Func<Task> action)
        {
            if (IsBusy || IsTransitioning) return;
            try
            {
                IsBusy = true;
                await action.Invoke();
            }
            finally
            {
                if (IsBusy) IsBusy = false;
            }
        }

        /// <summary>
        /// Runs a screen-change action under the IsTransitioning lock, and returns without running
        /// it if a transition is already pending. A false result or an exception releases the lock
        /// at once, and the exception still propagates. A true result keeps the lock: a tap two
        /// seconds after success is ignored, and if IsBusy is true at the 5 s tick but false at 10
        /// s, the lock clears at 10 s.
        /// </summary>
        public async Task ExecuteTransitTask(Func<Task<bool>> action)
        {
            // Starts false so that an exception from the action, which skips the assignment, is
            // handled like a failed result and releases the lock.
            var isSucceeded = false;

            if (IsTransitioning) return;
            try
            {
                IsTransitioning = true;

                isSucceeded = await action.Invoke();

                if (isSucceeded)
                {
                    // Once the action succeeds, the transition lock is not released at once.
                    // Interval ticks every five seconds. SkipWhile drops ticks only while IsBusy
                    // is true, and Take(1) lets the first later one through.
                    // So IsTransitioning clears on the main thread at the first five-second tick
                    // after success at which the screen is not busy. This keeps a second tap from
                    // starting another screen change while the first one is still opening.
                    Observable.Interval(TimeSpan.FromSeconds(5))
                        .SkipWhile(_=> IsBusy)
                        .Take(1)
                        .ObserveOn(RxApp.MainThreadScheduler)
                        .Subscribe(_ =>
                        {
                            if (IsTransitioning) IsTransitioning = false;
                        });
                }
            }
            finally
            {
                // Only the failure path clears the lock here. On success, clearing is left to the
                // timer subscription; otherwise the lock would drop as soon as the action
                // returned.
                if (!isSucceeded) IsTransitioning = false;
            }
        }

        /// <summary>
        /// Adapter for actions without a result. An action that completes counts as success, so the
        /// lock stays held until the timer releases it. If the action throws, the lock is released
        /// and the exception propagates.
        /// </summary>
        public async Task ExecuteTransitTask(Func<Task> action)
        {
            Func<Task<bool>> asyncTask = async () =>
            {
                await action.Invoke();
                return await Task.FromResult(true);
            };

            await ExecuteTransitTask(asyncTask);
        }

        /// <summary>
        /// Synchronous variant that cannot be awaited: the work starts from an async lambda invoked
        /// at once. The wrapped action runs synchronously and the awaited Task.FromResult is
        /// already complete. So, when no transition is pending, the action has run by the time this
        /// method returns.
        /// </summary>
        public void ExecuteTransitTask(Action action)
        {
            Func<Task<bool>> asyncTask = async () =>
            {
                action.Invoke();
                return await Task.FromResult(true);
            };

            new Action(async () =>
            {
                await ExecuteTransitTask(asyncTask);
            })();
        }

        /// <summary>
        /// Posts a show-message-dialog event with the title and message to IBackgroundTaskService
        /// instead of going through MessageDialogInteraction. It therefore needs no handler
        /// registered on this view model.
        /// </summary>
        public void ShowMessageDialog(string title, string message)
        {
            var backgroundTaskService = BRIVARENStandardDIContainer.Container.GetInstance<IBackgroundTaskService>();
            var eventArgs = new BackgroundTaskServiceEventArgs(BackgroundTaskServiceEventArgs.eEventType.EventTypeShowMessageDialog, false, title, message, null);
            backgroundTaskService.PostEvent(eventArgs);
        }

        /// <summary>
        /// Dispatches on launchPattern.Result, and each case uses as to cast launchPattern to the
        /// concrete type for that result. The object must be of that type, or the property access
        /// throws NullReferenceException. None does nothing, and any unlisted value throws
        /// ArgumentException. Only memberUpgrade, autoCharge and the main cases await further work;
        /// every other case emits one transition synchronously.
        /// </summary>
        public async Task ExecuteLaunchPattern(string defaultIdm, ILaunchPattern launchPattern, bool isAppInitialize)
        {
            switch (launchPattern.Result)
            {
                case eLaunchPattern.External:
                    TransitionInitialSubject_.OnNext(Unit.Default);
                    break;
                case eLaunchPattern.mailTransfer:
                    {
                        // Both mail-transfer cases set defaultIdm as the current card before the
                        // URL is emitted. Subscribers run synchronously inside OnNext, so AppState
                        // is already updated when they run.
                        AppState.GetInstance().ChangeCurrentBRIVARENCardIdm(defaultIdm);
                        var url = (launchPattern as LaunchPattern_mailTransfer).Url;
                        (TransitionMesiaStream as Subject<Uri>).OnNext(url);
                        break;
                    }
                case eLaunchPattern.mailTransferUnregistered:
                    {
                        AppState.GetInstance().ChangeCurrentBRIVARENCardIdm(defaultIdm);
                        var url = (launchPattern as LaunchPattern_mailTransferUnregistered).Url;
                        (TransitionMesiaStream as Subject<Uri>).OnNext(url);
                        break;
                    }
                case eLaunchPattern.versionUpForce:
                    {
                        var url = (launchPattern as LaunchPattern_versionUpForce).Url;
                        (ShowVersionUpForceStream as Subject<Uri>).OnNext(url);
                        break;
                    }
                case eLaunchPattern.versionUpOptional:
                    {
                        var pattern = launchPattern as LaunchPattern_versionUpOptional;
                        (ShowVersionUpOptionalStream as Subject<Tuple<LaunchPattern_versionUpOptional, bool>>).OnNext(new Tuple<LaunchPattern_versionUpOptional, bool>(pattern, isAppInitialize));
                        break;
                    }
                // The three registration cases differ only in RegistrationMode (Normal, Railway,
                // Bus). All read MailAddress and OneTimeKey from launchPattern.Data, so Data must
                // not be null for them.
                case eLaunchPattern.newMemberRegistration:
                    {
                        var context = new MemberRegistrationContext()
                        {
                            RegistrationMode = MemberRegistrationContext.eRegistrationMode.Normal,
                            MailAddress = launchPattern.Data.MailAddress,
                            OneTimeKey = launchPattern.Data.OneTimeKey
                        };
                        ExecTransitionStreamOnNext(TransitionMemberRegistrationStream, context);
                        break;
                    }
                case eLaunchPattern.newRailMemberRegistration:
                    {
                        var context = new MemberRegistrationContext()
                        {
                            RegistrationMode = MemberRegistrationContext.eRegistrationMode.Railway,
                            MailAddress = launchPattern.Data.MailAddress,
                            OneTimeKey = launchPattern.Data.OneTimeKey
                        };
                        ExecTransitionStreamOnNext(TransitionMemberRegistrationStream, context);
                        break;
                    }
                case eLaunchPattern.newBusMemberRegistration:
                    {
                        var context = new MemberRegistrationContext()
                        {
                            RegistrationMode = MemberRegistrationContext.eRegistrationMode.Bus,
                            MailAddress = launchPattern.Data.MailAddress,
                            OneTimeKey = launchPattern.Data.OneTimeKey
                        };
                        ExecTransitionStreamOnNext(TransitionMemberRegistrationStream, context);
                        break;
                    }
                case eLaunchPattern.memberUpgrade:
                    await ExecuteUpgradeLaunchPattern(defaultIdm, launchPattern, isAppInitialize);
                    break;
                case eLaunchPattern.autoCharge:
                    await ExecuteAutoChargeLaunchPattern(defaultIdm, launchPattern, isAppInitialize);
                    break;
                // All five main variants take the same path through ExecuteMainLaunchPattern,
                // which does not branch on which one it received.
                case eLaunchPattern.main:
                case eLaunchPattern.mainForce:
                case eLaunchPattern.mainCharge:
                case eLaunchPattern.mainSfSubmit:
                case eLaunchPattern.mainReauth:
                    await ExecuteMainLaunchPattern(defaultIdm, launchPattern, isAppInitialize);
                    break;
                case eLaunchPattern.None:
                    break;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Refreshes the card list through the API for the card already current in AppState, then
        /// reads the stored list back with LoadBrivarenInfoListByRealm. If the current Idm is not
        /// in that list, the first card becomes current; with an empty list, Idm and Cid are
        /// cleared to empty strings. Account info is updated only when some card is current, and
        /// the main transition is emitted on every path that does not throw.
        /// </summary>
        public async Task ExecuteMainLaunchPattern(string defaultIdm, ILaunchPattern launchPattern, bool isAppInitialize)
        {
            var appState = AppState.GetInstance();

            var brivarenCardListService = BRIVARENStandardDIContainer.Container.GetInstance<IPASMOCardListService>();

            await brivarenCardListService.LoadBRIVARENCardListByAPIAsync(appState.CurrentBRIVARENCardIdm);

            if (isAppInitialize)
            {
                // AppState.DialogNotices is rebuilt from stored notices on app start-up only;
                // other calls leave the existing list as it is.
                MakeDialogNotices_();
            }

            var brivarenList = brivarenCardListService.LoadBrivarenInfoListByRealm();

            if (!CheckBRIVARENCardExist_(brivarenList, appState.CurrentBRIVARENCardIdm))
            {
                SelectFirstAvailableCard_(brivarenList);
            }

            // After SelectFirstAvailableCard_ the Idm can be empty, and in that case no account
            // update is attempted.
            if (!string.IsNullOrEmpty(appState.CurrentBRIVARENCardIdm))
            {
                var creditCardService = BRIVARENStandardDIContainer.Container.GetInstance<ICreditCardService>();

                await creditCardService.UpdateCafisAccountInfoAsync(appState.CurrentBRIVARENCardIdm);
            }

            TransitionMainSubject_.OnNext(Unit.Default);
        }

        /// <summary>
        /// Fetches the pass list and always calls Inactivate on the provider, even if the fetch
        /// threw. A fetch error is rethrown only after Inactivate completes, so it reaches the
        /// caller of ExecuteLaunchPattern. If a pass's IDm equals defaultIdm, its IDm and Cid
        /// become current and the upgrade transition carries a Normal-mode context. Otherwise the
        /// failed stream is emitted instead.
        /// </summary>
        public async Task ExecuteUpgradeLaunchPattern(string defaultIdm, ILaunchPattern launchPattern, bool isAppInitialize)
        {
            var appState = AppState.GetInstance();

            var brivarenProvider = BRIVARENStandardDIContainer.Container.GetInstance<IPASMOProvider>();

            var passList = default(List<IPASMOPass>);
            // The exception is stored rather than thrown here so that Inactivate below runs on
            // both paths.
            var error = default(object);

            try
            {
                passList = await brivarenProvider.GetBRIVARENPassListAsync();
            }
            catch (Exception ex)
            {
                error = ex;
            }

            await brivarenProvider.Inactivate();

            if (error is Exception ex2) throw ex2;

            try
            {
                // First throws InvalidOperationException when no pass matches, and a null passList
                // also throws; both land in the catch below. Subscribers run inside OnNext, so an
                // exception they throw also ends in the failed transition. string.Compare returns
                // 0 for two nulls.
                var pass = passList.Where(pass => string.Compare(pass.IDm, defaultIdm) == 0).First();
                appState.ChangeCurrentBRIVARENCardIdm(pass.IDm);
                appState.ChangeCurrentBRIVARENCardCid(pass.Cid);
                var context = new MemberRegistrationContext()
                {
                    RegistrationMode = MemberRegistrationContext.eRegistrationMode.Normal,
                    MailAddress = launchPattern.Data.MailAddress,
                    OneTimeKey = launchPattern.Data.OneTimeKey
                };
                ExecTransitionStreamOnNext(TransitionMemberUpgradeStream, context);
            }
            catch
            {
                ExecTransitionStreamOnNext(TrantisionUpgradeFailedStream, Unit.Default);
            }
        }

        /// <summary>
        /// Makes defaultIdm current before loading, so the API load and the lookup below use that
        /// card. If the card is in the stored list, its Cid is copied into AppState and the
        /// auto-charge transition follows. Otherwise the first card, or none, becomes current and
        /// the flow falls back to the main transition. The account update runs only when an Idm is
        /// current.
        /// </summary>
        public async Task ExecuteAutoChargeLaunchPattern(string defaultIdm, ILaunchPattern launchPattern, bool isAppInitialize)
        {
            var appState = AppState.GetInstance();

            var container = BRIVARENStandardDIContainer.Container;

            appState.ChangeCurrentBRIVARENCardIdm(defaultIdm);

            var brivarenCardListService = container.GetInstance<IPASMOCardListService>();

            await brivarenCardListService.LoadBRIVARENCardListByAPIAsync(appState.CurrentBRIVARENCardIdm);

            if (isAppInitialize)
            {
                MakeDialogNotices_();
            }

            var brivarenList = brivarenCardListService.LoadBrivarenInfoListByRealm();

            // Kept in a local because the final choice of transition depends on it, while
            // SelectFirstAvailableCard_ may change AppState in between.
            var isBrivarenExist = CheckBRIVARENCardExist_(brivarenList, appState.CurrentBRIVARENCardIdm);

            if (!isBrivarenExist)
            {
                SelectFirstAvailableCard_(brivarenList);
            }
            else
            {
                // This is not null here, because CheckBRIVARENCardExist_ found a card with the
                // same Idm in this same list.
                var brivaren = brivarenList.FirstOrDefault(brivaren => string.Compare(brivaren.Idm, appState.CurrentBRIVARENCardIdm) == 0);
                appState.ChangeCurrentBRIVARENCardCid(brivaren.Cid);
            }

            if (!string.IsNullOrEmpty(appState.CurrentBRIVARENCardIdm))
            {
                var creditCardService = container.GetInstance<ICreditCardService>();

                await creditCardService.UpdateCafisAccountInfoAsync(appState.CurrentBRIVARENCardIdm);
            }


            if (isBrivarenExist)
                ExecTransitionStreamOnNext(TransitionLaunchPatternAutoChargeStream, Unit.Default);
            else
                ExecTransitionStreamOnNext(TransitionMainStream, Unit.Default);
        }

        /// <summary>
        /// Keeps notices that are popups, unread and flagged to show next time, sorted by Order
        /// ascending. OrderBy is stable, so notices with equal Order keep the order the service
        /// returned. The whole list in AppState is replaced, so an empty result clears it.
        /// </summary>
        private void MakeDialogNotices_()
        {
            var noticeService = BRIVARENStandardDIContainer.Container.GetInstance<INoticeListService>();

            AppState.GetInstance().DialogNotices =
                noticeService.LoadNoticeListByRealm().
                Where(notice => notice.IsPopup && !notice.IsRead && notice.PopsUpNextTime).
                OrderBy(notice => notice.Order).
                ToList();
        }

        /// <summary>
        /// string.Compare without options compares culture-sensitively and treats two nulls as
        /// equal. An empty list always yields false.
        /// </summary>
        private bool CheckBRIVARENCardExist_(List<BRIVARENInfo> brivarenList, string idm)
        {
            return brivarenList.Any(brivaren => string.Compare(brivaren.Idm, idm) == 0);

        }

        /// <summary>
        /// The first card in list order becomes current. With an empty list, Idm and Cid are set to
        /// empty strings rather than null, and the callers' string.IsNullOrEmpty checks treat that
        /// as no card.
        /// </summary>
        private void SelectFirstAvailableCard_(List<BRIVARENInfo> brivarenList)
        {
            var appState = AppState.GetInstance();
            var brivaren = brivarenList.FirstOrDefault();

            if (brivaren != null)
            {
                appState.ChangeCurrentBRIVARENCardIdm(brivaren.Idm);
                appState.ChangeCurrentBRIVARENCardCid(brivaren.Cid);
            }
            else
            {
                appState.ChangeCurrentBRIVARENCardIdm("");
                appState.ChangeCurrentBRIVARENCardCid("");
            }
        }

        /// <summary>
        /// Exposes the protected subject as IObservable, so views can subscribe but cannot emit
        /// without a cast.
        /// </summary>
        public IObservable<string> ShowUnsupportedDialogStream
        {
            get
            {
                return ShowUnsupportedDialogSubject_;
            }
        }

        /// <summary>
        /// Wraps IsReadyToPayInteraction with no input, so callers get the view handler's bool as
        /// an observable.
        /// </summary>
        public IObservable<bool> IsReadyToPayAsync()
        {
            return IsReadyToPayInteraction.Handle(Unit.Default);
        }

        public IObservable<PaymentsUtil.GooglePaySheetResult> ShowGooglePaySheetAsync(PaymentsUtil.PaymentDataRequestArgs args)
        {
            return GooglePaySheetInteraction.Handle(args);
        }

        /// <summary>
        /// When AppState already reports a login, this skips the view and returns an observable
        /// that yields true. Otherwise the login handler's bool is the result.
        /// </summary>
        protected IObservable<bool> CheckLoginStateAsync()
        {
            if (AppState.GetInstance().IsLogin)
            {
                return Observable.Return(true);
            }

            return LoginInteraction.Handle(Unit.Default);
        }

        public IObservable<Unit> PostNotificationsRequest()
        {
            return PostNotificationsRequestInteraction.Handle(Unit.Default);
        }

        /// <summary>
        /// Only the ShowMessageDialog kind asks the view, passing just the message text. Every
        /// other kind resolves to true at once, without any dialog.
        /// </summary>
        protected IObservable<bool> RecoveryInteraction(RecoveryInteractionEventArgs args)
        {
            if (args.Interaction == eRecoveryInteraction.ShowMessageDialog)
            {
                return RecoveryMessageDialogInteraction.Handle(args.Message);
            }
            else
            {
                return Observable.Return(true);
            }
        }

        /// <summary>
        /// Packs the three values into the activity args and hands them to the view's handler,
        /// whose result becomes the observable's value.
        /// </summary>
        public IObservable<CreditCardPaymentThreeDSecureWebViewResult> CreditCardPaymentThreeDSecureAsync(string transId, string accountMethod, string onetimeAccountToken)
        {
            var args = new CreditCardPaymentThreeDSecureWebViewActivity.CreditCardPaymentThreeDSecureWebViewActivityArgs()
            {
                TransID = transId,
                AccountMethod = accountMethod,
                OnetimeAccountToken = onetimeAccountToken
            };
            return CreditCardPaymentThreeDSecureInteraction.Handle(args);
        }

        /// <summary>
        /// Same pattern with the transaction ID and card info; the result type is the aliased
        /// credit card 3-D Secure result.
        /// </summary>
        public IObservable<TokenPaymentThreeDSecureWebViewResult> TokenPaymentThreeDSecureAsync(string transId, string cardInfo)
        {
            var args = new TokenPaymentThreeDSecureWebViewActivity.TokenPaymentThreeDSecureWebViewActivityArgs()
            {
                TransID = transId,
                CardInfo = cardInfo
            };

            return TokenPaymentThreeDSecureInteraction.Handle(args);
        }

        /// <summary>
        /// Casts the stream back to Subject&lt;T&gt; to emit, so it works only for streams backed
        /// by a Subject of that element type, as every stream in this class starts out. OnNext runs
        /// subscribers synchronously before returning. A value sent while nobody is subscribed is
        /// dropped, not replayed.
        /// </summary>
        public void ExecTransitionStreamOnNext<T>(IObservable<T> stream, T arg)
        {
            (stream as Subject<T>).OnNext(arg);
        }

        /// <summary>
        /// Convenience overload for Unit streams.
        /// </summary>
        public void ExecTransitionStreamOnNext(IObservable<Unit> stream) => ExecTransitionStreamOnNext(stream, Unit.Default);

        /// <summary>
        /// These getters return the protected subjects as IObservable, so each stream shares state
        /// with its subject: whatever a subclass pushes into a *Subject_ field is what subscribers
        /// of the matching stream receive.
        /// </summary>
        public IObservable<Unit> TrantisionUpgradeFailedStream { get { return TrantisionUpgradeFailedSubject_; } }

        public IObservable<MemberRegistrationContext> TransitionMemberRegistrationStream { get { return TransitionMemberRegistrationSubject_; } }

        public IObservable<MemberRegistrationContext> TransitionMemberUpgradeStream { get { return TransitionMemberUpgradeSubject_; } }

        public IObservable<Unit> TransitionAccountSettingStream { get { return TransitionAccountSettingSubject_; } }

        public IObservable<Unit> TransitionBrivarenDetailStream { get { return TransitionBrivarenDetailSubject_; } }

        public IObservable<Unit> TransitionBrivarenManagementStream { get { return TransitionBrivarenManagementSubject_; } }

        public IObservable<Unit> TransitionSFHistoryStream { get { return TransitionSFHistorySubject_; } }

        public IObservable<Unit> TransitionDebugSettingStream { get { return TransitionDebugSettingSubject_; } }

        public IObservable<Unit> TransitionMainStream { get { return TransitionMainSubject_; } }

        public IObservable<Unit> TransitionIssueBrivarenNoNameNotesStream { get { return TransitionIssueBrivarenNoNameNotesSubject_; } }

        public IObservable<Unit> TransitionMemberRegistrationCompleteStream { get { return TransitionMemberRegistrationCompleteSubject_; } }

        public IObservable<Unit> TransitionNewTaskBrivarenCardIssueStream { get { return TransitionNewTaskBrivarenCardIssueSubject_; } }

        public IObservable<Unit> TransitionInitialStream { get { return TransitionInitialSubject_; } }

        public IObservable<Unit> TransrationMainStream { get { return TransrationMainSubject_; } }

        public IObservable<Unit> RailSeasonPassMenuStream { get { return RailSeasonPassMenuSubject_; } }

        public IObservable<Unit> TransitionPurchaseNewWebViewStream { get { return TransitionPurchaseNewWebViewSubject_; } }

        public IObservable<Unit> TransitionEditWebViewStream { get { return TransitionEditWebViewSubject_; } }

        public IObservable<Unit> TransitionRefundWebViewStream { get { return TransitionRefundWebViewSubject_; } }

        public IObservable<Unit> TransitionInformationListStream { get { return TransitionInformationListSubject_; } }

        public IObservable<Unit> TransitionBusPointStream { get { return TransitionBusPointSubject_; } }

        public IObservable<Unit> TransitionLastUseStream { get { return TransitionLastUseSubject_; } }

        public IObservable<Unit> TransitionBusPassStream { get { return TransitionBusPassSubject_; } }

        public IObservable<Unit> TransitionRailPassStream { get { return TransitionRailPassSubject_; } }

        public IObservable<Unit> TransitionRailSeasonPassMenuStream { get { return TransitionRailSeasonPassMenuSubject_; } }

        public IObservable<Unit> TransitionBusSeasonPassMenuStream { get { return TransitionBusSeasonPassMenuSubject_; } }

        public IObservable<Unit> TransitionHistoryWebViewStream { get { return TransitionHistoryWebViewSubject_; } }

        public IObservable<Unit> TransitionAnnounceStream { get { return TransitionAnnounceSubject_; } }

        public IObservable<Unit> TransitionTicketContinueDateSelectStream { get { return TransitionTicketContinueDateSelectSubject_; } }

        public IObservable<Unit> TransitionTicketRefundBankSearchStream { get { return TransitionTicketRefundBankSearchSubject_; } }

        public IObservable<Unit> TransitionTicketRefundBankBranchSearchStream { get { return TransitionTicketRefundBankBranchSearchSubject_; } }

        public IObservable<Unit> TransitionTicketRefundBankSelectStream { get { return TransitionTicketRefundBankSelectSubject_; } }

        public IObservable<Unit> TransitionBankAccoountTypeSelectStream { get { return TransitionBankAccoountTypeSelectSubject_; } }

        public IObservable<Unit> TransitionTicketPurchaseReservedStream { get { return TransitionTicketPurchaseReservedSubject_; } }

        public IObservable<Unit> TransitionTicketReissueStream { get { return TransitionTicketReissueSubject_; } }

        public IObservable<Unit> TransitionPasswordResetStream { get { return TransitionPasswordResetSubject_; } }
    }
}
