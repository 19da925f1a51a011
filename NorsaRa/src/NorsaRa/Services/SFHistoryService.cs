/*
 * Builds a usage history for one card in two steps. First, history data for every pass on the
 * provider goes to the getTicketInfo web API. Second, the response entry whose Idm matches the
 * requested idm is converted. RequestGetTicketInfoAsync_ reads the pass list and its histories,
 * inactivates the provider even if reading fails, and builds one request entry per pass.
 * GetUsageHistoryByResponse_ picks the matching card and its first history entry, throws
 * SFHistoryException on a server error message, and maps each row, flagging rows whose date does
 * not parse. LoadSFHistoryListByAPIAsync chains the two and returns null when the card or its
 * history entry is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Security.Cryptography;
using System.Threading.Tasks;
using BRIVAREN.Exception;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.Util;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.getTicketInfo;
using IWebAPIRepository = BRIVAREN.Repositorys.IWebAPI_Repository;
using BRIVAREN.Models.BRIVAREN;

namespace NorsaRa.Services
{
    public class SFHistoryService : ISFHistoryService
    {
        private IWebAPIRepository WebAPIRepository_;
        private IPASMOProvider BRIVARENPassProvider_;

        public SFHistoryService(IWebAPIRepository webAPIRepository, IPASMOProvider BRIVARENPassProvider)
        {
            WebAPIRepository_ = webAPIRepository;
            BRIVARENPassProvider_ = BRIVARENPassProvider;
        }

        public async Task<BRIVAREN.Models.UsageHistory> LoadSFHistoryListByAPIAsync(string idm)
        {
            // 券使用開始情報の取得する
            var responsePayload = await RequestGetTicketInfoAsync_(idm);
            // 券使用開始情報よりHistoryを作成する
            var history = GetUsageHistoryByResponse_(idm, responsePayload);
            return history;
        }

        /**
         * 券使用開始情報APIの結果をUsageHistoryに変換する
         */
        private BRIVAREN.Models.UsageHistory GetUsageHistoryByResponse_(string idm, ResponsePayload step2Response)
        {
            // CardLisの中からIDMの一致で対象カードを取り出す
            var currentCard = step2Response.CardList.FirstOrDefault(arg => arg.Idm == idm);
            // Idm matching uses exact, case-sensitive string equality, so a card listed under
            // differently cased text yields null.
            if (currentCard == null)
            {
                return null;
            }
            // UsageHistoryの取得
            var firstUsageHistory = currentCard.UsageHistory.FirstOrDefault();

            // Only the first history entry is used; any further entries in UsageHistory are
            // ignored.
            if (firstUsageHistory == null)
            {
                return null;
            }

            // エラーチェック
            if (!string.IsNullOrEmpty(firstUsageHistory.ErrorMessage))
            {
                // A non-empty error message on the first entry aborts the whole conversion, so
                // none of that entry's rows reach the caller.
                throw new SFHistoryException(firstUsageHistory.ErrorMessage);
            }

            // 使用履歴を変換する
            var usageRecords = new List<BRIVAREN.Models.UsageHistoryRecord>();
            if (firstUsageHistory.RirekihyojiData != null)
            {
                foreach (var rirekHyouji in firstUsageHistory.RirekihyojiData)
                {
                    var record = new BRIVAREN.Models.UsageHistoryRecord();

                    // 日付が異常だったらエラーメッセージとして登録する
                    var isReadError = false;
                    // The parsed value is discarded and Tsukihi is kept as its original string;
                    // DateTime.Parse uses the current culture, and a null Tsukihi also throws, so
                    // such a row is flagged too.
                    try { DateTime.Parse(rirekHyouji.Tsukihi); } catch { isReadError = true; };
                    if (isReadError)
                    {
                        // 異常だったらエラーメッセージ
                        record.Valid = false;
                        // For an unreadable row the first type field is used as the error text,
                        // and no other fields are copied.
                        record.ErrorMessage = rirekHyouji.Syubetsu1;
                        usageRecords.Add(record);
                    }
                    else
                    {
                        // 成功だったら使用履歴として扱う
                        record.Valid = true;
                        record.Date = rirekHyouji.Tsukihi;
                        record.Type1 = rirekHyouji.Syubetsu1;
                        record.Type2 = rirekHyouji.Syubetsu2;
                        record.Place1 = rirekHyouji.Ekimei1;
                        record.Place2 = rirekHyouji.Ekimei2;
                        record.Balance = rirekHyouji.Zangaku;
                        record.Amount = rirekHyouji.Sagaku;
                        usageRecords.Add(record);
                    }
                }
            }

            // All rows go into a single item with Order 0; Message is always null or empty here,
            // because a non-empty error message threw above.
            var usageHistoryItem = new BRIVAREN.Models.UsageHistoryItem()
            {
                Order = 0,
                Record = usageRecords,
                Message = firstUsageHistory.ErrorMessage
            };

            var history = new BRIVAREN.Models.UsageHistory()
            {
                Idm = currentCard.Idm,
                History = usageHistoryItem
            };

            return history;
        }

        /**
         * 券使用開始情報APIを呼び出す
         */
        private async Task<BRIVAREN.WebAPI.getTicketInfo.ResponsePayload> RequestGetTicketInfoAsync_(string idm)
        {
            // 全部のCIdをかき集める
            var passes = new List<IPASMOPass>();
            var cardIds = new List<string>();

            // それぞれのHistoryDataをかき集める
            var idCardHistories = new List<BRIVARENPassHistories>();
            try
            {
                // Every pass on the provider is read, not only the one for idm, so the request
                // carries the histories of all cards.
                passes = await BRIVARENPassProvider_.GetBRIVARENPassListAsync();
                // CIDのリクエストを作る
                cardIds = passes.Select(pass => pass.Cid).ToList();
                idCardHistories = await BRIVARENPassProvider_.GetBRIVARENPassHistoriesListAsync(cardIds);
            }
            finally
            {
                // Inactivate runs even if reading passes or histories fails; the exception then
                // propagates and no web API call is made.
                await BRIVARENPassProvider_.Inactivate();
            }

            var card = new List<RequestCardList>();
            foreach (var pass in passes)
            {
                // string.Compare with two arguments is culture-sensitive and case-sensitive; a
                // pass with no matching history is still sent, with HistoryData set to "" instead
                // of null.
                var history = idCardHistories.FirstOrDefault(h => string.Compare(h.Cid, pass.Cid) == 0);
                var historyStr = history?.HistoryData ?? "";

                var item = new RequestCardList()
                {
                    Idm = pass.IDm,
                    Cid = pass.Cid,
                    HistoryData = historyStr
                };

                card.Add(item);
            }

            // Target asks only for usageHistory; Type and Param are sent empty.
            var payload = new RequestPayload()
            {
                Type = "",
                Param = "",
                Target = new List<string>() { "usageHistory" },
                CardList = card
            };

            // 券使用開始情報の取得
            var request = new WebAPIRequest<RequestPayload>()
            {
                Payload = payload
            };
            // A null idm is sent as an empty header value instead of null.
            request.Header.IDm = idm != null ? idm : "";
            var response = await WebAPIRepository_.getTicketInfo(request);
            // The result code is checked before Payload is returned to the caller.
            WebAPIUtil.CheckWebAPIResultCodeError(response);
            return response.Payload;
        }
    }
}
