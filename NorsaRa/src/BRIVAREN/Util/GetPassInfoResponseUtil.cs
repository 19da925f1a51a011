/*
 * Maps pass-info web API payloads to the app's CommuterPassInfo display model and to a
 * TicketSectionChangeContext, picking railway or bus sub-objects by commuter pass mode. The mode
 * comes either from a parameter or from the shared AppState singleton.
 * ChangeCommuterPassModeByGetPassInfoResponse sets that singleton from the payload's ticket
 * distinction, so it has to run before MakeTicketSectionChangeContext. GetPassFareInfo payloads
 * are copied into GetPassInfo shapes through a Newtonsoft.Json round trip, either whole or only
 * for the buy-info sections.
 */
using BRIVAREN.Models;
using BRIVAREN.WebAPI.GetPassInfo;

namespace BRIVAREN.Util;

public static class GetPassInfoResponseUtil
{

    #region 購入

    /// <summary>
    /// Railway mode reads railwayPassBuyInfo and bus mode reads busPassBuyInfo; any other mode
    /// returns an empty CommuterPassInfo. In railway mode the two section names go into the
    /// departure station fields, while the lines are blank and the arrival stations null. In bus
    /// mode only the fields assigned here are filled and the rest keep their defaults. The selected
    /// sub-object is dereferenced, so it must be non-null.
    /// </summary>
    public static CommuterPassInfo GetPurchaseCommuterPassInfo(ResponsePayload payload, AppState.CommuterPassModeState commuterPassState)
    {
        var ret = new CommuterPassInfo();
        if (commuterPassState == AppState.CommuterPassModeState.RailWay)
        {
            var info = payload.railwayPassBuyInfo;
            ret.Issuer = info.IssueCompanyName;
            ret.DepartureLine = "";
            ret.DepartureStation = info.SectionName1;
            ret.ArrivalStation = null;
            ret.DepartureLine2 = "";
            ret.DepartureStation2 = info.SectionName2;
            ret.ArrivalStation2 = null;
            ret.Information = info.RailwaySectionInfoDisp;
            ret.Type = info.PassType;
            ret.Term = info.TermOfValidity;
            ret.StartDate = info.StartDate;
            ret.StopDate = info.EndDate;
            ret.Fare = info.Fare;
            ret.Via = info.routedStationSummaryDisplay;
            ret.Via2 = "";
        }
        else if (commuterPassState == AppState.CommuterPassModeState.Bus)
        {
            var info = payload.busPassBuyInfo;
            ret.Issuer = info.IssueCompanyName;
            ret.DepartureStation = info.BusSectionName;
            ret.Information = "";
            ret.Type = info.PassType;
            ret.Term = info.TermOfValidity;
            ret.StartDate = info.StartDate;
            ret.StopDate = info.EndDate;
            ret.Fare = info.Fare;
        }
        return ret;
    }

    #endregion

    #region 払戻

    /// <summary>
    /// Uses the same field mapping as the purchase case but reads railwayRefundInfo or
    /// busRefundInfo, so the result describes the payload's refund section.
    /// </summary>
    public static CommuterPassInfo GetRefundCommuterPassInfo(ResponsePayload payload, AppState.CommuterPassModeState commuterPassState)
    {
        var ret = new CommuterPassInfo();
        if (commuterPassState == AppState.CommuterPassModeState.RailWay)
        {
            var info = payload.railwayRefundInfo;
            ret.Issuer = info.IssueCompanyName;
            ret.DepartureLine = "";
            ret.DepartureStation = info.SectionName1;
            ret.ArrivalStation = null;
            ret.DepartureLine2 = "";
            ret.DepartureStation2 = info.SectionName2;
            ret.ArrivalStation2 = null;
            ret.Information = info.RailwaySectionInfoDisp;
            ret.Type = info.PassType;
            ret.Term = info.TermOfValidity;
            ret.StartDate = info.StartDate;
            ret.StopDate = info.EndDate;
            ret.Fare = info.Fare;
            ret.Via = info.RoutedStationSummaryDisplay;
            ret.Via2 = "";
        }
        else if (commuterPassState == AppState.CommuterPassModeState.Bus)
        {
            var info = payload.busRefundInfo;
            ret.Issuer = info.IssueCompanyName;
            ret.DepartureStation = info.BusSectionName;
            ret.Information = "";
            ret.Type = info.PassType;
            ret.Term = info.TermOfValidity;
            ret.StartDate = info.StartDate;
            ret.StopDate = info.EndDate;
            ret.Fare = info.Fare;
        }
        return ret;
    }

    #endregion

    #region 継続可能判定前

