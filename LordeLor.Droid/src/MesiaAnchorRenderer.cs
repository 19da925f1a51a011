/*
 * Renders a MesiaAnchor as a left-aligned button in its own letter case, with an anchor
 * background, an optional image on the left and a chevron on the right. The image is loaded on
 * first attach and again whenever ImageSource changes. Local images come from drawable resources
 * matched by file name; remote ones are downloaded and decoded on a worker thread. The extension
 * methods at the end are also used by MesiaButtonRenderer.
 */
using Android.Content;
using Android.Support.V4.Content.Res;
using Android.Views;
using Android.Widget;
using LanneTia.Controls;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Resources = Android.Content.Res.Resources;

[assembly: Xamarin.Forms.ExportRenderer(typeof(LordeLor.MesiaAnchor), typeof(LordeLor.Droid.MesiaAnchorRenderer))]
namespace LordeLor.Droid {
  public class MesiaAnchorRenderer : ButtonRenderer {
    public MesiaAnchorRenderer(Context context) : base(context) { }
    protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e) {
      base.OnElementChanged(e);
      if (Control != null) {
        var button = Control;
        button.SetBackgroundResource(Resource.Drawable.bg_anchor);
        button.Gravity = GravityFlags.Start | GravityFlags.CenterVertical;
        button.SetAllCaps(false);
        // LoadImage replaces this with 3 once it applies the drawables.
        button.CompoundDrawablePadding = 8;
        LoadImage();
      }
    }
    protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) {
      base.OnElementPropertyChanged(sender, e);
      if (e.PropertyName == MesiaAnchor.ImageSourceProperty.PropertyName) {
        LoadImage();
      }
    }
    private async void LoadImage() {
      if (Element == null) return;
      if (Control == null) return;

      var button = Control;
      var mesiaAnchor = Element as MesiaAnchor;

      // The chevron goes on the right whenever the drawables are applied, even when no left image
      // is found or loading fails.
      Android.Graphics.Drawables.Drawable rightImageDrawable = ResourcesCompat.GetDrawable(this.Context.Resources, Resource.Drawable.baseline_chevron_right_black_24, null);
      Android.Graphics.Drawables.Drawable leftImageDrawable = null;
      try {
        switch (mesiaAnchor.ImageSource) {
          case LocalMesiaImageSource localAnchorImageSource:
            leftImageDrawable = localAnchorImageSource.LoadImageDrawable(Context);
            break;
          case RemoteMesiaImageSource remoteAnchorImageSource:
            var context = Context;
            leftImageDrawable = await Task.Run(() => remoteAnchorImageSource.LoadImageDrawable(context));
            // After the await, the renderer may have lost its control, be showing another element,
            // or have a newer ImageSource. Any of these drops this result, so an older download
            // can't overwrite a newer image.
            if (Control == null || !ReferenceEquals(Element, mesiaAnchor) || !ReferenceEquals(mesiaAnchor.ImageSource, remoteAnchorImageSource)) return;
            break;
        }
      } catch (Exception) {
        // 画像の取得に失敗してもExceptionを吐かせない
      }
      // A failed download can also end after the renderer was disposed.
      if (Element == null) return;
      button.SetCompoundDrawablesWithIntrinsicBounds(leftImageDrawable, null, rightImageDrawable, null);
      button.CompoundDrawablePadding = 3;
    }
  }
  static class MesiaImageSourceExtensions {
    public static Android.Graphics.Drawables.Drawable LoadImageDrawable(this LocalMesiaImageSource localAnchorImageSource, Context context) {
      string resourceName = Path.GetFileNameWithoutExtension(localAnchorImageSource.FileName);
      // Looks up the drawable by the file name without its extension, so "icon.png" resolves to
      // the drawable "icon". GetIdentifier returns 0 when no such drawable exists, which yields no
      // image.
      int resourceId = context.Resources.GetIdentifier(resourceName, "drawable", context.PackageName);
      if (resourceId == 0) {
        return null;
      } else {
        return ResourcesCompat.GetDrawable(context.Resources, resourceId, null);
      }
    }
    public static Android.Graphics.Drawables.Drawable LoadImageDrawable(this RemoteMesiaImageSource remoteAnchorImageSource, Context context) {
      // Blocks the calling thread until the download and decode finish.
      // Failures surface as AggregateException, which the renderers catch.
      var imageByteArray = remoteAnchorImageSource.LoadImage().Result;
      var bmp = Android.Graphics.BitmapFactory.DecodeByteArrayAsync(imageByteArray, 0, imageByteArray.Length).Result;
      return new Android.Graphics.Drawables.BitmapDrawable(context.Resources, bmp);
    }
  }
}
