/*
 * Builds the rows of the notice list screen. UpdateNoticeList reads notices from the notice list
 * service, maps each to an InformationData with a formatted date as MainText and the title as
 * SubText, and sorts them by Order ascending. The service constructor runs this once through Init;
 * Reload first has the card list service fetch notices by API for the current card, then rebuilds
 * the rows and signals ReloadCompleteStream. The parameterless constructor leaves both services
 * null and builds no list.
 */
using NorsaRa;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Services;
using BRIVAREN.Models;
using BRIVAREN.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// お知らせ一覧データ
    /// </summary>
    public class InformationData
    {
        public string Id { get; set; }

        /// <summary>
        /// メインテキスト
        /// </summary>
        public string MainText { get; set; }

        /// <summary>
        /// サブテキスト
        /// </summary>
        public string SubText { get; set; }

        /// <summary>
        /// 新着フラグ
        /// </summary>
        public bool IsNew { get; set; }

        /// <summary>
        /// 既読フラグ
        /// </summary>
        public bool IsRead { get; set; }

        /// <summary>
        /// URL
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 表示順(小さいほうが表示順が上に来る)
        /// </summary>
        public int Order { get; set; }
    }

    /// <summary>
    /// お知らせ一覧画面のViewModel
    /// </summary>
    public class InformationListViewModel : BRIVARENViewModelBase
    {
        /// <summary>
        /// お知らせ情報リスト
        /// </summary>
        public List<InformationData> InformationDataList;

        /// <summary>
        /// お知らせ取得Subject
        /// </summary>
        private Subject<Unit> ReloadCompleteSubject_ = new Subject<Unit>();

        /// <summary>
        /// 再描画処理完了通知用ストリーム
        /// </summary>
        public IObservable<Unit> ReloadCompleteStream
        {
            get
            {
                // The subject is returned typed as IObservable, so subscribers can listen but not
                // emit; it fires once per successful Reload.
                return ReloadCompleteSubject_;
            }
        }

        #region サービス

        /// <summary>
        /// お知らせ一覧サービス
        /// </summary>
        private INoticeListService NoticeListService_ { get; set; }

        /// <summary>
        /// 交通系ICカード一覧サービス
        /// </summary>
        private IPASMOCardListService BRIVARENCardListService_ { get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InformationListViewModel()
        {

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="noticeListService"></param>
        /// <param name="brivarenCardListService"></param>
        public InformationListViewModel(INoticeListService noticeListService,
            IPASMOCardListService brivarenCardListService)
        {
            // Both services must be assigned before Init, because UpdateNoticeList calls
            // NoticeListService_ at once.
            NoticeListService_ = noticeListService;

            BRIVARENCardListService_ = brivarenCardListService;

            //初期化
            Init();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Init()
        {
            //お知らせ情報リストの更新処理
            UpdateNoticeList();
        }

        /// <summary>
        /// お知らせ情報リストの更新処理
        /// </summary>
        private void UpdateNoticeList()
        {
            //お知らせ情報リスト取得
            var noticeList = NoticeListService_.LoadNoticeListByRealm();
            // A new list replaces the old one on every rebuild, so nothing carries over from a
            // previous load, and code still holding the old list keeps the old rows.
            InformationDataList = new List<InformationData>();

            foreach (var item in noticeList)
            {
                // The timestamp is converted to local time before
                // DateTimeUtil.ToDateStringYYYY_MM_DDSlash formats it, so the shown date follows
                // the device's time zone.
                InformationData informationData = new InformationData
                {
                    Id = item.ID,
                    IsNew = item.IsNew, IsRead = item.IsRead,
                    MainText = DateTimeUtil.ToDateStringYYYY_MM_DDSlash(item.TimeStamp.LocalDateTime), SubText = item.Title,
                    Url = item.Link, Order = item.Order
                };
                // Rows are appended in service order and reordered by the sort after the loop;
                // OrderBy is stable, so equal Order values keep service order, e.g. A(2), B(1),
                // C(2) become B, A, C.
                InformationDataList.Add(informationData);
            }
            // Orderが小さい順でソートしてInformationDataListに代入
            InformationDataList = InformationDataList.OrderBy(arg => arg.Order).ToList();
        }

        /// <summary>
        /// お知らせ既読設定
        /// <param name="noticeId">お知らせID</param>
        /// <param name="isRead">既読フラグ</param>
        /// </summary>
        public void UpdateNoticeIsRead(string noticeId, bool isRead)
        {
            //見た状態で更新
            NoticeListService_.UpdateNoticeIsRead(noticeId, true);
        }

        /// <summary>
        /// The API fetch runs first so UpdateNoticeList reads the refreshed notices, and the signal
        /// comes last so subscribers see the new InformationDataList. If the fetch throws, neither
        /// the rebuild nor the signal happens. The card used is whichever Idm AppState holds as
        /// current at call time.
        /// </summary>
        public async Task Reload()
        {
            //処理実行
            await ExecuteBusyBackGroundTask(async () =>
            {
                //お知らせ情報取得
                var appState = AppState.GetInstance();
                await BRIVARENCardListService_.LoadNoticeListByAPIAsync(
                    appState.CurrentBRIVARENCardIdm);

                //お知らせ情報リスト更新
                UpdateNoticeList();

                //Reload完了を通知する
                ReloadCompleteSubject_.OnNext(Unit.Default);

            }, true);
        }
    }
}
