// The host's part of the app's start, and no more: starts the server stand-in (stubs/NorsaRaServer) and points the
// app's settings at it, creates NorsaRaApplication as the Android host does and runs OnCreate, starts the activity
// marked MainLauncher through the Android host stand-in (stubs/Android), then takes commands from standard input.
//
//   dotnet run --project examples/Start [-- --port N] [-- --server URL]
//
// Commands (ids are the layout id names, e.g. login_button):
//   screen [all]               print the current screen: the activity, the texts of its views, the open dialog
//                              (all: every view, shown or not)
//   click ID                   click the view with that id (ID#N: the N-th of the views with that id, as "screen" shows;
//                              on a server-driven Mesia page: button#N, and field#N / choice#N for type / item)
//   type ID TEXT...            type the text into the field with that id
//   check ID                   tap a check box / radio button / switch with that id
//   item ID N                  tap row N (from 0) of the list with that id (pick it in a spinner or number picker, show it in a pager)
//   dialog positive|negative|neutral   press a button of the open dialog
//   back                       press back
//   start ACTIVITY [KEY=VALUE...]   start an activity by its class name with string extras, as a launcher or a link can
//   web [FIELD=VALUE...]       fill in and load the web page the app's WebView shows (as its system WebView would; with
//                              no WebView on the screen, the page of the app's hidden one, e.g. the payment tokenizer's)
//   quit
//
// START_TRACE=1 prints the first-chance exceptions to stderr.
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using NorsaRa;

namespace Start
{
	public static class Program
	{
		public static int Main (string [] args)
		{
			int port = 8080;
			string serverUrl = null;
			for (int i = 0; i + 1 < args.Length; i++) {
				if (args [i] == "--port") port = int.Parse (args [++i]);
				else if (args [i] == "--server") serverUrl = args [++i];
			}

			NorsaRaServer.NorsaRaServer server = null;
			if (serverUrl == null) {
				server = StartServer (port);
				server.Logged += Console.WriteLine;
				serverUrl = server.BaseUrl;
				Console.WriteLine ($"server stand-in: {serverUrl}");
			}

			if (Environment.GetEnvironmentVariable ("START_TRACE") == "1")
				AppDomain.CurrentDomain.FirstChanceException += (s, e) =>
					Console.Error.WriteLine ($"  (first chance) {e.Exception.GetType ().Name}: {e.Exception.Message}\n{e.Exception.StackTrace?.Split ('\n').FirstOrDefault ()}");
			var host = new Host { Server = server };
			host.Start (serverUrl);
			host.Print ();
			string line;
			while ((line = Prompt ()) != null) {
				line = line.Trim ();
				if (line == "quit" || line == "exit")
					break;
				if (line.Length == 0)
					continue;
				try {
					host.Command (line);
				} catch (Exception e) {
					Console.WriteLine ($"! {e.GetType ().Name}: {e.Message}");
				}
			}
			server?.Dispose ();
			return 0;
		}

		static string Prompt ()
		{
			Console.Write ("> ");
			return Console.ReadLine ();
		}

		static NorsaRaServer.NorsaRaServer StartServer (int port)
		{
			try {
				return new NorsaRaServer.NorsaRaServer (port).Start ();
			} catch (System.Net.HttpListenerException) {
				// The port is taken: any free one will do, since the settings point the app at it.
				return new NorsaRaServer.NorsaRaServer (0).Start ();
			}
		}
	}

	/// <summary>What the Android host does for the app: the application object, the launcher, the user's touches.</summary>
	public class Host
	{
		readonly Dictionary<int, string> idNames = new ();
		readonly Dictionary<string, HashSet<int>> ids = new (StringComparer.OrdinalIgnoreCase);

		public TextWriter Out { get; set; } = Console.Out;
		/// <summary>The server stand-in, when this process runs it.</summary>
		public NorsaRaServer.NorsaRaServer Server { get; set; }

		/// <summary>Writes the settings that point the app's base URLs at the server, creates the application and launches the MainLauncher activity (on the app's main thread, as the system does).</summary>
		public Activity Start (string serverUrl)
		{
			Activity activity = null;
			OnMain (() => activity = Launch (serverUrl));
			Settle ();
			return activity;
		}

