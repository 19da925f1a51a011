/*
 * Loads the embedded Strings.json into a dictionary of message texts once, on the first GetString
 * call, and answers every later key from that dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;

namespace BRIVAREN.Helper.Message
{
    /// <summary>
    /// Message texts by key, from the embedded Resources/Strings.json. A key that is not there
    /// gives null.
    /// </summary>
    public class ResourceLoader
    {
        /// <summary>
        /// Lazy's default mode runs this loader only once, even when first calls come in at the
        /// same time; an exception it throws is cached and rethrown on later calls.
        /// </summary>
        static readonly Lazy<Dictionary<string, string>> Strings = new Lazy<Dictionary<string, string>>(() =>
        {
            var assembly = Assembly.GetAssembly(typeof(ResourceLoader));
            using (var stream = assembly.GetManifestResourceStream("BRIVAREN.Resources.Strings.json"))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                return JsonConvert.DeserializeObject<Dictionary<string, string>>(reader.ReadToEnd());
            }
        });

        public static string GetString(string name)
        {
            // Keys are matched case-sensitively, and a null name throws.
            return Strings.Value.TryGetValue(name, out var text) ? text : null;
        }
    }
}
