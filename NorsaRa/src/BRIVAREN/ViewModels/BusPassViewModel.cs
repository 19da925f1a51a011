/*
 * Builds display strings for a single bus commuter pass. The constructor that takes the card list
 * service loads the pass for the card whose IDm is current in the AppState singleton and formats
 * each field once, for example a fare of 12345 becomes ￥12,345 through the #,0 pattern. The
 * properties are plain auto-properties with no change notification, so views read them after
 * construction, and the parameterless constructor leaves them all null.
 */
using System;
using System.Text;
using NorsaRa.Services;
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;

namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// バス定期情報ViewModel
    /// </summary>
    public class BusPassViewModel : BRIVARENViewModelBase
    {
        /// <summary>
        /// バス定期情報
        /// </summary>
        public BusCommuterPass BusCommuterPass
        {
            set;
            get;
        }

        /// <summary>
        /// 方面・経路のテキスト
        /// </summary>
        public string PassTermText
        {
            set;
            get;
        }


        /// <summary>
        /// 有効期間
        /// </summary>
        public string EffectivePeriod
        {
            set;
            get;
        }


        /// <summary>
        /// 調整日数
        /// </summary>
        public string AujustmentDays
        {
            set;
            get;
        }


        /// <summary>
        /// 額面
        /// </summary>
        public string Fare
        {
            set;
            get;
        }


        /// <summary>
        /// 発行年月日
        /// </summary>
        public string IssuingDate
        {
            set;
            get;
        }

        /// <summary>
        /// PASMOカードリストサービス
        /// </summary>
        private IPASMOCardListService BRIVARENCardListService_ { get; set; }

        /// <summary>
        /// 0デフォルトコンストラクタ
        /// </summary>
        public BusPassViewModel() : base()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BusPassViewModel(IPASMOCardListService brivarenCardListService) : base()
        {
            // The service is used only in this constructor, for the single load below.
            BRIVARENCardListService_ = brivarenCardListService;

            // Every formatted property below reads from this object, and the date fields go
            // through LocalDateTime, so they show the device's local date rather than the stored
            // offset.
            BusCommuterPass = BRIVARENCardListService_.LoadBusCommuterPass(AppState.GetInstance().CurrentBRIVARENCardIdm);
            // 種別＋期間
            PassTermText = BusCommuterPass.Type + BusCommuterPass.Term;
            // 有効期間
            EffectivePeriod = DateTimeUtil.ToDateString(BusCommuterPass.StartDate.LocalDateTime) + "〜" + DateTimeUtil.ToDateString(BusCommuterPass.StopDate.LocalDateTime);
            // 調整日数
            AujustmentDays = BusCommuterPass.AdjustmentDays.ToString() + Android.App.Application.Context.GetString(Resource.String.AdjustmentDaysUnit2);
            // 額面
            Fare = "￥" + string.Format("{0:#,0}", BusCommuterPass.Fare);
            // 発行年月日
            IssuingDate = DateTimeUtil.ToDateString(BusCommuterPass.IssuedDate.LocalDateTime);
        }

    }
}
