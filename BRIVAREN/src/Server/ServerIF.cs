/*
 * Builds server URLs, sends HTTP requests and turns each reply into a ResponseStream for callers.
 * The public Get and Post helpers go through RequestClientImpl, which is either an injected
 * IRequestClient or this instance's own virtual SendAsync. That path creates an HttpClient, sends,
 * captures the request and response data and passes them to parseResponse. parseResponse sorts the
 * payload by type, records any error in the stream instead of throwing, and copies a non-empty
 * BaseVariable from the reply into the shared holder. Session identifiers live in the
 * ISessionManager, and RequestUri uses it to append them to URLs.
 */
using IO.Swagger.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using LanneTia.Session;
using BRIVAREN.Constants;
using BRIVAREN.Exceptions;
using BRIVAREN.Helper.Form;
using BRIVAREN.Helper.Text;
using BRIVAREN.Request;
using BRIVAREN.Response;
using BRIVAREN.Services;
using BRIVAREN.Util;

namespace BRIVAREN.Server
{

    // PASMOサーバへの問い合わせを担う。
    public partial class ServerIF : IRequestClient
    {
        /// <summary>
        /// Holds the sessions that StartSession and UpdateSession register; RequestUri reads it
        /// when addSessionID is true.
        /// </summary>
        private ISessionManager SessionManager { get; }
        private IRequestClient requestClientImpl;

        public string FRMP { get; set; } = "/frms";

        public string FRMPSTL { get; set; } = "/frms";

        /// <summary>
        /// When true, an HTTP error status becomes an ApplicationError that parseResponse stores in
        /// the stream; when false, the error body is parsed like any other payload.
        /// </summary>
        public bool IsThrowIFHttpError { get; set; } = true;

        public string ServerBaseURL { get; set; }

        public string GetCardURL { get; set; }

        public string IssueNewCardURL { get; set; }

        /// <summary>
        /// Interface はステートのやり取りをする場合があるため、
        /// BaseVariableHolder 同一インスタンスを使う必要がある
        /// ServerIF 1 つにつき BaseVariableHolder は 1 つのインスタンスのみ使う
        /// インスタンス生成後に BaseVariableHolder を別のものに書き換えないこと
        /// </summary>
        public IBaseVariableHolder BaseVariableHolder { get; }
        /// <summary>
        /// Reads and writes through to the holder, so every user of the same holder sees the value
        /// that parseResponse last wrote.
        /// </summary>
        public string BaseVariable
        {
            get => BaseVariableHolder.BaseVariable;
            set => BaseVariableHolder.BaseVariable = value;
        }
        public string UserAgent { get; set; }

        ////////////////////////////////////////////////////////////////////////////////

        public ServerIF(ISessionManager sessionManeger,
            IBaseVariableHolder baseVariableHolder = null,
            IRequestClient requestClientImpl = null)
        {
            this.SessionManager = sessionManeger;
            // A null argument gets a private holder, so the base variable is then not shared with
            // anything outside this instance.
            this.BaseVariableHolder = baseVariableHolder ?? new BaseVariableHolder();
            this.requestClientImpl = requestClientImpl;
        }
        /// <summary>
        /// Falls back to this instance, so without an injected client the requests use the virtual
        /// SendAsync below.
        /// </summary>
        protected IRequestClient RequestClientImpl => requestClientImpl ?? this;
        ////////////////////////////////////////////////////////////////////////////////
        // SessionID の管理

        // セッションの生成
        public void StartSession(Uri uri, string sessionID)
        {
            // The full absolute URI becomes the session's prefix, the type is always USER and the
            // name is always "Session".
            var session = new Session(
                urlPrefix: uri.AbsoluteUri,
                type: SessionType.USER,
                name: "Session",
                identifier: sessionID
                );
            // 並列実行での予期しない動作を防ぐためにGetが自動で値を作ることはしない
            SessionManager.StartSession(session);
        }

        // セッションの生成
        public void UpdateSession(Uri uri, string sessionID)
        {
            // Looks up the session registered for this URI; only an existing session gets a new
            // identifier.
            var original = SessionManager.FindSession(uri);
            if (original == null)
            {
                // 元のセッションが見つからないときは変更しない。
                // // 勝手にセッションを生成し、他との整合性に不整合が出る可能性がある。
                return;
            }
            // Keeps the original prefix, type and name, so the rebuilt session matches the same
            // URLs and carries only the new identifier.
            var session = new Session(
                urlPrefix: original.urlPrefix,
                type: original.type,
                name: original.name,
                identifier: sessionID
                );
            // 並列実行での予期しない動作を防ぐためにGetが自動で値を作ることはしない
            SessionManager.StartSession(session);
        }
        ////////////////////////////////////////////////////////////////////////////////
        public void InvalidateAllSessions()
        {
            SessionManager.InvalidateAllSessions();
        }

