/*
 * Keeps a local Realm cache of transit cards and their commuter passes in step with a ticket-info
 * Web API, and serves reads back from that cache. A full load first asks the pass provider for the
 * passes on the device and their properties, releases the provider, then sends one request listing
 * every pass's IDm and Cid. When the response's result code is "0000", the card tables are cleared
 * and each Make step rebuilds one table by pairing each visible local pass with the response card
 * of the same Cid. Notices go to the notice service, and the services of unavailable cards get a
 * status query. The public Load and Find methods read rows back by type or by IDm key.
 */
using System.Reactive.Linq;
using Realms;
using BRIVAREN.Constants;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using NorsaRa.Platform;

namespace NorsaRa.Services;

public class BRIVARENCardListService : IPASMOCardListService
{
    /// <summary>
    /// モバイルFelica Web API ラッパー
    /// </summary>
    private IWebAPI_Repository WebAPIRepository_;
    /// <summary>
    /// Receives the notices built from each response; this class hands notices over and never reads
    /// them back.
    /// </summary>
    private INoticeListService NoticeListService_;
    /// <summary>
    /// Source of the local pass list and pass properties; every method here that calls it ends with
    /// Inactivate in a finally block, so the provider is released even when a call throws.
    /// </summary>
    private IPASMOProvider BrivarenPassProvider_;

    /// <summary>
    /// Stores the three dependencies as given, with no null checks; a null dependency only shows up
    /// when a method first uses it.
    /// </summary>
    public BRIVARENCardListService(IWebAPI_Repository webAPIRepository,
                                INoticeListService noticeListService,
                                IPASMOProvider brivarenPassProvider)
    {
        this.WebAPIRepository_ = webAPIRepository;
        this.NoticeListService_ = noticeListService;
        this.BrivarenPassProvider_ = brivarenPassProvider;
    }

    #region IBrivaRenCardListService メンバ

    /// <summary>
    /// Web APIから、利用できるお手持ちのPASMOカード情報を取得します
    /// </summary>
    /// <param name="defaultIdm">デフォルト端末IDm</param>
    public async Task LoadBRIVARENCardListByAPIAsync(string defaultIdm)
    {
        // Both lists start as null so the finally block can run even if the first provider call
        // throws; in that case the exception propagates after Inactivate, and no Web API request
        // is made.
        List<BRIVAREN.Models.BRIVAREN.IPASMOPass> brivarenPassList = null;
        List<BRIVAREN.Models.BRIVAREN.BRIVARENPassProperties> propertiesXML = null;
        try
        {
            brivarenPassList = await BrivarenPassProvider_.GetBRIVARENPassListAsync();
            // Cid is the join key for the whole load: properties and response cards are matched to
            // local passes by Cid, while IDm is only copied onto the rows as their key.
            var cidList = brivarenPassList
                .Select(pass => pass.Cid)
                .ToList();
            // These properties are kept for the balance that MakeBRIVARENInfoByResponse_ stores.
            propertiesXML = await BrivarenPassProvider_.GetBRIVARENPassPropertiesListAsync(cidList);
        }
        finally
        {
            // Runs whether or not the two provider reads succeed, and before the Web API request
            // is sent.
            await BrivarenPassProvider_.Inactivate();
        }
        // The request covers every pass in the list, including those that CheckIsVisible filters
        // out of the cached tables later.
        var getTicketResponse = await GetTicketInfoAsync(defaultIdm, brivarenPassList);
        // String.Compare puts null before any string, so a null response or header gives a nonzero
        // result; like any code other than "0000", it skips every step below and leaves the cached
        // tables as they were.
        if (String.Compare("0000", getTicketResponse?.Header?.ResultCode) == 0)
        {
            // Clearing first matters because the Make steps only upsert: without it, rows for a
            // card that has left the list would survive. Each step below commits its own write, so
            // if one throws, tables written before it hold new rows and later ones stay empty.
            DeleteCacheInRealm();

            MakeBRIVARENInfoByResponse_(brivarenPassList, propertiesXML, getTicketResponse);
            MakeRailwayCommuterPassByResponse_(brivarenPassList, getTicketResponse);
            MakeBusCommuterPassByResponse_(brivarenPassList, getTicketResponse);
            MakeBRIVARENUsageHistoryByResponse_(brivarenPassList, getTicketResponse);
            MakeBRIVARENDisplayInformationByResponse_(brivarenPassList, getTicketResponse);
            MakeRailwayCommuterPassConditionByResponse_(brivarenPassList, getTicketResponse);
            MakeBusCommuterPassConditionByResponse_(brivarenPassList, getTicketResponse);
            // Notices are saved through the notice service instead of this class's Realm helpers,
            // and the Notice table is not part of DeleteCacheInRealm.
            MakeNoticeByResponse(getTicketResponse);
            // Runs last and opens the provider again, releasing it in its own finally block.
            await NotifyCardStatusAsync_(brivarenPassList, getTicketResponse);
        }
    }

    /// <summary>
    ///Web APIから、大切なお知らせの情報を取得します
    /// </summary>
    public async Task LoadNoticeListByAPIAsync(string defaultIdm)
    {
        // Same provider sequence as the full load, but the properties result is not kept; only the
        // pass list is needed to build the request.
        List<BRIVAREN.Models.BRIVAREN.IPASMOPass> brivarenPassList = null;
        try
        {
            brivarenPassList = await BrivarenPassProvider_.GetBRIVARENPassListAsync();
            var cidList = brivarenPassList
                .Select(pass => pass.Cid)
                .ToList();
            await BrivarenPassProvider_.GetBRIVARENPassPropertiesListAsync(cidList);
        }
        finally
        {
            await BrivarenPassProvider_.Inactivate();
        }

        // Only the noticeList target is requested, so the card tables are neither cleared nor
        // rewritten by this method.
        var getTicketResponse = await GetTicketInfoForNoticeListAsync(defaultIdm, brivarenPassList);

        // Same result-code rule as the full load: a null response or any code other than "0000"
        // saves nothing.
        if (String.Compare("0000", getTicketResponse?.Header?.ResultCode) == 0)
        {
            MakeNoticeByResponse(getTicketResponse);
        }
    }
    #endregion

