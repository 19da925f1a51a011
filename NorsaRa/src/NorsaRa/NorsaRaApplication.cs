using System;
using Android.App;
using Android.OS;
using BRIVAREN.WebAPI;
using BRIVAREN.Server;
using BRIVAREN.Services;
using BRIVAREN.Interfaces;
using BRIVAREN.Repositorys;
using NorsaRa.Services;
using NorsaRa.Platform;
using NorsaRa.Platform.Cryptography;
using SimpleInjector;
using SimpleInjector.Lifestyles;
using BRIVAREN.Util;
using ReactiveUI;
using AndroidX.Lifecycle;
using AndroidX.AppCompat.App;
using LordeLor;
using System.Diagnostics;
using BRIVAREN.Models;
using MFCBindingLibrary.Services;
using AlnoTec.Services;
using LanneTia.Session;
using AndroidX.Core.App;
using Android.Views.InputMethods;
using Android.Runtime;
using Android.Content;
using Android.Content.PM;
using Android.Provider;
using AndroidNetUri = Android.Net.Uri;
using BRIVAREN.Exceptions;

namespace NorsaRa
{
    // You can specify additional application information in this attribute
    [Application(
        Icon = "@mipmap/ic_launcher",
        RoundIcon = "@mipmap/ic_launcher_round",
#if DEBUG
        UsesCleartextTraffic = true,
#else
        UsesCleartextTraffic = false,
#endif
        NetworkSecurityConfig = "@xml/network_security_config"
    )]
    public class NorsaRaApplication : Application, Application.IActivityLifecycleCallbacks, ILifecycleObserver
    {

        public static BRIVAREN.Models.AppState AppStateInstance = null;

        /// <summary>
        /// DIコンテナのインスタンス
        /// </summary>
        public static Container DIContainerInstance = null;

        public NorsaRaApplication(IntPtr javaRef, Android.Runtime.JniHandleOwnership transfer) : base(javaRef, transfer)
        {
        }


        public override void OnCreate()
        {
            base.OnCreate();

            RegisterActivityLifecycleCallbacks(this);

            ProcessLifecycleOwner.Get().Lifecycle.AddObserver(this);

            InitialDIContainer();
            LordeLor.AndroidMesiaClient.Init(this, null);
            OutputPreprocessSymbol();
        }

        private static void OutputPreprocessSymbol()
        {
            String preprocess = String.Empty;
#if DEBUG
            preprocess += " DEBUG";
#endif
            BRIVARENStandardLoggerUtil.Debug("", $"PreprocessSymbol:");
            BRIVARENStandardLoggerUtil.Debug("", $"{preprocess}");

        }

        /// <summary>
        /// アプリケーションのDIコンテナを初期化します。
        /// </summary>
        public static void InitialDIContainer()
        {
            // 前DIコンテナから、引き継ぎデータを退避しておく
            string snapshotSessionManager = string.Empty;
            string snapshotBaseVariable = string.Empty;
            string snapshotAuthTicket = string.Empty;
            string snapshotTimeStamp = string.Empty;
            if (DIContainerInstance != null)
            {
                var sessionManager = DIContainerInstance.GetInstance<ISessionManager>();
                var baseVariableHolder = DIContainerInstance.GetInstance<IBaseVariableHolder>();
                var authTicketHolder = DIContainerInstance.GetInstance<IAuthTicketHolder>();

                sessionManager.Store(out snapshotSessionManager);
                snapshotBaseVariable = baseVariableHolder.BaseVariable;
                snapshotAuthTicket = authTicketHolder.AuthTicket;
                snapshotTimeStamp = authTicketHolder.TimeStamp;

                // 古いコンテナを破棄
                DIContainerInstance.Dispose();
                DIContainerInstance = null;
            }

            // 新しいコンテナを作成
            DIContainerInstance = new Container();
            DIContainerInstance.Options.DefaultScopedLifestyle = new AsyncScopedLifestyle();

            // 新しいコンテナへ登録
            registerDIContainer(DIContainerInstance);

            // 引継ぎデータを新コンテナに適用
            if (!string.IsNullOrEmpty(snapshotSessionManager))
            {
                DIContainerInstance.GetInstance<ISessionManager>().Load(snapshotSessionManager);
            }

            if (!string.IsNullOrEmpty(snapshotBaseVariable))
            {
                DIContainerInstance.GetInstance<IBaseVariableHolder>().BaseVariable = snapshotBaseVariable;
            }

            if (!string.IsNullOrEmpty(snapshotAuthTicket))
            {
                var holder = DIContainerInstance.GetInstance<IAuthTicketHolder>();
                holder.AuthTicket = snapshotAuthTicket;
                holder.TimeStamp = snapshotTimeStamp;
            }
        }