		Activity Launch (string serverUrl)
		{
			// The runtime makes the app's Java object first, then its managed peer over that handle.
			var app = new NorsaRaApplication (JniHost.NewObject (JniHost.JavaClassOf (typeof (NorsaRaApplication))), JniHandleOwnership.DoNotTransfer);
			AndroidHost.Attach (app);
			WriteSettings (serverUrl);
			app.OnCreate ();
			AndroidHost.Reset ();

			var launcher = typeof (NorsaRaApplication).Assembly.GetTypes ()
				.First (t => t.GetCustomAttribute<ActivityAttribute> () is { MainLauncher: true });
			return AndroidHost.Launch (launcher);
		}

		/// <summary>Runs the work on the app's main thread, as the system runs a screen's handlers (its awaits come back there).</summary>
		public void OnMain (Action work) => Android.OS.Looper.RunOnMain (work);
		public Task OnMain (Func<Task> work) => Android.OS.Looper.RunOnMain (work);
		public Task<T> OnMain<T> (Func<Task<T>> work) => Android.OS.Looper.RunOnMain (work);

		/// <summary>The app's settings overlay (AppProperties.json in its files folder, read by AppPropertiesProvider): the app's own settings with this run's server in each of its addresses.</summary>
		public static void WriteSettings (string serverUrl)
		{
			using var embedded = new StreamReader (typeof (BRIVAREN.Util.AppProperties).Assembly.GetManifestResourceStream ("BRIVAREN.Resources.AppProperties.json"));
			var json = embedded.ReadToEnd ().Replace ("http://127.0.0.1:8080", serverUrl);
			// The operator's pages open in the app's WebView, which loads only its allowed hosts; one of them is the
			// emulator's name for the machine it runs on (10.0.2.2), as the app's developers reach their own server.
			json = Regex.Replace (json, "\"airCommuterPassURL\"[^}]*", m => m.Value.Replace (new Uri (serverUrl).Host, EmulatorHost));
			File.WriteAllText (Path.Combine (Application.Context.FilesDir.AbsolutePath, "AppProperties.json"), json);
		}

		/// <summary>The emulator's name for the machine it runs on; the host's WebView part reaches it at 127.0.0.1.</summary>
		const string EmulatorHost = "10.0.2.2";

		public void Command (string line)
		{
			var print = true;
			// The page's scripts call the app's bridges from the WebView's own thread, not the main one.
			if (line.StartsWith ("web"))
				Web (line.Split (' ', StringSplitOptions.RemoveEmptyEntries).Skip (1));
			else
				OnMain (() => print = Touch (line));
			if (!print)
				return;
			Settle ();
			Print ();
			// On a phone the app would have ended here.
			while (Android.OS.Looper.Uncaught.TryDequeue (out var e))
				Out.WriteLine ($"! the app's main thread threw {e.GetType ().Name}: {e.Message}");
		}

		/// <summary>Runs a command on the main thread; whether the screen may have changed.</summary>
		bool Touch (string line)
		{
			var parts = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			var arg = parts.Length > 1 ? parts [1] : null;
			switch (parts [0]) {
			case "screen":
				all = arg == "all";
				Out.Write (Screen ());
				all = false;
				return false;
			case "click" when PageElement (arg) is Xamarin.Forms.Button pageButton:
				((Xamarin.Forms.IButtonController) pageButton).SendClicked ();
				break;
			case "click":
				Reached (arg).PerformClick ();
				break;
			case "type" when PageElement (arg) is Xamarin.Forms.InputView pageField:
				pageField.Text = line.Substring (line.IndexOf (arg, StringComparison.Ordinal) + arg.Length).TrimStart ();
				break;
			case "item" when PageElement (arg) is Xamarin.Forms.Picker pagePicker:
				pagePicker.SelectedIndex = int.Parse (parts [2]);
				break;
			case "type":
				var field = (TextView) Reached (arg);
				field.RequestFocus ();
				field.Text = line.Substring (line.IndexOf (arg, StringComparison.Ordinal) + arg.Length).TrimStart ();
				break;
			case "check":
				Reached (arg).PerformClick ();
				break;
			case "item":
				Item (Reached (arg), int.Parse (parts [2]));
				break;
			case "dialog":
				Dialog (arg);
				break;
			case "back":
				AndroidHost.Back ();
				break;
			case "start":
				StartActivity (arg, parts.Skip (2));
				break;
			default:
				Out.WriteLine ("commands: screen [all], click ID, type ID TEXT, check ID, item ID N, dialog positive|negative|neutral, back, start ACTIVITY [KEY=VALUE...], web [FIELD=VALUE...], quit");
				return false;
			}
			return true;
		}

