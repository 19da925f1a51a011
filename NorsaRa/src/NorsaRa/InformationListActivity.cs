/*
 * Lists notices as one InformationItem row for each entry in the view model's InformationDataList,
 * and opens InformationDetailActivity for a tapped row. The list is rebuilt from scratch each time
 * ReloadCompleteStream fires. Reloads are started on every resume and on a swipe-to-refresh
 * gesture. Tapping a row marks it read in the row and through the view model, then passes only
 * NOTICE_ID, so the detail screen opens in its non-modal back-arrow form.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using NorsaRa.Component;
using BRIVAREN.Dependency;
using BRIVAREN.ViewModels;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using ReactiveUI;

namespace NorsaRa
{
    [Activity(Label = "InformationListActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class InformationListActivity : BrivarenReactiveActivityBase<InformationListViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public LinearLayout InformationList { get; set; }
        public TextView? NoInformationText { get; set; }
        public SwipeRefreshLayout InformationSwipeRefreshLayout { get; private set; }

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_information_list);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            InformationList = FindViewById<LinearLayout>(Resource.Id.informationList);
            NoInformationText = FindViewById<TextView>(Resource.Id.noInformationText);
            InformationSwipeRefreshLayout = FindViewById<SwipeRefreshLayout>(Resource.Id.informationSwipeRefreshLayout);

            //---------------------
            // DI
            //---------------------
            var diContainer = BRIVARENStandardDIContainer.Container;
            var noticeListService = diContainer.GetInstance<INoticeListService>();
            var brivarenCardListService = diContainer.GetInstance<IPASMOCardListService>();

            //---------------------
            // ビューモデル
            //---------------------
            ViewModel = new InformationListViewModel(noticeListService, brivarenCardListService);

            //---------------------
            // バインド定義
            //---------------------
            // リストの再描画
            Toolbar.SetNavigationIcon(Resource.Drawable.arrow_white);
            Toolbar.NavigationOnClick += (sender, e) => { Finish(); };
            Toolbar.SetTitleTextColor(Color.White);
            // Fires after each reload, so the rows are redrawn from the latest data rather than
            // built once at creation.
            ViewModel.ReloadCompleteStream.Subscribe(_ =>
            {
                MakeInformationList();
            });

            // プルダウンで再読み込み
            InformationSwipeRefreshLayout.SetOnRefreshListener(new InformationListSwipeRefreshListener(this));
        }

        /// <summary>
        /// プルダウンでのインフォメーションの再読み込み
        /// </summary>
        private class InformationListSwipeRefreshListener(InformationListActivity activity) : Java.Lang.Object, SwipeRefreshLayout.IOnRefreshListener
        {
            private readonly InformationListActivity Activity_ = activity;

            #region インタフェース実装
            public void OnRefresh()
            {
                // The spinner is turned off at once, before the reload ends; the redraw arrives
                // later through ReloadCompleteStream.
                Activity_.InformationSwipeRefreshLayout.Refreshing = false;

                // The task is not awaited and its continuation does nothing; the list update
                // depends only on ReloadCompleteStream.
                Activity_.ViewModel.Reload().ContinueWith(_ =>
                {
                });
            }
            #endregion
        }

        /// <summary>
        /// リジューム処理
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            // OnResume runs after OnCreate and again each time the screen returns to the
            // foreground, for example back from a detail screen, so the list is reloaded each
            // time.
            ViewModel.Reload().ContinueWith(_ =>
            {
            });
        }

        /// <summary>
        /// インフォメーションリスト作成
        /// </summary>
        private void MakeInformationList()
        {
            // Shown first and hidden on the first loop pass, so the empty message stays visible
            // only when InformationDataList has no entries.
            NoInformationText!.Visibility = ViewStates.Visible;

            // Clearing the old rows first keeps repeated reloads from adding duplicate rows.
            InformationList.RemoveAllViews();

            foreach (var informationData in ViewModel.InformationDataList)
            {
                NoInformationText!.Visibility = ViewStates.Gone;
                var item = new InformationItem(this);
                item.MainText = informationData.MainText;
                item.SubText = informationData.SubText;
                item.IsNew = informationData.IsNew;
                item.IsRead = informationData.IsRead;

                // Each handler captures the item and informationData of its own loop pass, so a
                // tap acts on the row that was tapped.
                item.Click += (b, c) =>
                {
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        //---------------------
                        // UIコンポーネント操作
                        //---------------------
                        item.IsRead = true;
                        // The row is already shown as read; this call also records the read state
                        // through the view model by notice id.
                        ViewModel.UpdateNoticeIsRead(informationData.Id, true);

                        //---------------------
                        // 画面遷移
                        //---------------------
                        var intent = new Intent(this, typeof(InformationDetailActivity));
                        // IS_MODAL is not set, so the detail screen treats itself as non-modal and
                        // closes with its back arrow.
                        intent.PutExtra("NOTICE_ID", informationData.Id);
                        StartActivity(intent);
                    });
                };
                InformationList.AddView(item);
            }
        }

    }
}
