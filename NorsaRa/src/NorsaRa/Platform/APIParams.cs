/*
 * Implements IAPIParams by reading the app properties, going back to the provider on every read.
 * Most values are copied directly from configuration. The terms pages are built on the Web API
 * base URL, and the student reservation pages on the scheme and host of the rail new-purchase URL.
 * Payment values are looked up by key in the paymentToken JSON object.
 */
using BRIVAREN.Interfaces;
using BRIVAREN.Util;
using Newtonsoft.Json.Linq;

namespace NorsaRa.Platform
{
    /// <summary>
    /// API引数定義クラス。値はすべてアプリの設定（AppProperties）から取る。
    /// サーバ・WebAPIのURLは environments、定期券サイトは airCommuterPassURL、外部サイトは externalSiteURL、
    /// コードマネージャとトークン決済は paymentToken の各項目。利用規約のページは WebAPI のベースURL上、学生定期申込のページは定期券サイト上にある。
    /// </summary>
    public class APIParams : IAPIParams
    {
        /// <summary>
        /// ポイントチャージ利用規約のバージョン（全事業者共通）
        /// </summary>
        private const int TermsVersion = 1;

        private IAppPropertiesProvider AppPropertiesProvider_;

        private AppProperties AppProps_ => AppPropertiesProvider_.AppProps;

        public APIParams(IAppPropertiesProvider appPropertiesProvider)
        {
            AppPropertiesProvider_ = appPropertiesProvider;
        }

        /// <summary>
        /// The as cast yields null when PaymentToken is not a JObject, so the property then returns
        /// null instead of throwing.
        /// </summary>
        private string PaymentToken(string key) => (AppProps_.PaymentToken as JObject)?.Value<string>(key);

        /// <summary>
        /// Joins with a single slash, so with a base X the Tobu terms page is X/point/terms/tobu.
        /// </summary>
        private string WebAPIPage(string path) => $"{WebAPIBaseUrl}/{path}";

        /// <summary>
        /// Because of the leading slash, the path replaces any path in RailwayNewPurchase; only its
        /// scheme, host and port are kept. RailwayNewPurchase must be set.
        /// </summary>
        private string AirCommuterPassPage(string path) => new System.Uri(AppProps_.AirCommuterPassURL.RailwayNewPurchase, "/" + path).ToString();

        /// <summary>
        /// Returns the same configured value as ServerBaseUrl.
        /// </summary>
        public string MESIAServerBaseUrl => AppProps_.Environment.ServerBaseURL;

        public string ServerBaseUrl => AppProps_.Environment.ServerBaseURL;

        public string GetCardUrl => AppProps_.Environment.GetCardURL;

        public string IssueNewCardUrl => AppProps_.Environment.IssueNewCardURL;

        public string WebAPIBaseUrl => AppProps_.Environment.WebAPIBaseURL;

        /// <summary>
        /// These URL properties return null when the configured entry is missing, because of the ?.
        /// before ToString.
        /// </summary>
        public string RailPassPurchaseUrl => AppProps_.AirCommuterPassURL.RailwayNewPurchase?.ToString();

        public string RailPassSectionChangeUrl => AppProps_.AirCommuterPassURL.RailwayChangeSection?.ToString();

        public string BusPassPurchaseUrl => AppProps_.AirCommuterPassURL.BusNewPurchase?.ToString();

        public string RailwayStudentReservation => AirCommuterPassPage("reservation/student/railway");

        public string BusStudentReservation => AirCommuterPassPage("reservation/student/bus");

        /// <summary>
        /// All six providers return the same TermsVersion constant.
        /// </summary>
        public int OdakyuTermsVersion => TermsVersion;

        public string OdakyuWebViewURL => WebAPIPage("point/terms/odakyu");

        public int TobuTermsVersion => TermsVersion;

        public string TobuWebViewURL => WebAPIPage("point/terms/tobu");

        public int KeikyuTermsVersion => TermsVersion;

        public string KeikyuWebViewURL => WebAPIPage("point/terms/keikyu");

        public int SeibuTermsVersion => TermsVersion;

        public string SeibuWebViewURL => WebAPIPage("point/terms/seibu");

        public int MetroTermsVersion => TermsVersion;

        public string MetroWebViewURL => WebAPIPage("point/terms/metro");

        public int KeioTermsVersion => TermsVersion;

        public string KeioWebViewURL => WebAPIPage("point/terms/keio");

        public string FaqUrl => AppProps_.ExternalSiteURL.Faq?.ToString();

        public string BRIVARENHomepageUrl => AppProps_.ExternalSiteURL.BRIVARENHomepage?.ToString();

        public string APIUserAgent => AppProps_.UserAgent;

        /// <summary>
        /// Each payment value is looked up by its key in the paymentToken object.
        /// </summary>
        public string CodeManagerSecureAPIUniqueID => PaymentToken("uniqueID");

        public string CodeManagerSecureAPISecretKey => PaymentToken("secretKey");

        public string TokenPaymentTokenizeWebViewURL => PaymentToken("tokenizeWebViewURL");

        public string TokenPaymentThreeDSecureWebViewURL => PaymentToken("threeDSecureWebViewURL");

        public string CreditCardPaymentThreeDSecureWebViewURL => PaymentToken("creditCardPaymentThreeDSecureWebViewURL");
    }
}
