/*
 * Builds a result from a TargetDataContents by reading two named entries, KH_LinkageData and
 * KH_BusinessID, as plain strings.
 */
using BRIVAREN.Response;

namespace BRIVAREN.Server
{
    public class SEAccessStartResponseData
    {
        /// <summary>
        /// KH_LinkageData
        /// </summary>
        public string KH_LinkageData { get; set; }
        /// <summary>
        /// KH_BusinessID
        /// </summary>
        public string KH_BusinessID { get; set; }

        /// <summary>
        /// Each entry that is missing or has null Text becomes an empty string, so neither property
        /// ends up null.
        /// </summary>
        public static SEAccessStartResponseData FromTargetDataContents(TargetDataContents contents)
        {
            var result = new SEAccessStartResponseData
            {
                KH_LinkageData = contents["KH_LinkageData"]?.Text ?? "",
                KH_BusinessID = contents["KH_BusinessID"]?.Text ?? ""
            };
            return result;
        }
    }
}
