/*
 * Adapts the CAFIS logger interface to the app's logging: each of its five levels passes the tag
 * and message unchanged to the matching BRIVARENStandardLoggerUtil method.
 */
using BRIVAREN.Util;
using AlnoTec.Logger;

public class CafisLogger : ICafisLogger
{
    public void Debug(string tag, string msg)
    {
        BRIVARENStandardLoggerUtil.Debug(tag, msg);
    }

    public void Error(string tag, string msg)
    {
        BRIVARENStandardLoggerUtil.Error(tag, msg);
    }

    public void Info(string tag, string msg)
    {
        BRIVARENStandardLoggerUtil.Info(tag, msg);
    }

    public void Verbose(string tag, string msg)
    {
        BRIVARENStandardLoggerUtil.Verbose(tag, msg);
    }

    public void Warn(string tag, string msg)
    {
        BRIVARENStandardLoggerUtil.Warn(tag, msg);
    }
}