    #region 制御

    /// <summary>
    /// お手持ちのPASMOカード一覧を取得(ローカルDB)
    /// </summary>
    /// <returns></returns>
    public List<BRIVARENInfo> LoadBrivarenInfoListByRealm()
    {
        // The list is a copy of the query result, but its elements are still managed Realm
        // objects.
        return LoadItemsFromRealm<BRIVARENInfo>();
    }

    /// <summary>
    /// お手持ちのPASMOカードを取得(ローカルDB)
    /// </summary>
    public BRIVARENInfo LoadBrivarenInfoByRealm(string idm)
    {
        // The idm is passed as the primary key; the result is null when no row matches.
        return FindItemFromRealm<BRIVARENInfo>(idm);
    }

    /// <summary>
    /// お手持ちのPASMOカード残高を更新(ローカルDB)
    /// </summary>
    public bool UpdateBrivarenInfoBalanceInRealm(string idm, int balance)
    {
        // Opens Realm with its own configuration rather than GetRealmInstance, but with the same
        // schema version.
        var config = new RealmConfiguration() { SchemaVersion = 23 };
        var realm = Realm.GetInstance(config);
        var result = false;
        // The lookup and the change happen inside one write transaction, since Realm only allows
        // changes to managed objects inside Write.
        realm.Write(() =>
        {
            var item = realm.Find<BRIVARENInfo>(idm);
            // For an unknown idm nothing is written and the method returns false.
            if (item != null)
            {
                item.Balance = balance;
                // The item is already managed, so this upsert targets the same row that was just
                // changed.
                realm.Add(item, true);
                result = true;
            }
        });
        return result;
    }


    /// <summary>
    /// 詳細画面表示情報一覧を取得(ローカルDB)
    /// </summary>
    public List<BRIVARENDisplayInformation> LoadDisplayInformationListByRealm()
    {
        return LoadItemsFromRealm<BRIVARENDisplayInformation>();
    }

    /// <summary>
    /// 鉄道定期券情報一覧を取得(ローカルDB)
    /// </summary>
    public List<RailwayCommuterPass> LoadRailwayCommuterPassListByRealm()
    {
        return LoadItemsFromRealm<RailwayCommuterPass>();
    }

    /// <summary>
    /// 鉄道定期券情報を取得(ローカルDB)
    /// </summary>
    public RailwayCommuterPass LoadRailwayCommuterPass(string idm)
    {
        // Every Make step keys its rows by the pass's IDm, so this lookup and the others below
        // expect a card IDm.
        return FindItemFromRealm<RailwayCommuterPass>(idm);
    }

    /// <summary>
    /// バス定期券情報一覧を取得(ローカルDB)
    /// </summary>
    public List<BusCommuterPass> LoadBusCommuterPassListByRealm()
    {
        return LoadItemsFromRealm<BusCommuterPass>();
    }

    /// <summary>
    /// バス定期券情報を取得(ローカルDB)
    /// </summary>
    public BusCommuterPass LoadBusCommuterPass(string idm)
    {
        return FindItemFromRealm<BusCommuterPass>(idm);
    }

    /// <summary>
    /// 利用履歴一覧を取得(ローカルDB)
    /// </summary>
    public List<UsageHistory> LoadUsageHistoryListByRealm()
    {
        return LoadItemsFromRealm<UsageHistory>();
    }

    /// <summary>
    /// 利用履歴を取得(ローカルDB)
    /// </summary>
    public UsageHistory LoadUsageHistory(string idm)
    {
        return FindItemFromRealm<UsageHistory>(idm);
    }

    /// <summary>
    /// 鉄道通勤購入可否判定一覧を取得(ローカルDB)
    /// </summary>
    public List<RailwayCommuterPassCondition> LoadRailwayCommuterPassConditionListByRealm()
    {
        return LoadItemsFromRealm<RailwayCommuterPassCondition>();
    }

    /// <summary>
    /// 鉄道通勤購入可否判定を取得(ローカルDB)
    /// </summary>
    public RailwayCommuterPassCondition LoadRailwayCommuterPassCondition(string idm)
    {
        return FindItemFromRealm<RailwayCommuterPassCondition>(idm);
    }

    /// <summary>
    /// バス通勤購入可否判定一覧を取得(ローカルDB)
    /// </summary>
    public List<BusCommuterPassCondition> LoadBusCommuterPassConditionListByRealm()
    {
        return LoadItemsFromRealm<BusCommuterPassCondition>();
    }

    /// <summary>
    /// バス通勤購入可否判定を取得(ローカルDB)
    /// </summary>
    public BusCommuterPassCondition LoadBusCommuterPassCondition(string idm)
    {
        return FindItemFromRealm<BusCommuterPassCondition>(idm);
    }

    /// <summary>
    /// お得情報一覧を取得(ローカルDB)
    /// </summary>
    public List<BusTokuPointInfo> LoadBusTokuPointInfoListByRealm()
    {
        return LoadItemsFromRealm<BusTokuPointInfo>();
    }

    /// <summary>
    /// お得情報を取得(ローカルDB)
    /// </summary>
    public BusTokuPointInfo LoadBusTokuPointInfo(string idm)
    {
        return FindItemFromRealm<BusTokuPointInfo>(idm);
    }

