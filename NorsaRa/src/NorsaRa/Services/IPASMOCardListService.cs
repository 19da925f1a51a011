using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BRIVAREN.Models;

namespace NorsaRa.Services
{
    /// <summary>
    /// Card list service with two kinds of members. The ByAPI methods fetch from the web services
    /// and return no data. The Load and Delete methods read or clear the local Realm cache, so a
    /// Load call returns only what an earlier ByAPI call stored. defaultIdm selects which card the
    /// fetch treats as current. The single-card Load methods take an IDm, and the result for a card
    /// that is not cached is decided by the implementation, so callers should be ready for an empty
    /// result. UpdateBrivarenInfoBalanceInRealm edits only the cached balance without contacting
    /// the server, and its Boolean return reports whether the update took place. DeleteCacheInRealm
    /// and DeleteNoticeInRealm are separate, so clearing card data leaves the notices in place and
    /// the reverse is also true.
    /// </summary>
    public interface IPASMOCardListService
    {
        /// <summary>
        /// PASMO一覧情報取得(APIから取得する)
        /// </summary>
        /// <param name="defaultIdm">指定するidm</param>
        Task LoadBRIVARENCardListByAPIAsync(
            string defaultIdm);

        /// <summary>
        /// お知らせ一覧情報取得(APIから取得する)
        /// </summary>
        /// <param name="defaultIdm">指定するidm</param>
        Task LoadNoticeListByAPIAsync(
            string defaultIdm);

        /// <summary>
        /// PASMO情報一覧を取得する(キャッシュから取得する)
        /// </summary>
        /// <returns>PASMO情報一覧</returns>
        List<BRIVARENInfo> LoadBrivarenInfoListByRealm();

        /// <summary>
        /// PASMO情報を取得する(キャッシュから取得する)
        /// </summary>
        /// <returns>PASMO情報</returns>
        BRIVARENInfo LoadBrivarenInfoByRealm(
            string idm);

        /// <summary>
        /// 該当idmの残高を書き換える。
        /// </summary>
        /// <param name="idm">idm</param>
        /// <param name="balance">残高</param>
        Boolean UpdateBrivarenInfoBalanceInRealm(
            string idm,
            int balance);

        /// <summary>
        /// PASMO一覧情報を取得する(キャッシュから取得する)
        /// </summary>
        /// <returns>PASMO一覧情報</returns>
        List<BRIVARENDisplayInformation> LoadDisplayInformationListByRealm();

        /// <summary>
        /// 通勤定期券電車情報一覧を取得する(キャッシュから取得する)
        /// </summary>
        /// <returns>通勤定期券電車情報一覧</returns>
        List<RailwayCommuterPass> LoadRailwayCommuterPassListByRealm();

        /// <summary>
        /// 通勤定期券電車情報を取得する(キャッシュから取得する)
        /// </summary>
        /// <returns>通勤定期券電車情報</returns>
        RailwayCommuterPass LoadRailwayCommuterPass(
            string idm);

        /// <summary>
        /// 通勤定期券バス情報一覧を取得する(キャッシュから取得する)
        /// </summary>
        /// <returns>通勤定期券バス情報一覧</returns>
        List<BusCommuterPass> LoadBusCommuterPassListByRealm();

        /// <summary>
        /// 通勤定期券バス情報を取得する(キャッシュから取得する)
        /// </summary>
        /// <returns>通勤定期券バス情報</returns>
        BusCommuterPass LoadBusCommuterPass(
            string idm);

        /// <summary>
        /// SFヒストリ情報一覧を取得する(キャッシュから取得する)
        /// </summary>
        /// <returns>SFヒストリ情報一覧</returns>
        List<UsageHistory> LoadUsageHistoryListByRealm();

        /// <summary>
        /// SFヒストリ情報を取得する(キャッシュから取得する)
        /// </summary>
        /// <returns>SFヒストリ情報</returns>
        UsageHistory LoadUsageHistory(
            string idm);

        /// <summary>
        /// 通勤定期券電車情報優先条件一覧を取得する(キャッシュから取得する)
        /// </summary>
        /// <returns>通勤定期券電車情報優先条件一覧</returns>
        List<RailwayCommuterPassCondition> LoadRailwayCommuterPassConditionListByRealm();

        /// <summary>
        /// 通勤定期券電車情報優先条件を取得する(キャッシュから取得する)
        /// </summary>
        /// <returns>通勤定期券電車情報優先条件</returns>
        RailwayCommuterPassCondition LoadRailwayCommuterPassCondition(
            string idm);

        /// <summary>
        /// 通勤定期券バス情報優先条件一覧を取得する(キャッシュから取得する)
        /// </summary>
        /// <returns>通勤定期券バス情報優先条件一覧</returns>
        List<BusCommuterPassCondition> LoadBusCommuterPassConditionListByRealm();

        /// <summary>
        /// 通勤定期券バス情報優先条件を取得する(キャッシュから取得する)
        /// </summary>
        /// <returns>通勤定期券バス情報優先条件</returns>
        BusCommuterPassCondition LoadBusCommuterPassCondition(
            string idm);

        /// <summary>
        /// バス特コンバットポイント情報一覧を取得する(キャッシュから取得する)
        /// </summary>
        /// <returns>バス特コンバットポイント情報一覧</returns>
        List<BusTokuPointInfo> LoadBusTokuPointInfoListByRealm();

        /// <summary>
        /// バス特コンバットポイント情報を取得する(キャッシュから取得する)
        /// </summary>
        /// <returns>バス特コンバットポイント情報</returns>
        BusTokuPointInfo LoadBusTokuPointInfo(
            string idm);

        /// <summary>
        /// 情報をキャッシュから削除する
        /// </summary>
        void DeleteCacheInRealm();

        /// <summary>
        /// お知らせをキャッシュから削除する
        /// </summary>
        void DeleteNoticeInRealm();
    }
}
