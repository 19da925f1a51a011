/*
 * Bridges ImageReader's Java listener interface to a .NET event, passing the reader so subscribers
 * can acquire the new image themselves.
 */
namespace NorsaRa.Cameras
{
    using Android.Media;
    using Java.IO;
    using Java.Lang;
    using System;

    public class ImageAvailableListener : Java.Lang.Object, ImageReader.IOnImageAvailableListener
    {
        public event EventHandler<ImageAvailableEventArgs> OnImageAvailableHandler;

        public void OnImageAvailable(ImageReader reader)
        {
            OnImageAvailableHandler?.Invoke(this, new ImageAvailableEventArgs(reader));
        }
    }
}
