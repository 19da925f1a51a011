/*
 * Loads bus tokuten data for the current card and exposes it as formatted strings for binding.
 * Reload runs inside the base class's busy background task and asks the bus tokuten service about
 * the card whose IDm is current in AppState. When data exists it fills the four properties.
 * Otherwise it leaves them as they were and posts a ShowNoBusTokutenDialogEventArgs on the
 * ReactiveUI message bus for a view to react to. Every property setter raises change notification,
 * so bound views update as Reload assigns them. Reload depends on the constructor that receives
 * the service.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reactive.Subjects;
using ReactiveUI;
using NorsaRa.Services;
using BRIVAREN.Util;
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using System.Threading.Tasks;

namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// バスポイント情報ViewModel
    /// </summary>
    public class BusPointViewModel : BRIVARENViewModelBase
    {
        #region プロパティ
        /// <summary>
        /// PASMOカードリストサービス
        /// </summary>
        private IPASMOCardListService BRIVARENCardListService_ { get; set; }

        /// <summary>
        /// バス特典サービス
        /// </summary>
        private IBusTokutenService BusTokutenService_ { get; set; }

        /// <summary>
        /// 開始日
        /// </summary>
        private string StartDate_;
        /// <summary>
        /// 開始日
        /// </summary>
        public string StartDate
        {
            get { return StartDate_; }
            // RaiseAndSetIfChanged raises the property-changed notification only when the value
            // differs, so reassigning the same text on a later reload is silent. Point, IssueDate
            // and Balance follow the same pattern.
            set { this.RaiseAndSetIfChanged(ref StartDate_, value); }
        }

        /// <summary>
        /// ポイント
        /// </summary>
        private string Point_;
        /// <summary>
        /// ポイント
        /// </summary>
        public string Point
        {
            get { return Point_; }
            set { this.RaiseAndSetIfChanged(ref Point_, value); }
        }

        /// <summary>
        /// 失効日
        /// </summary>
        private string IssueDate_;
        /// <summary>
        /// 失効日
        /// </summary>
        public string IssueDate
        {
            get { return IssueDate_; }
            set { this.RaiseAndSetIfChanged(ref IssueDate_, value); }
        }

        /// <summary>
        /// 残高
        /// </summary>
        private string Balance_;
        /// <summary>
        /// 残高
        /// </summary>
        public string Balance
        {
            get { return Balance_; }
            set { this.RaiseAndSetIfChanged(ref Balance_, value); }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 0デフォルトコンストラクタ
        /// </summary>
        public BusPointViewModel() : base()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BusPointViewModel(IBusTokutenService busTokutenService) : base()
        {
            BusTokutenService_ = busTokutenService;
        }
        #endregion

        #region RxCacheからプロパティリロード
        /// <summary>
        /// RxCacheからプロパティリロード
        /// </summary>
        /// <returns></returns>
        public async Task Reload()
        {
            await ExecuteBusyBackGroundTask(
                async () =>
                {
                    // The card IDm is read at call time, so each Reload follows whichever card is
                    // current at that moment.
                    AppState appState = AppState.GetInstance();

                    // バス特典を取得
                    var result = await BusTokutenService_.GetBusTokutenAsync(appState.CurrentBRIVARENCardIdm);

                    // データ存在
                    if (result.IsExist == true)
                    {
                        // 開始日
                        StartDate = DateTimeUtil.ToDateStringYYYY_MM_DDJapanese(result.StartDate.GetValueOrDefault());

                        // ポイント
                        Point = string.Format("{0:#,0}", result.Point) + "P";

                        // 失効日
                        IssueDate = DateTimeUtil.ToDateStringYYYY_MM_DDJapanese(result.IssueDate.GetValueOrDefault());

                        // 残高
                        Balance = (string.Format("{0:#,0}", result.Balance) + Android.App.Application.Context.GetString(Resource.String.CurrencyYenEnd));

                        // Both dates are formatted first and then blanked here when they equal the
                        // fixed sentinel parsed from the literal, so the bound text can change
                        // twice in one reload. A null date never matches this lifted comparison,
                        // so it keeps the text formatted from default(DateTime) via
                        // GetValueOrDefault.
                        if (result.StartDate == DateTime.Parse("1900-01-01"))
                        {
                            StartDate = "";
                        }
                        if (result.IssueDate == DateTime.Parse("1900-01-01"))
                        {
                            // The same rule applies to IssueDate. Point and Balance have no
                            // sentinel and always keep their formatted text, for example 1500
                            // points are shown as 1,500P.
                            IssueDate = "";
                        }
                    }
                    else
                    {
                        // バス特典データなし
                        MessageBus.Current.SendMessage(new ShowNoBusTokutenDialogEventArgs());
                    }
                }
            , true);
        }
        /// <summary>
        /// バス特典が存在しない場合のダイアログを開くためのイベント引数
        /// </summary>
        public class ShowNoBusTokutenDialogEventArgs
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ShowNoBusTokutenDialogEventArgs()
            {
            }
        }
        #endregion

    }
}
