/*
 * Parses an issue-new-card reply from a JObject into flat string fields, taking the result code,
 * message and next token from the header and idm and cid from the payload. Success is exposed as a
 * check on the result code.
 */
using System;
using Newtonsoft.Json.Linq;
using static BRIVAREN.Helper.Text.TextUtil;


namespace BRIVAREN.Server
{
    public class IssueNewCardResponseData
    {
        public string resultCode;
        public string resultMessage;
        public string nextApiToken;
        public string idm;
        public string cid;

        /// <summary>
        /// Only a resultCode of exactly "0000" is success. A reply without a header leaves
        /// resultCode empty, so it reads as failure.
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

        public static IssueNewCardResponseData FromJson(JObject json)
        {
            // Absent header or payload paths default to empty strings instead of null.
            IssueNewCardResponseData _data = new IssueNewCardResponseData()
            {
                resultCode = (string)json.SelectToken("header.resultCode") ?? "",
                resultMessage = (string)json.SelectToken("header.resultMessage") ?? "",
                nextApiToken = (string)json.SelectToken("header.nextApiToken") ?? "",
                idm = (string)json.SelectToken("payload.idm") ?? "",
                cid = (string)json.SelectToken("payload.cid") ?? "",
            };

            return _data;
        }
    }
}
