/*
 * Event payload that hands subscribers the ImageReader that has a new image ready.
 */
using System;
using Android.Media;

namespace NorsaRa.Cameras
{
    public class ImageAvailableEventArgs : EventArgs
    {
        public ImageAvailableEventArgs(ImageReader reader)
        {
            ImageReader = reader;
        }

        public ImageReader ImageReader
        {
            get;
            set;
        }
    }
}
