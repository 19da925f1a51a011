/*
 * Runnable that copies the bytes of one captured Image into a file and then closes the image; the
 * constructor rejects null arguments.
 */
using System;
using System.IO;
using Android.Media;
using Java.IO;
using Java.Lang;
using Java.Nio;

namespace NorsaRa.Cameras
{
    public class ImageSaver : Java.Lang.Object, IRunnable
    {
        private readonly Image _image;
        private readonly Java.IO.File _file;

        public ImageSaver(Image image, Java.IO.File file)
        {
            _image = image ?? throw new ArgumentNullException(nameof(image));
            _file = file ?? throw new ArgumentNullException(nameof(file));
        }

        public void Run()
        {
            // Only the first plane is copied. Remaining gives the byte count between position and
            // limit, which Get then drains.
            var buffer = _image.GetPlanes()[0].Buffer;
            var bytes = new byte[buffer.Remaining()];
            buffer.Get(bytes);
            using (var output = new FileOutputStream(_file))
            {
                try
                {
                    output.Write(bytes);
                }
                catch (Java.IO.IOException exception)
                {
                    exception.PrintStackTrace();
                }
                finally
                {
                    // Closing in finally returns the image to its reader even if the write throws;
                    // an IOException is printed and swallowed.
                    _image.Close();
                }
            }
        }
    }
}
