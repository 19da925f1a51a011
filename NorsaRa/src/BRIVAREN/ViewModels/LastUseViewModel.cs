/*
 * Loads the current card's most recent use record and turns it into four display strings for the
 * last-use screen. LoadLastUseInfo fetches the record through GetCurrentBRIVARENLastUseAsync,
 * which takes the card CID from AppState, then passes it to four static formatters whose results
 * go to bound properties. Every formatter falls back to "----" when the record has no Datetime;
 * the entry and bullet train texts also fall back when the kind is not TicketLog. Labels come from
 * Android string resources via Application.Context.
 */
using Android.App;
using NorsaRa;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Services;
using ReactiveUI;
using BRIVAREN.Util;
using BRIVAREN.Models;
using System;
using System.Reactive.Linq;
using System.Text;
using System.Threading.Tasks;

namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// 直近利用情報画面の
    /// ViewModel クラス
    /// </summary>
    public class LastUseViewModel : BRIVARENViewModelBase
    {
        #region サービス
        /// <summary>
        /// 交通系ICカード基幹のAPIをたたくサービス
        /// </summary>
        private IPASMOProvider BRIVARENProvider_ { get; set; }

        #endregion

        #region ViewModel データ
        /// <summary>
        /// Backing fields stay null until a load succeeds and are written only through their
        /// properties, so change notifications fire.
        /// </summary>
        private string LastUseDateText_;
        private string LastUseStateText_;
        private string PunchingStateText_;
        private string BulletTrainPunchingStateText_;
        #endregion

        #region バインディングプロパティ
        /// <summary>
        /// 利用日テキスト
        /// </summary>
        public string LastUseDateText
        {
            get { return LastUseDateText_; }
            // RaiseAndSetIfChanged notifies only when the value differs, so reloading identical
            // data triggers no redraw.
            set { this.RaiseAndSetIfChanged(ref LastUseDateText_, value); }
        }

        /// <summary>
        /// 利用状態テキスト
        /// </summary>
        public string LastUseStateText
        {
            get { return LastUseStateText_; }
            set { this.RaiseAndSetIfChanged(ref LastUseStateText_, value); }
        }

        /// <summary>
        /// 入場状態テキスト
        /// </summary>
        public string PunchingStateText
        {
            get { return PunchingStateText_; }
            set { this.RaiseAndSetIfChanged(ref PunchingStateText_, value); }
        }

        /// <summary>
        /// 新幹線入場状態テキスト
        /// </summary>
        public string BulletTrainPunchingStateText
        {
            get { return BulletTrainPunchingStateText_; }
            set { this.RaiseAndSetIfChanged(ref BulletTrainPunchingStateText_, value); }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LastUseViewModel()
        {

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="brivarenProvider"></param>
        public LastUseViewModel(IPASMOProvider brivarenProvider)
        {
            // This provider serves both the fetch and Inactivate; the parameterless constructor
            // leaves it null, so loading needs this constructor.
            BRIVARENProvider_ = brivarenProvider;
        }

        /// <summary>
        /// 直近利用情報が取得できたら表示を変更する
        /// </summary>
        public async Task LoadLastUseInfo()
        {
            // All four properties are set only after the fetch returns; if it throws, none change
            // and the screen keeps its previous texts.
            await ExecuteBusyBackGroundTask(async () =>
            {
                //直近利用情報取得
                var brivarenLastUseData = await GetCurrentBRIVARENLastUseAsync();

                //直近利用情報からバインディングプロパティセット
                PunchingStateText = GetIsInStationText_(brivarenLastUseData);
                BulletTrainPunchingStateText = GetBulletTrainPunchingStateText_(brivarenLastUseData);
                LastUseDateText = GetLastUseDateText_(brivarenLastUseData);
                LastUseStateText = GetLastUseStateText_(brivarenLastUseData);

            }, true);

        }

        /// <summary>
        /// 入場状態テキスト取得
        /// </summary>
        /// <returns>入場状態テキスト</returns>
        private static string GetIsInStationText_(BRIVARENLastUse brivarenLastUse)
        {
            // Entry state is shown only for a dated TicketLog record: a dated TicketLog with
            // IsEnter true gives label_punching_exist, with IsEnter false gives
            // label_punching_none, and an SFLog or undated record gives "----".
            if (brivarenLastUse.Kind == eBRIVARENLastUseKind.TicketLog && brivarenLastUse.Datetime != null)
            {
                if (brivarenLastUse.IsEnter)
                {
                    return Application.Context.GetString(Resource.String.label_punching_exist);
                }
                return Application.Context.GetString(Resource.String.label_punching_none);
            }
            return "----";
        }

        /// <summary>
        /// 新幹線入場状態テキスト取得
        /// </summary>
        /// <returns>新幹線入場状態テキスト</returns>
        private static string GetBulletTrainPunchingStateText_(BRIVARENLastUse brivarenLastUse)
        {
            // Uses the same gate as the entry text but keys on IsBulletTrain, sharing the exist
            // and none labels.
            if (brivarenLastUse.Kind == eBRIVARENLastUseKind.TicketLog && brivarenLastUse.Datetime != null)
            {
                if (brivarenLastUse.IsBulletTrain)
                {
                    return Application.Context.GetString(Resource.String.label_punching_exist);
                }
                return Application.Context.GetString(Resource.String.label_punching_none);
            }
            return "----";
        }

        /// <summary>
        /// 利用日テキスト取得
        /// </summary>
        /// <returns>利用日テキスト</returns>
        private static string GetLastUseDateText_(BRIVARENLastUse brivarenLastUse)
        {
            // Datetime is nullable; Value is read only after this check, so an undated record
            // shows "----" instead of throwing.
            if (brivarenLastUse.Datetime != null)
            {

                return DateTimeUtil.ToDateStringYYYY_MM_DDSlash(brivarenLastUse.Datetime.Value);
            }
            return "----";

        }
        /// <summary>
        /// 利用状態テキスト取得
        /// </summary>
        /// <returns>利用状態テキスト</returns>
        private static string GetLastUseStateText_(BRIVARENLastUse brivarenLastUse)
        {
            // Any undated record, and any kind the switch does not match, falls through to "----".
            if (brivarenLastUse.Datetime != null)
            {
                switch (brivarenLastUse.Kind)
                {
                    case eBRIVARENLastUseKind.TicketLog://回数券の場合
                        return Application.Context.GetString(Resource.String.label_tickey_log);
                    case eBRIVARENLastUseKind.SFLog://乗車券情報の場合
                        return Application.Context.GetString(Resource.String.label_sf_log);
                }
            }
            return "----";

        }
        /// <summary>
        /// 現在のカードの直近利用情報を取得し、最後に非アクティブ化する
        /// 取得が失敗したら例外
        /// </summary>
        /// <returns>直近利用情報</returns>
        /// <exception cref="Exception">取得失敗時</exception>
        private async Task<BRIVARENLastUse> GetCurrentBRIVARENLastUseAsync()
        {
            // The finally block inactivates the provider whether GetBRIVARENLastUse returns or
            // throws. If Inactivate itself throws, that exception replaces the one from the fetch.
            try
            {
                // AppState is read at call time, so the query targets whichever card CID is
                // current when loading starts.
                var appState = AppState.GetInstance();
                return await BRIVARENProvider_.GetBRIVARENLastUse(appState.CurrentBRIVARENCardCid);
            }
            finally
            {
                await BRIVARENProvider_.Inactivate();
            }
        }

    }
}
