/*
 * Base for repositories that call the WebAPI: ProcessResponseStream attaches handlers to a
 * ResponseStream, sending raw request/response pairs to OnRawData for debug logging, successful
 * results to a result-code check, and exceptions to OnFailed. Subclasses can override GetWebAPI,
 * OnFailed and OnRawData to change where the API comes from, how failures are handled and how
 * traffic is logged. MakeHeader fills a caller's header with auth data taken from a fresh WebAPI
 * header.
 */
using BRIVAREN.Dependency;
using BRIVAREN.Request;
using BRIVAREN.Response;
using BRIVAREN.Util;
using BRIVAREN.WebAPI;
using System;

namespace BRIVAREN.Repositorys
{
    using Exception = System.Exception;
    public class WebAPIRepositoryBase
    {
        /// <summary>
        /// 提供 All-In-One WebAPI 介面。
        /// </summary>
        protected virtual WebAPI.WebAPI GetWebAPI()
        {
            return BRIVARENStandardDIContainer.WebAPI;
        }

        /// <summary>
        /// 請求失敗時的處理。
        /// </summary>
        protected virtual void OnFailed(Exception ex)
        {
            // By default the exception is rethrown, so failures propagate to whatever triggered
            // the stream's failure callback.
            throw ex;
        }

        /// <summary>
        /// 顯示 Raw Request 和 Response 資料。
        /// </summary>
        protected virtual void OnRawData(RequestData request, ResponseData response)
        {
            var sb = "";
            // Each non-null part adds one block framed by dashed lines; with both null, an empty
            // string is still logged.
            if (request != null)
            {
                var sb1 = "";

                sb1 += "---------------------------------------------------------------------\n";
                // A null RequestUri gives an empty line rather than an exception.
                sb1 += "request url:\n" + request.RequestUri?.ToString() + "\n";
                sb1 += "request date:\n" + request.RequestDataTime.ToString() + "\n";
                sb1 += "request header:\n" + request.Headers + "\n";
                IndentJson(request.RequestBody);
                sb1 += "request body:\n" + request.RequestBody + "\n";
                sb1 += "---------------------------------------------------------------------\n";

                sb += sb1;
            }

            if (response != null)
            {
                var sb1 = "";

                sb1 += "---------------------------------------------------------------------\n";
                sb1 += "response status code:\n" + response.StatusCode.ToString() + "\n";
                sb1 += "response reason phrase:\n" + response.ReasonPhrase + "\n";
                sb1 += "response header:\n" + response.Headers + "\n";
                sb1 += "response body:\n" + response.FormatedPayloadText + "\n";
                sb1 += "---------------------------------------------------------------------\n";

                sb += sb1;
            }

            BRIVARENStandardLoggerUtil.Debug("PASMOAPILog", sb);
        }

        /// <summary>
        /// 請求並處理 Response 結果。 
        /// <para>1. 顯示 Raw Request 和 Response 資料。 詳見 OnRawData。</para>
        /// <para>2. Response 資料編輯並回傳。 詳見 OnSucceeded。</para>
        /// <para>3. 處理失敗的情形。 詳見 OnFailed。</para>
        /// </summary>
        /// <param name="responseStream"></param>
        public T ProcessResponseStream<T>(ResponseStream<T> responseStream) where T : class
        {
            // Captured by the success callback below; the method returns whatever that callback
            // has assigned by the time it returns, or null if it has not run.
            T response = null;

            responseStream.OnRawData((request, response) => OnRawData(request, response));

            responseStream.OnSucceeded((result) =>
            {
                response = result;

                // Only results implementing IWebAPIResponse have their result code checked; other
                // types are returned as received.
                if (response is IWebAPIResponse webAPIResponse)
                {
                    WebAPIUtil.CheckWebAPIResultCodeError(webAPIResponse);
                }
            });

            responseStream.OnFailed((ex) => OnFailed(ex));

            return response;
        }

        /// <summary>
        /// 解析 JSON 並進行縮排格式化。
        /// </summary>
        /// <param name="json"></param>
        private string IndentJson(string json)
        {
            var result = "";

            // Any exception while parsing falls back to the input unchanged, e.g. {"a":1} becomes
            // a multi-line indented object while abc comes back as abc.
            try
            {
                result = Newtonsoft.Json.JsonConvert.SerializeObject(Newtonsoft.Json.JsonConvert.DeserializeObject(json), Newtonsoft.Json.Formatting.Indented);
            }
            catch (Exception)
            {
                result = json;
            }

            return result;
        }

        /// <summary>
        /// 提供 Request Header 以利連線。
        /// </summary>
        public WebAPI.WebAPIRequestHeader MakeHeader(WebAPIRequestHeader requestHeader)
        {
            // Requests a fresh header with mode NONE and an empty string, then copies only its
            // AuthTicket and TimeStamp into the caller's object, which is modified in place and
            // returned with its other fields as given.
            var header = GetWebAPI().RequestHeader(WebAPIActiveMode.NONE, "");

            requestHeader.AuthTicket = header.AuthTicket;
            requestHeader.TimeStamp = header.TimeStamp;

            return requestHeader;
        }
    }
}
