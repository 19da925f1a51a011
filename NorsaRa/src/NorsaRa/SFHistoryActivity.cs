/*
 * Shows the usage history of the current card as a list of rows rebuilt from the view model. The
 * first load starts in OnCreate, and later loads come from pull-to-refresh through
 * RefreshListener. The view model reports back on ShowSFHistoryListStream and
 * DismissRefreshingStream. Both handlers switch to the UI thread before touching any view.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.ViewModels;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.ViewBase;

namespace NorsaRa
{
    /// <summary>
    /// 表示中のカードのSF（残額）利用履歴。開いたときとプルダウンで読み込み直す。
    /// </summary>
    [Activity(Label = "SFHistoryActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SFHistoryActivity : BrivarenReactiveActivityBase<SFHistoryViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public LinearLayout HistoryList { get; private set; }
        public SwipeRefreshLayout HistorySwipeRefreshLayout { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_sf_history);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            HistoryList = FindViewById<LinearLayout>(Resource.Id.historyList);
            HistorySwipeRefreshLayout = FindViewById<SwipeRefreshLayout>(Resource.Id.historySwipeRefreshLayout);

            ViewModel = new SFHistoryViewModel(BRIVARENStandardDIContainer.Container.GetInstance<ISFHistoryService>());

            Toolbar.SetNavigationIcon(Resource.Drawable.arrow_white);
            Toolbar.NavigationOnClick += (sender, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            ViewModel.ShowSFHistoryListStream.Subscribe(_ => RunOnUiThread(MakeHistoryList_));
            // Stops the pull-to-refresh spinner once the view model signals that loading has
            // ended.
            ViewModel.DismissRefreshingStream.Subscribe(_ => RunOnUiThread(() => HistorySwipeRefreshLayout.Refreshing = false));
            HistorySwipeRefreshLayout.SetOnRefreshListener(new RefreshListener(this));

            // The returned task is discarded, and results arrive only through the streams above;
            // the first load passes true, while refreshes use the default argument.
            _ = ViewModel.LoadSFHistory(true);
        }

        /// <summary>
        /// Android can call a Java interface only on a Java object, so the listener derives from
        /// Java.Lang.Object; it keeps the activity from its primary constructor to reach the view
        /// model.
        /// </summary>
        private class RefreshListener(SFHistoryActivity activity) : Java.Lang.Object, SwipeRefreshLayout.IOnRefreshListener
        {
            public void OnRefresh()
            {
                _ = activity.ViewModel.LoadSFHistory();
            }
        }

        /// <summary>
        /// 1件ごとに日付・種別・駅と、金額・残額（読めない記録はそのエラー文言）を並べる。
        /// </summary>
        private void MakeHistoryList_()
        {
            // Clearing first keeps a refresh from adding a second copy of every row; a null list
            // leaves the screen empty.
            HistoryList.RemoveAllViews();
            if (ViewModel.SFHistoryItemList == null)
            {
                return;
            }
            foreach (var item in ViewModel.SFHistoryItemList)
            {
                var row = new TwoColumnListItem(this);
                // Trim removes only the outer spaces: with an empty IrDate the text starts at
                // IrKind1, while an empty field in the middle still leaves two spaces in a row.
                row.MainText = $"{item.IrDate} {item.IrKind1} {item.IrKind2} {item.IrStation1} {item.IrStation2}".Trim();
                // Rows whose record is not Valid show the item's error message in place of the
                // amount and balance.
                row.SubText = item.Valid ? $"{item.IrDifference} / {item.IrBalance}" : item.ErrorMessage;
                HistoryList.AddView(row);
            }
        }
    }
}
