/*
 * Sorts a raw response body by trying parsers in turn: a UTF-8 JSON object comes back as a
 * JObject, XML with a TargetDataContents root becomes a TargetDataContents wrapper, and other XML
 * comes back as the XDocument. Anything else is wrapped in an UnknownResponse, so callers must
 * type-check the returned object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BRIVAREN.Helper.Text;
using LanneTia.Pelrerix;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace BRIVAREN.Response {
    public class ResponseType {
        public static object Detect(byte[] rawData) {
            try {
                var json = TextUtil.FromUTF8(rawData);
                var parsed = JObject.Parse(json);

                return parsed;
            }
            catch (JsonReaderException) {
            }

            try {
                var xml = MesiaUtil.PreProcessMesiaContents(rawData);
                var document = XDocument.Parse(xml);
                

                // This absolute path matches only a root element named TargetDataContents.
                var dataContents = document.XPathSelectElement("/TargetDataContents");
                if (dataContents != null) {
                    return new TargetDataContents(dataContents);
                }
                else {
                    return document;
                }
            }
            catch (XmlException) {
            }

            return new UnknownResponse() {
                RawData = rawData,
            };
        }
    }
}
