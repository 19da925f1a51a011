/*
 * Runs the anonymous member registration for the welcome flow as one busy background task. The
 * task performs a flow limit check, an IDm duplication check against the server, the registration
 * itself, and finally a completion signal on MemberRegistrationAnonymousCompleteStream. The steps
 * are awaited in order, so an exception from any of them skips the later steps and no completion
 * signal is sent. The card provider is used only to read the IDm and is inactivated afterwards
 * whether or not that read works.
 */
using System;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using ReactiveUI;
using System.Threading.Tasks;
using BRIVAREN.Dependency;
using BRIVAREN.Exceptions;
using BRIVAREN.Repositorys;
using BRIVAREN.Server;
using BRIVAREN.Models;
using NorsaRa.Services;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.Interfaces;

namespace NorsaRa.ViewModels
{
    public class WelcomePreRegistrationAnonymousViewModel : BRIVARENViewModelBase
    {
        // =============================================================================
        #region プロパティ 
        // =============================================================================

        /// <summary>
        /// IServerIF_Repository
        /// </summary>
        private BRIVAREN.Repositorys.IServerIF_Repository ServerIF_Repository_ { get; set; }

        /// <summary>
        /// BRIVARENProvider
        /// </summary>
        private IPASMOProvider BRIVARENProvider_ { get; set; }

        /// <summary>
        /// アプリプロパティプロバイダ
        /// </summary>
        private IAppPropertiesProvider AppPropertiesProvider_ { get; } 

        /// <summary>
        /// IMemberRegistrationService
        /// </summary>
        private IMemberRegistrationService MemberRegistrationService_ { get; set; }

        /// <summary>
        /// 会員登録完了ストリーム
        /// </summary>
        public IObservable<System.Reactive.Unit> MemberRegistrationAnonymousCompleteStream = new Subject<System.Reactive.Unit>();
        #endregion

        // =============================================================================
        #region コンストラクタ 
        // =============================================================================

        public WelcomePreRegistrationAnonymousViewModel() : base()
        {
        }

        /// <summary>
        /// ViewModelのコンストラクタ
        /// </summary>
        public WelcomePreRegistrationAnonymousViewModel(BRIVAREN.Repositorys.IServerIF_Repository serverIF_Repository, IPASMOProvider brivarenProvider, IMemberRegistrationService memberRegistrationService, IAppPropertiesProvider appPropertiesProvider)
        {
            BRIVARENProvider_ = brivarenProvider;
            ServerIF_Repository_ = serverIF_Repository;
            MemberRegistrationService_ = memberRegistrationService;
            AppPropertiesProvider_ = appPropertiesProvider;
        }

        #endregion

        // =============================================================================
        #region パブリックメソッド 
        // =============================================================================

        /// <summary>
        /// 匿名会員登録処理の開始処理
        /// </summary>
        public async Task StartMemberRegistrationAnonymous()
        {
            // The flow limit check is resolved from the DI container, while the other steps use
            // injected fields.
            await ExecuteBusyBackGroundTask(async () =>
            {
                await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForWelcomeAsync();
                await CheckIdmDuplication();
                //会員登録（匿名）
                await MemberRegistrationService_.MemberRegistrationAnonymousAsync();
                (this.MemberRegistrationAnonymousCompleteStream as Subject<System.Reactive.Unit>).OnNext(new System.Reactive.Unit());
            }, true);
        }

        /// <summary>
        /// IDm重複チェック確認する
        /// </summary>
        public async Task CheckIdmDuplication()
        {
            // Stays empty unless the SE type equals "00" and the IDm read succeeds; an empty value
            // skips the server check below.
            string idm = string.Empty;

            // Any exception from reading SE info or the IDm is swallowed and leaves idm empty, so
            // a read failure lets registration continue without a duplication check.
            try
            {
                var seInfo = await this.BRIVARENProvider_.GetSeInfoAsync();
                if (string.Compare(seInfo.SeType, "00") == 0)
                {
                    string? tmpIdm = null;
                    var idmResult = await this.BRIVARENProvider_.GetIDm();
                    tmpIdm = idmResult;
                    idm = tmpIdm;
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                // Runs after both success and failure of the reads, so the provider is inactivated
                // on every call.
                await this.BRIVARENProvider_.Inactivate();
            }

            if (!string.IsNullOrEmpty(idm))
            {
                //IDm重複チェック
                var idmDuplicationCheckRequestData = new ENIdmDuplicationCheckRequestData();
                idmDuplicationCheckRequestData.IDm = idm;
                // The response is not inspected here. Only an exception from this call, which sits
                // outside the try, stops StartMemberRegistrationAnonymous before registration.
                await ServerIF_Repository_.ENIdmDuplicationCheck(idmDuplicationCheckRequestData);
            }
        }

        #endregion
    }
}
