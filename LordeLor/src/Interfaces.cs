/*
 * Declares the contracts through which the library's parts talk: an actor that runs actions with a
 * form controller, the client that loads and processes documents, host callbacks for card data,
 * dialogs, errors and raw responses, and small platform services for images, cache paths, logging
 * and text width.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    public interface IActor
    {
        IFormController FormController { get; set; }
        Task<ActionResult> ActAsync(IEnumerable<IMesiaAction> actions);
    }

    public interface ICustomDependencyService
    {
        /// <summary>
        /// fetchTarget defaults to GlobalInstance, Xamarin.Forms' setting for one shared instance
        /// per type rather than a new one per call.
        /// </summary>
        T Get<T>(DependencyFetchTarget fetchTarget = DependencyFetchTarget.GlobalInstance) where T : class;
    }

    public interface IFormController
    {
        IEnumerable<FormParameter> ParametersByFormElement(XElement formElement);
    }

    interface IFormItemBindable
    {
        void BindFormItem(FormItem formItem);
    }

    interface IImageSourceService
    {
        ImageSource ImageSourceFromURL(string url);
    }

    public interface IMesiaClient
    {
        LanneTia.Session.ISessionManager SessionManager { get; }
        string AppVersion { get; }
        /// <summary>
        /// parameters is a list of string pairs and may be left null; inheritContext defaults to
        /// false here and in ProcessMesiaXMLDocumentAsync.
        /// </summary>
        Task LoadContentsOfURIAsync(Uri uri, HttpMethod method, List<(string, string)> parameters = null, bool inheritContext = false);
        Task ProcessMesiaXMLDocumentAsync(XDocument document, Uri contentsUri, bool inheritContext = false);
        void ErrorHandler(MesiaException exception);
    }

    public interface IMesiaClientCallback : IMesiaClientCallbackCommon
    {
        void ShowMesiaPage(MesiaPage page);
    }

    public interface IMesiaClientCallbackCommon
    {
        void UpdateBaseVariable(string baseVariable);
        void Quit();
        string GetSelectedIDm();
        int GetBalance();
        /// <summary>
        /// These bool? results have three states, so callers must handle null as well as true and
        /// false.
        /// </summary>
        bool? GetPunchingState(GetPunchingStateType type);
        string GetCID();
        bool? IsBalanceAllowedForCommute();
        bool? IsLowBalanceGateNotificationEnabled();
        bool? IsBlackListed();
        /// <summary>
        /// Each Present method takes a handler only for its first, affirmative button; the no and
        /// cancel buttons get no callback.
        /// </summary>
        void PresentInfoDialog(string title, string message, string okTitle, Action onOkClicked);
        void PresentYesNoDialog(string title, string message, string yesTitle, string noTitle, Action onYesClicked);
        void PresentYesNoCancelDialog(string title, string message, string yesTitle, string noTitle, string cancelTitle, Action onYesClicked);
        void OnError(MesiaException exception);
        Task<ContentsProcessingResult> ProcessResponseAsync(byte[] content);
    }

    public interface IMesiaClientCommunicateCallback
    {
        void OnBeginCommunicate();
        void OnEndCommunicate();
    }

    public interface IMesiaClientHttpCallback
    {
        Task OnHttpResponseAsync(HttpClient httpClient, HttpRequestMessage requestMessage, HttpResponseMessage responseMessage);
    }

    public interface IMesiaClientLogger
    {
        void Log(eLogLevel level, string tag, string message);
    }

    public interface ISpecialFolderPathService
    {
        string CacheFolderPath { get; }
    }

    public interface IStringWidthCalculator
    {
        double CalculateStringWidth(string str, double fontSize);
    }

    interface RendererCallback
    {
        IActor Actor { get; }
        /// <summary>
        /// These two members have the same shapes as the show and hide delegates
        /// MultipleDropDownButton takes in its constructor.
        /// </summary>
        void ShowMultipleSelection(MultipleSelectionView view);
        void HideMultipleSelection();
    }
}
