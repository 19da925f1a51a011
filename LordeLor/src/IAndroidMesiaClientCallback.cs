/*
 * Extends the shared client callback contract with one Android-specific member taking a Context.
 */
using Android.Content;

namespace LordeLor
{
    public interface IAndroidMesiaClientCallback : IMesiaClientCallbackCommon
    {
        void CreateMesiaActivity(Context context);
    }
}