    /// <summary>
    /// Web APIから取得した連携済みお手持ちのPASMOカード情報を保存
    /// </summary>
    private void MakeBRIVARENInfoByResponse_(IList<BRIVAREN.Models.BRIVAREN.IPASMOPass> brivarenPassList, IList<BRIVAREN.Models.BRIVAREN.BRIVARENPassProperties> propertiesList, BRIVAREN.WebAPI.WebAPIResponse<BRIVAREN.WebAPI.getTicketInfo.ResponsePayload> getTicketResponse)
    {
        // Builds one row for each visible pass, even when the response has no card with that Cid;
        // the fields that would come from the response then fall back to empty strings and false.
        var items = new List<BRIVAREN.Models.BRIVARENInfo>();
        foreach (var brivarenPass in brivarenPassList)
            if (MFIPASMOPassProvider.CheckIsVisible(brivarenPass))
            {
                // If the response lists a Cid twice, the first entry wins; with no match, c is
                // null.
                var c = getTicketResponse?.Payload?.CardList?.FirstOrDefault(c => string.Compare(c.Cid, brivarenPass.Cid) == 0);
                // Availability needs both sides: for example, the server reports Available true
                // but the local pass fails CheckIsAvailable, so IsAvailable is false.
                var cardStatusIsAvailable = MFIPASMOPassProvider.CheckIsAvailable(brivarenPass);
                var brivarenCard = new BRIVAREN.Models.BRIVARENInfo()
                {
                    Idm = brivarenPass.IDm,
                    Cid = brivarenPass.Cid,
                    ServiceId = brivarenPass.ServiceId,
                    Idi = c?.Idi ?? "",
                    Id = c?.Id ?? "",
                    CardId = c?.CardId ?? "",
                    Name = c?.Name ?? "",
                    IsAvailable = (c?.Available ?? false) && cardStatusIsAvailable,
                    IsUnfinished = (c?.IsUnfinished ?? false)
                };

                // Properties are matched by Cid in the same way as response cards.
                var properties = propertiesList.FirstOrDefault(props => string.Compare(props.Cid, brivarenCard.Cid) == 0);
                // The decimal balance is cast to int, which truncates toward zero (1234.9 becomes
                // 1234) and throws OverflowException outside the int range; a pass with no
                // properties gets 0.
                brivarenCard.Balance = (int)(properties?.TransitBalance ?? 0M);
                items.Add(brivarenCard);
            }
        // Upserts by primary key in one transaction; an empty list writes nothing.
        SaveItemsToRealm<BRIVAREN.Models.BRIVARENInfo>(items);
    }

    /// <summary>
    /// Web APIから取得した鉄道定期券情報を保存
    /// </summary>
    private void MakeRailwayCommuterPassByResponse_(IList<BRIVAREN.Models.BRIVAREN.IPASMOPass> brivarenPassList, BRIVAREN.WebAPI.WebAPIResponse<BRIVAREN.WebAPI.getTicketInfo.ResponsePayload> getTicketResponse)
    {
        // A row is written only for a visible pass whose matched card has a railway pass with
        // FaceFlg 1, so LoadRailwayCommuterPass returns null for every other card.
        var items = new List<BRIVAREN.Models.RailwayCommuterPass>();
        foreach (var brivarenPass in brivarenPassList)
        {
            if (MFIPASMOPassProvider.CheckIsVisible(brivarenPass))
            {
                var c = getTicketResponse?.Payload?.CardList?.FirstOrDefault(c => string.Compare(c.Cid, brivarenPass.Cid) == 0);
                var railwayCp = c?.RailwayCommuterPass;
                if (railwayCp != null && railwayCp.FaceFlg == 1)
                {

                    // Both route legs take the issuer name for the affiliator fields and
                    // TRailwaySectionName01 for the line fields; only the stations and the section
                    // text differ between leg 1 and leg 2. Fare and AdjustmentDays are explicit
                    // int casts of the response values.
                    var r = new BRIVAREN.Models.RailwayCommuterPass
                    {
                        Idm = brivarenPass.IDm,
                        Issuer = railwayCp.TRailwayIssueCompanyName,
                        DepartureAffiliator1 = railwayCp.TRailwayIssueCompanyName,
                        DepartureLine1 = railwayCp.TRailwaySectionName01,
                        DepartureStation1 = railwayCp.TRailwayStartStationName1,
                        ArrivalAffiliator1 = railwayCp.TRailwayIssueCompanyName,
                        ArrivalLine1 = railwayCp.TRailwaySectionName01,
                        ArrivalStation1 = railwayCp.TRailwayArivalStationName1,
                        SectionText1 = railwayCp.TRailwaySectionName1,
                        DepartureAffiliator2 = railwayCp.TRailwayIssueCompanyName,
                        DepartureLine2 = railwayCp.TRailwaySectionName01,
                        DepartureStation2 = railwayCp.TRailwayStartStationName2,
                        ArrivalAffiliator2 = railwayCp.TRailwayIssueCompanyName,
                        ArrivalLine2 = railwayCp.TRailwaySectionName01,
                        ArrivalStation2 = railwayCp.TRailwayArivalStationName2,
                        SectionText2 = railwayCp.TRailwaySectionName2,
                        Type = railwayCp.Type,
                        Term = railwayCp.ValidityTerm,
                        StartDate = railwayCp.StartDateForUsing,
                        StopDate = railwayCp.EndDate,
                        Fare = (int)railwayCp.ContactFare,
                        IsContinued = railwayCp.ContinuedPass,
                        AdjustmentDays = (int)railwayCp.AdjustmentDayCount,
                        PassNumber = railwayCp.PassNumber,
                        Via = railwayCp.RailwayViaPrintInfo,
                        IssuedDate = railwayCp.OriginalDate,
                        RailwaySectionInfo = railwayCp.RailwaySectionInfoTicket,
                        ChangeSectionNotes = railwayCp.ChangeSectionNotes,
                        ExpiredFlag = railwayCp.ExpiredFlag == 1,
                        OmittedTerm = railwayCp.OmittedTerm,
                        UsingFlg = railwayCp.UsingFlg
                    };
                    items.Add(r);
                }
            }
        }
        SaveItemsToRealm<BRIVAREN.Models.RailwayCommuterPass>(items);

    }

