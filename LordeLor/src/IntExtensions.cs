/*
 * Converts dp to pixels by multiplying by the system density and rounding: for example, 10 dp at
 * density 2.625 gives 26.
 */
namespace LordeLor
{
    public static class IntExtensions
    {
        public static int DpToPx(this int dp)
        {
            var density = Android.Content.Res.Resources.System.DisplayMetrics.Density;
            return (int)Math.Round(dp * density);
        }
    }
}
