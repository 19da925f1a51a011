/*
 * Runs AndroidMesiaClient end to end. A loopback HttpListener serves the markup, and the recording
 * Host collects each page, info dialog and error that the client reports. The tests measure pages
 * themselves, walking the logical tree until the StackLayouts are visible, then fill in and click
 * the controls directly. Scripts that need no server go straight to ProcessMesiaXMLDocumentAsync.
 * Every test runs on the main looper.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using Application = Android.App.Application;
using Android.Content;
using LanneTia.Session;
using LordeLor;
using LordeLor.Droid;
using Xamarin.Forms;
using Xunit;
using CheckBox = Plugin.InputKit.Shared.Controls.CheckBox;

namespace NorsaRa.Tests
{
    /// <summary>
    /// LordeLor through the MesiaClient that AndroidMesiaClient creates. The host callback starts
    /// MesiaActivity, which hosts the MesiaPage; pages come from an HttpListener on 127.0.0.1.
    /// Each runs on the app's main thread, as the app runs the client.
    /// </summary>
    [Collection("FeliCa device")]
    public class LordeLorTests
    {
        static LordeLorTests() => AndroidMesiaClient.Init(Application.Context ?? new Application(), null);

        /// <summary>
        /// Callback that records pages, dialogs and errors; its other members return fixed values
        /// or do nothing.
        /// </summary>
        sealed class Host : IAndroidMesiaClientCallback
        {
            /// <summary>
            /// Each Host gets a random 16-character card id; the restore test copies it so that a
            /// second client counts as the same card.
            /// </summary>
            public string IDm = Guid.NewGuid().ToString("N")[..16];
            public readonly List<MesiaPage> Pages = new List<MesiaPage>();
            public readonly List<string> Dialogs = new List<string>();
            public readonly List<MesiaException> Errors = new List<MesiaException>();

            public void CreateMesiaActivity(Context context)
            {
                context.StartActivity(typeof(MesiaActivity));
                // Takes the page the client left in TemporalyMesiaPage, so Pages gains one entry
                // each time the activity starts.
                Pages.Add(TemporalyMesiaPage.Page);
            }
            public string GetSelectedIDm() => IDm;
            /// <summary>
            /// Runs the OK action at once, as if tapped, and stores the title and message joined by
            /// a colon; the malformed-document test checks this form.
            /// </summary>
            public void PresentInfoDialog(string title, string message, string okTitle, Action onOkClicked) { Dialogs.Add(title + ":" + message); onOkClicked(); }
            public void OnError(MesiaException exception) => Errors.Add(exception);
            public Task<ContentsProcessingResult> ProcessResponseAsync(byte[] content) => Task.FromResult(ContentsProcessingResult.Unprocessed);
            public void UpdateBaseVariable(string baseVariable) { }
            public void Quit() { }
            public int GetBalance() => 0;
            public bool? GetPunchingState(GetPunchingStateType type) => null;
            public string GetCID() => null;
            public bool? IsBalanceAllowedForCommute() => null;
            public bool? IsLowBalanceGateNotificationEnabled() => null;
            public bool? IsBlackListed() => null;
            public void PresentYesNoDialog(string title, string message, string yesTitle, string noTitle, Action onYesClicked) { }
            public void PresentYesNoCancelDialog(string title, string message, string yesTitle, string noTitle, string cancelTitle, Action onYesClicked) { }
        }

        /// <summary>Serves reply(method, path, body, base URL) as Shift_JIS until disposed; returns the base URL.</summary>
        static string Listen(Func<string, string, string, string, string> reply, out HttpListener http)
        {
            // Binding to port 0 lets the system pick a free port; the probe stops at once so
            // HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            var listener = http = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            // Serves requests one at a time while the listener is listening; the test's using
            // disposes it.
            _ = Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    var context = await listener.GetContextAsync();
                    // The form body arrives percent-encoded, so reading it as ASCII keeps the %xx
                    // bytes intact for the assertion.
                    var body = new StreamReader(context.Request.InputStream, Encoding.ASCII).ReadToEnd();
                    context.Response.OutputStream.Write(AdditionalEncodings.SJIS.GetBytes(reply(context.Request.HttpMethod, context.Request.Url.PathAndQuery, body, url)));
                    context.Response.Close();
                }
            });
            return url;
        }

        /// <summary>
        /// Depth-first walk over an element and all its logical descendants; ToArray snapshots each
        /// child list before the recursion.
        /// </summary>
        static IEnumerable<Element> Tree(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.ToArray().SelectMany(Tree));

        /// <summary>The host's measure pass: the page's blocks take their views and lay out their rows.</summary>
        static async Task<List<Element>> Measured(MesiaPage page)
        {
            // The page renders its body once the Mesia activity the client started (a start posted, as on a phone) shows it.
            await Until(() => Tree(page).OfType<ScrollView>().Any());
            // Measures at a 360 by 640 size so the blocks take their views and lay out their rows.
            page.Content.Measure(360, 640);
            // Polls every 20 ms until all StackLayouts are visible, and gives up on the 101st try
            // (about 2 s), returning the tree as it stands.
            for (var i = 0; ; i++)
            {
                await Task.Delay(20);
                try
                {
                    // The tree can change while it is being enumerated, which throws
                    // InvalidOperationException; that try is skipped and the next poll runs.
                    var tree = Tree(page).ToList();
                    if (tree.OfType<StackLayout>().All(s => s.IsVisible) || i == 100) return tree;
                }
                catch (InvalidOperationException) { }
            }
        }

        static async Task Until(Func<bool> done)
        {
            // Waits for at most 200 polls of 20 ms (about 4 s) and then returns without failing,
            // so a timeout shows up in the assertion that follows.
            for (var i = 0; i < 200 && !done(); i++) await Task.Delay(20);
        }

        [Fact]
        public Task Screen_BecomesHostedPageWithItsItems_AndSubmitPostsShiftJisWithSessionId() => Android.OS.Looper.RunOnMain(async () =>
        {
            string posted = null;
            var url = Listen((method, path, body, baseUrl) =>
            {
                // The GET page's head starts a query-type session named sid with id S1 on this
                // server's base URL; every other request counts as the submit.
                if (method == "GET")
                    return "<html><head><title>Form</title><action><startSession url=\"" + baseUrl + "\" type=\"query\" name=\"sid\" identifier=\"S1\"/></action></head>" +
                        "<body><form action=\"post\" method=\"post\"><input type=\"text\" name=\"q\" value=\"\"/><input type=\"checkbox\" name=\"c\" value=\"on\"/>" +
                        "<select name=\"s\"><option value=\"a\">A</option><option value=\"b\">B</option></select><input type=\"submit\" value=\"Go\"/></form></body></html>";
                posted = path + " " + body;
                return "<html><head><title>Done</title></head><body>ok</body></html>";
            }, out var http);
            using var _ = http;
            var host = new Host();
            var client = new AndroidMesiaClient(host, new SessionManager(), "UA", "1.0");

            await client.LoadContentsOfURIAsync(Application.Context, new Uri(url + "form"));

            var page = Assert.Single(host.Pages);
            Assert.Equal("Form", page.Title);
            // The text input, select and submit elements are expected to give exactly one Entry,
            // one Picker and one MesiaButton.
            var views = await Measured(page);
            var entry = views.OfType<Entry>().Single();
            var picker = views.OfType<Picker>().Single();
            Assert.Equal(new[] { "A", "B" }, picker.ItemsSource.Cast<object>().Select(o => o.ToString()));
            Assert.Equal("Go", views.OfType<MesiaButton>().Single().Text);

            entry.Text = "日本語 x";
            views.OfType<CheckBox>().Single().IsChecked = true;
            picker.SelectedIndex = 1;
            ((IButtonController)views.OfType<MesiaButton>().Single()).SendClicked();
            await Until(() => host.Pages.Count == 2);

            // Worked value: the action post resolves to /post, and the session adds ?sid=S1. In
            // Shift_JIS, 日本語 x becomes %93%fa%96%7b%8c%ea+x, with the space sent as +. The box
            // sends c=on, the second option sends s=b, and the nameless submit sends =Go.
            Assert.Equal("/post?sid=S1 q=%93%fa%96%7b%8c%ea+x&c=on&s=b&=Go", posted);
            Assert.Equal("Done", host.Pages[1].Title);
            Assert.Same(host.Pages[1], TemporalyMesiaPage.Page);
            Assert.Empty(host.Errors);
        });

        // A submit button outside any form is shown, and a tap on it runs no action.
        [Fact]
        public Task SubmitOutsideAForm_IsShown_AndATapDoesNothing() => Android.OS.Looper.RunOnMain(async () =>
        {
            var url = Listen((method, path, body, baseUrl) => "<html><head><title>Loose</title></head><body><p>x</p><input type=\"submit\" value=\"Go\"/></body></html>", out var http);
            using var _ = http;
            var host = new Host();

            await new AndroidMesiaClient(host, new SessionManager(), "UA", "1.0").LoadContentsOfURIAsync(Application.Context, new Uri(url + "loose"));
            var button = Assert.Single((await Measured(Assert.Single(host.Pages))).OfType<MesiaButton>());
            ((IButtonController)button).SendClicked();
            // Leaves time for any load or error that a tap could start before the test checks that
            // nothing happened.
            await Task.Delay(200);

            Assert.Equal("Go", button.Text);
            Assert.Single(host.Pages);
            Assert.Empty(host.Errors);
            // Also fails on exceptions that the main looper caught from LordeLor code, which
            // Errors would not hold.
            Assert.DoesNotContain(Android.OS.Looper.Uncaught, e => e.StackTrace?.Contains("LordeLor.") == true);
        });

        [Fact]
        public Task SaveCommitRestore_KeepsTheValuePerCard() => Android.OS.Looper.RunOnMain(async () =>
        {
            // Sets v to 42, saves it under f with v as a parameter, and commits; the restore
            // script loads f and shows v in an info dialog.
            var save = XDocument.Parse("<script><setvalue name=\"v\" value=\"42\"/><save name=\"f\" type=\"includes\"><with-param name=\"v\"/></save><commit/></script>");
            var restore = XDocument.Parse("<script><restore name=\"f\"/><dialog type=\"info\"><title>t</title><message>v=<output ref=\"v\"/></message></dialog></script>");
            var cardA = new Host();
            // Same card id as cardA, but with a new host, client and SessionManager.
            var cardAAgain = new Host { IDm = cardA.IDm };
            var cardB = new Host();
            var uri = new Uri("file:///mesia/a.xml");

            await new AndroidMesiaClient(cardA, new SessionManager(), "UA", "1.0").ProcessMesiaXMLDocumentAsync(Application.Context, save, uri);
            await new AndroidMesiaClient(cardAAgain, new SessionManager(), "UA", "1.0").ProcessMesiaXMLDocumentAsync(Application.Context, restore, uri);
            await new AndroidMesiaClient(cardB, new SessionManager(), "UA", "1.0").ProcessMesiaXMLDocumentAsync(Application.Context, restore, uri);

            Assert.Equal("t:v=42", Assert.Single(cardAAgain.Dialogs));
            // Card B never saved f, so its restore reports an error with code 1-1-1.
            Assert.Equal("1-1-1", Assert.Single(cardB.Errors).ErrorCode);
        });

        [Fact]
        public Task MalformedDocument_RaisesTheMesiaExceptionWithItsText() => Android.OS.Looper.RunOnMain(async () =>
        {
            var file = Path.GetTempFileName();
            // The unclosed html and body elements make the document fail to parse.
            File.WriteAllText(file, "<html><body>");
            var host = new Host();

            await new AndroidMesiaClient(host, new SessionManager(), "UA", "1.0").LoadContentsOfURIAsync(Application.Context, new Uri(file));
            File.Delete(file);

            var error = Assert.Single(host.Errors);
            Assert.Equal("3-3", error.ErrorCode);
            // The parse failure also reaches PresentInfoDialog and is recorded as title:message.
            Assert.Equal("データ形式エラー:サーバから受信したコンテンツの解析に失敗しました。", Assert.Single(host.Dialogs));
            Assert.Empty(host.Pages);
        });
    }
}