        /// <summary>
        /// アプリケーションのDIコンテナにサービス/リポジトリを登録します。
        /// </summary>
        /// <param name="container">アプリケーションのDIコンテナ</param>
        private static void registerDIContainer(Container container)
        {
            // パラメータ取得用APIのインターフェース登録
            container.Register<IAPIParams, APIParams>();

            //ロガーを登録
            container.Register<IPASMOStandardLogger, BRIVARENStandardLogger>();

            //バックグラウンドタスクサービスを登録
            container.Register<IBackgroundTaskService, BackgroundTaskService>(Lifestyle.Singleton);

            //アプリケーションのプロパティプロバイダを登録
            container.Register<IAppPropertiesProvider, AppPropertiesProvider>(Lifestyle.Singleton);

            // ログインサービスを登録
            container.Register<ILoginService, LoginService>();

            // クレジットカードサービスを登録
            container.Register<ICreditCardService, CreditCardService>();

            // CAFISBrainサービスを登録
            container.Register<ICafisBrainService, CafisBrainService>();

            // IAccountSettingsServiceを登録
            container.Register<IAccountSettingsService, AccountSettingsService>();

            // SEACCESSサービスを登録
            container.Register<ISEAccessService, SEAccessService>();

            // オートチャージサービスを登録
            container.Register<IAutoChargeService, AutoChargeService>();

            //アプリバージョン取得サービスを登録
            container.Register<IVersionInfoService, VersionInfoService>();

            //定期券決済サービスを登録
            container.Register<ITicketPurchaseService, TicketPurchaseService>();

            //バス特典サービスを登録
            container.Register<IBusTokutenService, BusTokutenService>();

            // 暗号化サービスを登録
            container.Register<ICryptoService, CryptoService>();

            // アプリケーション初期画面情報取得サービスを登録
            container.Register<IAppInitialScreenInfoService, AppInitialScreenInfoService>();

            // PASMOカード一覧サービスを登録
            container.Register<IPASMOCardListService, BRIVARENCardListService>();

            // PASMOカード追加サービスを登録
            container.Register<IAddBRIVARENCardService, AddBRIVARENCardService>();
            container.Register<IContactInfoService, ContactInfoService>();
            container.Register<IPlatformContactsInfoProvider, ContactInfoProvider>();

            //入退場履歴サービスを登録
            container.Register<ISFHistoryService, SFHistoryService>();

            //お知らせ一覧サービスを登録
            container.Register<INoticeListService, NoticeListService>();

            // 会員登録サービスを登録
            container.Register<IMemberRegistrationService, MemberRegistrationService>();

            // 回復サービスを登録
            container.Register<IRecoveryService, RecoveryService>();

            // CodeManagerSecureAPIサービスを登録
            container.Register<ICodeManagerSecureAPIService, CodeManagerSecureAPIService>();

            // ポイントチャージサービスを登録
            container.Register<IPointChargeService, PointChargeService>();

            // TOKENPAYMENTサービスを登録
            container.Register<ITokenPaymentService, TokenPaymentService>();

            // プッシュ通知IDの更新サービスを登録
            container.Register<IUpdatePnsIdService, UpdatePnsIdService>();

            // プッシュ登録のID情報のインスタンスを登録
            container.Register<IIdmListHolderForUpdatePnsId, IdmListHolderForUpdatePnsId>(Lifestyle.Singleton);

            // Xメシアブラウザ
            container.Register<IAndroidMesiaClientService, AndroidMesiaClientService>(Lifestyle.Singleton);
            container.Register<IAndroidMesiaClientEventSource, AndroidMesiaClientEventSource>(Lifestyle.Singleton);

            //Android側のプラットフォームで実装したインターフェースを登録
            container.Register<IOnMesiaXMLAction, OnMesiaXMLAction>(Lifestyle.Singleton);

            //Repositoryクラスを登録
            container.Register<IServerIF_Repository, ServerIF_Repository>(); //親要素

            container.Register<IWebAPI_Repository, WebAPI_Repository>();


            //MFI
            container.Register<IPASMOProvider, MFIPASMOPassProvider>(Lifestyle.Singleton);
            container.Register<IMFIDelegate, MFIDelegate>(Lifestyle.Singleton);
            container.Register<IMFIUtil, MFIUtil>(Lifestyle.Singleton);

            //CAFIS
            container.Register<ICafisDelegateConfig, CafisDelegateConfig>(Lifestyle.Singleton);
            container.Register<ICafisDelegate, CafisDelegate>();
            container.Register<AlnoTec.Logger.ICafisLogger, CafisLogger>(); //CafisLogger

            container.Register<ICafisServiceFactory, NorsaRa.Services.CafisServiceFactory>();

            // セッションマネージャー関連を登録
            container.Register<ISessionManager, SessionManager>(Lifestyle.Singleton);
            container.Register<IBaseVariableHolder, BaseVariableHolder>(Lifestyle.Singleton);
            container.Register<IAuthTicketHolder, AuthTicketHolder>(Lifestyle.Singleton);

            // コンテナの構成を検証
            container.Verify();
        }

        public static Activity CurrentActivity { get; private set; }

        public static AppCompatActivity CurrentAppCompatActivity { get; private set; }

        /// <summary>
        /// アプリが終了する直前に表示していたネイティブ Activity のタイプ。
        /// MesiaActivity は除外される。
        /// </summary>
        public static Type LastNativeActivityType { get; private set; }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            CurrentActivity = activity;

            if (activity is AppCompatActivity)
            {
                CurrentAppCompatActivity = activity as AppCompatActivity;
            }

            if (!(activity is MesiaActivity))
            {
                LastNativeActivityType = activity.GetType();
            }
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivityResumed(Activity activity)
        {
            CurrentActivity = activity;

            if (activity is AppCompatActivity)
            {
                CurrentAppCompatActivity = activity as AppCompatActivity;
            }

            if (!(activity is MesiaActivity))
            {
                LastNativeActivityType = activity.GetType();
            }
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
            CurrentActivity = activity;

            if (activity is AppCompatActivity)
            {
                CurrentAppCompatActivity = activity as AppCompatActivity;
            }

            if (!(activity is MesiaActivity))
            {
                LastNativeActivityType = activity.GetType();
            }
        }

        public void OnActivityStopped(Activity activity)
        {
        }

        // アプリが background になるとき
        [Java.Interop.Export]
        [Lifecycle.Event.OnPause]
        public void Pause()
        {
            AppState.GetInstance().IsNeedReload = true;
        }
    }
}
