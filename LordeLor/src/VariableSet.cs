/*
 * Keeps named string variables in a dictionary and serializes chosen entries to UTF-8 JSON and
 * back. Lookups come as a throwing Get, a null-returning form and a form with a caller default.
 * Form parameters and another set can be merged in, with incoming values overwriting existing
 * ones.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LordeLor
{
    public class VariableSet
    {
        Dictionary<string, string> RawData { get; set; } = new Dictionary<string, string>();

        public string Get(string name)
        {
            if (!RawData.ContainsKey(name))
            {
                // A missing name is an error here; GetOrDefault and the two-argument Get turn it
                // into null or the default.
                throw new MesiaRuntimeError(_5_RuntimeError._5_1_1_AttributeVariableNotExist);
            }
            return RawData[name];
        }

        public string GetOrDefault(string name)
        {
            try
            {
                return Get(name);
            }
            catch
            {
                return null;
            }
        }

        public string Get(string name, string defaultValue)
        {
            try
            {
                return Get(name);
            }
            catch
            {
                return defaultValue;
            }
        }

        public void Set(string name, string value)
        {
            RawData[name] = value;
        }

        public void Remove(string name)
        {
            // Removing an absent name does nothing.
            RawData.Remove(name);
        }

        public void Concat(VariableSet second)
        {
            foreach (var kv in second.RawData)
            {
                // Entries of second overwrite any existing entry with the same name.
                Set(kv.Key, kv.Value);
            }
        }

        public void SetFormParameters(IEnumerable<FormParameter> formParameters)
        {
            if (formParameters == null || !formParameters.Any()) return;

            // Non-inheritable parameters are skipped, and values sharing a name are joined by
            // spaces: "color" sent as "red" and "blue" stores "red blue".
            formParameters.Where(param => param.Inheritable)
                          .GroupBy(param => param.Name)
                          .Select(group => new
                           {
                              Name = group.Key,
                              Values = string.Join(" ", group.Select(x => x.Value)),
                           })
                          .ForEach(x => Set(x.Name, x.Values));
        }

        /**
         * シリアライズ
         */
        internal byte[] SerializeAll()
        {
            return SerializeWhere(_ => true);
        }

        internal byte[] SerializeIncludes(IEnumerable<string> names)
        {
            // Each name filter keeps or drops entries by exact key.
            return SerializeWhere(pair => names.Contains(pair.Key));
        }

        internal byte[] SerializeExcludes(IEnumerable<string> names)
        {
            return SerializeWhere(pair => !names.Contains(pair.Key));
        }

        internal byte[] SerializeWhere(Func<KeyValuePair<string, string>, bool> predicate)
        {
            var convertedRawData = RawData.Where(predicate)
                                          .ToDictionary(x => x.Key, x => x.Value);
            var json = JsonConvert.SerializeObject(convertedRawData);
            return Encoding.UTF8.GetBytes(json);
        }

        /**
         * デシリアライズ
         */
        internal static VariableSet Deserialize(byte[] data)
        {
            // The JSON must be an object of string values; the parsed dictionary replaces the new
            // set's empty one.
            var json = Encoding.UTF8.GetString(data);
            var dict = JsonConvert.DeserializeObject<Dictionary<string, string>>(json);
            return new VariableSet
            {
                RawData = dict,
            };
        }
    }
}