    /// <summary>
    /// Web APIから取得したバス定期券情報を保存
    /// </summary>
    private void MakeBusCommuterPassByResponse_(IList<BRIVAREN.Models.BRIVAREN.IPASMOPass> brivarenPassList, BRIVAREN.WebAPI.WebAPIResponse<BRIVAREN.WebAPI.getTicketInfo.ResponsePayload> getTicketResponse)
    {
        var items = new List<BRIVAREN.Models.BusCommuterPass>();
        foreach (var brivarenPass in brivarenPassList)
        {
            if (MFIPASMOPassProvider.CheckIsVisible(brivarenPass))
            {
                var c = getTicketResponse?.Payload?.CardList?.FirstOrDefault(c => string.Compare(c.Cid, brivarenPass.Cid) == 0);
                var busCp = c?.BusCommuterPass;
                // Same gating as the railway pass: no bus row unless the pass object exists and
                // FaceFlg is 1.
                if (busCp != null && busCp.FaceFlg == 1)
                {
                    // A bus pass has a single leg and no stations: the station, pass number and
                    // via fields are set empty, adjustment days are set to 0, and the issue date
                    // comes from PassDate.
                    var s = new BRIVAREN.Models.BusCommuterPass
                    {
                        Idm = brivarenPass.IDm,
                        Issuer = busCp.TBusIssueCompanyName,
                        DepartureAffiliator1 = busCp.TBusIssueCompanyName,
                        DepartureLine1 = busCp.TBusSectionName01,
                        DepartureStation1 = "",
                        ArrivalAffiliator1 = busCp.TBusIssueCompanyName,
                        ArrivalLine1 = busCp.TBusSectionName01,
                        ArrivalStation1 = "",
                        SectionText1 = busCp.TBusSectionName,
                        Type = busCp.Type,
                        Term = busCp.ValidityTerm,
                        StartDate = busCp.StartDate,
                        StopDate = busCp.EndDate,
                        Fare = (int)busCp.ContactFare,
                        IsContinued = busCp.ContinuedPass,
                        AdjustmentDays = 0,
                        PassNumber ="",
                        Via = "",
                        IssuedDate = busCp.PassDate,
                        ExpiredFlag = busCp.ExpiredFlag == 1,
                        OmittedTerm = busCp.OmittedTerm,
                        UsingFlg = busCp.UsingFlg
                    };
                    items.Add(s);
                }
            }
        }
        SaveItemsToRealm<BRIVAREN.Models.BusCommuterPass>(items);
    }

    /// <summary>
    /// Web APIから取得した利用履歴を保存
    /// </summary>
    private void MakeBRIVARENUsageHistoryByResponse_(IList<BRIVAREN.Models.BRIVAREN.IPASMOPass> brivarenPassList, BRIVAREN.WebAPI.WebAPIResponse<BRIVAREN.WebAPI.getTicketInfo.ResponsePayload> getTicketResponse)
    {
        var items = new List<BRIVAREN.Models.UsageHistory>();
        foreach (var brivarenPass in brivarenPassList)
        {
            if (MFIPASMOPassProvider.CheckIsVisible(brivarenPass))
            {
                var c = getTicketResponse?.Payload?.CardList?.FirstOrDefault(c => string.Compare(c.Cid, brivarenPass.Cid) == 0);
                // Only the first usage-history entry of the card is stored; any later entries are
                // ignored.
                var history = c?.UsageHistory?.FirstOrDefault();
                if (history != null)
                {
                    var recordList = new List<BRIVAREN.Models.UsageHistoryRecord>();
                    // When the entry has no display data, the row is still saved with an empty
                    // record list and the entry's ErrorMessage.
                    if (history.RirekihyojiData != null)
                    {
                        foreach (var hd in history.RirekihyojiData)
                        {
                            var r = new BRIVAREN.Models.UsageHistoryRecord();
                            r.Date = hd.Tsukihi;
                            r.Type1 = hd.Syubetsu1;
                            r.Type2 = hd.Syubetsu2;
                            r.Place1 = hd.Ekimei1;
                            r.Place2 = hd.Ekimei2;
                            r.Balance = hd.Zangaku;
                            r.Amount = hd.Sagaku;
                            // Valid is set only when the date text is non-empty; otherwise the
                            // record keeps UsageHistoryRecord's default.
                            if (!String.IsNullOrEmpty(hd.Tsukihi))
                            {
                                r.Valid = true;
                            }
                            recordList.Add(r);
                        }
                    }

                    // Each card holds exactly one history item, so its order is fixed at 0.
                    var uhi = new BRIVAREN.Models.UsageHistoryItem
                    {
                        Order = 0,
                        Record = recordList,
                        Message = history.ErrorMessage
                    };
                    var uh = new BRIVAREN.Models.UsageHistory { Idm = brivarenPass.IDm, History = uhi };
                    items.Add(uh);
                }
            }
        }
        SaveItemsToRealm<BRIVAREN.Models.UsageHistory>(items);
    }

