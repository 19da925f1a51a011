/*
 * General-purpose extension methods for bytes, dates, dictionaries, sequences and strings. The two
 * QueryString builders and ParseQueryString share the URLEncoded and URLDecode helpers, which
 * default to AdditionalEncodings.SJIS, so text built by one is read back by the other under the
 * same encoding. SeparateToFitsInWidth gets a text measurer from the Xamarin.Forms
 * DependencyService and splits a string into the part that fits a width and the overflow.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Web;
using Xamarin.Forms;

namespace LordeLor
{
    public static class ByteArrayExtensions
    {
        /// <summary>
        /// BitConverter yields "0A-FF"; removing the dashes gives "0AFF", two uppercase digits per
        /// byte. An empty array gives "".
        /// </summary>
        public static string ToHexString(this byte[] instance) => BitConverter.ToString(instance).Replace("-", "");
    }

    public static class DateTimeExtensions
    {
        /// <summary>
        /// Both ends are inclusive, so a value equal to from or to counts. If from is later than
        /// to, no value qualifies.
        /// </summary>
        public static bool IsBetween(this DateTime instance, DateTime from, DateTime to) => from <= instance && instance <= to;
    }

    public static class IDictionaryExtensions
    {
        /// <summary>
        /// A missing key returns defaultValue instead of throwing as the indexer would.
        /// </summary>
        public static V GetValueOrDefault<K, V>(this IDictionary<K, V> instance, K key, V defaultValue = default) =>
            instance.TryGetValue(key, out var result) ? result : defaultValue;

    }

    public static class StringDictionaryExtensions
    {
        public static string QueryString(this IDictionary<string, string> queries)
        {
            // A null dictionary gives an empty string, and an empty dictionary also gives ""
            // through Join.
            if (queries is null) return string.Empty;

            // A null or empty value still emits its key with a bare "=", e.g. {a:"1", b:""} gives
            // "a=1&b=". Pair order follows the dictionary's enumeration.
            return string.Join("&", queries.Select((pair) =>
                string.IsNullOrEmpty(pair.Value) ?
                    $"{pair.Key.URLEncoded()}=" :
                    $"{pair.Key.URLEncoded()}={pair.Value.URLEncoded()}"
            ));
        }
    }
    
    public static class IEnumerableExtensions
    {
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> instance) => new ObservableCollection<T>(instance);

        /// <summary>
        /// Count and Take each enumerate the source, so a lazy sequence is evaluated again.
        /// Example: [1,2,3] gives [1,2]; an empty source is returned as is.
        /// </summary>
        public static IEnumerable<T> DropLast<T>(this IEnumerable<T> instance) => (instance.Count() == 0) ? instance : instance.Take(instance.Count() - 1);

        /// <summary>
        /// Runs the action eagerly on each element in order. GatherElementsWhere uses it to collect
        /// child results.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> instance, Action<T> action)
        {
            foreach (var element in instance)
            {
                action(element);
            }
        }

        public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T> instance) => instance.Where((x) => x != null);

        /// <summary>
        /// Each element is paired with its zero-based position before filtering, so indexes refer
        /// to the source: [a, null, b] with x != null gives 0 and 2.
        /// </summary>
        public static IEnumerable<int> IndexesWhere<T>(this IEnumerable<T> instance, Func<T, bool> predicate) =>
            instance.Select((x, index) => new { Index = index, Result = predicate(x) })
                    .Where((y) => y.Result)
                    .Select((y) => y.Index);
    }

    public static class IEnumerableStringExtensions
    {
        /// <summary>
        /// Aggregate throws on an empty sequence, hence the Count check returning "". ["ab","c"]
        /// gives "abc".
        /// </summary>
        public static string JoinedString(this IEnumerable<string> instance) => instance.Count() == 0 ?
            "" : 
            instance.Aggregate((str, next) => str + next);
    }

    public static class IEnumerableKeyValueExtensions
    {
        /// <summary>
        /// Keeps tuple order and repeated names, which a dictionary cannot: [("a","1"),("a","2")]
        /// gives "a=1&amp;a=2".
        /// </summary>
        public static string QueryString(this IEnumerable<(string, string)> queries)
        {
            if (queries is null) return string.Empty;

            return string.Join("&", queries.Select((pair) =>
                string.IsNullOrEmpty(pair.Item2) ?
                    $"{pair.Item1.URLEncoded()}=" :
                    $"{pair.Item1.URLEncoded()}={pair.Item2.URLEncoded()}"
            ));
        }
    }

    public static class StringExtensions
    {
        public static string DropLast(this string instance) => new string(instance.DropLast<char>().ToArray());

        /// <summary>
        /// The single-argument overloads use AdditionalEncodings.SJIS; pass an Encoding to use
        /// another.
        /// </summary>
        public static string URLEncoded(this string instance) => instance.URLEncoded(AdditionalEncodings.SJIS);
        public static string URLEncoded(this string instance, Encoding encoding) => HttpUtility.UrlEncode(instance, encoding);

        public static string URLDecode(this string instance) => instance.URLDecode(AdditionalEncodings.SJIS);
        public static string URLDecode(this string instance, Encoding encoding) => HttpUtility.UrlDecode(instance, encoding);

        public static List<(string, string)> ParseQueryString(this string instance)
        {
            var result = new List<(string, string)>();
            if (!String.IsNullOrEmpty(instance))
            {
                // Leading '?' characters are removed and empty tokens from "&&" or a trailing "&"
                // are skipped. Example: "?a=1&b&c=x=y" gives (a,"1"), (b,""), (c,"x=y"). Null or
                // empty input returns an empty list.
                result = instance.TrimStart('?')
                                 .Split('&')
                                 .Where((token) => !String.IsNullOrEmpty(token))
                                 .Select(token =>
                                 {
                                     // Splitting at the first '=' only lets a value contain
                                     // further '=' characters.
                                     var index = token.IndexOf('=');
                                     if (index != -1)
                                     {
                                         var name = URLDecode(token.Substring(0, index));
                                         var value = URLDecode(token.Substring(index + 1));
                                         return (name, value);
                                     }
                                     else
                                     {
                                         var name = URLDecode(token);
                                         var value = String.Empty;
                                         return (name, value);
                                     }
                                 })
                                 .ToList();
            }

            return result;
        }

        public static (string, string) SeparateToFitsInWidth(this string instance, double width, double fontSize)
        {
            var measurer = DependencyService.Get<IStringWidthCalculator>();

            var strWidth = measurer.CalculateStringWidth(instance, fontSize);
            // A string that already fits returns an empty overflow.
            if (strWidth <= width)
            {
                // Good
                return (instance, "");
            }
            else
            {
                // Too Long
                var str = instance;
                var removedStr = "";
                // Each pass remeasures, then moves one character from the end to the front of
                // removedStr, keeping the overflow in its original order. Example: "abcd" where
                // only "ab" fits gives "abc"/"d", then "ab"/"cd".
                while (true)
                {
                    var currentStrWidth = measurer.CalculateStringWidth(str, fontSize);
                    if (currentStrWidth <= width)
                    {
                        break;
                    }
                    else
                    {
                        removedStr = str.Last().ToString() + removedStr;
                        str = str.DropLast();
                    }
                }
                return (str, removedStr);
            }
        }
    }
}
