/*
 * Copies an HttpRequestMessage into plain strings through the static FromRequest, stamped with the
 * local time of the copy.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace BRIVAREN.Request
{
    /// <summary>
    /// The request as it was sent, read into memory (the counterpart of ResponseData).
    /// </summary>
    public class RequestData
    {
        public Uri RequestUri { get; set; }
        public DateTime RequestDataTime { get; set; }
        public string Headers { get; set; }
        public string RequestBody { get; set; }

        public async static Task<RequestData> FromRequest(HttpRequestMessage message)
        {
            // Headers.ToString writes one header per line. Blank lines are dropped and trailing
            // whitespace such as \r is trimmed before the lines are joined again with \n. Content
            // headers such as Content-Type live on Content.Headers and are not included.
            var headers = message.Headers.ToString().Split('\n').Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.TrimEnd());
            var body = message.Content == null ? "" : await message.Content.ReadAsStringAsync();
            return new RequestData()
            {
                RequestUri = message.RequestUri,
                RequestDataTime = DateTime.Now,
                Headers = string.Join("\n", headers),
                RequestBody = body,
            };
        }
    }
}
