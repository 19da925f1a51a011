/*
 * Reads a card lookup reply, a JObject with header and payload sections, into flat string fields.
 * Success is derived from the header's result code alone.
 */
using Newtonsoft.Json.Linq;

namespace BRIVAREN.Server
{
    public class GetCardResponseData
    {
        public string resultCode;
        public string resultMessage;
        public string nextApiToken;
        public string fpan;
        public string nonce;
        public string otp;
        public string cardNumber;

        /// <summary>
        /// True only when resultCode is exactly "0000". A null or empty code gives false, and any
        /// other code counts as failure even if the payload fields were filled.
        /// </summary>
        public bool isSucceeded
        {
            get
            {
                if (!string.IsNullOrEmpty(resultCode))
                {
                    return resultCode.Equals("0000");
                }
                return false;
            }
        }

        public static GetCardResponseData FromJson(JObject json)
        {
            // A dotted path missing from json gives a null token, which ?? turns into an empty
            // string, so every field here is non-null afterwards.
            GetCardResponseData _data = new GetCardResponseData()
            {
                resultCode = (string)json.SelectToken("header.resultCode") ?? "",
                resultMessage = (string)json.SelectToken("header.resultMessage") ?? "",
                nextApiToken = (string)json.SelectToken("header.nextApiToken") ?? "",
                fpan = (string)json.SelectToken("payload.fpan") ?? "",
                nonce = (string)json.SelectToken("payload.nonce") ?? "",
                otp = (string)json.SelectToken("payload.otp") ?? "",
                cardNumber = (string)json.SelectToken("payload.cardNumber") ?? "",
            };

            return _data;
        }
    }
}