		/// <summary>The view with that id name on the screen (the open dialog first); NAME#N is the N-th view with that id, as "screen" numbers them.</summary>
		public View View (string idName)
		{
			var nth = 0;
			if (idName != null && idName.LastIndexOf ('#') is int hash && hash > 0 && int.TryParse (idName.Substring (hash + 1), out nth))
				idName = idName.Substring (0, hash);
			if (idName == null || !Ids ().TryGetValue (idName, out var id))
				throw new ArgumentException ($"no view id named '{idName}'");
			// Each project (the app, its libraries) has its own ids: a name may stand for several.
			var roots = new List<View> ();
			if (AndroidHost.CurrentDialog is AlertDialog { View: View dv })
				roots.Add (dv);
			if (AndroidHost.CurrentActivity is Activity a)
				roots.Add (a.Window.DecorView);
			var views = roots.SelectMany (r => r.Descendants ()).Where (v => id.Contains (v.Id) && Shown (v)).ToList ();
			if (views.Count == 0)
				views = roots.SelectMany (r => r.Descendants ()).Where (v => id.Contains (v.Id)).ToList ();
			return nth < views.Count ? views [nth] : throw new ArgumentException ($"no view '{idName}' on this screen");
		}

		/// <summary>The view with that id name, as a finger reaches it: shown, in the open dialog when one is (not the screen beneath), and enabled.</summary>
		View Reached (string idName)
		{
			var view = View (idName);
			if (!Shown (view))
				throw new InvalidOperationException ($"'{idName}' is not shown on this screen");
			if (AndroidHost.CurrentDialog is Dialog dialog && !(dialog is AlertDialog { View: View content } && content.Descendants ().Contains (view)))
				throw new InvalidOperationException ($"'{idName}' is behind the open dialog");
			// A tap reads Android's own flag (a row that overrides Enabled leaves it, and clears Clickable instead).
			if (!(bool) enabledFlag.GetValue (view) || Tappable (view) && !view.Clickable)
				throw new InvalidOperationException ($"'{idName}' is disabled");
			return view;
		}

		static void Item (View view, int position)
		{
			switch (view) {
			case Spinner spinner:
				spinner.SetSelection (position);
				break;
			case AndroidX.ViewPager.Widget.ViewPager pager:
				pager.CurrentItem = position;
				break;
			case NumberPicker picker:
				picker.Value = picker.MinValue + position;
				break;
			case ViewGroup group:
				(group.GetChildAt (position) ?? throw new ArgumentException ($"no row {position}")).PerformClick ();
				break;
			default:
				throw new ArgumentException ($"{view.GetType ().Name} has no rows");
			}
		}

