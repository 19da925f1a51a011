/*
 * Holds the app's runtime settings in two layers: a static Default parsed once from the embedded
 * AppProperties.json resource, and per-instance values that Load copies from Default and then
 * overlays with an optional JSON file. Every JSON key is optional, and a missing key keeps the
 * value set by the previous layer, so a file only needs the settings it changes. The server
 * endpoints come from environments.development or environments.production, chosen by
 * useDevelopmentEnvironment. UserAgent is rebuilt from userAgentTemplate after each layer, and
 * device values from IVersionInfoService take priority over the JSON model, buildVer and osVer.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using Newtonsoft.Json.Linq;
using BRIVAREN.Helper.Text;
using BRIVAREN.Services;

namespace BRIVAREN.Util
{
    public class AppProperties
	{
        /// <summary>
        /// Server endpoint strings for the selected environment; loadEnvironment replaces the whole
        /// struct but falls back field by field to the current values.
        /// </summary>
        public struct EnvironmentInfo
        {
            public string ServerBaseURL { get; internal set; }
            public string WebAPIBaseURL { get; internal set; }
            public string GetCardURL { get; internal set; }
            public string IssueNewCardURL { get; internal set; }
        }

        /// <summary>
        /// Links to external pages, read from the externalSiteURL object; getUri parses each value
        /// into a Uri.
        /// </summary>
        public struct ExternalSiteURLInfo
        {
            // カードの利用および会員規約
            public Uri Agreement { get; internal set; }

            // 特約
            public Uri SpecialAgreement { get; internal set; }

            // ICカード利用規則
            public Uri IcCardRule { get; internal set; }

            // 特約（オートチャージ対象機種向け）
            public Uri SpecialAgreementForSpecificMobileDevice { get; internal set; }

            // よくあるご質問（FAQ）
            public Uri Faq { get; internal set; }

            // よくある質問（PASMO利用の流れ）
            public Uri FaqForIssueBRIVAREN { get; internal set; }

            // PASMOって？
            public Uri ImportableBRIVAREN { get; internal set; }

            // PASMOホームページ
            public Uri BRIVARENHomepage { get; internal set; }
        }

        public struct AirCommuterPassURLInfo
        {
            // 電車・定期券アプリ_新規購入
            public Uri RailwayNewPurchase { get; internal set; }

            // 電車・定期券アプリ_区間変更
            public Uri RailwayChangeSection { get; internal set; }

            // 通勤定期バスアプリ_新規購入
            public Uri BusNewPurchase { get; internal set; }
        }

        public EnvironmentInfo Environment { get; internal set; }

        public string UserAgent { get; internal set; }
        /// <summary>
        /// Raw userAgent value from JSON that still holds the ###model###, ###buildVer### and
        /// ###osVer### placeholders; it is kept so UserAgent can be regenerated when the model or
        /// version values change.
        /// </summary>
        private string userAgentTemplate;
        public string Model { get; internal set; }
        public string BuildVer { get; internal set; }
        public string OSVer { get; internal set; }
        public bool UseJSONWallet { get; internal set; }
        /// <summary>
        /// Holds the raw Json.NET token from getCard, not a typed object, so callers must interpret
        /// its shape; PaymentToken is stored the same way.
        /// </summary>
        public object GetCard { get; internal set; }
        public string MerchantID { get; internal set; }
        public string CryptoKey { get; internal set; }
        public bool UsePaymentToken { get; internal set; }
        public object PaymentToken { get; internal set; }
        public string MsbVersion { get; internal set; }
        public bool OutputLog { get; internal set; }
        public bool IsCAFIS3DSecure { get; internal set; }
        public string MFIServiceId { get; internal set; }
        public ExternalSiteURLInfo ExternalSiteURL { get; internal set; }
        public AirCommuterPassURLInfo AirCommuterPassURL { get; internal set; }
        public string SeType { get; internal set; }
        public string FelicaIdm { get; internal set; }

        /// <summary>
        /// Null for the Default instance; when it is set, its Model, BuildVersion and OSVersion
        /// override the JSON values inside replaceUserAgent.
        /// </summary>
        private BRIVAREN.Services.IVersionInfoService VersionInfoService { get; }
        public AppProperties(BRIVAREN.Services.IVersionInfoService versionInfoService)
        {
            VersionInfoService = versionInfoService;
        }

        /// <summary>
        /// Shared baseline that Load copies into each instance; only the static constructor assigns
        /// it.
        /// </summary>
        private static AppProperties Default { get; } = null;
        /// <summary>
        /// Runs once before the type is first used. The resource must be embedded under exactly
        /// this name: if GetManifestResourceStream returns null, the StreamReader constructor
        /// throws and the type fails to initialize.
        /// </summary>
        static AppProperties()
        {
            var resourcePath = "BRIVAREN.Resources.AppProperties.json";
            var assembry = Assembly.GetAssembly(typeof(AppProperties));
            using (Stream stream = assembry.GetManifestResourceStream(resourcePath))
            {
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    // Built without a version service, so its UserAgent fills the placeholders
                    // only from the JSON model, buildVer and osVer.
                    var app = new AppProperties(null);
                    app.load(reader.ReadToEnd());
                    Default = app;
                }
            }
        }

        /// <summary>
        /// Resets this instance to Default, then overlays the file at filePath if that file exists.
        /// Without a file the result is true and the instance matches Default except for UserAgent;
        /// malformed JSON makes JObject.Parse throw instead of returning false.
        /// </summary>
        public bool Load(string filePath)
        {
            // Copying first means any key absent from the file keeps its Default value.
            init(Default);
            // Recomputed here because Default's UserAgent was built without this instance's
            // version service.
            UserAgent = replaceUserAgent(userAgentTemplate, Model, BuildVer, OSVer);

            var success = true;
            if (File.Exists(filePath))
            {
                using (var fileStream = File.OpenRead(filePath))
                {
                    using (var sr = new StreamReader(filePath, Encoding.UTF8))
                    {
                        var jsonString = sr.ReadToEnd();
                        success = load(jsonString);
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Builds a multi-line text dump with one key per line and nested groups indented two
        /// spaces; MerchantID, CryptoKey, GetCard, PaymentToken, UsePaymentToken, MsbVersion and
        /// OutputLog are not included.
        /// </summary>
        public string AppPropertiesInfo()
        {
            return
                "Environment:\n" +
                $"  ServerBaseURL: {Environment.ServerBaseURL}\n" +
                $"  WebAPIBaseURL: {Environment.WebAPIBaseURL}\n" +
                $"  GetCardURL: {Environment.GetCardURL}\n" +
                $"  IssueNewCardURL: {Environment.IssueNewCardURL}\n" +
                $"UserAgent: {UserAgent}\n" +
                $"Model: {Model}\n" +
                $"BuildVer: {BuildVer}\n" +
                $"OSVer: {OSVer}\n" +
                $"UseJSONWallet: {UseJSONWallet}\n" +
                $"IsCAFIS3DSecure: {IsCAFIS3DSecure}\n" +
                $"MFIServiceId: {MFIServiceId}\n" +
                "ExternalSiteURL:\n" +
                $"  Agreement: {ExternalSiteURL.Agreement}\n" +
                $"  SpecialAgreement: {ExternalSiteURL.SpecialAgreement}\n" +
                $"  IcCardRule: {ExternalSiteURL.IcCardRule}\n" +
                $"  SpecialAgreementForSpecificMobileDevice: {ExternalSiteURL.SpecialAgreementForSpecificMobileDevice}\n" +
                $"  Faq: {ExternalSiteURL.Faq}\n" +
                $"  FaqForIssueBRIVAREN: {ExternalSiteURL.FaqForIssueBRIVAREN}\n" +
                $"  ImportableBRIVAREN: {ExternalSiteURL.ImportableBRIVAREN}\n" +
                $"  BRIVARENHomepage: {ExternalSiteURL.BRIVARENHomepage}\n" +
                "AirCommuterPassURL:\n" +
                $"  RailwayNewPurchase: {AirCommuterPassURL.RailwayNewPurchase}\n" +
                $"  RailwayChangeSection: {AirCommuterPassURL.RailwayChangeSection}\n" +
                $"  BusNewPurchase: {AirCommuterPassURL.BusNewPurchase}\n" +
                $"FelicaIdm(SeId): {FelicaIdm}\n" +
                $"SeType: {SeType}\n";
        }

        /// <summary>
        /// Copies app's settings into this instance and rebuilds the three structs member by
        /// member; the Uri and token references are shared with app, not cloned.
        /// </summary>
        private void init(AppProperties app)
        {
            if (app == null) return;

            Environment = new EnvironmentInfo
            {
                ServerBaseURL = app.Environment.ServerBaseURL,
                WebAPIBaseURL = app.Environment.WebAPIBaseURL,
                GetCardURL = app.Environment.GetCardURL,
                IssueNewCardURL = app.Environment.IssueNewCardURL,
            };

            UserAgent = app.UserAgent;
            userAgentTemplate = app.userAgentTemplate;
            Model = app.Model;
            BuildVer = app.BuildVer;
            OSVer = app.OSVer;
            UseJSONWallet = app.UseJSONWallet;
            GetCard = app.GetCard;
            MerchantID = app.MerchantID;
            CryptoKey = app.CryptoKey;
            UsePaymentToken = app.UsePaymentToken;
            PaymentToken = app.PaymentToken;
            MsbVersion = app.MsbVersion;
            OutputLog = app.OutputLog;
            IsCAFIS3DSecure = app.IsCAFIS3DSecure;
            MFIServiceId = app.MFIServiceId;
            ExternalSiteURL = new ExternalSiteURLInfo
            {
                Agreement = app.ExternalSiteURL.Agreement,
                SpecialAgreement = app.ExternalSiteURL.SpecialAgreement,
                IcCardRule = app.ExternalSiteURL.IcCardRule,
                SpecialAgreementForSpecificMobileDevice = app.ExternalSiteURL.SpecialAgreementForSpecificMobileDevice,
                Faq = app.ExternalSiteURL.Faq,
                FaqForIssueBRIVAREN = app.ExternalSiteURL.FaqForIssueBRIVAREN,
                ImportableBRIVAREN = app.ExternalSiteURL.ImportableBRIVAREN,
                BRIVARENHomepage = app.ExternalSiteURL.BRIVARENHomepage
            };
            AirCommuterPassURL = new AirCommuterPassURLInfo
            {
                RailwayNewPurchase = app.AirCommuterPassURL.RailwayNewPurchase,
                RailwayChangeSection = app.AirCommuterPassURL.RailwayChangeSection,
                BusNewPurchase = app.AirCommuterPassURL.BusNewPurchase,
            };
            FelicaIdm = app.FelicaIdm;
        }

        /// <summary>
        /// JObject.Parse throws on text that is not a JSON object, so callers get an exception
        /// rather than a false result.
        /// </summary>
        private bool load(string json)
        {
            return load(JObject.Parse(json));
        }

        /// <summary>
        /// Each endpoint key missing from json keeps its current Environment value; for example, a
        /// section holding only serverBaseURL changes that field and leaves the other three as they
        /// were.
        /// </summary>
        private void loadEnvironment(JObject json)
        {
            EnvironmentInfo environment = new EnvironmentInfo
            {
                ServerBaseURL = (string)json["serverBaseURL"] ?? Environment.ServerBaseURL,
                WebAPIBaseURL = (string)json["webAPIBaseURL"] ?? Environment.WebAPIBaseURL,
                GetCardURL = (string)json["getCardURL"] ?? Environment.GetCardURL,
                IssueNewCardURL = (string)json["issueNewCardURL"] ?? Environment.IssueNewCardURL,
            };

            Environment = environment;
        }

        /// <summary>
        /// Merges each recognized key in json over the current values with a ?? fallback, so a
        /// missing key or a JSON null keeps the old value. It returns true once it finishes; a
        /// value of the wrong type makes its cast throw instead.
        /// </summary>
        private bool load(JObject json)
        {
            // The flag is read only from this json and is not inherited: a file without
            // useDevelopmentEnvironment selects environments.production even if Default used
            // development.
            var key = (bool?)json["useDevelopmentEnvironment"] == true ? $"environments.development" : $"environments.production";
            // SelectToken follows the dotted path; if that section is absent, the root object
            // itself is searched, so endpoint keys may also sit at the top level.
            loadEnvironment((JObject)json.SelectToken(key) ?? json);
            Model = (string)json["model"] ?? Model;
            BuildVer = (string)json["buildVer"] ?? BuildVer;
            OSVer = (string)json["osVer"] ?? OSVer;
            userAgentTemplate = (string)json["userAgent"] ?? userAgentTemplate;
            // Rebuilt after model, buildVer, osVer and the template are merged, so it reflects
            // this layer's final combination.
            UserAgent = replaceUserAgent(userAgentTemplate, Model, BuildVer, OSVer);
            UseJSONWallet = (bool?)json["useJSONWallet"] ?? UseJSONWallet;
            // The token is kept whole, and a JSON null here is a JValue rather than a C# null, so
            // it still replaces the previous value.
            GetCard = json["getCard"] ?? GetCard;
            MerchantID = (string)json["merchantID"] ?? MerchantID;
            CryptoKey = (string)json["cryptoKey"] ?? CryptoKey;
            UsePaymentToken = (bool?)json["usePaymentToken"] ?? UsePaymentToken;
            PaymentToken = json["paymentToken"] ?? PaymentToken;
            MsbVersion = (string)json["msbVersion"] ?? MsbVersion;
            OutputLog = (bool?)json["outputLog"] ?? OutputLog;
            IsCAFIS3DSecure = (bool?)json["isCAFIS3DSecure"] ?? IsCAFIS3DSecure;
            MFIServiceId = (string)json["mfiServiceId"] ?? MFIServiceId;

            // If the object is missing, the whole struct is kept; if it is present, each link
            // absent from it keeps its previous Uri.
            var exteralSite = (JObject)json["externalSiteURL"];
            if (exteralSite != null)
            {
                ExternalSiteURL = new ExternalSiteURLInfo
                {
                    Agreement = getUri(exteralSite, "agreement", ExternalSiteURL.Agreement),
                    SpecialAgreement = getUri(exteralSite, "specialAgreement", ExternalSiteURL.SpecialAgreement),
                    IcCardRule = getUri(exteralSite, "icCardRule", ExternalSiteURL.IcCardRule),
                    SpecialAgreementForSpecificMobileDevice = getUri(exteralSite, "specialAgreementForSpecificMobileDevice", ExternalSiteURL.SpecialAgreementForSpecificMobileDevice),
                    Faq = getUri(exteralSite, "faq", ExternalSiteURL.Faq),
                    FaqForIssueBRIVAREN = getUri(exteralSite, "faqForIssueFenranor", ExternalSiteURL.FaqForIssueBRIVAREN),
                    ImportableBRIVAREN = getUri(exteralSite, "importableFenranor", ExternalSiteURL.ImportableBRIVAREN),
                    BRIVARENHomepage = getUri(exteralSite, "brivarenHomePage", ExternalSiteURL.BRIVARENHomepage)
                };
            }

            var airCommuterPass = (JObject)json["airCommuterPassURL"];
            if (airCommuterPass != null)
            {
                AirCommuterPassURL = new AirCommuterPassURLInfo
                {
                    RailwayNewPurchase = getUri(airCommuterPass, "railwayNewPurchase", AirCommuterPassURL.RailwayNewPurchase),
                    RailwayChangeSection = getUri(airCommuterPass, "railwayChangeSection", AirCommuterPassURL.RailwayChangeSection),
                    BusNewPurchase = getUri(airCommuterPass, "busNewPurchase", AirCommuterPassURL.BusNewPurchase)
                };
            }

            FelicaIdm = (string)json["seId"] ?? FelicaIdm;
            SeType = (string)json["seType"] ?? SeType;

            return true;
        }

        /// <summary>
        /// Returns defaultUri when the key is absent; a present value goes through new Uri, which
        /// throws for null or relative text.
        /// </summary>
        private static Uri getUri(JObject json, string name, Uri defaultUri)
        {
            return (json[name] != null) ? new Uri((string)json[name]) : defaultUri;
        }

        /// <summary>
        /// Fills the placeholders in userAgent. For example, the template App/###buildVer###
        /// (###model###; ###osVer###) with model X1, buildVer 2.0 and osVer 13 gives App/2.0 (X1;
        /// 13). If a value is null from both sources, its placeholder text stays unchanged.
        /// </summary>
        private string replaceUserAgent(string userAgent, string model, string buildVer, string osVer)
        {
            // Version service values win over the JSON values whenever the service exists and
            // returns non-null.
            model = VersionInfoService?.Model ?? model;
            buildVer = VersionInfoService?.BuildVersion ?? buildVer;
            osVer = VersionInfoService?.OSVersion ?? osVer;
            return userAgent
                .Replace("###model###", model ?? "###model###")
                .Replace("###buildVer###", buildVer ?? "###buildVer###")
                .Replace("###osVer###", osVer ?? "###osVer###");
        }
	}
}
