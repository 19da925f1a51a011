using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.getTicketInfo
{
    /// <summary>
    /// Gives the commuter pass operation flag and, when there is no operation, the reason code.
    /// Both are read as 64-bit integers.
    /// </summary>
    public class CommuterPassOparationInfo
    {
        ///<summary>
        /// オペレーション区分
        ///</summary>
        [JsonProperty("operationFlg")]
        public long OperationFlg { get; set; }

        ///<summary>
        /// オペレーション無の時の理由
        ///</summary>
        [JsonProperty("noOperationType")]
        public long NoOperationType { get; set; }
    }
}
