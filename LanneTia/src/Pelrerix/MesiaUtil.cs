using System;
using System.IO;
using System.Text;

namespace LanneTia.Pelrerix
{
    public static class MesiaUtil
    {
        private static Encoding SJIS
        {
            get
            {
                try
                {
                    // Code page 932 is Shift-JIS. It needs the code-pages provider registered on
                    // runtimes that do not ship it.
                    return Encoding.GetEncoding(932);
                }
                catch (Exception e) when (e is ArgumentException || e is NotSupportedException)
                {
                    Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                    return Encoding.GetEncoding(932);
                }
            }
        }

        private static string FromSJIS(byte[] sjis)
        {
            // StreamReader checks for a byte-order mark first, so bytes starting with a UTF-8 BOM
            // would be decoded as UTF-8 instead.
            using (var reader = new StreamReader(new MemoryStream(sjis), SJIS))
            {
                return reader.ReadToEnd();
            }
        }

        public static string PreProcessMesiaContents(byte[] content)
        {
            // The named entity "&nbsp;" becomes the numeric form of U+00A0. Unlike the named form,
            // a numeric reference is understood by XML parsers, which know only the five
            // predefined named entities.
            return FromSJIS(content).Replace("&nbsp;", "&#x00a0;");
        }
    }
}