    /// <summary>
    /// Reads the same purchase sections as GetPurchaseCommuterPassInfo, with identical field
    /// assignments.
    /// </summary>
    public static CommuterPassInfo GetContinuePreCommuterPassInfo(ResponsePayload payload, AppState.CommuterPassModeState commuterPassState)
    {
        var ret = new CommuterPassInfo();
        if (commuterPassState == AppState.CommuterPassModeState.RailWay)
        {
            var info = payload.railwayPassBuyInfo;
            ret.Issuer = info.IssueCompanyName;
            ret.DepartureLine = "";
            ret.DepartureStation = info.SectionName1;
            ret.ArrivalStation = null;
            ret.DepartureLine2 = "";
            ret.DepartureStation2 = info.SectionName2;
            ret.ArrivalStation2 = null;
            ret.Information = info.RailwaySectionInfoDisp;
            ret.Type = info.PassType;
            ret.Term = info.TermOfValidity;
            ret.StartDate = info.StartDate;
            ret.StopDate = info.EndDate;
            ret.Fare = info.Fare;
            ret.Via = info.routedStationSummaryDisplay;
            ret.Via2 = "";
        }
        else if (commuterPassState == AppState.CommuterPassModeState.Bus)
        {
            var info = payload.busPassBuyInfo;
            ret.Issuer = info.IssueCompanyName;
            ret.DepartureStation = info.BusSectionName;
            ret.Information = "";
            ret.Type = info.PassType;
            ret.Term = info.TermOfValidity;
            ret.StartDate = info.StartDate;
            ret.StopDate = info.EndDate;
            ret.Fare = info.Fare;
        }
        return ret;
    }


    #endregion

    #region 継続可能判定後

    /// <summary>
    /// Takes a GetPassFareInfo payload instead of a GetPassInfo one; otherwise the railway and bus
    /// mapping matches the purchase case.
    /// </summary>
    public static CommuterPassInfo GetContinueCommuterPassInfo(GetPassFareInfo.ResponsePayload payload, AppState.CommuterPassModeState commuterPassState)
    {
        var ret = new CommuterPassInfo();
        if (commuterPassState == AppState.CommuterPassModeState.RailWay)
        {
            var info = payload.railwayPassBuyInfo;
            ret.Issuer = info.IssueCompanyName;
            ret.DepartureLine = "";
            ret.DepartureStation = info.SectionName1;
            ret.ArrivalStation = null;
            ret.DepartureLine2 = "";
            ret.DepartureStation2 = info.SectionName2;
            ret.ArrivalStation2 = null;
            ret.Information = info.RailwaySectionInfoDisp;
            ret.Type = info.PassType;
            ret.Term = info.TermOfValidity;
            ret.StartDate = info.StartDate;
            ret.StopDate = info.EndDate;
            ret.Fare = info.Fare;
            ret.Via = info.RoutedStationSummaryDisplay;
            ret.Via2 = "";
        }
        else if (commuterPassState == AppState.CommuterPassModeState.Bus)
        {
            var info = payload.busPassBuyInfo;
            ret.Issuer = info.IssueCompanyName;
            ret.DepartureStation = info.BusSectionName;
            ret.Information = "";
            ret.Type = info.PassType;
            ret.Term = info.TermOfValidity;
            ret.StartDate = info.StartDate;
            ret.StopDate = info.EndDate;
            ret.Fare = info.Fare;
        }
        return ret;
    }


    #endregion

    #region 区間変更

    /// <summary>
    /// Builds the section change context from the pass info, adding the fare info and gateway
    /// merchant id only when a fare response is given. The refund side is read from
    /// railwayRefundInfo in railway mode and from busRefundInfo in any other mode, using AppState's
    /// current mode rather than the payload.
    /// </summary>
    public static TicketSectionChangeContext MakeTicketSectionChangeContext(
        GetPassInfo.ResponsePayload getPassInfoResponse,
        GetPassFareInfo.ResponsePayload getPassFareInfoResponse = null)
    {

        var appState = AppState.GetInstance();
        TicketSectionChangeContext ret;
        if (getPassFareInfoResponse == null)
        {
            ret = new TicketSectionChangeContext(getPassInfoResponse);
        }
        else
        {
            var gatewayMerchantId = GetGatewayMerchantId(getPassInfoResponse);
            ret = new TicketSectionChangeContext(getPassInfoResponse, getPassFareInfoResponse, gatewayMerchantId);
        }
        var isTransferAccountFlg = false;
        var refundAmount = 0;
        eCardMode? refundCardMode = null;
        if (appState.CommuterPassMode == AppState.CommuterPassModeState.RailWay)
        {
            var t = getPassInfoResponse.railwayRefundInfo;
            isTransferAccountFlg = t.TransferAccountFlg == "1";
            refundAmount = t.Amount;
            refundCardMode = t.CardMode;
        }
        else
        {
            var t = getPassInfoResponse.busRefundInfo;
            isTransferAccountFlg = t.TransferAccountFlg == "1";
            refundAmount = t.Amount;
            refundCardMode = t.CardMode;
        }
        // A TransferAccountFlg of "1" picks a bank refund before the card mode is looked at;
        // otherwise card modes 1, 4 and 3 map to credit card, card token and Google Pay. For
        // example, flag "0" with CardMode3 gives GooglePay, and flag "0" with any other or missing
        // card mode throws.
        if (isTransferAccountFlg)
        {
            ret.RefundType = TicketRefundContext.eRefundType.Bank;
        }
        else if (refundCardMode == eCardMode.CardMode1_クレジット)
        {
            ret.RefundType = TicketRefundContext.eRefundType.CreditCard;
        }
        else if (refundCardMode == eCardMode.CardMode4_トークン)
        {
            ret.RefundType = TicketRefundContext.eRefundType.CreditCardToken;
        }
        else if (refundCardMode == eCardMode.CardMode3_GooglePay)
        {
            ret.RefundType = TicketRefundContext.eRefundType.GooglePay;
        }
        else
        {
            // PASMOからのレスポンス異常なので、とりあえず例外を投げる
            throw new System.Exception("getPassInfo : CardMode不正");
        }

        // Bank selection is needed only when refunding to an account with an amount owed; flag "1"
        // with Amount 0 still yields Bank, but IsNeedBankSelect is false.
        if (isTransferAccountFlg && refundAmount > 0)
        {
            ret.IsNeedBankSelect = true;
        }
        else
        {
            ret.IsNeedBankSelect = false;
        }
        return ret;
    }

