/*
 * Signals only that a still capture has finished: the completed override raises a bare event and
 * discards the session, request and result.
 */
using Android.Hardware.Camera2;

namespace NorsaRa.Cameras
{
    using System;

    public class CameraCaptureStillPictureSessionCallback : CameraCaptureSession.CaptureCallback
    {
        public event EventHandler OnCameraCaptureCompleted;

        public override void OnCaptureCompleted(CameraCaptureSession session, CaptureRequest request, TotalCaptureResult result)
        {
            OnCameraCaptureCompleted?.Invoke(this, EventArgs.Empty);
        }
    }
}
