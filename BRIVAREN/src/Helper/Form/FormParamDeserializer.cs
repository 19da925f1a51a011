/*
 * Builds an instance of T and copies dictionary values into its string fields and properties that
 * carry FormParamAttribute, matched by the attribute's Name. Keys without a matching member are
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BRIVAREN.Constants;

namespace BRIVAREN.Helper.Form
{
    public class FormParamDeserializer
    {
        public static T Deserialize<T>(Dictionary<string, string> dict)
        {
            // T needs a parameterless constructor, or Activator throws.
            T obj = Activator.CreateInstance<T>();
            var t = typeof(T).GetTypeInfo();
            // DeclaredFields covers only members declared on T itself, so inherited members are
            // not filled.
            foreach (var f in t.DeclaredFields) {
                FormParamAttribute attr = f.GetCustomAttribute<FormParamAttribute>();
                if (attr != null && dict.ContainsKey(attr.Name)) {
                    // Only string members are set. Members of other types keep their defaults even
                    // when a key matches.
                    if (f.FieldType ==  typeof(string)) {
                        f.SetValue(obj, dict[attr.Name]);
                    }
                }
            }
            foreach (var p in t.DeclaredProperties) {
                FormParamAttribute attr = p.GetCustomAttribute<FormParamAttribute>();
                if (attr != null && dict.ContainsKey(attr.Name)) {
                    if (p.PropertyType ==  typeof(string)) {
                        p.SetValue(obj, dict[attr.Name]);
                    }
                }
            }
            return obj;
        }
    }
}
