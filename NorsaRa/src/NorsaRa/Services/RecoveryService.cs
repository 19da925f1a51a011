/*
 * Runs a card-recovery check and its follow-up steps, plus two reservation lookups, by combining a
 * card-side pass provider with web API and server interface calls. CheckGenerallyProgressAsync
 * reads the card's nega state, sends it to the progress-check API, and picks a handler from the
 * result code. The recovery handler then requests a recovery process and branches again on its
 * processing type: it writes linkage data to the card and reports the result back to the API. Each
 * provider access here is followed by Inactivate in a finally block, so the provider is released
 * before the next network request. Dialogs go through the caller's interaction callback, and each
 * handler returns a RecoveryResult telling the caller to continue, terminate or return to top.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using BRIVAREN;
using BRIVAREN.Exception;
using BRIVAREN.Models;
using BRIVAREN.Models.BRIVAREN;
using BRIVAREN.Repositorys;
using BRIVAREN.Server;
using BRIVAREN.Util;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.Constants;

namespace NorsaRa.Services
{
  /// <summary>
  /// Keeps no per-call state; its only fields are the three dependencies set in the constructor,
  /// and the pass provider is shared by every flow below.
  /// </summary>
  public class RecoveryService : IRecoveryService
  {
    private IWebAPI_Repository WebAPIRepository_ { get; set; }
    private IServerIF_Repository ServerIFRepository_ { get; set; }
    /// <summary>
    /// Card-side access used to read pass properties and pass lists and to write linkage data; each
    /// use in this class is paired with Inactivate.
    /// </summary>
    private IPASMOProvider BRIVARENPassProvider_ { get; set; }

    public RecoveryService(
      IWebAPI_Repository webAPIRepository, IServerIF_Repository serverIFRepository,
      IPASMOProvider BRIVARENPassProvider
    )
    {
      WebAPIRepository_ = webAPIRepository;
      ServerIFRepository_ = serverIFRepository;
      BRIVARENPassProvider_ = BRIVARENPassProvider;
    }

    /// <summary>
    /// The callback receives dialog requests and returns an observable that is awaited, so each
    /// dialog holds the flow until that observable yields its last value.
    /// </summary>
    public async Task<RecoveryResult> CheckGenerallyProgressAsync
    (string idm, string cid, CheckGenerallyProgress.eButtonId buttonId, Func<RecoveryInteractionEventArgs, IObservable<bool>> recoveryInteractionFunc)
    {
      // Stays false when the provider returns no properties, so the request then goes out with
      // EnableBit false.
      var negaState = false;

      // If reading the properties throws, the finally block still inactivates, but the exception
      // propagates and no request is sent.
      try
      {
        var passProperties = await BRIVARENPassProvider_.GetBRIVARENPassPropertiesAsync(cid);
        negaState = passProperties?.NegaState ?? false;
      }
      finally
      {
        // 排他制御のため電文をあげる可能性最後にinactivateを呼ぶ
        await BRIVARENPassProvider_.Inactivate();
      }

      var request = new WebAPIRequest<CheckGenerallyProgress.RequestPayload>();
      request.Header.IDm = idm;
      request.Payload.ButtonId = buttonId;
      request.Payload.EnableBit = negaState;

      var response = await WebAPIRepository_.CheckGenerallyProgress(request);

      // FromRawValue gives null for a raw code it does not map; null and any unlisted code skip
      // the switch and reach the generic check below.
      var resultCode = WebAPIResultCodeExtensions.FromRawValue(response.Header.ResultCode);
      // Falls back to an empty string when the response has no payload, so businessId is never
      // null in the results built from it.
      var businessId = response.Payload?.BusinessId ?? "";

      if (resultCode != null)
      {
        switch (resultCode.Value)
        {
          case WebAPIResultCode.RecoveryMesia:
          case WebAPIResultCode.RecoveryMesiaOverlap:
          {
            return await processRecoveryMesia(idm, cid, buttonId, response, recoveryInteractionFunc);
          }
          case WebAPIResultCode.Recovery:
          {
            return await processRecovery(idm, cid, buttonId, response, recoveryInteractionFunc);
          }
          case WebAPIResultCode.Reserve:
          {
            return await processReserve(idm, cid, buttonId, response, recoveryInteractionFunc);
          }
          case WebAPIResultCode.ACAnnouncement:
          {
            // AC案内
            return await processACAnnouncement(idm, cid, buttonId, response, recoveryInteractionFunc);
          }
        }
      }

      // Result codes without a handler end up here; if this check returns normally, the flow
      // reports Success with no recovery payload.
      WebAPIUtil.CheckWebAPIResultCodeError(response);

      return new RecoveryResult(eRecoveryResult.Success, idm, buttonId, businessId, null);
    }


    /// <summary>
    /// Looks up the card matching idm among the tickets fetched for every pass on the device.
    /// </summary>
    public async Task<CheckPurchaseReservationStatusResult> CheckPurchaseReservationStatus(string idm)
    {
      var ticketInfo = await getTicketInfo(idm);
      var card = ticketInfo?.CardList?.FirstOrDefault(card => card.Idm == idm);

      // Casting through int? lets a missing list or card give 0 instead of throwing: card null →
      // (int?)null ?? 0 = 0, and the same holds for all four values.
      int purchaseReservationStatus = ((int?) card?.PurchaseReservationStatus ?? 0);
      int schoolPassReservationDeterFlag = ((int?) card?.SchoolPassReservationDeterFlag ?? 0);
      int railwayUnapproved = ((int?) card?.RailwayUnapproved ?? 0);
      int busUnapproved = ((int?) card?.BusUnapproved ?? 0);

      return new CheckPurchaseReservationStatusResult(
        purchaseReservationStatus, schoolPassReservationDeterFlag, railwayUnapproved, busUnapproved);
    }


    /// <summary>
    /// Maps the server's processing type to a reservation type; any other value, including the 0
    /// produced for a missing passInfo or commonInfo unless a case equals 0, throws
    /// InvalidServerResponseException.
    /// </summary>
    public async Task<CheckReservationPassInfoResult> CheckReservationPassInfo(string idm,
      GetPassInfo.eTicketDistinguish ticketDistinguish)
    {
      var passInfo = await getPassInfo(idm, ticketDistinguish);
      var processingType = getProcessingType(passInfo);

      switch (processingType)
      {
        case (int) GetPassInfo.eResponseProcessingType.ReservePurchase:
          return new CheckReservationPassInfoResult(eReservationType.ReservePurchase, idm, passInfo);

        case (int) GetPassInfo.eResponseProcessingType.ReserveSectionChange:
          return new CheckReservationPassInfoResult(eReservationType.ReserveSectionChange, idm, passInfo);

        case (int) GetPassInfo.eResponseProcessingType.Reissue:
          return new CheckReservationPassInfoResult(eReservationType.Reissue, idm, passInfo);

        case (int) GetPassInfo.eResponseProcessingType.ReissueContinue:
          return new CheckReservationPassInfoResult(eReservationType.ReissueContinue, idm, passInfo);
      }

      throw new InvalidServerResponseException("illegal processingType");
    }

    /// <summary>
    /// Handles both mesia codes: only the overlap code shows the server message first, then the
    /// recovery start request goes to the server interface and the flow terminates.
    /// </summary>
    private async Task<RecoveryResult> processRecoveryMesia(string idm, string cid,
      CheckGenerallyProgress.eButtonId buttonId, WebAPIResponse<CheckGenerallyProgress.ResponsePayload> checkResponse,
      Func<RecoveryInteractionEventArgs, IObservable<bool>> recoveryInteractionFunc)
    {
      var resultCode = WebAPIResultCodeExtensions.FromRawValue(checkResponse.Header.ResultCode);
      var businessId = checkResponse.Payload?.BusinessId ?? "";

      if (resultCode == WebAPIResultCode.RecoveryMesiaOverlap)
      {
        await recoveryInteractionFunc.Invoke(new RecoveryInteractionEventArgs(
          eRecoveryInteraction.ShowMessageDialog, checkResponse.Header.ResultMessage));
      }

      var request = new CMRecoveryStartRequestData()
      {
        CM_Idm = idm,
      };
      // Sent only after any dialog has been dismissed, because the callback's observable is
      // awaited first.
      await ServerIFRepository_.CMRecoveryStart(request);

      return new RecoveryResult(eRecoveryResult.Terminate, idm, buttonId, businessId, null);
    }

    /// <summary>
    /// Always shows the server message before asking for a recovery process, then passes the
    /// unchanged progress-check response, the businessId and the recovery response to the handler
    /// chosen by processing type.
    /// </summary>
    private async Task<RecoveryResult> processRecovery(string idm, string cid,
      CheckGenerallyProgress.eButtonId buttonId, WebAPIResponse<CheckGenerallyProgress.ResponsePayload> checkResponse,
      Func<RecoveryInteractionEventArgs, IObservable<bool>> recoveryInteractionFunc)
    {
      var resultCode = WebAPIResultCodeExtensions.FromRawValue(checkResponse.Header.ResultCode);
      var businessId = checkResponse.Payload?.BusinessId ?? "";

      await recoveryInteractionFunc.Invoke(new RecoveryInteractionEventArgs(
        eRecoveryInteraction.ShowMessageDialog, checkResponse.Header.ResultMessage));

      var request = new WebAPIRequest<RequestRecoveryProcess.RequestPayload>();
      // A null idm is sent as an empty string in the header.
      request.Header.IDm = idm ?? "";
      request.Payload.BusinessId = businessId;

      var recoverResponse = await WebAPIRepository_.RequestRecoveryProcess(request);
      // Checked before Payload.RecoveryProcessingType is read below.
      WebAPIUtil.CheckWebAPIResultCodeError(recoverResponse);

      switch (recoverResponse.Payload.RecoveryProcessingType)
      {
        case RequestRecoveryProcess.eRecoveryProcessingType.PassPurchase:
          {
            return await processRecoveryPassPurchase(idm, cid, buttonId, checkResponse, recoveryInteractionFunc, businessId, recoverResponse);
          }

        case RequestRecoveryProcess.eRecoveryProcessingType.PassRefund:
          {
            return await processRecoveryPassRefund(idm, cid, buttonId, checkResponse, recoveryInteractionFunc, businessId, recoverResponse);
          }

        case RequestRecoveryProcess.eRecoveryProcessingType.ACAnnouncementAndDownload:
        case RequestRecoveryProcess.eRecoveryProcessingType.ACAnnouncementAndUpload:
        case RequestRecoveryProcess.eRecoveryProcessingType.ACAnnouncementAndRefund:
        case RequestRecoveryProcess.eRecoveryProcessingType.ACDownloadAndUpload:
        {
          return await processRecoveryAC(idm, cid, buttonId, checkResponse, recoveryInteractionFunc, businessId, recoverResponse);
        }

        // Processing types with no handler end the flow and hand the recovery payload back to the
        // caller.
        default:
        {
          // 対象外
          return new RecoveryResult(eRecoveryResult.Terminate, idm, buttonId, businessId, recoverResponse.Payload);
        }
      }
    }


    /// <summary>
    /// Writes the server's linkage data to the card, reports the download result using the value
    /// type and IDs from the recovery response, then shows the balance announcement and returns to
    /// top.
    /// </summary>
    private async Task<RecoveryResult> processRecoveryPassPurchase(string idm, string cid, CheckGenerallyProgress.eButtonId buttonId, WebAPIResponse<CheckGenerallyProgress.ResponsePayload> checkResponse, Func<RecoveryInteractionEventArgs, IObservable<bool>> recoveryInteractionFunc, string businessId, WebAPIResponse<RequestRecoveryProcess.ResponsePayload> recoverResponse)
    {
      var linkageData = recoverResponse.Payload.LinkageData;
      try
      {
        // If the card write throws, Inactivate still runs and the exception skips the result
        // report and the dialog.
        await BRIVARENPassProvider_.CardAccess(cid, linkageData);
      }
      finally
      {
        await BRIVARENPassProvider_.Inactivate();
      }

      var request = new WebAPIRequest<CheckDownloadResult.RequestPayload>();
      request.Header.IDm = idm;
      request.Payload.ValueType = recoverResponse.Payload.ValueType;
      request.Payload.OperationBusinessId = recoverResponse.Payload.OperationBusinessId;
      request.Payload.ProcessInfoId = recoverResponse.Payload.ProcessInfoId;
      // The response of this call is not checked; only an exception thrown by the call stops the
      // flow.
      await WebAPIRepository_.CheckDownloadResult(request);

      await recoveryInteractionFunc.Invoke(new RecoveryInteractionEventArgs(
        eRecoveryInteraction.ShowMessageDialog, Android.App.Application.Context.GetString(Resource.String.recovery_balance_announce)));

      return new RecoveryResult(eRecoveryResult.ReturnToTop, idm, buttonId, businessId, recoverResponse.Payload);
    }

    /// <summary>
    /// Same sequence as the purchase path, but the result goes to the upload-result API and the
    /// dialog shows the refund message.
    /// </summary>
    private async Task<RecoveryResult> processRecoveryPassRefund(string idm, string cid, CheckGenerallyProgress.eButtonId buttonId, WebAPIResponse<CheckGenerallyProgress.ResponsePayload> checkResponse, Func<RecoveryInteractionEventArgs, IObservable<bool>> recoveryInteractionFunc, string businessId, WebAPIResponse<RequestRecoveryProcess.ResponsePayload> recoverResponse)
    {
      var linkageData = recoverResponse.Payload.LinkageData;
      try
      {
        await BRIVARENPassProvider_.CardAccess(cid, linkageData);
      }
      finally
      {
        await BRIVARENPassProvider_.Inactivate();
      }

      var request = new WebAPIRequest<CheckUpLoadResult.RequestPayload>();
      request.Header.IDm = idm;
      request.Payload.ValueType = recoverResponse.Payload.ValueType;
      request.Payload.OperationBusinessId = recoverResponse.Payload.OperationBusinessId;
      request.Payload.ProcessInfoId = recoverResponse.Payload.ProcessInfoId;
      await WebAPIRepository_.CheckUploadResult(request);

      await recoveryInteractionFunc.Invoke(new RecoveryInteractionEventArgs(
        eRecoveryInteraction.ShowMessageDialog, Android.App.Application.Context.GetString(Resource.String.recovery_balance_refund)));

      return new RecoveryResult(eRecoveryResult.ReturnToTop, idm, buttonId, businessId, recoverResponse.Payload);
    }

    /// <summary>
    /// Shared by the four AC processing types routed from processRecovery; the card write is the
    /// same for each, and the type only selects the ProcessCode sent to the AC result API.
    /// </summary>
    private async Task<RecoveryResult> processRecoveryAC(string idm, string cid, CheckGenerallyProgress.eButtonId buttonId, WebAPIResponse<CheckGenerallyProgress.ResponsePayload> checkResponse, Func<RecoveryInteractionEventArgs, IObservable<bool>> recoveryInteractionFunc, string businessId, WebAPIResponse<RequestRecoveryProcess.ResponsePayload> recoverResponse)
    {
      var linkageData = recoverResponse.Payload.LinkageData;
      try
      {
        await BRIVARENPassProvider_.CardAccess(cid, linkageData);
      }
      finally
      {
        await BRIVARENPassProvider_.Inactivate();
      }

      var request = new WebAPIRequest<CheckACDownLoadResult.RequestPayload>();
      request.Header.IDm = idm;
      // Only the four types routed here are mapped; any other value would leave ProcessCode at its
      // default.
      switch (recoverResponse.Payload.RecoveryProcessingType)
      {
        case RequestRecoveryProcess.eRecoveryProcessingType.ACAnnouncementAndDownload:
          request.Payload.ProcessCode = CheckACDownLoadResult.eProcessCodeType.Download;
          break;
        case RequestRecoveryProcess.eRecoveryProcessingType.ACAnnouncementAndUpload:
          request.Payload.ProcessCode = CheckACDownLoadResult.eProcessCodeType.Download;
          break;
        case RequestRecoveryProcess.eRecoveryProcessingType.ACAnnouncementAndRefund:
          request.Payload.ProcessCode = CheckACDownLoadResult.eProcessCodeType.Rfund;
          break;
        case RequestRecoveryProcess.eRecoveryProcessingType.ACDownloadAndUpload:
          request.Payload.ProcessCode = CheckACDownLoadResult.eProcessCodeType.AllProcessing;
          break;
      }
      // The response is not checked here; the completion dialog follows as soon as the call
      // returns.
      await WebAPIRepository_.CheckACDownLoadResult(request);

      await recoveryInteractionFunc.Invoke(new RecoveryInteractionEventArgs(
        eRecoveryInteraction.ShowMessageDialog, Android.App.Application.Context.GetString(Resource.String.AC_DOWNLOAD_COMPLETE)));

      return new RecoveryResult(eRecoveryResult.ReturnToTop, idm, buttonId, businessId, recoverResponse.Payload);
    }


    /// <summary>
    /// Shows the server message unless buttonId is the enum's zero value, then reports Success so
    /// the caller can continue.
    /// </summary>
    private async Task<RecoveryResult> processReserve(string idm, string cid, CheckGenerallyProgress.eButtonId buttonId, WebAPIResponse<CheckGenerallyProgress.ResponsePayload> checkResponse, Func<RecoveryInteractionEventArgs, IObservable<bool>> recoveryInteractionFunc)
    {
      var resultCode = WebAPIResultCodeExtensions.FromRawValue(checkResponse.Header.ResultCode);
      var businessId = checkResponse.Payload?.BusinessId ?? "";

      if (buttonId != 0)
      {
        await recoveryInteractionFunc.Invoke(new RecoveryInteractionEventArgs(
          eRecoveryInteraction.ShowMessageDialog, checkResponse.Header.ResultMessage));
      }

      return new RecoveryResult(eRecoveryResult.Success, idm, buttonId, businessId, null);
    }

    /// <summary>
    /// Always shows the server message, then reports Success with no recovery payload.
    /// </summary>
    private async Task<RecoveryResult> processACAnnouncement(string idm, string cid, CheckGenerallyProgress.eButtonId buttonId, WebAPIResponse<CheckGenerallyProgress.ResponsePayload> checkResponse, Func<RecoveryInteractionEventArgs, IObservable<bool>> recoveryInteractionFunc)
    {
      var resultCode = WebAPIResultCodeExtensions.FromRawValue(checkResponse.Header.ResultCode);
      var businessId = checkResponse.Payload?.BusinessId ?? "";
      {
        await recoveryInteractionFunc.Invoke(new RecoveryInteractionEventArgs(
          eRecoveryInteraction.ShowMessageDialog, checkResponse.Header.ResultMessage));
      }

      return new RecoveryResult(eRecoveryResult.Success, idm, buttonId, businessId, null);
    }

    private static int getProcessingType(GetPassInfo.ResponsePayload passInfo)
    {
      // A null passInfo, a null commonInfo or a null ProcessingType all collapse to 0 through the
      // null-conditional chain.
      var processingType = (int) (passInfo?.commonInfo?.ProcessingType ?? 0);
      return processingType;
    }

    /// <summary>
    /// Unlike the switch in CheckReservationPassInfo, this also counts RailwayCommuteBusPurchase as
    /// a reserved type.
    /// </summary>
    private static bool isReservedProcessingType(int processingType)
    {
      switch (processingType)
      {
        case (int) GetPassInfo.eResponseProcessingType.ReservePurchase:
        case (int) GetPassInfo.eResponseProcessingType.ReserveSectionChange:
        case (int) GetPassInfo.eResponseProcessingType.RailwayCommuteBusPurchase:
          return true;
      }

      return false;
    }

    private static bool isReissueProcessingType(int processingType)
    {
      switch (processingType)
      {
        case (int) GetPassInfo.eResponseProcessingType.Reissue:
        case (int) GetPassInfo.eResponseProcessingType.ReissueContinue:
          return true;
      }

      return false;
    }

    /// <summary>
    /// Lists the passes from the provider and releases it, then sends one card entry per pass with
    /// an empty history, asking for the railway and bus commuter-pass tasks; an empty pass list
    /// sends an empty card list.
    /// </summary>
    private async Task<getTicketInfo.ResponsePayload> getTicketInfo(string idm)
    {
      List<IPASMOPass> passes;
      try
      {
        passes = await BRIVARENPassProvider_.GetBRIVARENPassListAsync();
      }
      finally
      {
        // Runs even when listing fails; the exception then propagates and no ticket request is
        // sent.
        await BRIVARENPassProvider_.Inactivate();
      }

      var cids = passes.Select(pass => pass.Cid).ToList();

      var cardList = new List<getTicketInfo.RequestCardList>();
      foreach (var pass in passes)
      {
        var card = new getTicketInfo.RequestCardList();
        card.Idm = pass.IDm;
        card.Cid = pass.Cid;
        card.HistoryData = "";
        cardList.Add(card);
      }

      var requestPayload = new getTicketInfo.RequestPayload()
      {
        Type = "",
        Param = "",
        Target = new List<string>() {"railwayCommuterPassTask", "busCommuterPassTask"},
        CardList = cardList,
      };
      var httpRequest = new WebAPIRequest<getTicketInfo.RequestPayload>()
      {
        Payload = requestPayload,
      };
      httpRequest.Header.IDm = idm ?? "";

      var response = await WebAPIRepository_.getTicketInfo(httpRequest);
      // The payload is returned only after the result code check has returned normally.
      WebAPIUtil.CheckWebAPIResultCodeError(response);
      return response.Payload;
    }

    /// <summary>
    /// Requests pass info for the given ticket kind with processing type Reservation and an empty
    /// token, using idm, or an empty string for null, in the header.
    /// </summary>
    private async Task<GetPassInfo.ResponsePayload> getPassInfo(string idm,
      GetPassInfo.eTicketDistinguish ticketDistinguish)
    {
      AppState.GetInstance();
      var requestPayload = new GetPassInfo.RequestPayload()
      {
        TicketDistinguish = ticketDistinguish,
        ProcessingType = GetPassInfo.eProcessingType.Reservation,
        Token = ""
      };
      var httpRequest = new WebAPIRequest<GetPassInfo.RequestPayload>()
      {
        Payload = requestPayload,
      };
      httpRequest.Header.IDm = idm ?? "";

      var response = await WebAPIRepository_.GetPassInfo(httpRequest);
      WebAPIUtil.CheckWebAPIResultCodeError(response);

      return response.Payload;
    }
  }
}
