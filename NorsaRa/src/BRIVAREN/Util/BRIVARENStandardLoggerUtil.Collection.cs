namespace BRIVAREN.Util;

public partial class BRIVARENStandardLoggerUtil
{
    /// <summary>
    /// The Android log cuts an entry at about 4000 characters, so a message is written one line at
    /// a time, and a longer line in pieces of that size.
    /// </summary>
    const int MaxLogLineLength = 4000;

    static void collectionLogger(string tag, string msg, Action<string> writeLine)
    {
        foreach (var line in (msg ?? string.Empty).Split('\n'))
        {
            var text = line.TrimEnd('\r');
            for (int start = 0; start == 0 || start < text.Length; start += MaxLogLineLength)
            {
                writeLine(text.Substring(start, Math.Min(MaxLogLineLength, text.Length - start)));
            }
        }
    }
}
