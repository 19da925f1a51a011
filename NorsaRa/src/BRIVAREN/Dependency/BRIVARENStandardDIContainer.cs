/*
 * Builds two shared server clients on first use from the application's SimpleInjector container
 * and then hands back the same instance on every later read. For each property, the first read
 * resolves the session manager and a ticket or variable holder, then constructs the client. It
 * then copies its URLs and user agent from IAPIParams. Those settings are copied only at that
 * first read.
 */
using BRIVAREN.Constants;
using BRIVAREN.Interfaces;
using NorsaRa;
using LanneTia.Session;
using Realms;
using SimpleInjector;
using System.Net.Http;
using NorsaRa.Component;
using BRIVAREN.WebAPI;
using BRIVAREN.Server;
using BRIVAREN.Services;

namespace BRIVAREN.Dependency
{
    public class BRIVARENStandardDIContainer
    {
        /// <summary>
        /// The container is owned by NorsaRaApplication and must be built before either client
        /// below is first used.
        /// </summary>
        public static Container Container => NorsaRaApplication.DIContainerInstance;

        /// <summary>
        /// WebAPI / Signalrクライアント
        /// </summary>
        static ServerIF ServerIF_ { get; set; }

        /// <summary>
        /// WebAPI / Signalrクライアント
        /// </summary>
        public static ServerIF ServerIF
        {
            get
            {
                // A null check is the only guard, so this block runs once per process unless
                // ServerIF_ is reset. Every later read returns the cached client with the URLs it
                // was given here.
                if(ServerIF_ == null)
                {
                    ISessionManager sessionManager = Container.GetInstance<ISessionManager>();
                    IBaseVariableHolder variableHolder = Container.GetInstance<IBaseVariableHolder>();
                    ServerIF_ = new ServerIF(sessionManager, variableHolder);

                    // ServerIF receives the base URL plus the two card URLs. The WebAPI client
                    // below receives only the base URL and user agent.
                    IAPIParams apiParams = Container.GetInstance<IAPIParams>();
                    ServerIF_.ServerBaseURL = apiParams.MESIAServerBaseUrl;
                    ServerIF_.GetCardURL = apiParams.GetCardUrl;
                    ServerIF_.IssueNewCardURL = apiParams.IssueNewCardUrl;
                    ServerIF_.UserAgent = apiParams.APIUserAgent;
                }

                return ServerIF_;
            }
        }

        #region 新規WebAPIクライアント
        /// <summary>
        /// WebAPI / Signalrクライアント
        /// </summary>
        static WebAPI.WebAPI WebAPI_ { get; set; }

        /// <summary>
        /// WebAPI / Signalrクライアント
        /// </summary>
        public static WebAPI.WebAPI WebAPI
        {
            get
            {
                if (WebAPI_ == null)
                {
                    // Unlike ServerIF, this client takes an IAuthTicketHolder instead of an
                    // IBaseVariableHolder, plus a CAFIS service.
                    ISessionManager mSessionManager = Container.GetInstance<ISessionManager>();
                    // データプロセス側で使用するAuthTicketを保持するValueHolder
                    IAuthTicketHolder variableHolder = Container.GetInstance<IAuthTicketHolder>();
                    ICafisBrainService cafisService = Container.GetInstance<ICafisBrainService>();
                    // The constructor's argument order is session manager, CAFIS service, then
                    // ticket holder.
                    WebAPI_ = new WebAPI.WebAPI(mSessionManager, cafisService, variableHolder);

                    IAPIParams apiParams = Container.GetInstance<IAPIParams>();
                    WebAPI_.BaseURL = apiParams.MESIAServerBaseUrl;
                    WebAPI_.UserAgent = apiParams.APIUserAgent;
                }

                return WebAPI_;
            }
        }
        #endregion
    }
}
