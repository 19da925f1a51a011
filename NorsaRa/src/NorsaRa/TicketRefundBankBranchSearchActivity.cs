/*
 * Lets the user look up banks by name and returns the chosen bank to the calling activity.
 * OnCreate reads an optional bank from the starting intent into the view model. Each search-button
 * tap then becomes a text value that is throttled, passed to the view model's branch lookup, and
 * turned into a list for the adapter. The adapter shows each list on the main thread with one text
 * row per branch. A tapped branch goes back through OnCreate's callback, which serializes it as
 * the activity result and closes the screen.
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
    [Activity(Label = "TicketRefundBankBranchSearchActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketRefundBankBranchSearchActivity : BrivarenReactiveActivityBase<TicketRefundBankBranchSearchViewModel>
    {
        /// <summary>
        /// ツールバー
        /// </summary>
        public Toolbar Toolbar { get; private set; }
        /// <summary>
        /// 銀行支店検索の検索結果表示用リストビュー
        /// </summary>
        public ListView BranchList { get; private set; }
        /// <summary>
        /// 銀行支店名検索のテキスト入力
        /// </summary>
        public EditText SearchInputEdit { get; private set; }
        /// <summary>
        /// 銀行支店名検索ボタン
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
            this.SetContentView(Resource.Layout.TicketRefundBankBranchSearchPage);
            this.Toolbar = base.FindViewById<Toolbar>(Resource.Id.toolbar);
            this.BranchList = base.FindViewById<ListView>(Resource.Id.resultList);
            this.SearchInputEdit = FindViewById<EditText>(Resource.Id.editTxtRfdBkSearchInput);
            this.SearchButton = FindViewById<Button>(Resource.Id.btnRfdBkSearch);
            this.ViewModel = new TicketRefundBankBranchSearchViewModel(api);

            // 「戻る」ボタンイベント
            Toolbar.SetNavigationIcon(Resource.Drawable.icon_arrow);
            Toolbar.NavigationOnClick += (sender, e) =>
            {
                this.Finish();
            };
            Toolbar.SetTitleTextColor(Color.White);

            // BANK_INFO is read as JSON for BankInfo; when the extra is missing or empty nothing
            // is assigned and the view model keeps its own BankInfo value.
            string bankInfo = this.Intent.GetStringExtra("BANK_INFO");
            if (!String.IsNullOrEmpty(bankInfo))
            {
                var _bankInfo = JsonConvert.DeserializeObject<BankInfo>(bankInfo);
                ViewModel.BankInfo = _bankInfo;
            }

            // Typing alone never searches; each tap pushes the current text, possibly empty, into
            // the stream below. Throttle keeps only the last tap of a burst and emits it after 0.5
            // s without another tap, so three quick taps give one lookup. SelectMany starts one
            // lookup per surviving tap, and lists arrive in the order lookups finish. A failed
            // lookup becomes an empty list so later taps still search, and an outer error emits
            // one empty list and ends the stream.
            var searchButtonClickListener = new OnClickListenerImpl(SearchInputEdit);

            // インスタンスに対し処理を登録。
            SearchButton.SetOnClickListener(searchButtonClickListener);

            // 処理対象のイベントを定義
            var searchButtonTextChanged = Observable.FromEvent<OnTextChanged, string>(
                    h => (s) => h(s),
                    h => searchButtonClickListener.TextChanged += h,
                    h => searchButtonClickListener.TextChanged -= h);

            // 最後にイベント発生してから0.5秒以上経過したものをListにして流す
            var bankbranchSeachStream = searchButtonTextChanged
                                        .Throttle(TimeSpan.FromSeconds(0.5))
                                        .SelectMany(searchBranchName => Observable.FromAsync(() => ViewModel.GetBankBranchinforMation(searchBranchName))
                                                                                  .Catch(Observable.Return(new List<BankBranchInfo>())))
                                        .OnErrorResumeNext(Observable.Return(new List<BankBranchInfo>()));

            // リスト
            BranchList.Adapter = new BankBranchListAdapter(this, bankbranchSeachStream, (selected) =>
            {
                // On a row tap, the branch goes back as JSON in the RESULT extra with Result.Ok
                // before the screen closes.
                var data = new Intent();
                data.PutExtra("RESULT", JsonConvert.SerializeObject(selected));
                SetResult(Result.Ok, data);
                this.Finish();
            });
        }

        /// <summary>
        /// Both the toolbar arrow and a row selection end here, so each of these exits gets the
        /// modal-back transition after base.Finish.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            ActivityAnimationService.AnimateModalBack(this);
        }

        /// <summary>
        /// Bridges the Java click callback to a .NET event so Observable.FromEvent can turn taps
        /// into a stream; the text is read at click time.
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
                // With no input box the raised text is null; with no subscriber the tap is
                // dropped.
                string inputedText = (SearchInputEdit_)?.Text;
                TextChanged?.Invoke(inputedText);
            }
        }

        private delegate void OnTextChanged(string text);

        /// <summary>
        /// Subscribes to the lookup stream in its constructor, so searches can only start once
        /// OnCreate has created this adapter.
        /// </summary>
        private class BankBranchListAdapter : BaseAdapter<BankBranchInfo>
        {
            /// <summary>
            /// リスト用ビューアスタンス
            /// </summary>
            private LayoutInflater Inflater_;
            /// <summary>
            /// クリックイベント
            /// </summary>
            private Action<BankBranchInfo> ClickAction;
            /// <summary>
            /// リストの実体
            /// </summary>
            private List<BankBranchInfo> BankBranchInfos_ = new List<BankBranchInfo>();

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="context"></param>
            /// <param name="listChanged"></param>
            /// <param name="clickAction"></param>
            public BankBranchListAdapter(Android.Content.Context context, IObservable<List<BankBranchInfo>> listChanged, Action<BankBranchInfo> clickAction)
            {
                Inflater_ = LayoutInflater.From(context);
                // ObserveOn runs UpdateBankBranchInfos and NotifyDataSetChanged on the main
                // thread, which Android requires for ListView changes; SubscribeOn only moves
                // attaching the tap handler to a task-pool thread.
                ClickAction = clickAction;

                // 購読スレッドをメインスレッドに変更し、リスト更新をワーカースレッドに変更し、表示を更新する(メインスレッド)
                listChanged
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .SubscribeOn(RxApp.TaskpoolScheduler)
                    .Subscribe(UpdateBankBranchInfos);
            }

            /// <summary>
            /// リストの内容更新
            /// </summary>
            /// <param name="bankBranchInfos"></param>
            private void UpdateBankBranchInfos(List<BankBranchInfo> bankBranchInfos)
            {
                // A null list is ignored and the previous rows stay; an empty list clears them.
                if (bankBranchInfos != null)
                {
                    // ToList copies the incoming list so Count and the indexer match the notified
                    // data.
                    BankBranchInfos_ = bankBranchInfos.ToList();
                    this.NotifyDataSetChanged();
                }
            }

            public override BankBranchInfo this[int position] => BankBranchInfos_[position];

            public override int Count => BankBranchInfos_.Count;

            /// <summary>
            /// この位置にある項目のROW-IDを返します。
            /// </summary>
            /// <param name="position">ROW-IDがほしい位置</param>
            /// <returns></returns>
            public override long GetItemId(int position)
            {
                // The position doubles as the id, so ids mean nothing across updates.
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
                // convertView is not reused; every call inflates a new row with its own click
                // handler.
                View view = Inflater_.Inflate(Resource.Layout.ListItemTextView, null);
                TextView textView = view.FindViewById<TextView>(Resource.Id.listItemName);

                var bankBranchInfo = BankBranchInfos_[position];
                textView.Text = bankBranchInfo.BankBranchName;

                // The branch at this position is captured when the row is built, so a tap reports
                // that branch.
                view.Click += delegate
                {
                    ClickAction.Invoke(bankBranchInfo);
                };
                return view;
            }
        }
    }
}
