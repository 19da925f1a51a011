/*
 * Renders a MesiaButton in its own letter case, with an optional image to the left of the text.
 * The image is loaded the same way as in MesiaAnchorRenderer: from a drawable resource for local
 * sources, or downloaded on a worker thread for remote ones. It is reloaded whenever ImageSource
 * changes.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using LanneTia.Controls;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(LordeLor.MesiaButton), typeof(LordeLor.Droid.MesiaButtonRenderer))]
namespace LordeLor.Droid {
  public class MesiaButtonRenderer : ButtonRenderer {

    public MesiaButtonRenderer(Context context) : base(context) { }

    protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e) {
      base.OnElementChanged(e);

      if (Control != null) {
        var button = Control;
        button.SetAllCaps(false);
        button.CompoundDrawablePadding = 8;
        LoadImage();
      }
    }

    protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) {
      base.OnElementPropertyChanged(sender, e);
      if (e.PropertyName == MesiaButton.ImageSourceProperty.PropertyName) {
        LoadImage();
      }
    }

    private async void LoadImage() {
      if (Element == null) return;
      if (Control == null) return;

      var button = Control;
      var mesiaButton = Element as MesiaButton;

      Android.Graphics.Drawables.Drawable imageDrawable = null;
      try {
        switch (mesiaButton.ImageSource) {
          case LocalMesiaImageSource localImageSource:
            imageDrawable = localImageSource.LoadImageDrawable(Context);
            break;
          case RemoteMesiaImageSource remoteImageSource:
            var context = Context;
            // Copies the context into a local first, so the worker uses the value read on the UI
            // thread.
            imageDrawable = await Task.Run(() => remoteImageSource.LoadImageDrawable(context));
            // Discards the result if the renderer lost its control, now shows another element, or
            // a newer ImageSource replaced this one during the download.
            if (Control == null || !ReferenceEquals(Element, mesiaButton) || !ReferenceEquals(mesiaButton.ImageSource, remoteImageSource)) return;
            break;
        }
      } catch (Exception) {
        // 画像の取得に失敗してもExceptionを吐かせない
      }
      // A failed download can also end after the renderer was disposed.
      if (Element == null) return;
      // Only the left slot is filled, so any right-hand drawable is cleared; a null image clears
      // the left slot as well.
      button.SetCompoundDrawablesWithIntrinsicBounds(imageDrawable, null, null, null);
    }
  }
}
