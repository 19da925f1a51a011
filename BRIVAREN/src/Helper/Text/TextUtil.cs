using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;

namespace BRIVAREN.Helper.Text
{
    /// <summary>
    /// Text helpers for the server's replies and forms. Enum values travel as their number in
    /// text, e.g. "2"; query strings are percent-encoded in Shift-JIS.
    /// </summary>
    public static class TextUtil
    {
        public static Encoding SJIS => LanneTia.StringExtensions.SJIS;

        public static string FromUTF8(byte[] data)
        {
            return Encoding.UTF8.GetString(data);
        }

        public static string FromSJIS(byte[] data)
        {
            return SJIS.GetString(data);
        }

        /// <summary>
        /// The member whose number is the text, or null when the text is no number of a member.
        /// </summary>
        public static T? EnumOrNull<T>(string text) where T : struct
        {
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) &&
                Enum.IsDefined(typeof(T), value))
            {
                return (T)Enum.ToObject(typeof(T), value);
            }
            return null;
        }

        public static T EnumOrDefault<T>(string text, T defaultValue) where T : struct
        {
            return EnumOrNull<T>(text) ?? defaultValue;
        }

        public static int IntegerOrDefault(string text, int defaultValue)
        {
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : defaultValue;
        }

        /// <summary>
        /// "20240131" gives 2024-01-31; anything else gives null.
        /// </summary>
        public static System.DateTime? FromYYYYMMDD(string text)
        {
            if (System.DateTime.TryParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
            {
                return date;
            }
            return null;
        }

        /// <summary>
        /// "?a=1&amp;b=%82%a0" gives {a:"1", b:"あ"}; a leading "?" is skipped.
        /// </summary>
        public static Dictionary<string, string> ParseQueryString(string queryString)
        {
            var dict = new Dictionary<string, string>();
            foreach (var pair in (queryString ?? "").TrimStart('?').Split('&').Where(x => x.Length > 0))
            {
                var index = pair.IndexOf('=');
                var key = index < 0 ? pair : pair.Substring(0, index);
                var value = index < 0 ? "" : pair.Substring(index + 1);
                dict[HttpUtility.UrlDecode(key, SJIS)] = HttpUtility.UrlDecode(value, SJIS);
            }
            return dict;
        }

        /// <summary>
        /// The inverse of ParseQueryString, without "?"; null gives "".
        /// </summary>
        public static string QueryString(Dictionary<string, string> queries)
        {
            if (queries == null) return "";
            return string.Join("&", queries.Select(x => HttpUtility.UrlEncode(x.Key, SJIS) + "=" + HttpUtility.UrlEncode(x.Value ?? "", SJIS)));
        }
    }

    /// <summary>
    /// TextUtil's parsers in extension form: "3".EnumOrDefault(Condition.none).
    /// </summary>
    public static class TextUtilExtensions
    {
        public static T? EnumOrNull<T>(this string text) where T : struct => TextUtil.EnumOrNull<T>(text);

        public static T EnumOrDefault<T>(this string text, T defaultValue) where T : struct => TextUtil.EnumOrDefault(text, defaultValue);

        public static int IntegerOrDefault(this string text, int defaultValue) => TextUtil.IntegerOrDefault(text, defaultValue);
    }
}
