/*
 * Loads the commuter pass for the card whose CurrentBRIVARENCardIdm AppState holds, through the
 * card list service, and turns its fields into the display strings the pass screen binds to. All
 * of this happens once, in the constructor with a service. Nothing refreshes the strings later,
 * and the parameterless constructor leaves every one of them null.
 */
using Android.Graphics;
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.WebAPI.FlowLimit;
using NorsaRa.Services;
using NorsaRa.Utils;
using ReactiveUI;
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using BRIVAREN.Repositorys;
using BRIVAREN.Util;

namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// 通勤定期券画面のViewModelクラス
    /// </summary>
    public class RailPassViewModel : BRIVARENViewModelBase
    {
        #region プロパティ

        /// <summary>
        /// 定期券のID、情報を保持するサービス / Service that holds railway commuter pass ID/data
        /// </summary>
        private IPASMOCardListService BRIVARENCardListService_ { get; set; }
        /// <summary>
        /// 通勤定期券データ
        /// </summary>
        public RailwayCommuterPass RailwayCommuterPass { get; set; }
        /// <summary>
        /// 表示期間テキスト
        /// </summary>
        public string PassTermText { get; set; }
        /// <summary>
        /// 区間1テキスト
        /// </summary>
        public string SectionText1 { get; set; }
        /// <summary>
        /// 区間2テキスト
        /// </summary>
        public string SectionText2 { get; set; }
        /// <summary>
        /// 有効期間
        /// </summary>
        public string EffectivePeriod { get; set; }
        /// <summary>
        /// 日数調整
        /// </summary>
        public string AujustmentDays { get; set; } 
        /// <summary>
        /// 運賃
        /// </summary>
        public string Fare { get; set; }
        /// <summary>
        /// 発行日
        /// </summary>
        public string IssuingDate { get; set; }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public RailPassViewModel() { }

        /// <summary>
        /// パラメータ付きコンストラクタ
        /// </summary>
        /// <param name="brivarenCardListService">定期券の情報を保持するサービス</param>
        public RailPassViewModel(IPASMOCardListService brivarenCardListService)
        {
            BRIVARENCardListService_ = brivarenCardListService;
            // Each of the following lines reads from this result, so the card id must already be
            // set in AppState before the view model is built.
            RailwayCommuterPass = BRIVARENCardListService_.LoadRailwayCommuterPass(AppState.GetInstance().CurrentBRIVARENCardIdm);
            // Type and Term are joined with no separator between them.
            PassTermText = RailwayCommuterPass.Type + RailwayCommuterPass.Term;
            // The start and stop dates are moved to the device's local time zone before
            // formatting, so the displayed dates follow that zone.
            EffectivePeriod = DateTimeUtil.ToDateString(RailwayCommuterPass.StartDate.LocalDateTime) + "〜" +
                              DateTimeUtil.ToDateString(RailwayCommuterPass.StopDate.LocalDateTime);
            // The unit text comes from an Android string resource, so it follows the device
            // language: for example, 3 becomes "3" plus the localized day unit.
            AujustmentDays = RailwayCommuterPass.AdjustmentDays.ToString()+ Android.App.Application.Context.GetString(Resource.String.unit_days);
            // The format "#,0" adds group separators and drops decimals: a fare of 12345 shows as
            // "￥12,345", and a fare of 0 shows as "￥0".
            Fare = "￥" + string.Format("{0:#,0}", RailwayCommuterPass.Fare);
            IssuingDate = DateTimeUtil.ToDateString(RailwayCommuterPass.IssuedDate.LocalDateTime);
            SectionText1 = RailwayCommuterPass.SectionText1;
            SectionText2 = RailwayCommuterPass.SectionText2;
        }
        #endregion

    }
}
