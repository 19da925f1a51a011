/*
 * Builds the JSON request body for a card lookup. The body is a header object whose four fields
 * are always empty strings, and a payload object that carries the four public fields in
 * declaration order.
 */
using Newtonsoft.Json.Linq;

namespace BRIVAREN.Server
{
    public class GetCardRequestData
    {
        public string userNumber;
        public string seType;
        public string seId;
        public string sepId;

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
            // A field left null is written as a JSON null under its key rather than being omitted.
            jsonData.Add("payload", new JObject(
              new JProperty("userNumber", userNumber),
              new JProperty("seType", seType),
              new JProperty("seId", seId), 
              new JProperty("sepId", sepId)
              ));
            // JToken.ToString writes the indented text form of the object.
            return jsonData.ToString();
        }
    }
}
