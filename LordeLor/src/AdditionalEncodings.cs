/*
 * Returns the code page 932 (Shift_JIS) encoding, registering the code-pages provider when the
 * runtime's built-in lookup rejects that number and then asking again.
 */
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
                    encoding = Encoding.GetEncoding(932);
                }
                catch (System.Exception e) when (e is System.ArgumentException || e is System.NotSupportedException)
                {
                    // Registration is process-wide, so later GetEncoding calls for this code page
                    // succeed on the first try.
                    Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                    encoding = Encoding.GetEncoding(932);
                }
                return encoding;
            }
        }
    }
}
