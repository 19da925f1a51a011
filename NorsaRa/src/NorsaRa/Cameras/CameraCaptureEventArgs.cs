/*
 * Carries the session, request and result of one Camera2 capture callback so they can be raised
 * together as a .NET event. The setters are private, so all three values are fixed when the object
 * is built.
 */
using System;
using Android.Hardware.Camera2;

namespace NorsaRa.Cameras
{
    public class CameraCaptureEventArgs : EventArgs
    {
        public CameraCaptureEventArgs(CameraCaptureSession session, CaptureRequest request, CaptureResult result)
        {
            CameraCaptureSession = session;
            CaptureRequest = request;
            CaptureResult = result;
        }

        public CameraCaptureSession CameraCaptureSession
        {
            get;
            private set;
        }

        public CaptureRequest CaptureRequest
        {
            get;
            private set;
        }

        public CaptureResult CaptureResult
        {
            get;
            private set;
        }
    }
}
