using System.Text;

namespace LordeLor
{
    public class AdditionalEncodings
    {
        public static Encoding SJIS
        {
            get
            {
                Encoding encoding;
                try
                {
                    // Shift_JIS code page. On runtimes without it built in, the code-pages
                    // provider is registered once and the lookup retried.
                    encoding = Encoding.GetEncoding(932);
                }
                catch (System.ArgumentException)
                {
                    Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                    encoding = Encoding.GetEncoding(932);
                }
                return encoding;
            }
        }
    }
}
