using System;
using System.Text;
using System.Web;

namespace LanneTia
{
    public static class StringExtensions
    {
        public static Encoding SJIS
        {
            get
            {
                try
                {
                    // Code page 932 is Shift-JIS. On .NET Core-style runtimes it is not built in,
                    // so the first lookup throws NotSupportedException.
                    return Encoding.GetEncoding(932);
                }
                catch (Exception e) when (e is ArgumentException || e is NotSupportedException)
                {
                    // Registering the code-pages provider makes code page 932 available for the
                    // rest of the process, so the retry succeeds and later calls skip the catch.
                    Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                    return Encoding.GetEncoding(932);
                }
            }
        }

        /// <summary>
        /// Turns hiragana (ぁ to ゖ, and ゝ ゞ) into the katakana of the same sound; other
        /// characters stay. A null string stays null.
        /// </summary>
        public static string HiraganaToKatakana(this string instance) =>
            instance == null ? null : new string(instance.Select(c => (c >= 'ぁ' && c <= 'ゖ') || c == 'ゝ' || c == 'ゞ' ? (char)(c + 0x60) : c).ToArray());

        /// <summary>
        /// Query values are percent-encoded as Shift-JIS bytes, not UTF-8, so the server can decode
        /// them in its own charset.
        /// </summary>
        public static string URLEncoded(this string instance)
        {
            return HttpUtility.UrlEncode(instance, SJIS);
        }

        public static string URLEncoded(this string instance, Encoding encoding)
        {
            return HttpUtility.UrlEncode(instance, encoding);
        }
    }
}
