/*
 * Holds one Mesia client and its callback, creating each lazily on first access and keeping it for
 * the service's lifetime. The callback is built from the injected event source and background task
 * service. The client is built from that same callback, the session manager, a user agent and a
 * version name. Reading MesiaClient first therefore also creates MesiaClientCallback, and both
 * refer to the same callback instance.
 */
using LanneTia.Session;
using NorsaRa.Platform;

using LordeLor;

namespace NorsaRa.Services
{
    public class AndroidMesiaClientService : IAndroidMesiaClientService
    {
        private ISessionManager SessionManager_;
        private IAndroidMesiaClientEventSource AndroidMesiaClientEventSource_;
        private IBackgroundTaskService BackgroundTaskService_;

        private AndroidMesiaClient MesiaClient_ = null;
        private AndroidMesiaClientCallback MesiaClientCallback_ = null;

        public AndroidMesiaClientService(ISessionManager sessionManager, IAndroidMesiaClientEventSource androidMesiaClientEventSource, IBackgroundTaskService backgroundTaskService)
        {
            SessionManager_ = sessionManager;
            AndroidMesiaClientEventSource_ = androidMesiaClientEventSource;
            BackgroundTaskService_ = backgroundTaskService;
        }

        public AndroidMesiaClient MesiaClient
        {
            get
            {
                if (MesiaClient_ == null)
                {
                    MesiaClient_ = CreateAndroidMesiaClient(MesiaClientCallback);
                }
                return MesiaClient_;
            }
        }

        public AndroidMesiaClientCallback MesiaClientCallback
        {
            get
            {
                if (MesiaClientCallback_ == null)
                {
                    MesiaClientCallback_ = new AndroidMesiaClientCallback(AndroidMesiaClientEventSource_, BackgroundTaskService_);
                }
                return MesiaClientCallback_;
            }
        }

        private AndroidMesiaClient CreateAndroidMesiaClient(IAndroidMesiaClientCallback callback)
        {
            // Falls back to an empty user agent when the DI container has no WebAPI or its
            // UserAgent is null.
            var userAgent = BRIVAREN.Dependency.BRIVARENStandardDIContainer.WebAPI?.UserAgent ?? "";
            var versionName = "0.0.0";

            return new AndroidMesiaClient(callback, SessionManager_, userAgent, versionName);
        }
    }
}