    /// <summary>
    /// Web APIから取得した詳細画面表示情報を保存
    /// </summary>
    private void MakeBRIVARENDisplayInformationByResponse_(IList<BRIVAREN.Models.BRIVAREN.IPASMOPass> brivarenPassList, BRIVAREN.WebAPI.WebAPIResponse<BRIVAREN.WebAPI.getTicketInfo.ResponsePayload> getTicketResponse)
    {
        var items = new List<BRIVAREN.Models.BRIVARENDisplayInformation>();
        foreach (var brivarenPass in brivarenPassList)
        {
            if (MFIPASMOPassProvider.CheckIsVisible(brivarenPass))
            {
                var c = getTicketResponse?.Payload?.CardList?.FirstOrDefault(c => string.Compare(c.Cid, brivarenPass.Cid) == 0);
                // This uses the same two-sided availability rule as BRIVARENInfo.IsAvailable, so
                // the two tables agree for each card.
                var available = (c?.Available == true) && MFIPASMOPassProvider.CheckIsAvailable(brivarenPass);
                // Unlike the railway and bus tables, every visible pass gets a display row here,
                // with one shape when it is available and another when it is not.
                if (available)
                {
                    // c cannot be null in this branch because available required c?.Available ==
                    // true, but DisplayInformation can still be null; each field then falls back
                    // to "" or 0.
                    var d = c?.DisplayInformation;
                    var r = new BRIVAREN.Models.BRIVARENDisplayInformation
                    {
                        Idm = brivarenPass.IDm,
                        IsAvailable = available,
                        CardFaceId = c?.CardFaceId ?? 0,
                        Div1 = d?.Div1 ?? "",
                        Div2 = d?.Div2 ?? "",
                        Div3 = d?.Div3 ?? "",
                        Div4 = d?.Div4 ?? "",
                        Div5 = d?.Div5 ?? "",
                        Div6 = d?.Div6 ?? "",
                        Div7 = d?.Div7 ?? "",
                        IconArea1 = (int)(d?.IconArea1 ?? 0),
                        IconArea2 = (int)(d?.IconArea2 ?? 0),
                        IconArea3 = (int)(d?.IconArea3 ?? 0),
                        IconArea4 = (int)(d?.IconArea4 ?? 0)
                    };
                    items.Add(r);
                }
                else
                {
                    // In the unavailable branch all text divisions are blank except Div3, which
                    // carries the message. Icon areas are still copied when the response has them,
                    // and CardFaceId is not set.
                    var d = c?.DisplayInformation;
                    // The message depends only on the local pass's status, position and reissue
                    // flag, not on the response.
                    var disableCardMessage = this.MakeDisableCardMessage_(brivarenPass);
                    var r = new BRIVAREN.Models.BRIVARENDisplayInformation
                    {
                        Idm = brivarenPass.IDm,
                        IsAvailable = available,
                        Div1 = "",
                        Div2 = "",
                        Div3 = disableCardMessage,
                        Div4 = "",
                        Div5 = "",
                        Div6 = "",
                        Div7 = "",
                        IconArea1 = (int)(d?.IconArea1 ?? 0),
                        IconArea2 = (int)(d?.IconArea2 ?? 0),
                        IconArea3 = (int)(d?.IconArea3 ?? 0),
                        IconArea4 = (int)(d?.IconArea4 ?? 0)
                    };
                    items.Add(r);
                }
            }
        }
        SaveItemsToRealm<BRIVAREN.Models.BRIVARENDisplayInformation>(items);
    }

    private string MakeDisableCardMessage_(BRIVAREN.Models.BRIVAREN.IPASMOPass brivarenPass)
    {
        // The checks run in order and the first match wins; any combination not listed falls
        // through to F0-01, for example status 2 or status 1 with position 0. For example, status
        // 3 with position 4 and ReissuePossibility true returns F0-04.
        if ((brivarenPass.CardStatus == 1) && (brivarenPass.CardPosition == 2))
        { // STATUS_ACTIVE / POSITION_PENDING
            return "F0-02".GetMFIErrorMessage();
        }
        else if (brivarenPass.CardStatus == 0)
        { // STATUS_IN_PROCESS
            return "F0-03".GetMFIErrorMessage();
        }
        else if ((brivarenPass.CardStatus == 3) && (brivarenPass.CardPosition == 4) && (brivarenPass.ReissuePossibility))
        { // STATUS_DELETED / POSITION_NOT_EXIST / 再発行可能
            return "F0-04".GetMFIErrorMessage();
        }
        else if ((brivarenPass.CardStatus == 3) && (brivarenPass.CardPosition == 4) && (!brivarenPass.ReissuePossibility))
        { // STATUS_DELETED / POSITION_NOT_EXIST / 再発行不可能
            return "F0-05".GetMFIErrorMessage();
        }
        else if ((brivarenPass.CardStatus == 3) && (brivarenPass.CardPosition == 2))
        { // STATUS_DELETED / POSITION_PENDING 
            return "F0-06".GetMFIErrorMessage();
        }
        else
        {
            return "F0-01".GetMFIErrorMessage();
        }
    }

    /// <summary>
    /// Maps a card position code to its constant name; any code outside 0 to 4 gives an empty
    /// string.
    /// </summary>
    private static string CardPositionName(int cardPosition)
    {
        switch (cardPosition)
        {
            case 1:
                return "POSITION_BACKGROUND";
            case 0:
                return "POSITION_FOREGROUND";
            case 3:
                return "POSITION_NOT_APPLICABLE";
            case 4:
                return "POSITION_NOT_EXIST";
            case 2:
                return "POSITION_PENDING";
        }
        return "";
    }

    /// <summary>
    /// Maps a card status code to its constant name; any code outside 0 to 3 gives an empty string.
    /// </summary>
    private static string CardStatusName(int cardStatus)
    {
        switch (cardStatus)
        {
            case 1:
                return "STATUS_ACTIVE";
            case 3:
                return "STATUS_DELETED";
            case 0:
                return "STATUS_IN_PROCESS";
            case 2:
                return "STATUS_LOST";
        }
        return "";
    }