		/// <summary>
		/// The system WebView's part, which the Android stand-in leaves out: loads the page the app's WebView shows (when the
		/// screen shows none, the page that waits in a WebView the app keeps out of sight, e.g. the payment tokenizer's)
		/// (with the form fields given, as the user fills the page's form in), prints its text, and runs the calls its
		/// scripts make on the app's JavaScript bridges (Name.method("arg"), the objects the app added with AddJavascriptInterface).
		/// </summary>
		void Web (IEnumerable<string> fields, Android.Webkit.WebView page = null)
		{
			var activity = AndroidHost.CurrentActivity ?? throw new InvalidOperationException ("no activity");
			var web = page ?? activity.Window.DecorView.Descendants ().OfType<Android.Webkit.WebView> ().FirstOrDefault (w => w.Url != null)
				?? HiddenPage ()
				?? throw new InvalidOperationException ("no web page on this screen");
			played = web;
			var address = new UriBuilder (web.Url);
			if (address.Host == EmulatorHost)
				address.Host = "127.0.0.1";
			var url = address.Uri.ToString ();
			var form = string.Join ("&", fields.Select (f => {
				var i = f.IndexOf ('=');
				return Uri.EscapeDataString (f.Substring (0, i)) + "=" + Uri.EscapeDataString (f.Substring (i + 1));
			}));
			using var http = new System.Net.Http.HttpClient ();
			// A page the app posted to (WebView.PostUrl) is posted again with its form body and the fields typed.
			var html = web.PostData != null
				? http.PostAsync (url, new System.Net.Http.StringContent (string.Join ("&", new [] { Encoding.UTF8.GetString (web.PostData), form }.Where (f => f.Length > 0)),
					Encoding.UTF8, "application/x-www-form-urlencoded")).GetAwaiter ().GetResult ().Content.ReadAsStringAsync ().GetAwaiter ().GetResult ()
				: http.GetStringAsync (url + (form.Length > 0 ? (url.Contains ('?') ? "&" : "?") + form : "")).GetAwaiter ().GetResult ();
			Out.WriteLine ("  (page) " + Regex.Replace (Regex.Replace (html, "<script.*?</script>", ""), "<[^>]+>", " ").Trim ());
			foreach (Match call in Regex.Matches (html, @"(\w+)\.(\w+)\(((?:""[^""]*""\s*,?\s*)*)\)")) {
				if (!web.JavascriptInterfaces.TryGetValue (call.Groups [1].Value, out var bridge))
					continue;
				var method = bridge.GetType ().GetMethods ().FirstOrDefault (m => m.GetCustomAttribute<Java.Interop.ExportAttribute> ()?.Name == call.Groups [2].Value)
					?? throw new InvalidOperationException ($"{call.Groups [1].Value} has no {call.Groups [2].Value}");
				var args = Regex.Matches (call.Groups [3].Value, @"""([^""]*)""").Select (a => (object) a.Groups [1].Value).ToArray ();
				method.Invoke (bridge, args);
			}
			// A form the script fills in from the app's bridges (FIELD.value = Name.getter()) and submits is sent with those values, and its reply plays in turn.
			var filled = Regex.Matches (html, @"(\w+)\.value\s*=\s*(\w+)\.(\w+)\(\)").Where (m => web.JavascriptInterfaces.ContainsKey (m.Groups [2].Value)).ToList ();
			if (filled.Count > 0 && html.Contains (".submit()"))
				Web (filled.Select (m => m.Groups [1].Value + "=" + web.JavascriptInterfaces [m.Groups [2].Value].GetType ().GetMethods ()
					.First (x => x.GetCustomAttribute<Java.Interop.ExportAttribute> ()?.Name == m.Groups [3].Value).Invoke (web.JavascriptInterfaces [m.Groups [2].Value], null)), web);
		}

		Android.Webkit.WebView played;

		/// <summary>A page with the app's bridges that waits for "web" in a WebView this app keeps out of any screen (the payment tokenizer's).</summary>
		Android.Webkit.WebView HiddenPage () => Android.Webkit.WebView.LastLoaded is { Parent: null, IsDestroyed: false, JavascriptInterfaces.Count: > 0 } hidden &&
			hidden.Context == Application.Context && hidden != played ? hidden : null;

		static void Dialog (string which)
		{
			var dialog = AndroidHost.CurrentDialog as AlertDialog ?? throw new InvalidOperationException ("no dialog is open");
			var type = which?.ToLowerInvariant () switch {
				"positive" or "ok" or "yes" => DialogButtonType.Positive,
				"negative" or "cancel" or "no" => DialogButtonType.Negative,
				"neutral" => DialogButtonType.Neutral,
				_ => throw new ArgumentException ("dialog positive|negative|neutral"),
			};
			var button = dialog.GetButton ((int) type) ?? throw new InvalidOperationException ($"the dialog has no {type} button");
			button.PerformClick ();
		}

		static void StartActivity (string name, IEnumerable<string> extras)
		{
			var type = typeof (NorsaRaApplication).Assembly.GetTypes ()
				.FirstOrDefault (t => typeof (Activity).IsAssignableFrom (t) && (t.Name == name || t.FullName == name))
				?? throw new ArgumentException ($"no activity '{name}'");
			var current = AndroidHost.CurrentActivity;
			var intent = new Intent (Application.Context, type);
			foreach (var e in extras) {
				var i = e.IndexOf ('=');
				intent.PutExtra (e.Substring (0, i), e.Substring (i + 1));
			}
			if (current == null)
				AndroidHost.Launch (type, intent);
			else
				current.StartActivity (intent);
		}

