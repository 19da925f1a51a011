/*
 * Request and response bodies for the credit info pre-insert call. The request sends card details
 * tied to a user number, and the response returns contact fields.
 */
using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.PreInsertCreditInfo
{
    public class RequestPayload
    {
        /// <summary>
        /// A ulong is written as a JSON number, not as a string.
        /// </summary>
        [JsonProperty("representUserNumber")]
        public ulong RepresentUserNumber;

        [JsonProperty("cardNumberLower4")]
        public string CardNumberLower4;

        [JsonProperty("expiryDate")]
        public string ExpiryDate;

        [JsonProperty("cardHolderName")]
        public string CardHolderName;
    }

    public class ResponsePayload
    {
        [JsonProperty("phoneNumber3")]
        public string PhoneNumber3;

        [JsonProperty("mailAddress1")]
        public string MailAddress1;
    }
}
