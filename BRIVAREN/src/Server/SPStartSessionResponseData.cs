/*
 * Reads the screen ID, session ID and URL prefix from a response as strings.
 */
using BRIVAREN.Response;

namespace BRIVAREN.Server
{
    public class SPStartSessionResponseData
    {
        public string CM_ScreenID;
        public string SC_SessionID;
        public string VA_UrlPrefix;

        /// <summary>
        /// Each missing entry or null Text becomes an empty string, so no field is null after this
        /// call.
        /// </summary>
        public static SPStartSessionResponseData FromTargetDataContents(TargetDataContents contents)
        {
            var result = new SPStartSessionResponseData
            {
                CM_ScreenID = contents["CM_ScreenID"]?.Text ?? "",
                SC_SessionID = contents["SC_SessionID"]?.Text ?? "",
                VA_UrlPrefix = contents["VA_UrlPrefix"]?.Text ?? "",
            };
            return result;
        }
    }
}