		/// <summary>Lets the app's work finish: until the screen, looked at on the main thread, stops changing and no progress dialog is on top unless a hidden page waits for "web" (at most 20 s).</summary>
		public void Settle (int quietMillis = 400, int maxMillis = 20000)
		{
			var last = Snapshot ();
			var quiet = 0;
			for (var waited = 0; waited < maxMillis && quiet < quietMillis; waited += 50) {
				Thread.Sleep (50);
				var now = Snapshot ();
				quiet = now == last && (AndroidHost.CurrentDialog is not ProgressDialog || HiddenPage () != null) ? quiet + 50 : 0;
				last = now;
			}
		}

		string Snapshot ()
		{
			string screen = null;
			OnMain (() => screen = Screen ());
			return screen;
		}

		public void Print () => Out.Write (Snapshot ());

		/// <summary>The activity, the ids and texts of its views, the open dialog.</summary>
		public string Screen ()
		{
			var sb = new StringBuilder ();
			var activity = AndroidHost.CurrentActivity;
			sb.AppendLine ($"[{activity?.GetType ().Name ?? "no activity"}]");
			if (HostedPage () is LordeLor.MesiaPage page)
				foreach (var line in PageLines (page))
					sb.AppendLine ("  " + line);
			else if (activity != null)
				foreach (var line in Views (activity.Window.DecorView))
					sb.AppendLine ("  " + line);
			foreach (var dialog in AndroidHost.Dialogs) {
				sb.Append ($"  <dialog {dialog.GetType ().Name}>");
				if (dialog is AlertDialog a) {
					if (!string.IsNullOrEmpty (a.Title)) sb.Append ($" title: {a.Title}");
					if (!string.IsNullOrEmpty (a.Message)) sb.Append ($" message: {a.Message}");
					foreach (var b in a.Buttons)
						sb.Append ($" [{b.Key.ToString ().ToLowerInvariant ()}: {b.Value.Text}]");
					sb.AppendLine ();
					if (a.View != null)
						foreach (var line in Views (a.View))
							sb.AppendLine ("    " + line);
				} else
					sb.AppendLine ();
			}
			return sb.ToString ();
		}

		bool all;

		/// <summary>
		/// The server-driven (Mesia) page the Mesia activity hosts, as Xamarin.Forms views: its texts, its fields
		/// (field#N), choices (choice#N) and buttons (button#N), which "type" and "click" take.
		/// </summary>
		IEnumerable<string> PageLines (LordeLor.MesiaPage page)
		{
			yield return $"(page) {page.Title}";
			var n = new Dictionary<string, int> ();
			foreach (var e in Measured (page)) {
				var kind = Kind (e);
				var text = e.GetType ().GetProperty ("Text")?.GetValue (e) as string;
				if (kind != null) {
					n [kind] = n.TryGetValue (kind, out var k) ? k + 1 : 0;
					var value = e is Xamarin.Forms.Picker p ? p.SelectedItem?.ToString () : text;
					yield return $"{kind}#{n [kind]}{(string.IsNullOrEmpty (value) ? "" : ": " + value)}";
				} else if (!string.IsNullOrEmpty (text))
					yield return "text: " + text.Replace ("\n", " / ");
			}
		}

		static string Kind (Xamarin.Forms.Element e) =>
			e is Xamarin.Forms.Entry or Xamarin.Forms.Editor ? "field" : e is Xamarin.Forms.Button ? "button" : e is Xamarin.Forms.Picker ? "choice" : null;

		/// <summary>The page's views after it is laid out at the screen's size, as a phone lays out the page it shows (its content
		/// again each time the page renders it anew): its blocks start making their rows (they come on the main thread a little
		/// later: Settle waits for them).</summary>
		static List<Xamarin.Forms.Element> Measured (LordeLor.MesiaPage page)
		{
			((Xamarin.Forms.IVisualElementController) page.Content)?.InvalidateMeasure (Xamarin.Forms.Internals.InvalidationTrigger.MeasureChanged);
			page.Content?.Measure (360, 640);
			return PageElements (page).ToList ();
		}

		static IEnumerable<Xamarin.Forms.Element> PageElements (Xamarin.Forms.Element element) =>
			new [] { element }.Concat (((Xamarin.Forms.IElementController) element).LogicalChildren.ToArray ().SelectMany (PageElements));

