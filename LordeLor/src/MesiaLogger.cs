#if ANDROID
using Android.Util;
#endif

namespace LordeLor
{
    public static class MesiaLogger
    {
        const string Tag = "LordeLor";

        public static void Verbose(string msg)
        {
#if DEBUG && ANDROID
            Log.Verbose(Tag, msg);
#endif
        }

        public static void Debug(string msg)
        {
#if DEBUG && ANDROID
            Log.Debug(Tag, msg);
#endif
        }

        public static void Info(string msg)
        {
#if ANDROID
            Log.Info(Tag, msg);
#endif
        }

        public static void Warn(string msg)
        {
#if ANDROID
            Log.Warn(Tag, msg);
#endif
        }

        public static void Error(string msg)
        {
#if ANDROID
            Log.Error(Tag, msg);
#endif
        }
    }
}
