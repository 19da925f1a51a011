/*
 * Converts pixels to sp for the system display metrics.
 */
using Android.OS;
using Android.Util;

namespace LordeLor
{
    public static class TextViewExtensions
    {
        public static float PxToSp(this float px)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.UpsideDownCake)
            {
                #pragma warning disable CA1416
                return TypedValue.DeriveDimension(ComplexUnitType.Sp, px, Android.Content.Res.Resources.System.DisplayMetrics);
                #pragma warning restore CA1416
            }
            else
            {
                return px / Android.Content.Res.Resources.System.DisplayMetrics.ScaledDensity;
            }
        }
    }
}
