/*
 * Android effect that replaces the attached button's background with the flat-button drawable when
 * the effect attaches; detaching leaves that background in place.
 */
using Android.Graphics.Drawables;
using Android.Widget;
using LanneTia.Controls;
using Android.Content.Res;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportEffect(typeof(LordeLor.Droid.TextButtonEffect), "TextButtonEffect")]
namespace LordeLor.Droid {
  public class TextButtonEffect : PlatformEffect {
    protected override void OnAttached() {
      var button = Control as Button;
      button.SetBackgroundResource(Resource.Drawable.bg_flat_button);
    }
    protected override void OnDetached() { }
  }
}
