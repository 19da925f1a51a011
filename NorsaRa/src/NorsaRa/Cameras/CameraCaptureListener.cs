/*
 * Adapts Camera2's capture callback to .NET events. Each completed or partial result arrives
 * through an override and is re-raised with the session, request and result wrapped in
 * CameraCaptureEventArgs. Nothing is raised while no handler is attached.
 */
using Android.Hardware.Camera2;

namespace NorsaRa.Cameras
{
    using System;

    public class CameraCaptureListener : CameraCaptureSession.CaptureCallback
    {
        public event EventHandler<CameraCaptureEventArgs> OnCaptureComplete;

        public event EventHandler<CameraCaptureEventArgs> OnCaptureProgress;

        public override void OnCaptureCompleted(CameraCaptureSession session, CaptureRequest request, TotalCaptureResult result)
        {
            OnCaptureComplete?.Invoke(this, new CameraCaptureEventArgs(session, request, result));
        }

        public override void OnCaptureProgressed(CameraCaptureSession session, CaptureRequest request, CaptureResult partialResult)
        {
            OnCaptureProgress?.Invoke(this, new CameraCaptureEventArgs(session, request, partialResult));
        }
    }
}
