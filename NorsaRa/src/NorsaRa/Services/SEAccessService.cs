/*
 * Runs card operations through a pass provider and then asks the server interface for the outcome.
 * Both access methods read the current card's Cid from the AppState singleton and pass it, with
 * the caller's linkage data, to CardAccess. They call Inactivate whether or not CardAccess
 * succeeds, and only then send a finish-wait request to ServerIFRepository_. DeleteCardAsync first
 * gets linkage data from the web API's deleteCard call, then hands it to CardDelete. It runs
 * Inactivate before rethrowing any provider error.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using BRIVAREN;
using BRIVAREN.Models;
using BRIVAREN.Models.BRIVAREN;
using BRIVAREN.Response;
using BRIVAREN.Server;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.DeleteCard;
using NorsaRa;

namespace NorsaRa.Services
{
    public class SEAccessService : ISEAccessService
    {
        private IBackgroundTaskService BackgroundTaskService_ { get; }
        private BRIVAREN.Repositorys.IWebAPI_Repository WebAPIRepository_ { get; set; }
        private BRIVAREN.Repositorys.IServerIF_Repository ServerIFRepository_ { get; set; }
        /// <summary>
        /// Card-side provider; every method here releases it with Inactivate once its card call has
        /// finished.
        /// </summary>
        private IPASMOProvider BRIVARENPassProvider_ { get; set; }

        public SEAccessService(IBackgroundTaskService backgroundTaskService, BRIVAREN.Repositorys.IWebAPI_Repository webAPIRepository, BRIVAREN.Repositorys.IServerIF_Repository serverIFRepository, IPASMOProvider brivarenPassProvider)
        {
            BackgroundTaskService_ = backgroundTaskService;
            WebAPIRepository_ = webAPIRepository;
            ServerIFRepository_ = serverIFRepository;
            BRIVARENPassProvider_ = brivarenPassProvider;
        }

        /**
         * 領域アクセス処理を行う
         */
        public async Task<SFAIStoredFareResponseData> SEAccessAsync(string linkageData)
        {
            // 現在のPASMOを取得する
            var idm = AppState.GetInstance().CurrentBRIVARENCardIdm;
            var cid = AppState.GetInstance().CurrentBRIVARENCardCid;
            try
            {
                // PASMO簡易リーダに認証情報を設定する
                await BRIVARENPassProvider_.CardAccess(cid, linkageData);
            }
            finally
            {
                // Inactivate runs whether CardAccess succeeded or threw, so the provider is
                // released before any exception propagates; on failure the finish-wait request
                // below is never sent.
                await BRIVARENPassProvider_.Inactivate();
            }

            // 処理終了待ち
            var requestData = new GPSEAccessFinishWaitRequestData();
            // This is reached only after CardAccess completed and the provider was inactivated, so
            // the server is waited on for an access that has already been handed to the card.
            return await ServerIFRepository_.GPSEAccessFinishWait(requestData);
        }

        /**
         * 領域アクセス処理を行う（戻りが対象CardのTargetDataContentsの場合）
         */
        public async Task<TargetDataContents> SEAccessAsyncReturnTargetContents(string linkageData)
        {
            // 現在のPASMOを取得する
            var idm = AppState.GetInstance().CurrentBRIVARENCardIdm;
            var cid = AppState.GetInstance().CurrentBRIVARENCardCid;
            try
            {
                // PASMO簡易リーダに認証情報を設定する
                await BRIVARENPassProvider_.CardAccess(cid, linkageData);
            }
            finally
            {
                await BRIVARENPassProvider_.Inactivate();
            }

            // 処理終了待ち
            var requestData = new GPSEAccessFinishWaitRequestData();
            // Same sequence as SEAccessAsync; only the finish-wait call differs, and with it the
            // result type.
            return await ServerIFRepository_.GPSEAccessFinishWaitReturnTargetDataContents(requestData);
        }
        /**
         * カード削除
         */
        public async Task DeleteCardAsync()
        {
            var idm = AppState.GetInstance().CurrentBRIVARENCardIdm;
            var cid = AppState.GetInstance().CurrentBRIVARENCardCid;
            var serviceId = AppState.GetInstance().MFIServiceId;

            // カード削除要求（電文）を行う
            var request = new WebAPIRequest<RequestPayload>();
            request.Header.IDm = idm;
            var response = await WebAPIRepository_.deleteCard(request);
            // The deletion uses the linkage data returned by the server; if deleteCard throws, the
            // provider is never touched and Inactivate is not called.
            var linkageData = response.Payload.LinkageData;

            // The exception is held rather than left to propagate, so that Inactivate still runs
            // after a failed CardDelete.
            Exception error = null;
            try
            {
                // リーダライブラリよりカード削除を行う
                await BRIVARENPassProvider_.CardDelete(cid, linkageData);
            }
            catch(Exception e)
            {
                error = e;
            }

            await BRIVARENPassProvider_.Inactivate();
            // ExceptionDispatchInfo rethrows the captured exception with its original stack trace
            // instead of starting a new one from here.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }
    }
}