        ////////////////////////////////////////////////////////////////////////////////

        public static Dictionary<string, string> ParseQueryString(string queryString) => TextUtil.ParseQueryString(queryString);

        public static string QueryString(Dictionary<string, string> queries) => TextUtil.QueryString(queries);

        public Uri RequestUri(string ifPath, bool addSessionID = true)
        {
            try
            {
                UriBuilder builder = new UriBuilder(
                    new Uri(new Uri(ServerBaseURL), ifPath)
                    );

                if (addSessionID)
                {
                    // The session manager rewrites the absolute URL string to carry the session
                    // identifier.
                    return new Uri(SessionManager.AppendSessionID(builder.Uri.AbsoluteUri));
                }

                return builder.Uri;
            }
            catch (UriFormatException)
            {
                // Turns a base URL or path that cannot be parsed into an application error with
                // the malformed-URL code.
                throw new ApplicationError(ServerIFError.MalformedURL.ErrorCode());
            }
        }

        public Uri RequestUri(string urlString, string sessionID)
        {
            // Sets the "Session" query parameter and replaces any "Session" value the URL already
            // has.
            var params1 = new Dictionary<string, string> {
                { "Session", sessionID }
            };
            return RequestUri(urlString, params1);
        }

        public Uri RequestUri(string urlString, Dictionary<string, string> queries)
        {
            try
            {
                UriBuilder builder = new UriBuilder(urlString);
                Dictionary<string, string> dict = ParseQueryString(builder.Query);
                queries.Keys.ToList().ForEach(key => dict[key] = queries[key]);
                builder.Query = QueryString(dict);
                return builder.Uri;
            }
            catch (UriFormatException)
            {
                throw new ApplicationError(ServerIFError.MalformedURL.ErrorCode());
            }
        }

        // HTTPによるインタフェースアクセス(低EU単位のアクセス)
        // サブクラスでの再定義を想定
        public virtual async Task<ResponseStream<TResult>> SendAsync<TResult>(HttpMethod method, Uri uri, HttpContent httpContent) where TResult : class
        {
            // Disposing the message after the send also disposes the content it carries.
            using (var requestMessage = new HttpRequestMessage(method, uri))
            {
                requestMessage.Content = httpContent;
                return await SendAsync<TResult>(requestMessage);
            }
        }

        public virtual async Task<ResponseStream<TResult>> SendAsync<TResult>(HttpRequestMessage requestMessage) where TResult : class
        {
            // Each call gets its own HttpClient, which is disposed together with the response once
            // parsing is done.
            using (var client = createClient())
            using (var responseMessage = await client.SendAsync(requestMessage))
            {
                // Both snapshots are taken inside the using block, before the response is
                // disposed; the request comes from the response so that it reflects what was
                // actually sent.
                RequestData request = await RequestData.FromRequest(responseMessage.RequestMessage);
                ResponseData response = await ResponseData.FromResponse(responseMessage);

                return parseResponse<TResult>(request, response);
            }
        }

        private HttpClient createClient()
        {
            var validator = new ServerCertificateValidator();
            // ServicePointManager settings are static, so this TLS 1.2 setting and the certificate
            // callback apply to the whole process, not only to this client.
            ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            ServicePointManager.ServerCertificateValidationCallback = validator.Create();

            var client = new HttpClient();

            if (!string.IsNullOrEmpty(UserAgent))
            {
                client.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent", UserAgent);
            }
            // The Basic header is added only when both user name and password are non-empty.
            if (!string.IsNullOrEmpty(BasicAuthUserName) &&
                !string.IsNullOrEmpty(BasicAuthPassword))
            {
                // Base64エンコードに失敗した場合、ここで例外
                string auth = Convert.ToBase64String(
                    Encoding.ASCII.GetBytes($"{BasicAuthUserName}:{BasicAuthPassword}"));
                client.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Basic", auth);
            }
            return client;
        }

