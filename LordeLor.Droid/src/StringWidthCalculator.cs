/*
 * Measures how wide a string draws at a given dp font size and returns that width in dp.
 */
using Android.Widget;
using Android.Content.Res;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Graphics;
using Android.Runtime;

namespace LordeLor.Droid {
  public class StringWidthCalculator : IStringWidthCalculator {
    public double CalculateStringWidth(string str, double fontSize) {
      var textView = new TextView(Android.App.Application.Context);
      textView.SetTextSize(ComplexUnitType.Dip, (float)fontSize);
      float width = textView.Paint.MeasureText(str);
      // MeasureText gives pixels, and dividing by density converts back: 300 px at density 2.0 is
      // 150 dp.
      return width / Resources.System.DisplayMetrics.Density;
    }
  }
}
