/*
 * Fetches bus point data for a card in two server round trips, with a card access in between. It
 * loads the stored card record for the idm and asks the server for linkage data for that card. It
 * then passes that data to the pass provider's CardAccess, always calling Inactivate afterward.
 * Finally it requests the completed result and copies the BusPoint fields into a
 * GetBusTokutenResult. When the first reply has no matching card, the method returns early with
 * IsExist false and no card access happens.
 */
using AndroidX.ConstraintLayout.Helper.Widget;
using BRIVAREN;
using BRIVAREN.Exception;
using BRIVAREN.Exceptions;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.Services;
using BRIVAREN.WebAPI;
using NorsaRa.Models;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace NorsaRa.Services
{
    public class BusTokutenService : IBusTokutenService
    {
        #region Constructor

        public IPASMOCardListService BRIVARENCardListService { get; }
        public IWebAPI_Repository WebAPIRepository { get; }
        public IPASMOProvider BRIVARENPassProvider { get; }

        public BusTokutenService(IPASMOCardListService brivarenCardListService,
            IWebAPI_Repository webAPIRepository, IPASMOProvider brivarenPassProvider)
        {
            BRIVARENCardListService = brivarenCardListService;
            this.WebAPIRepository = webAPIRepository;
            this.BRIVARENPassProvider = brivarenPassProvider;
        }
        #endregion

        /// <summary>
        /// When IsExist is false, every nullable field is left null, whether the method returned
        /// early or found no BusPoint.
        /// </summary>
        public struct GetBusTokutenResult
        {
            public bool IsExist { get; internal set; }
            public DateTime? StartDate { get; internal set; }
            public int? Point { get; internal set; }
            public DateTime? IssueDate { get; internal set; }
            public int? Balance { get; internal set; }
        }

        public async Task<GetBusTokutenResult> GetBusTokutenAsync(string idm)
        {
            // brivarenInfo supplies the Idm and Cid sent in both requests, and the values each
            // reply is matched against.
            var brivarenInfo = BRIVARENCardListService.LoadBrivarenInfoByRealm(idm);
            
            var requestPayload1 = new WebAPIRequest<GetBusTokuten.RequestPayload>();
            requestPayload1.Header.IDm = idm;
            requestPayload1.Payload.CardInfos = new System.Collections.Generic.List<GetBusTokuten.RequestCardInfo>();
            requestPayload1.Payload.CardInfos.Add(new GetBusTokuten.RequestCardInfo() { IDm = brivarenInfo.Idm, Cid = brivarenInfo.Cid });
            var responsePayload1 = await WebAPIRepository.GetBusTokuten(requestPayload1);
            string linkageData = null;
            if (responsePayload1.Payload.CardInfos != null)
            {
                // A reply listing two or more cards is rejected instead of picking one. Zero or
                // one entries pass through.
                if (responsePayload1.Payload.CardInfos.Count >= 2) { throw new InvalidServerResponseException("サーバーレスポンス不正:CardInfosが2個以上返却されています。"); }
                // Matches on IDm and Cid when the stored Cid is non-empty, and on IDm alone
                // otherwise. For example, a record with an empty Cid matches a reply entry with
                // the same IDm whatever that entry's Cid is.
                var cardInfo = responsePayload1.Payload.CardInfos.Where(arg =>
                {
                    if (!string.IsNullOrEmpty(brivarenInfo.Cid))
                    {
                        return arg.IDm == brivarenInfo.Idm && arg.Cid == brivarenInfo.Cid;
                    }
                    else
                    {
                        return arg.IDm == brivarenInfo.Idm;
                    }
                }).ToList().FirstOrDefault();
                if (cardInfo != null)
                {
                    linkageData = cardInfo.LinkageData;
                }
            }
            // linkageData starts as null and stays so when no card matches, so this
            // check also fires when the server returns no matching card.
            if (linkageData == null) { return new GetBusTokutenResult() { IsExist = false }; }

            try
            {
                // Inactivate runs even when CardAccess throws. The exception still propagates, so
                // the second request is never sent.
                await BRIVARENPassProvider.CardAccess(brivarenInfo.Cid, linkageData);
            }
            finally
            {
                await BRIVARENPassProvider.Inactivate();
            }

            // The second request carries the same header IDm and card identity as the first.
            var requestPayload2 = new WebAPIRequest<GetBusTokutenComplete.RequestPayload>();
            requestPayload2.Header.IDm = idm;
            requestPayload2.Payload.CardInfos.Add(new GetBusTokutenComplete.RequestCardInfo() { IDm = brivarenInfo.Idm, Cid = brivarenInfo.Cid });
            var responsePayload2 = await WebAPIRepository.GetBusTokutenComplete(requestPayload2);
            var result = new GetBusTokutenResult();
            result.IsExist = false;
            // IsExist becomes true only when a matching card also has a non-null BusPoint. A null
            // list, no match, or a missing BusPoint all return IsExist false.
            if (responsePayload2.Payload.CardInfos != null)
            {
                // Uses the same two-or-more rejection and the same IDm/Cid matching rule as the
                // first reply.
                if (responsePayload2.Payload.CardInfos.Count >= 2) { throw new InvalidServerResponseException("サーバーレスポンス不正:CardInfosが2個以上返却されています。"); }
                var cardInfo = responsePayload2.Payload.CardInfos.Where(arg =>
                {
                    if (!string.IsNullOrEmpty(brivarenInfo.Cid))
                    {
                        return arg.IDm == brivarenInfo.Idm && arg.Cid == brivarenInfo.Cid;
                    }
                    else
                    {
                        return arg.IDm == brivarenInfo.Idm;
                    }
                }).ToList().FirstOrDefault();
                if (cardInfo != null)
                {
                    if (cardInfo.BusPoint != null)
                    {
                        result.IsExist = true;
                        result.StartDate = cardInfo.BusPoint.StartDate;
                        result.Point = cardInfo.BusPoint.Point;
                        result.IssueDate = cardInfo.BusPoint.IssuedDate;
                        result.Balance = cardInfo.BusPoint.Balance;
                    }
                }
            }
            return result;
        }
    }
}
