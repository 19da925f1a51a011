/*
 * Logging contract with five severity levels, each taking a tag and a message string.
 */
namespace AlnoTec.Logger
{
    public interface ICafisLogger
    {
        void Verbose(string tag, string msg);
        void Debug(string tag, string msg);
        void Info(string tag, string msg);
        void Warn(string tag, string msg);
        void Error(string tag, string msg);
    }
}
