/*
 * Holds an HTTP response's status, reason, headers and raw body, and turns the body into text for
 * display. Both payload text properties try JSON first (UTF-8 decoding, then JObject.Parse) and
 * then XML (after MesiaUtil preprocessing), and the first parse that succeeds decides the output.
 * FromResponse is the async factory that captures an HttpResponseMessage, and ToString builds a
 * tab-indented report from the stored fields and PayloadText.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BRIVAREN.Helper.Text;
using LanneTia.Pelrerix;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace BRIVAREN.Response {
    public class ResponseData {
        public int StatusCode { get; set; }
        public string ReasonPhrase { get; set; }
        public string Headers { get; set; }
        /// <summary>
        /// Returns the unformatted text that parsed, and the parsed objects are thrown away because
        /// they only check validity. A body that parses as neither a JSON object nor XML gives an
        /// empty string.
        /// </summary>
        public string PayloadText {
            get {
                try {
                    var json = TextUtil.FromUTF8(this.Payload);
                    var parsed = JObject.Parse(json);

                    return json;
                }
                catch (JsonReaderException) {
                }

                try {
                    var xml = MesiaUtil.PreProcessMesiaContents(this.Payload);
                    var document = XDocument.Parse(xml);

                    return xml;
                }
                catch (XmlException) {
                }

                return "";
            }
        }
        /// <summary>
        /// Unlike PayloadText, this re-serializes parsed JSON with indentation, or XML through
        /// XDocument.ToString. It falls back to the raw UTF-8 text rather than an empty string.
        /// </summary>
        public string FormatedPayloadText {
            get {
                try {
                    var json = TextUtil.FromUTF8(this.Payload);
                    var parsed = JObject.Parse(json);

                    return parsed.ToString(Newtonsoft.Json.Formatting.Indented);
                }
                catch (JsonReaderException) {
                }

                try {
                    var xml = MesiaUtil.PreProcessMesiaContents(this.Payload);
                    var document = XDocument.Parse(xml);

                    return document.ToString();
                }
                catch (XmlException) {
                }

                return TextUtil.FromUTF8(this.Payload);
            }
        }
        public byte[] Payload { get; set; }

        public override string ToString() {
            var lines = new System.Text.StringBuilder();

            // Splits the text into lines, drops blank ones, trims trailing whitespace (including
            // the \r of CRLF) and adds a leading tab, so "a\r\n\r\nb" becomes "\ta\n\tb".
            Func<string, string> convInTabSpaces = arg => {
                var linesForArg = arg.Split('\n').Where(x => !string.IsNullOrWhiteSpace(x));
                var resultLines = linesForArg.Select(line => "\t" + line.TrimEnd());

                return string.Join("\n", resultLines);
            };

            lines.AppendLine("StatusCode: ");
            lines.AppendLine(convInTabSpaces(this.StatusCode.ToString()));
            lines.AppendLine("ReasonPhrase: ");
            lines.AppendLine(convInTabSpaces(this.ReasonPhrase ?? ""));
            lines.AppendLine("Headers: ");
            lines.AppendLine(convInTabSpaces(this.Headers ?? ""));
            lines.AppendLine("PayloadText: ");
            // Uses PayloadText, so a body that neither parser accepts shows as an empty section.
            lines.AppendLine(convInTabSpaces(this.PayloadText ?? ""));

            return lines.ToString();
        }

        public async static Task<ResponseData> FromResponse(HttpResponseMessage message){
            var statusCode = (int)message.StatusCode;
            var reasonPhrase = message.ReasonPhrase;
            // Only the response headers are read, not message.Content's headers. Each line is
            // trimmed and blank lines are removed, so Headers stores them joined by a single \n.
            var headers = message.Headers.ToString().Split('\n').Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.TrimEnd());
            // The whole body is read into memory as bytes so the text properties can parse it
            // again each time they are read.
            var payload = await message.Content.ReadAsByteArrayAsync();

            return new ResponseData() {
                StatusCode = statusCode,
                ReasonPhrase = reasonPhrase,
                Headers = string.Join("\n", headers),

                Payload = payload,
            };
        }
    }
}