    /// <summary>
    /// Web APIから取得した鉄道通勤購入可否判定を保存
    /// </summary>
    private void MakeRailwayCommuterPassConditionByResponse_(IList<BRIVAREN.Models.BRIVAREN.IPASMOPass> brivarenPassList, BRIVAREN.WebAPI.WebAPIResponse<BRIVAREN.WebAPI.getTicketInfo.ResponsePayload> getTicketResponse)
    {
        var items = new List<BRIVAREN.Models.RailwayCommuterPassCondition>();
        foreach (var brivarenPass in brivarenPassList)
        {
            if (MFIPASMOPassProvider.CheckIsVisible(brivarenPass))
            {
                var c = getTicketResponse?.Payload?.CardList?.FirstOrDefault(c => string.Compare(c.Cid, brivarenPass.Cid) == 0);
                // A card without history uses an empty list, so the history fields keep the
                // defaults below: false, 0, 0 and "".
                var rehlist = c?.RailwayCommuterPassHistory ?? new List<BRIVAREN.WebAPI.getTicketInfo.RailwayCommuterPassHistory>();
                var isHistoryOperation = false;
                long historyOperationType = 0;
                long historyPassType = 0;
                var hisPassType = "";

                // Each pass through the loop overwrites the same four values, so only the last
                // history entry counts. For example, with two entries whose OperationFlg is 0 and
                // then 1, HistoryOperationFlg is stored as true.
                foreach (var rp in rehlist)
                {
                    isHistoryOperation = rp.HistoryPurchasePossibleInfo.OperationFlg == 1;
                    historyOperationType = rp.HistoryPurchasePossibleInfo.NoOperationType;
                    historyPassType = rp.ContactPassFlag;
                    hisPassType = rp.SchoolPassType;
                }

                var railwayCp = c?.RailwayCommuterPass;
                // Unlike MakeRailwayCommuterPassByResponse_, this needs only a railway pass
                // object, whatever its FaceFlg, so a card can have a condition row without a pass
                // row.
                if (railwayCp != null)
                {
                    // The IDm is set on both the outer row and the nested condition.
                    var m = new BRIVAREN.Models.RailwayCommuterPassCondition { Idm = brivarenPass.IDm };
                    m.Condition = new BRIVAREN.Models.RailwayCommuterPassCondition_
                    {
                        Idm = brivarenPass.IDm,
                        NewOperationFlg = railwayCp.NewPurchasePossibleInfo.OperationFlg == 1,
                        NewOperationType = railwayCp.NewPurchasePossibleInfo.NoOperationType,
                        ContinuedOperationFlg = railwayCp.ContinuedPurchaseInfo.OperationFlg == 1,
                        ContinuedOperationType = railwayCp.ContinuedPurchaseInfo.NoOperationType,
                        ContinueTerm = railwayCp.ContinuedPurchaseInfo.ContinueTerm,
                        ContactPassFlag = c?.RailwayCommuterPass?.ContactPassFlag == 1,
                        ContinuePassType = c?.RailwayCommuterPass?.SchoolPassType,
                        ChangeSectionOperationFlg = railwayCp.ChangeSectionInfo.OperationFlg == 1,
                        ChangeSectionOperationType = railwayCp.ChangeSectionInfo.NoOperationType,
                        RefundOperationFlg = railwayCp.RefundInfo.OperationFlg == 1,
                        RefundOperationType = railwayCp.RefundInfo.NoOperationType,
                        HistoryOperationFlg = isHistoryOperation,
                        HistoryOperationType = historyOperationType,
                        HistoryContactPassFlag = historyPassType == 1,
                        HistoryPassType = hisPassType,
                        ReservationOperationType = railwayCp.PurchaseReservationInfo.NoOperationType,
                        ReservationOperationFlg = railwayCp.PurchaseReservationInfo.OperationFlg == 1,
                        OmittedTermFlag = railwayCp.OmittedTermFlag == 1,
                    };
                    items.Add(m);
                }
            }
        }
        SaveItemsToRealm<BRIVAREN.Models.RailwayCommuterPassCondition>(items);
    }

    /// <summary>
    /// Web APIから取得したバス通勤購入可否判定を保存
    /// </summary>
    private void MakeBusCommuterPassConditionByResponse_(IList<BRIVAREN.Models.BRIVAREN.IPASMOPass> brivarenPassList, BRIVAREN.WebAPI.WebAPIResponse<BRIVAREN.WebAPI.getTicketInfo.ResponsePayload> getTicketResponse)
    {
        var items = new List<BRIVAREN.Models.BusCommuterPassCondition>();
        foreach (var brivarenPass in brivarenPassList)
        {
            if (MFIPASMOPassProvider.CheckIsVisible(brivarenPass))
            {
                var c = getTicketResponse?.Payload?.CardList?.FirstOrDefault(c => string.Compare(c.Cid, brivarenPass.Cid) == 0);
                var rehlist = c?.BusCommuterPassHistory ?? new List<BRIVAREN.WebAPI.getTicketInfo.BusCommuterPassHistory>();
                var isHistoryOperation = false;
                long historyOperationType = 0;
                long historyPassType = 0;
                var hisPassType = "";
                // Same last-entry-wins loop as the railway version, over the bus history.
                foreach (var rp in rehlist)
                {
                    isHistoryOperation = rp.HistoryPurchasePossibleInfo.OperationFlg == 1;
                    historyOperationType = rp.HistoryPurchasePossibleInfo.NoOperationType;
                    historyPassType = rp.ContactPassFlag;
                    hisPassType = rp.SchoolPassType;
                }

                var busCp = c?.BusCommuterPass;
                // As with railway conditions, FaceFlg is not checked here.
                if (busCp != null)
                {
                    var m = new BRIVAREN.Models.BusCommuterPassCondition { Idm = brivarenPass.IDm };
                    m.Condition = new BRIVAREN.Models.BusCommuterPassCondition_
                    {
                        Idm = brivarenPass.IDm,
                        NewOperationFlg = busCp.NewPurchasePossibleInfo.OperationFlg == 1,
                        NewOperationType = busCp.NewPurchasePossibleInfo.NoOperationType,
                        ContinuedOperationFlg = busCp.ContinuedPurchaseInfo.OperationFlg == 1,
                        ContinuedOperationType = busCp.ContinuedPurchaseInfo.NoOperationType,
                        ContinueTerm = busCp.ContinuedPurchaseInfo.ContinueTerm,
                        ContactPassFlag = c?.BusCommuterPass?.ContactPassFlag == 1,
                        ContinuePassType = c?.BusCommuterPass?.SchoolPassType,
                        ChangeSectionOperationFlg = false,  // Bus時常にfalse
                        ChangeSectionOperationType = 0L,    // Bus時常にfalse
                        RefundOperationFlg = busCp.RefundInfo.OperationFlg == 1,
                        RefundOperationType = busCp.RefundInfo.NoOperationType,
                        HistoryOperationFlg = isHistoryOperation,
                        HistoryOperationType = historyOperationType,
                        HistoryContactPassFlag = historyPassType == 1,
                        HistoryPassType = hisPassType,
                        ReservationOperationType = busCp.PurchaseReservationInfo.NoOperationType,
                        ReservationOperationFlg = busCp.PurchaseReservationInfo.OperationFlg == 1,
                        OmittedTermFlag = busCp.OmittedTermFlag == 1,
                    };
                    items.Add(m);
                }
            }
        }
        SaveItemsToRealm<BRIVAREN.Models.BusCommuterPassCondition>(items);
    }

