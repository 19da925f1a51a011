/*
 * Wires a ResponseStream's callbacks to overridable handlers so that the outcome of a server call
 * becomes either a returned result or an exception. ProcessResponseStreamAsync registers success,
 * raw-data, message and failure handlers, then awaits the stream's MesiaXML step. That step
 * forwards each MesiaXML, with the caller's onDataContents function, to the injected
 * IOnMesiaXMLAction. The MesiaXML-only variant does the same wiring but captures no result. By
 * default, messages and failures become thrown exceptions, and raw request/response pairs go to
 * the debug log.
 */
using NorsaRa.Services;
using BRIVAREN.Dependency;
using BRIVAREN.Exception;
using BRIVAREN.Interfaces;
using BRIVAREN.Request;
using BRIVAREN.Response;
using BRIVAREN.Server;
using BRIVAREN.Util;
using BRIVAREN.WebAPI;
using System;
using System.Threading.Tasks;

namespace BRIVAREN.Repositorys;

public  class ServerIFRepositoryBase
{
    protected IOnMesiaXMLAction OnMesiaXMLAction_ { get; set; }
    protected IAndroidMesiaClientService AndroidMesiaClientService_ { get; set; }

    public ServerIFRepositoryBase(IOnMesiaXMLAction mesiaAction, IAndroidMesiaClientService androidMesiaClientService)
    {
        OnMesiaXMLAction_ = mesiaAction;
        AndroidMesiaClientService_ = androidMesiaClientService;
    }

    /// <summary>
    /// Virtual so a subclass can supply a different ServerIF; the base returns the instance held
    /// statically by the DI container.
    /// </summary>
    protected virtual ServerIF GetServerIF()
    {
        return BRIVARENStandardDIContainer.ServerIF;
    }

    /// <summary>
    /// The default rethrows the exception the stream reports; a subclass can override it to handle
    /// the failure instead.
    /// </summary>
    protected virtual void OnFailed(System.Exception ex)
    {
        throw ex;
    }

    /// <summary>
    /// A server message is raised as ServerIFOnMessageException with the message attached, so a
    /// caller that catches it can read MessageResponseData.
    /// </summary>
    protected virtual void OnMessage(MsMessageResponseData message)
    {
        throw new ServerIFOnMessageException()
        {
            MessageResponseData = message,
        };
    }

    /// <summary>
    /// Request and response are logged as separate framed blocks at Debug level under the same tag.
    /// Either side is skipped when null, so a call that produced no response still logs its
    /// request.
    /// </summary>
    protected virtual void OnRawData(RequestData request, ResponseData response)
    {

        if (request != null)
        {
            var str = "";
            str += "---------------------------------------------------------------------\n";
            str += "request url:\n" + request.RequestUri + "\n";
            str += "request date:\n" + request.RequestDataTime.ToString() + "\n";
            str += "request header:\n" + request.Headers + "\n";
            str += "request body:\n" + request.RequestBody + "\n";
            str += "---------------------------------------------------------------------\n";
            BRIVARENStandardLoggerUtil.Debug("PASMOAPILog", str);
        }
        if (response != null)
        {
            var str = "";
            str += "---------------------------------------------------------------------\n";
            str += "response status code:\n" + response.StatusCode.ToString() + "\n";
            str += "response reason phrase:\n" + response.ReasonPhrase + "\n";
            str += "response header:\n" + response.Headers + "\n";
            str += "response body:\n" + response.FormatedPayloadText + "\n";
            str += "---------------------------------------------------------------------\n";
            BRIVARENStandardLoggerUtil.Debug("PASMOAPILog", str);
        }
    }

    public async Task<T> ProcessResponseStreamAsync<T>(ResponseStream<T> responseStream, Func<TargetDataContents, bool> onDataContents = null) where T : class
    {
        // Stays null unless the stream calls the OnSucceeded handler; the handlers are all
        // registered before the MesiaXML step is awaited, and the null check runs after it.
        T response = null;
        responseStream.OnSucceeded(result =>
        {
            response = result;
        });

        // 失敗時の処理
        responseStream.OnRawData((request, response) =>
        {
            OnRawData(request, response);
        });
        responseStream.OnMessage(message =>
        {
            OnMessage(message);
        });
        responseStream.OnFailed(ex =>
        {
            OnFailed(ex);
        });
        await responseStream.OnMesiaXML(async mesiaXML =>
        {
            await OnMesiaXMLAction_.OnMesiaXMLAsync(mesiaXML, onDataContents);
        });
        // If no success callback has arrived by the time the MesiaXML step finishes, the operation
        // ends with OperationTerminateException instead of returning null.
        if (response == null)
        {
            throw new OperationTerminateException();
        }
        return response;
    }

    /// <summary>
    /// Uses the same handler wiring as ProcessResponseStreamAsync but captures no result and makes
    /// no null check, so returning normally only means the MesiaXML step finished.
    /// </summary>
    public async Task ProcessResponseStreamMesiaXMLAsync(ResponseStream<MesiaXML> responseStream, Func<TargetDataContents, bool> onDataContents = null)
    {
        // 失敗時の処理
        responseStream.OnRawData((request, response) =>
        {
            OnRawData(request, response);
        });
        responseStream.OnMessage(message =>
        {
            OnMessage(message);
        });
        responseStream.OnFailed(ex =>
        {
            OnFailed(ex);
        });
        await responseStream.OnMesiaXML(async mesiaXML =>
        {
            await OnMesiaXMLAction_.OnMesiaXMLAsync(mesiaXML, onDataContents);
        });
    }

}