        private ResponseStream<TResponse> parseResponse<TResponse>(RequestData request, ResponseData response) where TResponse : class
        {
            // なにが起きても ResponseStream は値を持たせる。例外でバイパスしない。
            var stream = new ResponseStream<TResponse>();

            // Everything thrown in here, including the ApplicationError for an HTTP error status,
            // is caught below and stored in the stream, so callers of parseResponse never see an
            // exception.
            try
            {
                // HTTPの状態はHttpClientライブラリの仕様によるとここでありうる
                var httpError = response.StatusCode.FromHttpServerError();
                // A null result means the status code is not mapped to a server error, and parsing
                // goes on.
                if (httpError != null)
                {
                    if (IsThrowIFHttpError)
                    {
                        throw new ApplicationError((ApplicationErrorCode)httpError);
                    }
                    // ResponseData に HTTP のレスポンスしかない
                }

                var buff = response.Payload;
                // Detect returns a differently typed object for each payload kind, and the type
                // checks below choose the wrapper.
                object parse = ResponseType.Detect(buff);
                if (parse is TargetDataContents tdc)
                {
                    // common message でも更新しちゃう
                    // svcが出力したままの文字列
                    if (!string.IsNullOrEmpty(tdc.BaseVariable)) {
                        // Any non-empty BaseVariable overwrites the shared value, common-message
                        // screens included; an empty or missing one keeps the previous value.
                        BaseVariable = tdc.BaseVariable;
                    }
                    // A null ScreenID becomes "" so that the Equals call cannot throw.
                    var screenID = tdc.ScreenID ?? "";
                    if (screenID.Equals(ScreenIDExtensions.RawValue(ScreenID.commonMessage)))
                    {
                        stream.Set(new MsMessageResponseData(tdc));
                    }
                    else
                    {
                        stream.Set(tdc);
                    }
                }
                else if (parse is JObject jo)
                {
                    stream.Set(jo);
                }
                else if (parse is XDocument xdoc)
                {
                    // The request URI is kept with the XML so a consumer can tell which request
                    // produced it.
                    stream.Set(new MesiaXML()
                    {
                        XML = xdoc,
                        RequestURI = request.RequestUri
                    });
                }
                else
                {
                    // Also reached when Detect returns null, because no type check above matches
                    // null.
                    stream.Set(new UnexpectedResponse(parse));
                }
            }
            catch (Exception ex)
            {
                stream.Set(ex);
            }
            finally
            {
                // Runs on success and on failure alike, so every stream carries the raw request
                // and response for inspection.
                stream.Set(request);
                stream.Set(response);
            }
            return stream;
        }

        ////////////////////////////////////////////////////////////////////////////////
        // HTTPでデータをアクセス

        public async Task<ResponseStream<TResponse>> GetAsync<TResponse>(Uri uri) where TResponse : class
        {
            try {
                // Passes a null body; any exception from the send, from an injected client or from
                // HttpClient, is mapped below.
                return await RequestClientImpl.SendAsync<TResponse>(HttpMethod.Get, uri, null);
            }
            catch (Exception e){
                // Converts the transport exception into an application error code, so callers only
                // ever see ApplicationError from this method.
                var code = e.FromConnectionLibraryError();
                throw new ApplicationError(code);
            }
        }

        public async Task<ResponseStream<TResponse>> PostAsync<TResponse>(Uri uri) where TResponse : class
        {
            try {
                return await RequestClientImpl.SendAsync<TResponse>(HttpMethod.Post, uri, null);
            }
            catch (Exception e){
                var code = e.FromConnectionLibraryError();
                throw new ApplicationError(code);
            }
        }

        public async Task<ResponseStream<TResponse>> PostFormAsync<TResponse>(Uri uri, Dictionary<string, string> parameters) where TResponse : class
        {
            try {
                // The parameters are encoded with QueryString and sent in the TextUtil.SJIS
                // encoding, not UTF-8.
                string contentType = "application/x-www-form-urlencoded";
                string requestBody = QueryString(parameters);
                using (var content = new StringContent(requestBody, TextUtil.SJIS, contentType))
                {
                    return await RequestClientImpl.SendAsync<TResponse>(HttpMethod.Post, uri, content);
                }
            }
            catch (Exception e){
                var code = e.FromConnectionLibraryError();
                throw new ApplicationError(code);
            }
        }

        public async Task<ResponseStream<TResponse>> PostJsonAsync<TResponse>(Uri uri, string json) where TResponse : class
        {
            try {
                string contentType = "application/json";
                string requestBody = json;
                using (var content = new StringContent(requestBody, Encoding.UTF8, contentType))
                using (var message = new HttpRequestMessage(HttpMethod.Post, uri))
                {
                    // The header is set on this message only, not on the client defaults, so only
                    // JSON posts send it.
                    message.Headers.Add("X-Requested-With", "BRIVARENApp");
                    message.Content = content;
                    return await RequestClientImpl.SendAsync<TResponse>(message);
                }
            }
            catch (Exception e){
                var code = e.FromConnectionLibraryError();
                throw new ApplicationError(code);
            }
        }

    }
}
