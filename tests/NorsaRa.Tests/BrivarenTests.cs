/*
 * Tests BRIVAREN's two server clients (the XML and form-post ServerIF, the JSON WebAPI) and its
 * Validator against a loopback HttpListener that each test starts. The Listener records every
 * request it serves and answers with whatever the test's reply function returns for it. Its
 * AppProperties carry the listener's address as both base URLs, which the clients are then given.
 * ServerIF must start a session before logging in, because the login's session id and base
 * variable come from the start reply.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using BRIVAREN.Constants;
using BRIVAREN.Exceptions;
using BRIVAREN.Server;
using BRIVAREN.Util;
using LanneTia.Session;
using Xunit;
using BRIVAREN.WebAPI;
using GetCard = BRIVAREN.WebAPI.GetCard;
using WebAPIClient = BRIVAREN.WebAPI.WebAPI;

namespace NorsaRa.Tests
{
    /// <summary>
    /// BRIVAREN's server clients against an HttpListener on 127.0.0.1 that each test starts; the app's
    /// settings file points the base URLs at it.
    /// </summary>
    public class BrivarenTests
    {
        /// <summary>A request as the listener saw it.</summary>
        record Seen(string Method, string Host, string PathAndQuery, string ContentType, string Body);

        sealed class Listener : IDisposable
        {
            readonly HttpListener http = new HttpListener();
            public readonly List<Seen> Seen = new List<Seen>();
            public readonly AppProperties Settings = new AppProperties(null);

            public Listener(Func<Seen, (int status, byte[] body)> reply)
            {
                // Binding port 0 lets the OS pick a free port; the probe is stopped so the
                // HttpListener can take that same port.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                http.Prefixes.Add($"http://127.0.0.1:{port}/");
                http.Start();
                // Load takes a file path, so the two base URLs are written to a temporary file,
                // loaded, and the file removed.
                var file = Path.GetTempFileName();
                File.WriteAllText(file, $"{{\"serverBaseURL\":\"http://127.0.0.1:{port}\",\"webAPIBaseURL\":\"http://127.0.0.1:{port}\"}}");
                Settings.Load(file);
                File.Delete(file);
                // Requests are served one at a time, and each is added to Seen before its response
                // is written, so a client awaiting the response finds the request already
                // recorded.
                _ = Task.Run(async () =>
                {
                    while (http.IsListening)
                    {
                        var context = await http.GetContextAsync();
                        var body = new StreamReader(context.Request.InputStream, Encoding.ASCII).ReadToEnd();
                        var seen = new Seen(context.Request.HttpMethod, context.Request.Url.Authority, context.Request.Url.PathAndQuery, context.Request.ContentType, body);
                        // The loop runs on a pool thread while the test thread reads the list, so
                        // writes take a lock on it.
                        lock (Seen) Seen.Add(seen);
                        var (status, bytes) = reply(seen);
                        context.Response.StatusCode = status;
                        context.Response.OutputStream.Write(bytes);
                        context.Response.Close();
                    }
                });
            }

            /// <summary>
            /// Closing the listener ends IsListening, so the serving loop takes no further
            /// requests.
            /// </summary>
            public void Dispose() => http.Close();
        }

        /// <summary>
        /// Strings become ASCII bytes and byte arrays pass through as they are, so already-encoded
        /// text can sit between XML tags, e.g. ("&lt;a&gt;", bytes, "&lt;/a&gt;").
        /// </summary>
        static byte[] SJISXml(params object[] parts) =>
            parts.SelectMany(p => p as byte[] ?? Encoding.ASCII.GetBytes((string)p)).ToArray();

        [Fact]
        public async Task ServerIF_StartsSession_ThenPostsShiftJisLogin_AndParsesXmlReply()
        {
            // "通勤カード" in Shift_JIS
            var cardName = new byte[] { 0x92, 0xca, 0x8b, 0xce, 0x83, 0x4a, 0x81, 0x5b, 0x83, 0x68 };
            // The start-session path gets session id S123, a URL prefix built from the request's
            // own host, and base variable BV1; every other path gets the login reply.
            using var server = new Listener(seen => seen.PathAndQuery.StartsWith("/frms/va/sp/SPStartSession.aspx")
                ? (200, SJISXml("<TargetDataContents><SC_SessionID>S123</SC_SessionID><VA_UrlPrefix>http://",
                    seen.Host, "/frms/</VA_UrlPrefix><baseVariable>BV1</baseVariable></TargetDataContents>"))
                : (200, SJISXml("<TargetDataContents><VA_UserNumber>U9</VA_UserNumber><VA_FenranorType>1</VA_FenranorType><VA_CardInfoName>",
                    cardName, "</VA_CardInfoName></TargetDataContents>")));
            var serverIF = new ServerIF(new SessionManager()) { ServerBaseURL = server.Settings.Environment.ServerBaseURL };

            var start = await serverIF.SPStartSession();
            start.OnFailed(e => throw e);
            Assert.Equal("BV1", serverIF.BaseVariable);

            SPNewInitPreResponseData result = null;
            // The login carries the base variable taken from the start reply, so the start call
            // has to come first.
            var login = await serverIF.SPUserLoginMobileFenranor(new SPUserLoginMobileFenranorRequestData
            {
                baseVariable = serverIF.BaseVariable, MailAddress = "a@b.jp", Password = "pass 1"
            });
            login.OnFailed(e => throw e);
            login.OnSucceeded(r => result = r);

            var posted = server.Seen.Last();
            Assert.Equal("POST", posted.Method);
            // The query carries the session id S123 from the start reply.
            Assert.Equal("/frms/va/sp/SPUserLogin.aspx?Session=S123", posted.PathAndQuery);
            Assert.Contains("charset=shift_jis", posted.ContentType);
            // The body is form-encoded: '@' becomes %40, the space becomes '+', and a loginButton
            // field is appended.
            Assert.Equal("baseVariable=BV1&MailAddress=a%40b.jp&Password=pass+1&loginButton=loginButton", posted.Body);
            Assert.Equal("U9", result.VA_UserNumber);
            // The reply's type "1" has to map to personalized.
            Assert.Equal(SPNewInitPreResponseData.FenranorType.personalized, result.VA_FenranorType);
            Assert.Equal("通勤カード", result.VA_CardInfoName);
        }

        [Fact]
        public async Task WebAPI_PostsJsonEnvelope_AndTakesPayloadAndTicketFromReply()
        {
            // Every request gets the same envelope; its header ticket T2 and timestamp are what
            // the client is expected to keep.
            using var server = new Listener(seen => (200, Encoding.UTF8.GetBytes(
                "{\"header\":{\"authTicket\":\"T2\",\"resultCode\":\"0000\",\"timeStamp\":\"20240101120000\",\"activeMode\":\"0\"}," +
                "\"payload\":{\"otp\":\"123456\",\"cardNumber\":\"PB01\"}}")));
            var webAPI = new WebAPIClient(new SessionManager()) { BaseURL = server.Settings.Environment.WebAPIBaseURL };
            var request = new WebAPIRequest<GetCard.RequestPayload>
            {
                Header = webAPI.RequestHeader(WebAPIActiveMode.normal, "0123456789ABCDEF"),
                Payload = new GetCard.RequestPayload { UserNumber = "U9", SeType = "01" },
            };

            WebAPIResponse<GetCard.ResponsePayload> result = null;
            var stream = await webAPI.GetCard(request);
            stream.OnFailed(e => throw e);
            stream.OnSucceeded(r => result = r);

            var posted = server.Seen.Single();
            Assert.Equal("/frna/va/sp/getCard", posted.PathAndQuery);
            var sent = Newtonsoft.Json.Linq.JObject.Parse(posted.Body);
            // The ticket sent has to be the one RequestHeader put in the header, not one from a
            // reply.
            Assert.Equal(request.Header.AuthTicket, (string)sent["header"]["authTicket"]);
            Assert.Equal("0", (string)sent["header"]["activeMode"]);
            Assert.Equal("U9", (string)sent["payload"]["userNumber"]);
            Assert.Equal("123456", result.Payload.Otp);
            Assert.Equal(WebAPIActiveMode.normal, result.Header.ActiveMode);
            // After the reply, the client holds the reply's ticket and timestamp for later
            // requests.
            Assert.Equal("T2", webAPI.AuthTicket);
            Assert.Equal("20240101120000", webAPI.TimeStamp);
        }

        [Fact]
        public async Task WebAPI_ServerErrorReply_BecomesApplicationError()
        {
            // Every request gets status 500 with a non-JSON body.
            using var server = new Listener(seen => (500, Encoding.ASCII.GetBytes("error")));
            var webAPI = new WebAPIClient(new SessionManager()) { BaseURL = server.Settings.Environment.WebAPIBaseURL };

            Exception failure = null;
            // An empty request is enough here, because the listener fails every request whatever
            // it contains.
            var stream = await webAPI.GetCard(new WebAPIRequest<GetCard.RequestPayload>());
            stream.OnSucceeded(r => throw new Exception("no success expected"));
            stream.OnFailed(e => failure = e);

            // The failure has to arrive as an ApplicationError with code H017, not as a raw HTTP
            // exception.
            var code = Assert.IsType<ApplicationError>(failure).Code;
            Assert.Equal(ApplicationErrorCode.H017, code);
            Assert.Equal("通信エラー", code.MessageTitleString());
        }

        [Fact]
        public void Validator_RejectsEmptyOrMalformedInput_WithItsMessage_AndAcceptsGoodInput()
        {
            // Returns "code message", so one assertion checks both the code and its text.
            static string Rejection(Action validate)
            {
                var code = Assert.Throws<ApplicationError>(validate).Code;
                return code + " " + code.MessageString();
            }

            Assert.Equal("U001 メールアドレスを入力してください。", Rejection(() => Validator.validateMobileFenranorMailAddressOnSignIn("")));
            Assert.Equal("U004 メールアドレスの形式が正しくありません。", Rejection(() => Validator.validateMobileFenranorMailAddressOnSignIn("a@b@c.jp")));
            Validator.validateMobileFenranorMailAddressOnSignIn("a.b@c.jp");
            // Names are checked in Shift_JIS: full width only, at most 20 bytes.
            Assert.Equal("U031 お名前は全角で入力してください。", Rejection(() => Validator.validateLastName("Yamada")));
            // Eleven full-width kanji take 22 bytes in Shift_JIS, over the limit; "山田" below takes
            // 4 and passes.
            Assert.Equal("U030 お名前の文字数が多すぎます。", Rejection(() => Validator.validateLastName("山田山田山田山田山田山")));
            Validator.validateLastName("山田");
        }
    }
}
