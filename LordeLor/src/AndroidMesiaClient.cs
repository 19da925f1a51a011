/*
 * Connects a shared MesiaClient to an Android host. The host calls LoadContentsOfURIAsync or
 * ProcessMesiaXMLDocumentAsync, which store the Android Context and pass the work to the
 * MesiaClient that the constructor built with this object as its callback. MesiaClient then calls
 * back into this object. ShowMesiaPage and ShowScreenDescription put the page data into static
 * hand-off holders and ask the host to start MesiaActivity with the stored Context. Queries,
 * dialogs, errors and responses go straight to the host callback. The logging, HTTP-response and
 * communication hooks reach the host only when its callback also implements those interfaces.
 */
using Android.Content;
using LanneTia.Session;
using System.Xml.Linq;

namespace LordeLor
{
	public class AndroidMesiaClient : IMesiaClientCallback, IMesiaClientCallbackCommon, IMesiaClientLogger, IMesiaClientHttpCallback, IMesiaClientCommunicateCallback
	{
		public IAndroidMesiaClientCallback Callback { get; }
		/// <summary>
		/// Set by each load or process call and read later, when a screen must be shown, so it
		/// always holds the Context from the most recent call.
		/// </summary>
		private Context Context { get; set; }
		private IMesiaClient MesiaClient { get; }
		/// <summary>
		/// Must run before any Xamarin.Forms use. It initialises Forms and registers the Android
		/// string width calculator with DependencyService, so shared code can resolve
		/// IStringWidthCalculator.
		/// </summary>
		public static void Init(Context context, Android.OS.Bundle bundle)
		{
			Xamarin.Forms.Forms.Init(context, bundle);
			Xamarin.Forms.DependencyService.Register<IStringWidthCalculator, LordeLor.Droid.StringWidthCalculator>();
		}
		public AndroidMesiaClient(IAndroidMesiaClientCallback callback, ISessionManager sessionManager, string userAgent, string appVersion)
		{
			this.Callback = callback;
			// Passing this makes the client report back through the interfaces implemented below.
			this.MesiaClient = new MesiaClient(this, sessionManager, userAgent, appVersion);
		}
		public async Task LoadContentsOfURIAsync(Context context, Uri uri)
		{
			this.Context = context;
			await this.MesiaClient.LoadContentsOfURIAsync(uri, System.Net.Http.HttpMethod.Get, null, false);
		}
		public async Task ProcessMesiaXMLDocumentAsync(Context context, XDocument document, Uri contentsUri, bool inheritContext = false)
		{
			this.Context = context;
			await this.MesiaClient.ProcessMesiaXMLDocumentAsync(document, contentsUri, inheritContext);
		}
		#region IMesiaClientCallback
		/// <summary>
		/// Order matters: the static holder is filled before the activity is requested, because
		/// MesiaActivity.OnCreate reads its data from there and not from an Intent.
		/// </summary>
		public void ShowScreenDescription(MesiaClient client, XDocument document, ContentsContext context, ActionMap actionMap, IActor actor)
		{
			TemporalyMesiaPageData.Set(client, document, context, actionMap, actor);
			this.Callback.CreateMesiaActivity(this.Context);
		}
		/// <summary>
		/// Called by MesiaClient with the page of each screen; MesiaActivity hosts it.
		/// </summary>
		public void ShowMesiaPage(MesiaPage page)
		{
			// Stored before ShowScreenDescription starts the activity, because
			// MesiaActivity.OnCreate takes its Page from this static slot.
			LordeLor.Droid.TemporalyMesiaPage.Page = page;
			ShowScreenDescription(page.Client, page.Document, page.Context, page.ActionMap, page.Actor);
		}
		public void UpdateBaseVariable(string baseVariable)
		{
			this.Callback.UpdateBaseVariable(baseVariable);
		}
		public void Quit()
		{
			this.Callback.Quit();
		}
		public string GetSelectedIDm()
		{
			return this.Callback.GetSelectedIDm();
		}
		public int GetBalance()
		{
			return this.Callback.GetBalance();
		}
		public bool? GetPunchingState(GetPunchingStateType type)
		{
			return this.Callback.GetPunchingState(type);
		}
		public string GetCID()
		{
			return this.Callback.GetCID();
		}
		public bool? IsBalanceAllowedForCommute()
		{
			return this.Callback.IsBalanceAllowedForCommute();
		}
		public bool? IsLowBalanceGateNotificationEnabled()
		{
			return this.Callback.IsLowBalanceGateNotificationEnabled();
		}
		public bool? IsBlackListed()
		{
			return this.Callback.IsBlackListed();
		}
		public void PresentInfoDialog(string title, string message, string okTitle, Action onOkClicked)
		{
			this.Callback.PresentInfoDialog(title, message, okTitle, onOkClicked);
		}
		public void PresentYesNoDialog(string title, string message, string yesTitle, string noTitle, Action onYesClicked)
		{
			this.Callback.PresentYesNoDialog(title, message, yesTitle, noTitle, onYesClicked);
		}
		public void PresentYesNoCancelDialog(string title, string message, string yesTitle, string noTitle, string cancelTitle, Action onYesClicked)
		{
			this.Callback.PresentYesNoCancelDialog(title, message, yesTitle, noTitle, cancelTitle, onYesClicked);
		}
		public void OnError(MesiaException exception)
		{
			this.Callback.OnError(exception);
		}
		public async Task<ContentsProcessingResult> ProcessResponseAsync(byte[] content)
		{
			return await this.Callback.ProcessResponseAsync(content);
		}
		#endregion
		#region IMesiaClientLogger
		/// <summary>
		/// Messages are dropped silently when the host callback does not implement logging.
		/// </summary>
		public void Log(eLogLevel level, string tag, string message)
		{
			if (this.Callback is IMesiaClientLogger)
			{
				(this.Callback as IMesiaClientLogger).Log(level, tag, message);
			}
		}
		#endregion
		#region IMesiaClientHttpCallback
		/// <summary>
		/// Completes at once when the host callback does not handle HTTP responses.
		/// </summary>
		public async Task OnHttpResponseAsync(System.Net.Http.HttpClient httpClient, System.Net.Http.HttpRequestMessage requestMessage, System.Net.Http.HttpResponseMessage responseMessage)
		{
			if (this.Callback is IMesiaClientHttpCallback)
			{
				await (this.Callback as IMesiaClientHttpCallback).OnHttpResponseAsync(httpClient, requestMessage, responseMessage);
			}
		}
		#endregion
		#region IMesiaClientCommunicateCallback
		/// <summary>
		/// Begin and end notifications reach only hosts that implement
		/// IMesiaClientCommunicateCallback; for other hosts both calls do nothing.
		/// </summary>
		public void OnBeginCommunicate()
		{
			if (this.Callback is IMesiaClientCommunicateCallback)
			{
				(this.Callback as IMesiaClientCommunicateCallback).OnBeginCommunicate();
			}
		}
		public void OnEndCommunicate()
		{
			if (this.Callback is IMesiaClientCommunicateCallback)
			{
				(this.Callback as IMesiaClientCommunicateCallback).OnEndCommunicate();
			}
		}
		#endregion
	}
}
