/*
 * Loads Mesia content from a file or HTTP URI, parses it as XML and runs it: screen descriptions
 * end in a page handed to the callback, and script descriptions only run their actions.
 * LoadContentsOfURIAsync is the entry point. It brackets the work with the optional communicate
 * notifications and turns a MesiaException into the error dialog. Each processed document advances
 * the shared Context, so a later load can carry over state from the previous one. Before every
 * document the bundled initialization script may run through the same actor. Logging, HTTP
 * inspection and communicate notifications happen only when the callback also implements the
 * matching optional interface.
 */
using LanneTia.Pelrerix;
using LanneTia.Session;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace LordeLor
{
	public class MesiaClient : IMesiaClient
    {
        const string TAG = "MesiaClient";
        public ISessionManager SessionManager { get; }
        FileSystem FileSystem { get; } = new FileSystem();
        /// <summary>
        /// Null until the first document is processed. Each later document replaces it with
        /// Context.NextContext, so it links one load to the next.
        /// </summary>
        ContentsContext Context { get; set; } = null;
        public string AppVersion { get; }
        IMesiaClientCallback Callback { get; }
        HttpClient HttpClient { get; }
        /// <summary>
        /// ErrorHandler deletes uncommitted files for this value only when it is non-null.
        /// </summary>
        string IDm { get; set; } = null;

        public MesiaClient(IMesiaClientCallback callback, ISessionManager sessionManager, string userAgent, string appVersion)
        {
            Callback = callback;
            SessionManager = sessionManager;
            AppVersion = appVersion;

            // One HttpClient serves every GET and POST from this instance, so the User-Agent set
            // here goes with each request.
            HttpClient = new HttpClient();
            HttpClient.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent", userAgent);
        }

		/// <summary>
		/// Runs the bundled scratchpad script the first time only. The check is whether local
		/// storage for this IDm has been committed under "MobileFenranor". If the script's actions
		/// never commit, it runs again on the next load.
		/// </summary>
		async Task InitializeIfNeededAsync(string idm, IActor actor, LordeLor.URLResolver urlResolver)
		{
            var isInitialized = FileSystem.IsCommitted("MobileFenranor", idm);
			if (!isInitialized)
			{
				var path = ResourceLoader.GetLocalContentsPath("scratchpad.xml");
                var assembly = System.Reflection.Assembly.GetAssembly(typeof(MesiaClient));
                // The resource is copied whole into memory because the preprocessing step takes a
                // byte array. Loaded files and HTTP bodies go through the same preprocessing.
                var stream = assembly.GetManifestResourceStream(path);
                using (var memoryStream = new System.IO.MemoryStream())
                {
                    stream.CopyTo(memoryStream);
                    var content = memoryStream.ToArray();
                    var contentText = MesiaUtil.PreProcessMesiaContents(content);
                    var initializeScript = XDocument.Parse(contentText);
                    // The script is built with the resolver of the context just created for the
                    // current document. It runs on the same actor, before that document's own
                    // actions.
                    var actions = new ActionBuilder(initializeScript, urlResolver).Build(initializeScript.Root);
                    await actor.ActAsync(actions);
                }
			}
		}

        public async Task LoadContentsOfURIAsync(Uri uri, HttpMethod method, List<(string, string)> parameters = null, bool inheritContext = false)
        {
            try
            {
                // BeginCommunicate runs before any I/O, and the finally block calls EndCommunicate
                // afterwards. This holds even when an exception other than MesiaException leaves
                // this method, such as the ArgumentException for an unsupported method.
                BeginCommunicate();

                await _LoadContentsOfURIAsync(uri, method, parameters, inheritContext);
            }
            catch (MesiaException exception)
            {
                // Mesia errors are reported through the dialog and not rethrown, so the caller
                // sees a normal completion.
                ErrorHandler(exception);
                return;
            }
            finally
            {
                EndCommunicate();
            }
        }

		async Task _LoadContentsOfURIAsync(Uri uri, HttpMethod method, List<(string, string)> parameters = null, bool inheritContext = false)
        {
            // File URIs skip the session ID, the parameters and HTTP entirely, so method and
            // parameters are ignored on this path.
            if (uri.IsFile)
            {
                OutputLog(eLogLevel.Debug, TAG, "Load contents of file: {0}", uri);

                try
                {
                    var path = uri.LocalPath;
                    var content = System.IO.File.ReadAllBytes(path);
                    var contentText = MesiaUtil.PreProcessMesiaContents(content);
                    // A single string argument picks the three-argument OutputLog overload, so
                    // braces in the content are not read as format items.
                    OutputLog(eLogLevel.Debug, TAG, contentText);

                    var document = XDocument.Parse(contentText);
                    await ProcessMesiaXMLDocumentAsync(document, uri, inheritContext);
                }
                catch (Exception exception)
                {
                    OutputLog(eLogLevel.Debug, TAG, exception.Message);
                    ErrorHandler(new MesiaDataFormatError(_3_DataFormatError._3_3_Contents));
                    return;
                }
            }
            else
            {
                // サポート対象のリクエストメソッドを確認
                if (method != HttpMethod.Get && method != HttpMethod.Post)
                {
                    // This is not a MesiaException, so LoadContentsOfURIAsync lets it propagate
                    // after calling EndCommunicate.
                    throw new ArgumentException($"Unexpected HttpMethod {method}. (Supports Get or Post)");
                }

                // sessionIDをURIにつける
                uri = SessionManager.AppendSessionID(uri);

                // For POST the parameters stay out of the URI and go into the form body in
                // PostAsync.
                if (method == HttpMethod.Get)
                {
                    // parametersをURIにつける
                    uri = AddQueryParameters(uri, parameters);
                }

                OutputLog(eLogLevel.Debug, TAG, "Load contents of URI: {0}", uri);

                // parameters を検証する
                if (parameters != null)
                {
                    // Runs for GET and POST alike, after the URI is built and before any request
                    // is sent. Only values are checked, not keys.
                    foreach (var (Key, Value) in parameters)
                    {
                        // Shift_JISに変換できない文字列が含まれていないか
                        Validator.ValidateShiftJisConverting(Value);
                    }
                }

                // HTTPリクエストを送信
                HttpResponseMessage response;
                try
                {
                    if (method == HttpMethod.Get)
                        response = await GetAsync(uri);
                    else
                        response = await PostAsync(uri, parameters);
                }
                catch (Exception exception)
                {
                    OutputLog(eLogLevel.Debug, TAG, exception.Message);
                    // Any failure while sending becomes a generic connection error, and the
                    // original message is only logged.
                    throw new MesiaConnectionError(_2_ConnectionError._2_0_Undefined);
                }
                OutputHttpResponse(HttpClient, response.RequestMessage, response);
                int statusCode = (int)response.StatusCode;
                // Only 2xx passes. For 204, 204 / 100 is 2. A 301 gives 3 and a 404 gives 4, and
                // both become an HTTP status connection error carrying the code.
                if (!(statusCode / 100 == 2)) // Success
                {
                    throw new MesiaConnectionError(_2_ConnectionErrorExtensions.HTTPStatusError(statusCode));
                }

                var content = await response.Content.ReadAsByteArrayAsync();
                // The callback sees the raw body first. Only when it reports Unprocessed does the
                // client decode the body and parse it as Mesia XML.
                var result = await Callback.ProcessResponseAsync(content);
                switch (result)
                {
                    case ContentsProcessingResult.Unprocessed:
                        // 処理のためにプロセスハンドラを起動
                        try
                        {
                            var contentText = MesiaUtil.PreProcessMesiaContents(content);
                            // With an HTTP callback the body is not logged here, because the full
                            // response has already been handed to OnHttpResponseAsync.
                            if (!(Callback is IMesiaClientHttpCallback))
                            {
                                OutputLog(eLogLevel.Debug, TAG, contentText);
                            }

                            var document = XDocument.Parse(contentText);
                            await ProcessMesiaXMLDocumentAsync(document, uri, inheritContext);
                        }
                        catch (Exception exception)
                        {
                            // As in the file branch, any failure here, including a MesiaException
                            // from processing, is reported as a contents format error instead of
                            // propagating.
                            OutputLog(eLogLevel.Debug, TAG, exception.Message);
                            ErrorHandler(new MesiaDataFormatError(_3_DataFormatError._3_3_Contents));
                            return;
                        }
                        break;
                    // The callback handled the body itself, so nothing is parsed or shown.
                    case ContentsProcessingResult.Processed:
                        // ClientBinary以外の処理が行われたため処理を終了
                        break;
                }
            }
        }

        /// <summary>
        /// URI文字列にキーペアリストを追加する。GETメソッド以外では使用しない
        /// </summary>
        /// <param name="uri">URIオブジェクト</param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        Uri AddQueryParameters(Uri uri, List<(string, string)> parameters)
        {
            // Pairs already in the URI's query are kept and the new ones are added to them. With
            // null parameters the URI is rebuilt with only its existing query.
            var builder = new UriBuilder(uri);
            var q = builder.Query.ParseQueryString();
            if (parameters != null)
            {
                q.AddRange(parameters);
            }
            builder.Query = q.QueryString();
            return builder.Uri;
        }

        async Task<HttpResponseMessage> GetAsync(Uri uri)
        {
            return await HttpClient.GetAsync(uri);
        }

        /// <summary>
        /// POSTメソッドでURIにリクエストを送信する
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        async Task<HttpResponseMessage> PostAsync(Uri uri, List<(string, string)> parameters = null )
        {
            // The parameters are serialized with the same QueryString helper used for GET and then
            // encoded as Shift_JIS.
            var contentType = "application/x-www-form-urlencoded";
            // A null parameter list is sent as an empty body.
            var content = new StringContent(parameters?.QueryString() ?? string.Empty, AdditionalEncodings.SJIS, contentType);

            return await HttpClient.PostAsync(uri, content);
        }

        public async Task ProcessMesiaXMLDocumentAsync(XDocument document, Uri contentsUri, bool inheritContext = false)
        {
            // The first call creates a context for contentsUri. Later calls derive the next
            // context from the current one and pass inheritContext, which decides how much earlier
            // state carries over.
            Context = (Context == null) ? new ContentsContext(contentsUri) : Context.NextContext(contentsUri, inheritContext);
            // The selected IDm is read again for every document, so the initialization check and
            // the actor follow the callback's current selection.
            var idm = Callback.GetSelectedIDm();
            var actor = new Actor(this, Callback, Context, idm);

            // Initialization runs before the document is classified, so it also happens for a
            // document that is later rejected as an unknown format.
            await InitializeIfNeededAsync(idm, actor, Context.URLResolver);

            if (XDocumentExtensions.IsScreenDescription(document))
            {
                await ProcessScreenDescriptionAsync(document, actor);
            }
            else if (document.IsScriptDescription())
            {
                await ProcessScriptDescriptionAsync(document, actor);
            }
            else
            {
                // A document of neither kind is reported directly, and nothing is thrown.
                ErrorHandler(new MesiaDataFormatError(_3_DataFormatError._3_3_Contents));
            }
        }

        async Task ProcessScreenDescriptionAsync(XDocument document, IActor actor)
        {
            // The base variable is pushed to the callback before any head action runs.
            var baseVariable = document.BaseVariable();
            if (baseVariable != null)
            {
                Callback.UpdateBaseVariable(baseVariable);
            }

            // The action map is built before the head actions run, but the page that uses it is
            // created only if those actions do not finish processing.
            var actionMap = new ActionMapBuilder(document, Context.URLResolver).Build();

            // GatherHeadVariables メソッドで取得した属性の値が null だった場合でも、borrowで取得したとき strictly でない限りはエラーが発生しない
            Context.VariableSet.Concat(GatherHeadVariables(document));

            var actionElement = document.Head().Element(MesiaElementName.Action);
            if (actionElement != null)
            {
                var actions = new ActionBuilder(document, Context.URLResolver).Build(actionElement);
                var result = await actor.ActAsync(actions);
                // A finishing result ends processing here, so the page is never created or shown.
                if (result.IsFinish) return;
            }

            var page = new MesiaPage(this, document, Context, actionMap, actor);
            Callback.ShowMesiaPage(page);
        }

        async Task ProcessScriptDescriptionAsync(XDocument document, IActor actor)
        {
            var actionBuilder = new ActionBuilder(document, Context.URLResolver);

            // Only the children of the root are turned into actions, and no page is shown for a
            // script description.
            var actions = actionBuilder.BuildInnerOfElement(document.Root);
            await actor.ActAsync(actions);
        }

        VariableSet GatherHeadVariables(XDocument document)
        {
            // Example: <variable name="a" value="1"/> sets a to "1", while a variable element
            // lacking either attribute is skipped. A document without a head yields an empty set.
            var environment = new VariableSet();

            if (document.Head() == null)
                return environment;

            document.Head()?.Elements(MesiaElementName.Variable)?.ForEach(variableElement =>
            {
                var name = variableElement.AttributeAsString("name");
                var value = variableElement.AttributeAsString("value");
                if (name == null || value == null) return;
                environment.Set(name, value);
            });

            return environment;
        }

        /// <summary>
        /// Mesia仕様上規定されたエラーハンドラ  スレッドセーフでない場合有り得る
        /// </summary>
        /// <param name="exception">発生したエラー</param>
        public void ErrorHandler(MesiaException exception)
        {
            OutputLog(eLogLevel.Debug, TAG, "An error occurred while executing actions. " + exception.ErrorCode + " / " + exception.ErrorTitle + " / " + exception.ErrorMessage);
            // Runs before the dialog is posted, and only when an IDm is stored.
            if(IDm != null) FileSystem.DeleteUncommitedFiles(IDm);

            // The dialog is posted to the main thread and this method returns at once. OnError is
            // passed as the dialog's completion action, not called here.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                Callback.PresentInfoDialog(exception.ErrorTitle, exception.ErrorMessage, "OK", () => { Callback.OnError(exception); });
            });
        }

        /// <summary>
        /// ログ出力。対応コールバック未指定の場合 おそらくスレッドセーフではない
        /// </summary>
        /// <param name="logLevel"></param>
        /// <param name="tag"></param>
        /// <param name="format"></param>
        /// <param name="args"></param>
        void OutputLog(eLogLevel logLevel, string tag, string format, params object[] args)
        {
            // Example: "Load contents of file: {0}" with a file URI logs the text with {0}
            // replaced by that URI.
            OutputLog(logLevel, tag, string.Format(format, args));
        }

        void OutputLog(eLogLevel logLevel, string tag, string message)
        {
            // Messages are dropped when the callback is not a logger.
            if(Callback is IMesiaClientLogger)
            {
                (Callback as IMesiaClientLogger).Log(logLevel, tag, message);
                return;
            }
        }

        /// <summary>
        /// Because this method is async void, the caller continues without waiting for
        /// OnHttpResponseAsync to complete.
        /// </summary>
        async void OutputHttpResponse(HttpClient httpClient, HttpRequestMessage requestMessage, HttpResponseMessage responseMessage)
        {
            if (Callback is IMesiaClientHttpCallback)
            {
                await (Callback as IMesiaClientHttpCallback).OnHttpResponseAsync(httpClient, requestMessage, responseMessage);
            }
        }

        /// <summary>
        /// Notifications fire only when the callback implements the communicate interface.
        /// LoadContentsOfURIAsync pairs this call with EndCommunicate.
        /// </summary>
        void BeginCommunicate()
        {
            if (Callback is IMesiaClientCommunicateCallback)
            {
                (Callback as IMesiaClientCommunicateCallback).OnBeginCommunicate();
            }
        }

        void EndCommunicate()
        {
            if (Callback is IMesiaClientCommunicateCallback)
            {
                (Callback as IMesiaClientCommunicateCallback).OnEndCommunicate();
            }
        }
	}
}
