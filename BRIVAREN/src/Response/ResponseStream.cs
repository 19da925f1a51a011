using System;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using BRIVAREN.Exceptions;
using BRIVAREN.Request;

namespace BRIVAREN.Response
{
    /// <summary>
    /// The outcome of one request: the raw request and response, and either an error or the
    /// value the reply was parsed into (T, TargetDataContents, MsMessageResponseData, MesiaXML or
    /// JObject). The request is finished when the stream is handed out, so each On... handler runs
    /// at once, and only when the stream holds what it asks for.
    /// </summary>
    public class ResponseStream<T> where T : class
    {
        public RequestData Request { get; private set; }
        public ResponseData Response { get; private set; }
        public Exception Error { get; private set; }
        public object Value { get; private set; }

        /// <summary>
        /// Stores by kind: an exception becomes the error, the raw request and response are kept
        /// apart, and anything else replaces the value.
        /// </summary>
        public void Set(object value)
        {
            switch (value)
            {
                case Exception e: Error = e; break;
                case RequestData request: Request = request; break;
                case ResponseData response: Response = response; break;
                default: Value = value; break;
            }
        }

        /// <summary>
        /// Hands a value of type U to the handler (null accepts it as it is). A value that is
        /// neither U, T, a common message nor a Mesia page becomes an UnexpectedResponse, and a
        /// handler that throws leaves its exception as the error.
        /// </summary>
        public void Expected<U>(Action<U> handler) where U : class
        {
            if (Error != null) return;
            if (Value is U u)
            {
                try
                {
                    handler?.Invoke(u);
                }
                catch (Exception e)
                {
                    Set(e);
                }
            }
            else if (!(Value is T || Value is MsMessageResponseData || Value is MesiaXML))
            {
                Set(new UnexpectedResponse(Value));
            }
        }

        public void OnJson(Action<JObject> handler)
        {
            if (Error == null && Value is JObject json) handler(json);
        }

        public void OnSucceeded(Action<T> handler)
        {
            if (Error == null && Value is T result) handler(result);
        }

        public void OnFailed(Action<Exception> handler)
        {
            if (Error != null) handler(Error);
        }

        public void OnMessage(Action<MsMessageResponseData> handler)
        {
            if (Error == null && Value is MsMessageResponseData message) handler(message);
        }

        public void OnRawData(Action<RequestData, ResponseData> handler)
        {
            if (Request != null || Response != null) handler(Request, Response);
        }

        public async Task OnMesiaXML(Func<MesiaXML, Task> handler)
        {
            if (Error == null && Value is MesiaXML mesiaXML) await handler(mesiaXML);
        }
    }
}