    /// <summary>
    /// Serializing and then deserializing builds a new object, matching properties by JSON name.
    /// Properties the target lacks are dropped, and target properties the source lacks keep their
    /// defaults.
    /// </summary>
    public static ResponsePayload ConversionGetPassFareInfoResponse(GetPassFareInfo.ResponsePayload getPassFareInfoResponse)
    {
        // GetPassInfo と GetPassFareInfo のモデルは agId を除きプロパティが共通だったので、JSONデータ経由でデータコピーした
        var json = Newtonsoft.Json.JsonConvert.SerializeObject(getPassFareInfoResponse);
        var ret = Newtonsoft.Json.JsonConvert.DeserializeObject<GetPassInfo.ResponsePayload>(json);
        return ret;
    }

    /// <summary>
    /// Mutates and returns the given GetPassInfo payload. Each buy-info section present in the fare
    /// payload replaces the existing one with a JSON-copied instance, while a null section leaves
    /// the existing value untouched.
    /// </summary>
    public static ResponsePayload MargeGetPassFareInfoResponse(
        GetPassFareInfo.ResponsePayload getPassFareInfoResponse, ResponsePayload getPassInfoResponse)
    {
        if (getPassFareInfoResponse.railwayPassBuyInfo != null)
        {
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(getPassFareInfoResponse.railwayPassBuyInfo);
            getPassInfoResponse.railwayPassBuyInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<RailwayPassBuyInfo>(json);
        }
        if (getPassFareInfoResponse.busPassBuyInfo != null)
        {
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(getPassFareInfoResponse.busPassBuyInfo);
            getPassInfoResponse.busPassBuyInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<BusPassBuyInfo>(json);
        }
        return getPassInfoResponse;
    }

    #endregion

    #region 通勤通学

    /// <summary>
    /// A missing ticket distinction, or a value other than railway or bus, leaves AppState's mode
    /// as it was.
    /// </summary>
    public static void ChangeCommuterPassModeByGetPassInfoResponse(GetPassInfo.ResponsePayload getPassInfoResponse)
    {
        var appState = AppState.GetInstance();
        var TicketDistinguish = getPassInfoResponse.commonInfo.TicketDistinguish;
        if (TicketDistinguish.HasValue)
        {
            switch (TicketDistinguish.Value)
            {
                case eTicketDistinguish.TicketDistinguish1_鉄道:
                    appState.CommuterPassMode = AppState.CommuterPassModeState.RailWay;
                    break;
                case eTicketDistinguish.TicketDistinguish2_バス:
                    appState.CommuterPassMode = AppState.CommuterPassModeState.Bus;
                    break;
            }
        }
    }

    /// <summary>
    /// Returns the merchant id from the buy-info section that matches the ticket distinction. A
    /// missing or unrecognised distinction throws, and the matching section must be non-null.
    /// </summary>
    public static string GetGatewayMerchantId(GetPassInfo.ResponsePayload getPassInfoResponse)
    {
        var ticketDistinguish = getPassInfoResponse.commonInfo.TicketDistinguish;
        if (ticketDistinguish.HasValue)
        {
            switch (ticketDistinguish.Value)
            {
                case eTicketDistinguish.TicketDistinguish1_鉄道:
                    return getPassInfoResponse.railwayPassBuyInfo.GatewayMerchantId;
                case eTicketDistinguish.TicketDistinguish2_バス:
                    return getPassInfoResponse.busPassBuyInfo.GatewayMerchantId;
            }
        }
        throw new System.Exception("サーバーレスポンス異常 gatewayMerchantId返却なし");
    }
    #endregion
}
