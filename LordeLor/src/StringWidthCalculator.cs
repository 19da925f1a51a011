/*
 * Measures text width in dp: it sets the font size in dip on a fresh TextView, measures the pixel
 * width with its Paint, then divides by density. For example, 210 px at density 3 returns 70.
 */
using Android.Content.Res;
using Android.Widget;
using Application = Android.App.Application;

namespace LordeLor
{
    public class StringWidthCalculator
    {
        public float CalculateStringWidth(string str, float fontSize)
        {
            var textView = new TextView(Application.Context);
            textView.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize);
            return textView.Paint!.MeasureText(str) / Resources.System!.DisplayMetrics!.Density;
        }
    }
}
