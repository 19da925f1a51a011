/*
 * Turns an object's FormParamAttribute-tagged fields and properties into a name-to-string
 * dictionary, the reverse of FormParamDeserializer, using ToString for each value.
 */
using System.Collections.Generic;
using System.Reflection;
using BRIVAREN.Constants;

namespace BRIVAREN.Helper.Form
{
    public class FormParamSerializer
    {
        public static void Serialize(object obj, out Dictionary<string, string> dict)
        {
            dict = new Dictionary<string, string>();
            // A null obj throws here. Only members declared on the runtime type itself are read.
            var t = obj.GetType().GetTypeInfo();
            foreach (var f in t.DeclaredFields) {
                FormParamAttribute attr = f.GetCustomAttribute<FormParamAttribute>();
                if (attr != null) {
                    string val = f.GetValue(obj)?.ToString();
                    // A null value gives a null string through ?., and both null and empty are
                    // replaced by the attribute's Default when one is set. Otherwise a null entry
                    // is stored.
                    if (string.IsNullOrEmpty(val) && attr.Default != null) {
                        val = attr.Default;
                    }
                    // Indexer assignment lets a later member with the same Name overwrite an
                    // earlier one. Properties run after fields, so a property wins.
                    dict[attr.Name] = val;
                }
            }
            foreach (var p in t.DeclaredProperties) {
                FormParamAttribute attr = p.GetCustomAttribute<FormParamAttribute>();
                if (attr != null) {
                    string val = p.GetValue(obj)?.ToString();
                    if (string.IsNullOrEmpty(val) && attr.Default != null) {
                        val = attr.Default;
                    }
                    dict[attr.Name] = val;
                }
            }
        }
    }
}