		static readonly PropertyInfo hostedPage = typeof (LordeLor.MesiaActivity).GetProperty ("Page", BindingFlags.Instance | BindingFlags.NonPublic);

		/// <summary>The page the Mesia activity on top hosts (the Android view that holds it is a Xamarin.Forms renderer here).</summary>
		static LordeLor.MesiaPage HostedPage () =>
			AndroidHost.CurrentActivity is LordeLor.MesiaActivity activity ? hostedPage.GetValue (activity) as LordeLor.MesiaPage : null;

		/// <summary>The page's field#N / choice#N / button#N, when a Mesia page shows.</summary>
		static Xamarin.Forms.Element PageElement (string name)
		{
			if (HostedPage () is not LordeLor.MesiaPage page)
				return null;
			var hash = name.IndexOf ('#');
			if (hash < 0 || !int.TryParse (name.Substring (hash + 1), out var nth))
				return null;
			return Measured (page).Where (e => Kind (e) == name.Substring (0, hash)).ElementAtOrDefault (nth);
		}

		IEnumerable<string> Views (View root)
		{
			var seen = new Dictionary<string, int> ();
			foreach (var v in root.Descendants ()) {
				if (all) {
					yield return $"{(v.Id != -1 && IdNames ().TryGetValue (v.Id, out var id) ? id : "-")} {v.GetType ().Name} {v.Visibility} {(v as TextView)?.Text}";
					continue;
				}
				if (!Shown (v))
					continue;
				var name = v.Id != -1 && IdNames ().TryGetValue (v.Id, out var n) ? n : null;
				var text = v is NumberPicker np ? np.Value.ToString () : v is DatePicker dp ? dp.DateTime.ToString ("yyyy-MM-dd") : (v as TextView)?.Text;
				var input = v is EditText || v is CompoundButton || v is Spinner || v is AdapterView || v is NumberPicker;
				var tap = Tappable (v);
				if (string.IsNullOrEmpty (text) && !(name != null && (input || tap)))
					continue;
				if (name != null) {
					seen [name] = seen.TryGetValue (name, out var k) ? k + 1 : 0;
					if (seen [name] > 0)
						name += "#" + seen [name];
				}
				var state = v is CompoundButton cb ? (cb.Checked ? " (on)" : " (off)") : "";
				var kind = v is EditText ? "field" : v is CompoundButton ? "check" : v is NumberPicker ? "picker" : v is AdapterView a ? $"list of {a.ChildCount}" : tap ? "button" : "text";
				yield return $"{name ?? "-"} {kind}{state}{(string.IsNullOrEmpty (text) ? "" : ": " + text.Replace ("\n", " / "))}";
			}
			yield break;
		}

		static readonly FieldInfo clickEvent = typeof (View).GetField ("click", BindingFlags.Instance | BindingFlags.NonPublic);
		static readonly FieldInfo enabledFlag = typeof (View).GetField ("<Enabled>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic);
		static readonly FieldInfo clickListener = typeof (View).GetField ("clickListener", BindingFlags.Instance | BindingFlags.NonPublic);

		/// <summary>Whether a tap on the view does something (it has click handlers).</summary>
		static bool Tappable (View v) => clickEvent?.GetValue (v) != null || clickListener?.GetValue (v) != null;

		static bool Shown (View v)
		{
			for (var p = v; p != null; p = p.Parent as View)
				if (p.Visibility != ViewStates.Visible)
					return false;
			return true;
		}

		Dictionary<string, HashSet<int>> Ids ()
		{
			IdNames ();
			return ids;
		}

		Dictionary<int, string> IdNames ()
		{
			if (idNames.Count > 0)
				return idNames;
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ()) {
				Type [] types;
				try { types = asm.GetTypes (); } catch (ReflectionTypeLoadException e) { types = e.Types.Where (t => t != null).ToArray (); }
				foreach (var t in types.Where (t => t.Name == "Id" && t.DeclaringType != null && t.DeclaringType.Namespace == "_Microsoft.Android.Resource.Designer"))
					foreach (var f in t.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.IsLiteral && f.FieldType == typeof (int))) {
						var id = (int) f.GetRawConstantValue ();
						idNames.TryAdd (id, f.Name);
						(ids.TryGetValue (f.Name, out var set) ? set : ids [f.Name] = new HashSet<int> ()).Add (id);
					}
			}
			return idNames;
		}
	}
}