    private void MakeNoticeByResponse(BRIVAREN.WebAPI.WebAPIResponse<BRIVAREN.WebAPI.getTicketInfo.ResponsePayload> getTicketResponse)
    {
        // A null notice list saves nothing and leaves the stored notices alone; an empty list
        // still calls the notice service with an empty list.
        if (getTicketResponse?.Payload?.NoticeList != null)
        {
            var notices = new List<BRIVAREN.Models.Notice>();
            foreach (var n in getTicketResponse.Payload.NoticeList)
            {
                // Each notice is built unread and set to pop up next time; a null popup or
                // campaign flag becomes false, and Order is cast to int.
                var notice = new BRIVAREN.Models.Notice
                {
                    ID = n.Id,
                    IsNew = n.IsNew,
                    Link = n.Link,
                    Order = (int)n.Order,
                    Text = n.Text,
                    Title = n.Title,
                    TimeStamp = n.TimeStamp,
                    IsRead = false,
                    PopsUpNextTime = true,
                    IsPopup = n.PopupDisplayFlag ?? false,
                    IsAppleCampaign = n.AppleCampaignFlag ?? false,
                    AppleCampaignEndPoint = n.AppleCampaignENDPOINT,
                    AppleCampaignLinkURLType = n.AppleCampaignLinkURLType
                };

                notices.Add(notice);
            }
            NoticeListService_.SaveNoticeListByRealm(notices);
        }
    }

    private async Task NotifyCardStatusAsync_(IList<BRIVAREN.Models.BRIVAREN.IPASMOPass> brivarenPassList, BRIVAREN.WebAPI.WebAPIResponse<BRIVAREN.WebAPI.getTicketInfo.ResponsePayload> getTicketResponse)
    {
        // Collects distinct service ids; List.Contains keeps each id once even when several passes
        // share it.
        var inActiveServiceIds = new List<string>();

        try
        {
            // The visibility filter used by the Make steps is not applied here, so hidden passes
            // count as well.
            foreach (var brivarenPass in brivarenPassList)
            {
                var c = getTicketResponse?.Payload?.CardList?.FirstOrDefault(c => string.Compare(c.Cid, brivarenPass.Cid) == 0);
                // != true covers both a pass with no matching response card and a card with
                // Available false.
                if (c?.Available != true)
                {
                    if (!inActiveServiceIds.Contains(brivarenPass.ServiceId))
                    {
                        inActiveServiceIds.Add(brivarenPass.ServiceId);
                    }
                }
            }

            // Status queries run one after another, once per service id.
            foreach (var serviceId in inActiveServiceIds)
            {
#pragma warning disable CS0168 // 変数が宣言されていますが、使用されていません
                // An exception from one query is caught and dropped, so the remaining service ids
                // are still queried and the caller never sees the error.
                try
                {
                    await BrivarenPassProvider_.GetSpStatus(serviceId);
                }
                catch (Exception ex)
                {
                }
#pragma warning restore CS0168 // 変数が宣言されていますが、使用されていません
            }
        }
        finally
        {
            // Releases the provider even if the loop throws.
            await BrivarenPassProvider_.Inactivate();
        }
    }


    #endregion

    #region REST API Request

