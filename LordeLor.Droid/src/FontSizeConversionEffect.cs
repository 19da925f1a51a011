/*
 * When the effect attaches, reapplies the FontSize of a Forms Button, Label or Entry to its native
 * view in density-independent pixels; other element types are left as they are.
 */
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportEffect(typeof(LordeLor.Droid.FontSizeConversionEffect), "FontSizeConversionEffect")]
namespace LordeLor.Droid {
  public class FontSizeConversionEffect : PlatformEffect {
    protected override void OnAttached() {
      switch (Element) {
        // Dip takes the number as given in dp, so a FontSize of 14 becomes 14dp on the native
        // view, unaffected by the system font-scale setting.
        case Xamarin.Forms.Button button:
          (Control as Android.Widget.Button).SetTextSize(Android.Util.ComplexUnitType.Dip, (float)(button.FontSize));
          break;
        case Label label:
          (Control as TextView).SetTextSize(Android.Util.ComplexUnitType.Dip, (float)(label.FontSize));
          break;
        case Entry entry:
          (Control as EditText).SetTextSize(Android.Util.ComplexUnitType.Dip, (float)(entry.FontSize));
          break;
      }
    }

    protected override void OnDetached() { }
  }
}
