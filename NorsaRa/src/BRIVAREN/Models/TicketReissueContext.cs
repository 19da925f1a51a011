/*
 * Holds the reissue mode and the pass information response. Intent_ExtraName is the key for
 * passing this context between screens, and a new instance starts with ProcessType Reissue (0).
 */
using Newtonsoft.Json;
using BRIVAREN.WebAPI.GetPassInfo;

namespace BRIVAREN.Models
{
    /// <summary>
    /// チケット再発行コンテキストクラス
    /// </summary>
    public class TicketReissueContext
    {
        public static string Intent_ExtraName = "TicketReissueContext";
        public enum eProcessType
        {
            Reissue = 0,
            ReissueContinue = 1,
        }
        public eProcessType ProcessType { get; set; }

        public ResponsePayload GetPassInfoResponse { get; set; }
    }
}
