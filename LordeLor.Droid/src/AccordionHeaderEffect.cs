/*
 * Android effect that restyles the button it is attached to, putting its text at the start edge,
 * vertically centred, and turning off all-caps so the text keeps its own letter case.
 */
using Android.Widget;
using Android.Views;

using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ResolutionGroupName("LordeLor")]
[assembly: Xamarin.Forms.ExportEffect(typeof(LordeLor.Droid.AccordionHeaderEffect), "AccordionHeaderEffect")]
namespace LordeLor.Droid {
  public class AccordionHeaderEffect : PlatformEffect {
    protected override void OnAttached() {
      var button = Control as Button;
      button.Gravity = GravityFlags.Start | GravityFlags.CenterVertical;
      button.SetAllCaps(false);
    }
    protected override void OnDetached() { }
  }
}
