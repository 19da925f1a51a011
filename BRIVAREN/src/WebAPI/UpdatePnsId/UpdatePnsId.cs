/*
 * Request body for the PnsId update call. Card IDm values go as objects in cardList, the PnsId is
 * nested in deviceInfo, and the encrypted UUID sits at the top level. The response payload has no
 * fields.
 */
using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.UpdatePnsId
{
    public class RequestPayload
    {
        /// <summary>
        /// 決済方式連携情報
        /// </summary>
        [JsonProperty("cardList")]
        public List<CardInfo> CardList;

        /// <summary>
        /// 端末情報
        /// </summary>
        [JsonProperty("deviceInfo")]
        public DeviceInfo DeviceInfo;

        /// <summary>
        /// 暗号化UUID
        /// </summary>
        [JsonProperty("encryptUUID")]
        public string EncryptUUID;
    }

    public class CardInfo
    {
        /// <summary>
        /// 送信元機器IDm
        /// </summary>
        [JsonProperty("idm")]
        public string IDm;
    }

    public class DeviceInfo
    {
        /// <summary>
        /// 送信元端末情報
        /// </summary>
        [JsonProperty("pnsid")]
        public string PnsId;
    }

    public class ResponsePayload
    {
    }
}
