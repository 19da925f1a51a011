/*
 * Static logging facade that resolves one IPASMOStandardLogger from the DI container on first use
 * and caches it for every later call. Each level method hands the tag and message to
 * collectionLogger, together with a callback that writes the string it receives at that level
 * through the cached logger.
 */
using BRIVAREN.Dependency;
using BRIVAREN.Interfaces;

namespace BRIVAREN.Util;

public partial class BRIVARENStandardLoggerUtil
{

    static IPASMOStandardLogger Logger_;

    /// <summary>
    /// Resolved on the first call and reused afterwards, so the container must be set up before
    /// anything is logged.
    /// </summary>
    static IPASMOStandardLogger GetBRIVARENStandardLogger()
    {
        if (Logger_ == null)
        {
            Logger_ = BRIVARENStandardDIContainer.Container.GetInstance<IPASMOStandardLogger>();
        }
        return Logger_;
    }

    public static void Verbose(string tag, string msg) {
        IPASMOStandardLogger logger = GetBRIVARENStandardLogger();
        collectionLogger(tag, msg, (line) => logger.Verbose(tag, line));
    }
    public static void Debug(string tag, string msg)
    {
        IPASMOStandardLogger logger = GetBRIVARENStandardLogger();
        collectionLogger(tag, msg, (line) => logger.Debug(tag, line));
    }
    public static void Info(string tag, string msg)
    {
        IPASMOStandardLogger logger = GetBRIVARENStandardLogger();
        collectionLogger(tag, msg, (line) => logger.Info(tag, line));
    }
    public static void Warn(string tag, string msg)
    {
        IPASMOStandardLogger logger = GetBRIVARENStandardLogger();
        collectionLogger(tag, msg, (line) => logger.Warn(tag, line));

    }
    public static void Error(string tag, string msg)
    {
        IPASMOStandardLogger logger = GetBRIVARENStandardLogger();
        collectionLogger(tag, msg, (line) => logger.Error(tag, line));
    }
}
