/*
 * Event payload carrying the capture session whose configuration succeeded or failed; its property
 * is publicly settable.
 */
using System;
using Android.Hardware.Camera2;

namespace NorsaRa.Cameras
{
    public class CameraStateChangedEventArgs : EventArgs
    {
        public CameraStateChangedEventArgs(CameraCaptureSession session)
        {
            CameraCaptureSession = session;
        }

        public CameraCaptureSession CameraCaptureSession
        {
            get; set;
        }
    }
}
