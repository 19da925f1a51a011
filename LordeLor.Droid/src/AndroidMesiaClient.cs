/*
 * Android-side adapter around a MesiaClient. It passes itself to the client it creates and
 * remembers the Context given to each load or process call. When the client asks to show a page,
 * it parks that page in a static slot and asks the host callback to start an activity for it. Most
 * other callbacks go straight to the host callback. Logging, HTTP-response and communication
 * notifications are forwarded only when the host also implements the matching optional interface,
 * and are dropped otherwise.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.Xml.Linq;

using LordeLor;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Graphics;

namespace LordeLor.Droid {
  public class AndroidMesiaClient : IMesiaClientCallback, IMesiaClientCallbackCommon, IMesiaClientLogger, IMesiaClientHttpCallback, IMesiaClientCommunicateCallback {
    public IAndroidMesiaClientCallback Callback { get; }
    private Context Context { get; set; }

    /// <summary>
    /// Must run before any Forms view is used: it initialises Xamarin.Forms and registers the
    /// Android string-width measurer so shared code can resolve IStringWidthCalculator through
    /// DependencyService.
    /// </summary>
    public static void Init(Context context, Bundle bundle) {
      Forms.Init(context, bundle);
      DependencyService.Register<IStringWidthCalculator, StringWidthCalculator>();
    }
    public AndroidMesiaClient(IAndroidMesiaClientCallback callback, LanneTia.Session.ISessionManager sessionManager, string userAgent, string appVersion) {
      Callback = callback;
      // Hands this object to the client, so whatever the client reports comes back through the
      // methods below.
      this.MesiaClient = new MesiaClient(this, sessionManager, userAgent, appVersion);
    }

    private IMesiaClient MesiaClient { get; }

    public async Task LoadContentsOfURIAsync(Context context, Uri uri) {
      // Stores the context before the load starts, because ShowMesiaPage launches its activity
      // with the most recently stored context.
      Context = context;
      await MesiaClient.LoadContentsOfURIAsync(uri, HttpMethod.Get);
    }
    public async Task ProcessMesiaXMLDocumentAsync(Context context, XDocument document, Uri contentsUri, bool inheritContext = false) {
      Context = context;
      await MesiaClient.ProcessMesiaXMLDocumentAsync(document, contentsUri, inheritContext);
    }

    public void ShowMesiaPage(MesiaPage page) {
      // MesiaActivity reads this static slot in OnCreate, so it must be filled before the host is
      // asked to launch the activity.
      TemporalyMesiaPage.Page = page;
      Callback.CreateMesiaActivity(Context);
    }

    /// <summary>
    /// The members from here to ProcessResponseAsync delegate one-to-one to the host callback and
    /// pass nullable results through unchanged.
    /// </summary>
    public void UpdateBaseVariable(string baseVariable) => Callback.UpdateBaseVariable(baseVariable);
    public void Quit() => Callback.Quit();
    public string GetSelectedIDm() => Callback.GetSelectedIDm();
    public int GetBalance() => Callback.GetBalance();
    public bool? GetPunchingState(GetPunchingStateType type) => Callback.GetPunchingState(type);
    public string GetCID() => Callback.GetCID();
    public bool? IsBalanceAllowedForCommute() => Callback.IsBalanceAllowedForCommute();
    public bool? IsLowBalanceGateNotificationEnabled() => Callback.IsLowBalanceGateNotificationEnabled();
    public bool? IsBlackListed() => Callback.IsBlackListed();
    public void PresentInfoDialog(string title, string message, string okTitle, Action onOkClicked) => Callback.PresentInfoDialog(title, message, okTitle, onOkClicked);
    public void PresentYesNoDialog(string title, string message, string yesTitle, string noTitle, Action onYesClicked) => Callback.PresentYesNoDialog(title, message, yesTitle, noTitle, onYesClicked);
    public void PresentYesNoCancelDialog(string title, string message, string yesTitle, string noTitle, string cancelTitle, Action onYesClicked) => Callback.PresentYesNoCancelDialog(title, message, yesTitle, noTitle, cancelTitle, onYesClicked);
    public void OnError(MesiaException exception) => Callback.OnError(exception);
    public async Task<ContentsProcessingResult> ProcessResponseAsync(byte[] content) => await Callback.ProcessResponseAsync(content);
    public void Log(eLogLevel level, string tag, string message) {
      if (Callback is IMesiaClientLogger)
        (Callback as IMesiaClientLogger).Log(level, tag, message);
    }
    public async Task OnHttpResponseAsync(System.Net.Http.HttpClient httpClient, System.Net.Http.HttpRequestMessage requestMessage, System.Net.Http.HttpResponseMessage responseMessage) {
      if (Callback is IMesiaClientHttpCallback)
        await (Callback as IMesiaClientHttpCallback).OnHttpResponseAsync(httpClient, requestMessage, responseMessage);
    }
    public void OnBeginCommunicate() {
      if (Callback is IMesiaClientCommunicateCallback)
        (Callback as IMesiaClientCommunicateCallback).OnBeginCommunicate();
    }
    public void OnEndCommunicate() {
      if (Callback is IMesiaClientCommunicateCallback)
        (Callback as IMesiaClientCommunicateCallback).OnEndCommunicate();
    }
  }
}
