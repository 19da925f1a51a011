/*
 * Builds the JSON request body for issuing a new card. The header holds four empty strings, and
 * the payload holds the card number, auth information and SE type.
 */
using Newtonsoft.Json.Linq;

namespace BRIVAREN.Server
{
    public class IssueNewCardRequestData
    {
        public string authInformation;

        public string cardNumber;

        public string seType;

        /// <summary>
        /// Convert to JSON string.
        /// </summary>
        /// <returns>JSON string</returns>
        public string ToJson()
        {
            JObject jsonData = new JObject();
            jsonData.Add("header", new JObject(
              new JProperty("requestId", ""),
              new JProperty("operationId", ""),
              new JProperty("apiToken", ""),
              new JProperty("callbackUrl", "")
              ));
            // Payload keys are written in this order regardless of field order, and a null field
            // becomes a JSON null.
            jsonData.Add("payload", new JObject(
              new JProperty("cardNumber", cardNumber),
              new JProperty("authInformation", authInformation),
              new JProperty("seType", seType)
              ));
            return jsonData.ToString();
        }
    }
}
