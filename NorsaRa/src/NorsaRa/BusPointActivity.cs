/*
 * Shows a screen of bus point details: four two-column rows show the point start date, point
 * count, issue date and balance. OnCreate finds the views, builds a BusPointViewModel from an
 * IBusTokutenService taken from the DI container, and binds the view model's properties to the
 * rows' SubText. The first OnResume starts the initial load, and pulling down the
 * SwipeRefreshLayout reloads again through a nested listener. While the activity is active, a
 * message-bus event from the view model opens a "no bus point" dialog.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.ViewModels;
using ReactiveUI;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using System;
using System.Reactive.Disposables;
using SimpleInjector;

namespace NorsaRa
{
    /// <summary>
    /// バスポイント情報画面
    /// </summary>
    [Activity(Label = "BusPointActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BusPointActivity : BrivarenReactiveActivityBase<BusPointViewModel>
    {
        /// <summary>
        /// Topコンポーネント
        /// </summary>
        public Toolbar Toolbar { get; private set; }

        /// <summary>
        /// SwipeRefreshコンポーネント
        /// </summary>
        public SwipeRefreshLayout SwipeRefreshLayout { get; private set; }

        /// <summary>
        /// ポイント反映起点開始日
        /// </summary>
        public TwoColumnListItem PointAccumulatedFromItem { get; private set; }

        /// <summary>
        /// ポイント数
        /// </summary>
        public TwoColumnListItem PointItem { get; private set; }

        /// <summary>
        /// 発行日
        /// </summary>
        public TwoColumnListItem TicketGivenAtItem { get; private set; }

        /// <summary>
        /// 残高
        /// </summary>
        public TwoColumnListItem TicketBalanceItem { get; private set; }

        /// <summary>
        /// 最初のロードが完了しているかどうか
        /// </summary>
        bool BusPointLoaded = false;

        /// <summary>
        /// The message-bus subscription is created only while the activity is activated and is
        /// disposed on deactivation. Events sent while it is inactive are not shown. The dialog's
        /// OK handler is empty, so the button only closes it.
        /// </summary>
        public BusPointActivity()
        {
            this.WhenActivated(disposables => MessageBus.Current.Listen<BusPointViewModel.ShowNoBusTokutenDialogEventArgs>()
                .Subscribe(_ => new AlertDialog.Builder(this).SetMessage(Resource.String.bus_point_none).SetPositiveButton(Resource.String.ok, (s, e) => { }).Show())
                .DisposeWith(disposables));
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="savedInstanceState">reload箇所</param>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_bus_point);

            // These properties must be set before the Bind calls below, because the binding
            // expressions read them.
            Toolbar = FindViewById<Toolbar>(Resource.Id.Toolbar);
            SwipeRefreshLayout = FindViewById<SwipeRefreshLayout>(Resource.Id.refreshComponent);
            PointAccumulatedFromItem = FindViewById<TwoColumnListItem>(Resource.Id.PointAccumulatedFromItem);
            PointItem = FindViewById<TwoColumnListItem>(Resource.Id.PointItem);
            TicketGivenAtItem = FindViewById<TwoColumnListItem>(Resource.Id.TicketGivenAtItem);
            TicketBalanceItem = FindViewById<TwoColumnListItem>(Resource.Id.TicketBalanceItem);

            // GetInstance on the shared static container supplies the service. A missing
            // registration makes SimpleInjector throw here, before the view model exists.
            var busTokutenService = BRIVARENStandardDIContainer.Container.GetInstance<IBusTokutenService>();

            ViewModel = new BusPointViewModel(busTokutenService);

            // Toolbar押下
            Toolbar.SetNavigationIcon(Resource.Drawable.ic_left);
            // The navigation icon only finishes this activity, returning to whatever screen
            // started it.
            Toolbar.NavigationOnClick += (sender, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            // データのバインディング
            this.Bind(ViewModel, vm => vm.StartDate, v => v.PointAccumulatedFromItem.SubText);
            // Bind is ReactiveUI's two-way binding, so each view-model value is copied into its
            // row's SubText, and SubText changes flow back as well.
            this.Bind(ViewModel, vm => vm.Point, v => v.PointItem.SubText);
            this.Bind(ViewModel, vm => vm.IssueDate, v => v.TicketGivenAtItem.SubText);
            this.Bind(ViewModel, vm => vm.Balance, v => v.TicketBalanceItem.SubText);

            // The listener keeps a reference to this activity so it can reach its ViewModel and
            // SwipeRefreshLayout.
            SwipeRefreshLayout.SetOnRefreshListener(new BusTokutenSwipeRefreshListener(this));
        }

        /// <summary>
        /// フォアグラウンドになっているとき
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            // The flag is an instance field, so later resumes of the same instance do not reload,
            // while a newly created instance loads again.
            if (!BusPointLoaded)
            {
                // Reload is not awaited here, so the flag is set as soon as the load has started.
                ViewModel.Reload();
                BusPointLoaded = true;
            }
        }

        /// <summary>
        /// Swipe更新リスナー
        /// </summary>
        class BusTokutenSwipeRefreshListener : Java.Lang.Object, SwipeRefreshLayout.IOnRefreshListener
        {
            /// <summary>
            /// 対象Activity
            /// </summary>
            BusPointActivity Activity_;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="activity">対象Activity</param>
            public BusTokutenSwipeRefreshListener(BusPointActivity activity)
            {
                Activity_ = activity;
            }

            /// <summary>
            /// SwipeRefresh
            /// </summary>
            public async void OnRefresh()
            {
                // The spinner is cleared only after the awaited reload finishes. RunOnUiThread
                // makes the view change run on the UI thread.
                await Activity_.ViewModel.Reload();
                Activity_.RunOnUiThread(() => { Activity_.SwipeRefreshLayout.Refreshing = false; });
            }
        }
    }
}
