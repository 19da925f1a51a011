// Stand-in for the app's own server, which can't be had here: one HttpListener on 127.0.0.1 that answers what the
// app's client code (BRIVAREN: ServerIF, WebAPI; LordeLor: Mesia pages) sends to its base URLs:
// - the WebAPI JSON calls (POST /frna/..., a {header, payload} envelope each way, resultCode "0000" when done),
// - the flow-limit probes (GET /frna/*.json: 200, or 503 with Retry-After while a limit is set for that name),
// - the ServerIF forms (POST /frms/...aspx?Session=..., Shift_JIS form bodies, Shift_JIS XML <TargetDataContents> replies,
//   or Mesia pages for the member menu),
// - /ssapi/api/token and the operator's commuter-pass pages (/airCommuterPass/..., the settings' airCommuterPassURL).
// Every reply is built from what the request carries and from what earlier requests stored in memory (members,
// cards, credit cards, passes); nothing is read from a file and nothing is fixed in advance.
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NorsaRaServer
{
	public partial class NorsaRaServer : IDisposable
	{
		readonly HttpListener listener = new HttpListener ();
		readonly object gate = new object ();
		static readonly Encoding sjis;

		static NorsaRaServer ()
		{
			Encoding.RegisterProvider (CodePagesEncodingProvider.Instance);
			sjis = Encoding.GetEncoding (932);
		}

		/// <summary>Port 0 takes a free one.</summary>
		public NorsaRaServer (int port = 8080)
		{
			if (port == 0) {
				var probe = new System.Net.Sockets.TcpListener (IPAddress.Loopback, 0);
				probe.Start ();
				port = ((IPEndPoint) probe.LocalEndpoint).Port;
				probe.Stop ();
			}
			Port = port;
			listener.Prefixes.Add (BaseUrl + "/");
			RegisterWebApi ();
			RegisterForms ();
			RegisterPasses ();
			RegisterAutoCharge ();
			RegisterCards ();
			RegisterCharges ();
			RegisterTickets ();
			RegisterReservations ();
			RegisterAccount ();
			RegisterLaunch ();
			RegisterMyPage ();
			RegisterTokenPayment ();
		}

		// Each area of the server in its own file (Cards.cs, Charges.cs, Tickets.cs, Reservations.cs, Account.cs, Launch.cs, MyPage.cs, TokenPayment.cs).
		partial void RegisterCards ();
		partial void RegisterCharges ();
		partial void RegisterTickets ();
		partial void RegisterReservations ();
		partial void RegisterAccount ();
		partial void RegisterLaunch ();
		partial void RegisterMyPage ();
		partial void RegisterTokenPayment ();

		public int Port { get; }
		public string BaseUrl => $"http://127.0.0.1:{Port}";

		/// <summary>"METHOD path" of each request, oldest first.</summary>
		public List<string> Requests { get; } = new List<string> ();
		/// <summary>Flow-limit names (the probe's file name, e.g. "login") now limited, with the wait the server asks for.</summary>
		public Dictionary<string, TimeSpan> FlowLimits { get; } = new Dictionary<string, TimeSpan> ();
		/// <summary>Lines about what the server did (unknown paths, errors), for the host to print.</summary>
		public event Action<string> Logged;

		/// <summary>The operator limits the flow of a probe name (e.g. "login") for that long; null lifts it.</summary>
		public void Limit (string name, TimeSpan? wait)
		{
			lock (gate)
				if (wait is TimeSpan w)
					FlowLimits [name] = w;
				else
					FlowLimits.Remove (name);
		}

		/// <summary>The operator posts a notice; the app reads it with its card list.</summary>
		public void Post (Notice notice)
		{
			lock (gate)
				Notices.Add (notice);
		}

		public NorsaRaServer Start ()
		{
			listener.Start ();
			_ = Task.Run (Loop);
			return this;
		}

		public void Dispose ()
		{
			try { listener.Stop (); listener.Close (); } catch (ObjectDisposedException) { }
		}

		async Task Loop ()
		{
			while (listener.IsListening) {
				HttpListenerContext ctx;
				try { ctx = await listener.GetContextAsync (); } catch { return; }
				_ = Task.Run (() => Serve (ctx));
			}
		}

		void Serve (HttpListenerContext ctx)
		{
			var req = ctx.Request;
			var path = req.Url.AbsolutePath;
			lock (gate)
				Requests.Add (req.HttpMethod + " " + path);
			try {
				byte [] body;
				using (var ms = new MemoryStream ()) { req.InputStream.CopyTo (ms); body = ms.ToArray (); }
				Reply reply;
				lock (gate)
					reply = Route (req.HttpMethod, path, req.Url.Query, body, req.ContentType);
				if (reply == null) {
					Log ($"no answer for {req.HttpMethod} {path}");
					reply = new Reply { Status = 404, Body = Array.Empty<byte> (), ContentType = "text/plain" };
				}
				ctx.Response.StatusCode = reply.Status;
				if (reply.RetryAfter != null)
					ctx.Response.Headers ["Retry-After"] = ((int) reply.RetryAfter.Value.TotalSeconds).ToString ();
				ctx.Response.ContentType = reply.ContentType;
				ctx.Response.OutputStream.Write (reply.Body);
			} catch (Exception e) {
				Log ($"{req.HttpMethod} {path}: {e.GetType ().Name}: {e.Message}");
				ctx.Response.StatusCode = 500;
			} finally {
				ctx.Response.Close ();
			}
		}

		void Log (string line) => Logged?.Invoke ("[server] " + line);

		class Reply
		{
			public int Status = 200;
			public byte [] Body;
			public string ContentType;
			public TimeSpan? RetryAfter;
		}

		Reply Route (string method, string path, string query, byte [] body, string contentType)
		{
			if (method == "GET" && path.StartsWith ("/frna/") && path.EndsWith (".json"))
				return FlowLimit (Path.GetFileNameWithoutExtension (path));
			if (method == "POST" && path.StartsWith ("/frna/") && webApi.TryGetValue (path.Substring ("/frna".Length), out var api))
				return Json (api (Encoding.UTF8.GetString (body)));
			if (method == "POST" && jsonPosts.TryGetValue (path, out var post))
				return Json (post (Encoding.UTF8.GetString (body)));
			if ((method == "GET" || method == "POST" && contentType?.StartsWith ("application/x-www-form-urlencoded") == true) && pages.TryGetValue (path, out var page))
				return new Reply { Body = Encoding.UTF8.GetBytes (page (ParseQuery (query + "&" + Encoding.UTF8.GetString (body)))), ContentType = "text/html; charset=utf-8" };
			if (path.StartsWith ("/frms/") && forms.TryGetValue (path.Substring ("/frms".Length), out var form) &&
				form (ParseForm (body), ParseForm (sjis.GetBytes (query.TrimStart ('?')))) is string xml)
				return Xml (xml);
			return null;
		}

		Reply FlowLimit (string name)
		{
			if (FlowLimits.TryGetValue (name, out var wait))
				return new Reply { Status = 503, RetryAfter = wait, Body = Array.Empty<byte> (), ContentType = "application/json" };
			return Json ("{}");
		}

		/// <summary>Web pages (GET, or a form POST: path -> query and form fields -> HTML).</summary>
		readonly Dictionary<string, Func<Dictionary<string, string>, string>> pages = new ();
		/// <summary>JSON posts outside the WebAPI envelope (path -> body -> JSON).</summary>
		readonly Dictionary<string, Func<string, string>> jsonPosts = new ();

		static Dictionary<string, string> ParseQuery (string query)
		{
			var q = System.Web.HttpUtility.ParseQueryString (query ?? "");
			return q.AllKeys.Where (k => k != null).ToDictionary (k => k, k => q [k]);
		}

		static Reply Json (string json) => new Reply { Body = Encoding.UTF8.GetBytes (json), ContentType = "application/json; charset=utf-8" };
		static Reply Xml (string xml) => new Reply { Body = sjis.GetBytes (xml), ContentType = "text/xml; charset=shift_jis" };

		/// <summary>An application/x-www-form-urlencoded body in Shift_JIS, as ServerIF posts it.</summary>
		static Dictionary<string, string> ParseForm (byte [] body)
		{
			var result = new Dictionary<string, string> ();
			var text = Encoding.ASCII.GetString (body);
			foreach (var pair in text.Split ('&', StringSplitOptions.RemoveEmptyEntries)) {
				var i = pair.IndexOf ('=');
				var key = i < 0 ? pair : pair.Substring (0, i);
				var value = i < 0 ? "" : pair.Substring (i + 1);
				result [System.Web.HttpUtility.UrlDecode (key, sjis)] = System.Web.HttpUtility.UrlDecode (value, sjis);
			}
			return result;
		}

		// ---- WebAPI envelope ----

		readonly Dictionary<string, Func<string, string>> webApi = new Dictionary<string, Func<string, string>> ();

		/// <summary>A business error the server reports in the reply header (resultCode, resultMessage), with the reply payload that goes with it, if any.</summary>
		public class ResultError : Exception
		{
			public ResultError (string code, string message, object payload = null) : base (message) => (Code, Payload) = (code, payload);
			public string Code { get; }
			public object Payload { get; }
		}

		/// <summary>A WebAPI request envelope read into BRIVAREN's request payload. A purchase's settlement mode, which BRIVAREN sends as its number only
		/// (settlementMode) and reads back into no member, is read into its SettlementMode.</summary>
		static BRIVAREN.WebAPI.WebAPIRequest<TReq> ReadRequest<TReq> (string json) where TReq : class, new()
		{
			var request = JsonConvert.DeserializeObject<BRIVAREN.WebAPI.WebAPIRequest<TReq>> (json);
			if (request.Payload is BRIVAREN.WebAPI.PassPurchase.RequestPayload { SettlementInformation: { } s } &&
				int.TryParse ((string) JObject.Parse (json) ["payload"]? ["settlementInformation"]? ["settlementMode"], out var mode))
				s.SettlementMode = (BRIVAREN.WebAPI.PassPurchase.eSettlementMode) mode;
			return request;
		}

		/// <summary>Registers a WebAPI call: its request envelope is read into BRIVAREN's request payload, the reply payload into the envelope.</summary>
		void On<TReq, TRes> (string path, Func<BRIVAREN.WebAPI.WebAPIRequestHeader, TReq, TRes> handler) where TReq : class, new() where TRes : class, new()
		{
			webApi [path] = json => {
				var request = ReadRequest<TReq> (json);
				var response = new BRIVAREN.WebAPI.WebAPIResponse<TRes> ();
				// The ticket the app sent stays its ticket: the server knows it from then on.
				response.Header.AuthTicket = request.Header.AuthTicket;
				response.Header.TimeStamp = DateTime.Now.ToString ("yyyyMMddHHmmss");
				try {
					response.Payload = handler (request.Header, request.Payload ?? new TReq ()) ?? new TRes ();
					response.Header.ResultCode = "0000";
				} catch (ResultError e) {
					response.Header.ResultCode = e.Code;
					response.Header.ResultMessage = e.Message;
					response.Payload = e.Payload as TRes ?? response.Payload;
					Log ($"{path}: {e.Code} {e.Message}");
				}
				return JsonConvert.SerializeObject (response);
			};
		}
	}
}