    /// <summary>
    /// チケット情報取得APIリクエスト
    /// </summary>
    private async Task<BRIVAREN.WebAPI.WebAPIResponse<BRIVAREN.WebAPI.getTicketInfo.ResponsePayload>> GetTicketInfoAsync(string defaultIdm, List<BRIVAREN.Models.BRIVAREN.IPASMOPass> brivarenPassList)
    {
        // One request entry per pass, visible or not, each with an empty HistoryData.
        var requestCardList = new List<BRIVAREN.WebAPI.getTicketInfo.RequestCardList>();
        foreach (var brivarenPass in brivarenPassList)
        {
            requestCardList.Add(new BRIVAREN.WebAPI.getTicketInfo.RequestCardList { Idm = brivarenPass.IDm, Cid = brivarenPass.Cid, HistoryData = "" });
        }

        var payload = new BRIVAREN.WebAPI.getTicketInfo.RequestPayload();
        payload.Type = "";
        payload.Param = "";
        payload.CardList = requestCardList;
        // The Target names choose which sections the server fills in; this full request asks for
        // the display, pass, pass-history and notice sections.
        payload.Target = new List<string>();
        payload.Target.Add("displayInformation");
        payload.Target.Add("railwayCommuterPass");
        payload.Target.Add("busCommuterPass");
        payload.Target.Add("railwayCommuterPassHistory");
        payload.Target.Add("busCommuterPassHistory");
        payload.Target.Add("noticeList");

        var webAPIRequest = new BRIVAREN.WebAPI.WebAPIRequest<BRIVAREN.WebAPI.getTicketInfo.RequestPayload>
        {
            Payload = payload
        };

        // A null default IDm is sent as an empty string.
        webAPIRequest.Header.IDm = defaultIdm ?? "";
        var response = await this.WebAPIRepository_.getTicketInfo(webAPIRequest);

        return response;
    }

    /// <summary>
    /// 大切なお知らせ情報取得APIリクエスト
    /// </summary>
    private async Task<BRIVAREN.WebAPI.WebAPIResponse<BRIVAREN.WebAPI.getTicketInfo.ResponsePayload>> GetTicketInfoForNoticeListAsync(string defaultIdm, List<BRIVAREN.Models.BRIVAREN.IPASMOPass> brivarenPassList)
    {
        var requestCardList = new List<BRIVAREN.WebAPI.getTicketInfo.RequestCardList>();
        foreach (var brivarenPass in brivarenPassList)
        {
            requestCardList.Add(new BRIVAREN.WebAPI.getTicketInfo.RequestCardList { Idm = brivarenPass.IDm, Cid = brivarenPass.Cid, HistoryData = "" });
        }

        var payload = new BRIVAREN.WebAPI.getTicketInfo.RequestPayload();
        payload.Type = "";
        payload.Param = "";
        payload.CardList = requestCardList;
        payload.Target = new List<string>();
        // Only the notice section is requested, which is all LoadNoticeListByAPIAsync uses.
        payload.Target.Add("noticeList");

        var webAPIRequest = new BRIVAREN.WebAPI.WebAPIRequest<BRIVAREN.WebAPI.getTicketInfo.RequestPayload>
        {
            Payload = payload
        };

        webAPIRequest.Header.IDm = defaultIdm ?? "";
        var response = await this.WebAPIRepository_.getTicketInfo(webAPIRequest);

        return response;
    }
    #endregion

    #region MFIPASMOPassProvider専用ではない

    /// <summary>
    /// Realmインスタンスを取得
    /// </summary>
    private Realm GetRealmInstance()
    {
        // The schema version must match the one used in UpdateBrivarenInfoBalanceInRealm and in
        // every other place that opens this Realm.
        var config = new RealmConfiguration() { SchemaVersion = 23 };
        // Each helper call gets its own instance from Realm.GetInstance.
        var realm = Realm.GetInstance(config);
        return realm;
    }

    /// <summary>
    /// 子の指定テーブル（RealmObject）にある一覧を示すList<T>を返答
    /// </summary>
    /// <returns>List<RealmObject派生クラス> </returns>
    private List<TItem> LoadItemsFromRealm<TItem>() where TItem : RealmObject
    {
        var realm = GetRealmInstance();
        var items = new List<TItem>();
        // Copies the query result into a List so callers receive a List rather than a Realm query.
        foreach (var item in realm.All<TItem>().AsRealmCollection())
        {
            items.Add(item);
        }
        return items;
    }

    /// <summary>
    /// 指定テーブルから項目を探して返答
    /// </summary>
    /// <returns>RealmObject派生クラス、 または null </returns>
    private TItem? FindItemFromRealm<TItem>(string primaryKey) where TItem : RealmObject
    {
        var realm = GetRealmInstance();
        // Returns null when no row has the given primary key.
        var item = realm.Find<TItem>(primaryKey);
        return item;
    }

    /// <summary>
    ///子の指定テーブルにある全件のデータ削除
    /// </summary>
    public void DeleteCacheInRealm()
    {
        var realm = GetRealmInstance();

        // Clears eight card tables in one transaction, so either all are emptied or none are;
        // notices are kept.
        realm.Write(() =>
        {
            realm.RemoveAll<BRIVAREN.Models.BRIVARENInfo>();
            realm.RemoveAll<BRIVAREN.Models.BRIVARENDisplayInformation>();
            realm.RemoveAll<BRIVAREN.Models.RailwayCommuterPass>();
            realm.RemoveAll<BRIVAREN.Models.BusCommuterPass>();
            realm.RemoveAll<BRIVAREN.Models.UsageHistory>();
            realm.RemoveAll<BRIVAREN.Models.RailwayCommuterPassCondition>();
            realm.RemoveAll<BRIVAREN.Models.BusCommuterPassCondition>();
            realm.RemoveAll<BRIVAREN.Models.BusTokuPointInfo>();
        });
    }

    /// <summary>
    /// Clears only the Notice table, in a transaction of its own.
    /// </summary>
    public void DeleteNoticeInRealm()
    {
        var realm = GetRealmInstance();

        realm.Write(() =>
        {
            realm.RemoveAll<BRIVAREN.Models.Notice>();
        });
    }

    /// <summary>
    /// ローカルDB（RealmObject）に指定項目を登録
    /// </summary>
    private void SaveItemsToRealm<TItem>(List<TItem> items) where TItem : RealmObject
    {
        var realm = GetRealmInstance();

        // All items of one table are written in a single transaction; update: true replaces any
        // existing row with the same primary key instead of throwing.
        realm.Write(() =>
        {
            foreach (var item in items)
            {
                realm.Add(item, update: true);
            }
        });
    }

    #endregion
}
