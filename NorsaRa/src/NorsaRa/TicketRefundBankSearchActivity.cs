/*
 * Lets the user search banks by name and returns the chosen bank to the activity that started it.
 * OnCreate sets up the toolbar, a click listener that reports the input text, and an Rx stream
 * that throttles taps and runs the view model's bank lookup. The list adapter subscribes to that
 * stream, replaces its rows on the main thread with each result, and calls back with the tapped
 * bank. The callback stores the bank as JSON in the result and closes the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

using Newtonsoft.Json;

using ReactiveUI;

using BRIVAREN.ViewModels;
using BRIVAREN.Dependency;
using BRIVAREN.Repositorys;
using NorsaRa.Models;
using NorsaRa.Services;
using NorsaRa.ViewBase;

namespace NorsaRa
{
    [Activity(Label = "TicketRefundBankSearchActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketRefundBankSearchActivity : BrivarenReactiveActivityBase<TicketRefundBankSearchViewModel>
    {
        /// <summary>
        /// ツールバー
        /// </summary>
        public Toolbar Toolbar { get; private set; }

        /// <summary>
        /// 銀行検索の検索結果表示用リストビュー
        /// </summary>
        public ListView BankList { get; private set; }
        /// <summary>
        /// 銀行名検索のテキスト入力
        /// </summary>
        public EditText SearchInputEdit { get; private set; }
        /// <summary>
        /// 銀行名検索ボタン
        /// </summary>
        public Button SearchButton { get; private set; }
        /// <summary>
        /// Android.App.Activity.OnCreate(Android.OS.Bundle)時、または表示時に初期化の処理を行う。
        /// </summary>
        /// <param name="savedInstanceState">アクティビティ保管データ</param>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var api = BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>();
            this.SetContentView(Resource.Layout.TicketRefundBankSearchPage);
            this.Toolbar = base.FindViewById<Toolbar>(Resource.Id.toolbar);
            this.BankList = base.FindViewById<ListView>(Resource.Id.resultList);
            this.SearchInputEdit = FindViewById<EditText>(Resource.Id.editTxtRfdBkSearchInput);
            this.SearchButton = FindViewById<Button>(Resource.Id.btnRfdBkSearch);
            // The view model is created after the views; the lookup lambda below reads ViewModel
            // only when a search runs.
            this.ViewModel = new TicketRefundBankSearchViewModel(api);

            // 「戻る」ボタンイベント
            Toolbar.SetNavigationIcon(Resource.Drawable.icon_arrow);
            Toolbar.NavigationOnClick += (sender, e) =>
            {
                this.Finish();
            };
            Toolbar.SetTitleTextColor(Color.White);

            // Only a tap sends text; editing the box does nothing by itself. Throttle waits 0.5 s
            // after the last tap and forwards only that tap's text. SelectMany calls
            // GetBankinforMation for each, and results reach the adapter in completion order.
            // Catch turns one failed call into an empty list so the stream survives.
            // OnErrorResumeNext turns an outer error into a final empty list.
            var searchButtonClickListener = new OnClickListenerImpl(SearchInputEdit);

            // インスタンスに対し処理を登録。
            SearchButton.SetOnClickListener(searchButtonClickListener);

            // 処理対象のイベントを定義
            var searchButtonTextChanged = Observable.FromEvent<OnTextChanged, string>(
                    h => (s) => h(s),
                    h => searchButtonClickListener.TextChanged += h,
                    h => searchButtonClickListener.TextChanged -= h);

            // 最後にイベント発生してから0.5秒以上経過したものをListにして流す
            var bankSeachStream = searchButtonTextChanged
                                  .Throttle(TimeSpan.FromSeconds(0.5))
                                  .SelectMany(searchBankName => Observable.FromAsync(() => ViewModel.GetBankinforMation(searchBankName))
                                                                          .Catch(Observable.Return(new List<BankInfo>())))
                                  .OnErrorResumeNext(Observable.Return(new List<BankInfo>()));

            // 画面の配置は、メインを使用し、表記しているが、中身の生成を終えてから表示しようとすると、表記が遅れるのでStreamを流しておく

            // リスト
            BankList.Adapter = new BankListAdapter(this, bankSeachStream, (selected) =>
            {
                // The tapped bank is serialized into the RESULT extra and reported with Result.Ok
                // before Finish runs.
                var data = new Intent();
                data.PutExtra("RESULT", JsonConvert.SerializeObject(selected));
                SetResult(Result.Ok, data);
                this.Finish();
            });
        }

        /// <summary>
        /// Reached from the toolbar arrow and from a selection, so both leave with the modal-back
        /// animation, applied after base.Finish.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            ActivityAnimationService.AnimateModalBack(this);
        }

        /// <summary>
        /// Adapts Android's click interface to the TextChanged event consumed by
        /// Observable.FromEvent.
        /// </summary>
        private class OnClickListenerImpl : Java.Lang.Object, View.IOnClickListener
        {
            private readonly EditText SearchInputEdit_;

            /// <summary>
            /// OnClick時に発生するEventHandler
            /// </summary>
            public event OnTextChanged TextChanged;

            public OnClickListenerImpl(EditText searchInputEdit)
            {
                SearchInputEdit_ = searchInputEdit;
            }

            public void OnClick(View v)
            {
                // The text is read from the box at the moment of the tap; a null box yields null.
                string inputedText = (SearchInputEdit_)?.Text;
                TextChanged?.Invoke(inputedText);
            }
        }

        private delegate void OnTextChanged(string text);

        /// <summary>
        /// Holds the latest bank list and subscribes to the search stream as soon as it is
        /// constructed.
        /// </summary>
        private class BankListAdapter : BaseAdapter<BankInfo>
        {
            /// <summary>
            /// リスト用ビューアスタンス
            /// </summary>
            private LayoutInflater Inflater_;
            /// <summary>
            /// クリックイベント
            /// </summary>
            private Action<BankInfo> ClickAction;
            /// <summary>
            /// リストの実体
            /// </summary>
            private List<BankInfo> BankInfos_ = new List<BankInfo>();

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="context"></param>
            /// <param name="listChanged"></param>
            /// <param name="clickAction"></param>
            public BankListAdapter(Android.Content.Context context, IObservable<List<BankInfo>> listChanged, Action<BankInfo> clickAction)
            {
                Inflater_ = LayoutInflater.From(context);
                // Results are observed on the main thread because NotifyDataSetChanged must run
                // there; SubscribeOn only affects where the subscription, including the event
                // hookup, is made.
                ClickAction = clickAction;

                // 購読スレッドをメインスレッドに変更し、リスト更新をワーカースレッドに変更し、表示を更新する(メインスレッド)
                listChanged
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .SubscribeOn(RxApp.TaskpoolScheduler)
                    .Subscribe(UpdateBankInfos);
            }

            /// <summary>
            /// リストの内容更新
            /// </summary>
            /// <param name="bankInfos"></param>
            private void UpdateBankInfos(List<BankInfo> bankInfos)
            {
                // A null list leaves the current rows unchanged.
                if (bankInfos != null)
                {
                    // The adapter keeps its own copy so the list shown matches Count.
                    BankInfos_ = bankInfos.ToList();
                    this.NotifyDataSetChanged();
                }
            }

            public override BankInfo this[int position] => BankInfos_[position];

            public override int Count => BankInfos_.Count;

            /// <summary>
            /// この位置にある項目のROW-IDを返します。
            /// </summary>
            /// <param name="position">ROW-IDがほしい位置</param>
            /// <returns></returns>
            public override long GetItemId(int position)
            {
                // Ids are row positions and are reused after every new search result.
                return position;
            }

            /// <summary>
            /// 指定された位置にあるデータを表示するために使用される <see cref="T:Android.Views.View" /> を取得します。
            /// <see cref="T:Android.Widget.Adapter" />
            /// </summary>
            /// <param name="position">行インデックス.</param>
            /// <param name="convertView">取り扱うビュー.</param>
            /// <param name="parent">ビューの親.</param>
            /// <returns></returns>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                // A new row view is inflated each time rather than recycling convertView.
                View view = Inflater_.Inflate(Resource.Layout.ListItemTextView, null);
                TextView textView = view.FindViewById<TextView>(Resource.Id.listItemName);

                var bankInfo = BankInfos_[position];
                textView.Text = bankInfo.BankName;

                // The closure holds the bank for this row, so the callback receives the bank that
                // was displayed.
                view.Click += delegate
                {
                    ClickAction.Invoke(bankInfo);
                };
                return view;
            }
        }
    }
}
