/*
 * Reads a charge response: SF_Url and SF_Session as strings, and the nested SF_PostData entry
 * through PostData.FromTargetDataContents, which yields four more strings.
 */
using BRIVAREN.Response;

namespace BRIVAREN.Server
{
    public class SFAIPayChargeResponseData
    {
        public string SF_Url;
        public string SF_Session;
        public PostData SF_PostData;

        /// <summary>
        /// Missing entries or null Text become empty strings; the nested entry is passed on as it
        /// is, even when null.
        /// </summary>
        public static SFAIPayChargeResponseData FromTargetDataContents(TargetDataContents contents)
        {
            var result = new SFAIPayChargeResponseData
            {
                SF_Url = contents["SF_Url"]?.Text ?? "",
                SF_Session = contents["SF_Session"]?.Text ?? "",
                SF_PostData = PostData.FromTargetDataContents(contents["SF_PostData"])
            };
            return result;
        }

        public class PostData
        {
            public string idm;
            public string Status;
            public string InitializeStatus;
            public string LG_AutoLogin;

            /// <summary>
            /// Every lookup is null-conditional, so a null SF_PostData yields a PostData whose four
            /// fields are all empty strings.
            /// </summary>
            public static PostData FromTargetDataContents(TargetDataContents SF_PostData)
            {
                var result = new PostData
                {
                    idm = SF_PostData?["idm"]?.Text ?? "",
                    Status = SF_PostData?["Status"]?.Text ?? "",
                    InitializeStatus = SF_PostData?["InitializeStatus"]?.Text ?? "",
                    LG_AutoLogin = SF_PostData?["LG_AutoLogin"]?.Text ?? ""
                };
                return result;
            }
        }
    }
}
