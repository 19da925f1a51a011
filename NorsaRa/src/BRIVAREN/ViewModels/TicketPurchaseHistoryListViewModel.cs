/*
 * Builds the display text for the latest commuter pass purchase of the card currently held in
 * AppState. The constructor loads both the railway and the bus pass condition for that card
 * through the card list service. It picks the history that matches the app's commuter pass mode
 * and turns its first entry into the section, validity period and via strings the view binds to.
 * Nothing updates these values after construction.
 */
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.Util;
using NorsaRa.Services;
using System.Collections.Generic;
using System.Reactive.Subjects;
using System;
using eCommuterPassMode = BRIVAREN.Models.AppState.CommuterPassModeState;

namespace BRIVAREN.ViewModels
{
    public class TicketPurchaseHistoryListViewModel : BRIVARENViewModelBase
	{
		// member
		private IPASMOCardListService BRIVARENCardListService_ { get; set; }
        private List<CommutterPassHistory> CommutterPassHistoryList { get; set; }

        // binding property
        public RailwayCommuterPassCondition RailwayCommuterPassCondition { get; set; }
        public BusCommuterPassCondition BusCommuterPassCondition { get; set; }
        public string SectionText { get; set; }
        public string DateText { get; set; }
        public string ViaText { get; set; }

        // データを渡されないとエラーになるため、デフォルトコンストラクタを定義しておく必要がある
        public TicketPurchaseHistoryListViewModel()
        {}

        public TicketPurchaseHistoryListViewModel(IPASMOCardListService brivarenCardListService)
        {
            // 現在のカードIDmを取得
            string currentCardIdm = AppState.GetInstance().CurrentBRIVARENCardIdm;

            // メンバの保持
            BRIVARENCardListService_ = brivarenCardListService;

            // 定期券の状態を取得→設定
            RailwayCommuterPassCondition = BRIVARENCardListService_.LoadRailwayCommuterPassCondition( currentCardIdm );
            // Both conditions are loaded whatever the mode; the mode test below only decides which
            // one supplies the history list.
            BusCommuterPassCondition = BRIVARENCardListService_.LoadBusCommuterPassCondition( currentCardIdm );

            // 定期券モードを判定して定期券種別ごとに保持した情報から最新の区間判定結果をセットする
            if ( AppState.GetInstance().CommuterPassMode == eCommuterPassMode.Railway )
                CommutterPassHistoryList = RailwayCommuterPassCondition.Condition.GetDeserializedCommutterPassHistory();
            else
                CommutterPassHistoryList = BusCommuterPassCondition.Condition.GetDeserializedCommutterPassHistory();

            // Index 0 is taken as the latest record, so the list must hold at least one entry, or
            // the List indexer throws ArgumentOutOfRangeException.
            var historyCommuterPass = CommutterPassHistoryList[0].HistoryCommuterPass;

            // 区間設定と表示用の文章を返す
            SectionText = this.MakeSectionText_( historyCommuterPass.DepartureStation1, 
                                                 historyCommuterPass.ArrivalStation1, 
                                                 historyCommuterPass.DepartureLine1 );

            // 利用日設定と表示用の文章を返す
            DateText = this.MakeDateTimeText_( historyCommuterPass.StartDate, 
                                               historyCommuterPass.StopDate );

            // 経由設定
            ViaText = historyCommuterPass.Via1;
        }

        /// <summary>
        /// With no departure station the line name stands in for the section, so departure "" with
        /// line "L" gives "L". Otherwise departure "A" with arrival "B" gives "A⇔B".
        /// </summary>
        private string MakeSectionText_( string departureStation, string arrivalStation, string line )
        {
            string ret = "";

            if ( string.IsNullOrEmpty(departureStation) )
            {
                ret = line;
            }
            else
            {
                ret = departureStation + "⇔" + arrivalStation;
            }

            return ret;
        }

        /// <summary>
        /// Both ends are formatted by DateTimeUtil.ToDateString and joined with a full-width tilde,
        /// giving "from～to".
        /// </summary>
        private string MakeDateTimeText_( System.DateTime from, System.DateTime to )
        {
            string fromStr = DateTimeUtil.ToDateString( from );
            string toStr = DateTimeUtil.ToDateString( to );

            return fromStr + "～" + toStr;
        }
    }
}
