/*
 * Starts member registration from the welcome screen: StartMemberRegistration runs inside the base
 * class's busy background task. It first checks the welcome flow limit through the web API
 * repository. For transition-type users it then reads the card IDm from the device provider and
 * sends it to the server for a duplication check. After these awaits complete, it signals the next
 * screen by pushing the registration context on TransitionMailAdreeCheckStream.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using BRIVAREN.Interfaces;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using NorsaRa.Services;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.Dependency;
using BRIVAREN.Server;

namespace NorsaRa.ViewModels
{
    public class WelcomePreRegistrationViewModel : BRIVARENViewModelBase
    {

        /// <summary>
        /// サーバIFリポジトリ.
        /// </summary>
        private IServerIF_Repository ServerIF_Repository_ { get; set; }

        /// <summary>
        /// PASMOデバイスプロバイダ.
        /// </summary>
        private IPASMOProvider BRIVARENProvider_ { get; set; }

        private IAppPropertiesProvider AppPropertiesProvider_ { get; }
        /// <summary>
        /// Exposed as IObservable so subscribers can only listen; StartMemberRegistration casts it
        /// back to Subject to publish the context.
        /// </summary>
        public IObservable<MemberRegistrationContext> TransitionMailAdreeCheckStream = new Subject<MemberRegistrationContext>();

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public WelcomePreRegistrationViewModel() : base()
        {

        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public WelcomePreRegistrationViewModel(IServerIF_Repository serverIF_Repository, IPASMOProvider brivarenProvider, IAppPropertiesProvider appPropertiesProvider) : base()
        {
            // Only this constructor sets the provider and repository that CheckIdmDuplication
            // relies on.
            BRIVARENProvider_ = brivarenProvider;
            ServerIF_Repository_ = serverIF_Repository;
            AppPropertiesProvider_ = appPropertiesProvider;
        }

        /// <summary>
        /// モバイルメールアドレス確認画面へ遷移.
        /// </summary>
        /// <param name="memberRegistrationContext">会員登録コンテキスト.</param>
        public async Task StartMemberRegistration(MemberRegistrationContext memberRegistrationContext)
        {
            await ExecuteBusyBackGroundTask(async () => 
            {
                var apState = AppState.GetInstance();
                var webApiRepository = BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>();
                // Awaited before anything else, so if it throws, neither the IDm check nor either
                // transition notification happens.
                await webApiRepository.CheckFlowLimitForWelcomeAsync();
                if (apState.GetUserRegistrationType() == AppState.UserRegistrationType.Transition)
                {
                    await CheckIdmDuplication();
                }
                // Both notifications are emitted only after the flow-limit check and any IDm check
                // have finished without throwing.
                TransitionIssueBrivarenNoNameNotesSubject_.OnNext(System.Reactive.Unit.Default);
                (TransitionMailAdreeCheckStream as Subject<MemberRegistrationContext>).OnNext(memberRegistrationContext);
            }, true);
        }

        /// <summary>
        /// IDm重複確認
        /// </summary>
        public async Task CheckIdmDuplication()
        {
            string idm = string.Empty;
            try
            {
                var seInfo = await BRIVARENProvider_.GetSeInfoAsync();
                // The IDm is read only when SeType equals "00"; any other type leaves idm empty.
                if(string.Compare(seInfo.SeType, "00") == 0)
                {
                    idm = await BRIVARENProvider_.GetIDm();
                }
            }
            catch
            {
            }
            finally
            {
                // Runs whether the reads succeeded or failed; because the catch swallows their
                // exceptions, a failed read just leaves idm empty.
                await BRIVARENProvider_.Inactivate();
            }

            // An empty idm skips the server duplication check entirely, and the method still
            // returns normally.
            if (!string.IsNullOrEmpty(idm))
            {
                var requestDateL = new ENIdmDuplicationCheckRequestData();
                requestDateL.IDm = idm;
                await ServerIF_Repository_.ENIdmDuplicationCheck(requestDateL);
                return;
            }
            return;
        }
    }
}
