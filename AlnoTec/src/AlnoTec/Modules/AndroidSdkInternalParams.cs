namespace AlnoTec.Modules
{
    /// <summary>
    /// The SDK's internal settings that the app hands to InitializeAsync (NorsaRa's CafisServiceFactory): connect and
    /// read timeouts in milliseconds and the sleep between retries, as the raw Java key/value map the SDK takes.
    /// The keys are the names of the matching CSPRepository settings.
    /// </summary>
    public class AndroidSdkInternalParams
    {
        public int ConnectionTimeout { get; set; }
        public int ReadTimeout { get; set; }
        public long SleepForMillis { get; set; }

        public Dictionary<Java.Lang.Object, Java.Lang.Object> ToDictionary() => new Dictionary<Java.Lang.Object, Java.Lang.Object>
        {
            { new Java.Lang.String("connectTimeout"), Java.Lang.Integer.ValueOf(ConnectionTimeout) },
            { new Java.Lang.String("readTimeout"), Java.Lang.Integer.ValueOf(ReadTimeout) },
            { new Java.Lang.String("sleepForMillis"), Java.Lang.Long.ValueOf(SleepForMillis) },
        };
    }
}

// Imported by CafisService.cs and holding no type.
namespace AlnoTec.Defines { }
