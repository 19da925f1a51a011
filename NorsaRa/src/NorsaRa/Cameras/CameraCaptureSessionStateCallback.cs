/*
 * Turns capture-session configuration outcomes into .NET events. It raises OnConfigure on success
 * and OnConfigureFail on failure, both carrying the affected session, and ignores the callback
 * when nobody subscribes.
 */
using Android.Hardware.Camera2;

namespace NorsaRa.Cameras
{
    using System;

    public class CameraCaptureSessionStateCallback : CameraCaptureSession.StateCallback
    {
        public event EventHandler<CameraStateChangedEventArgs> OnConfigure;

        public event EventHandler<CameraStateChangedEventArgs> OnConfigureFail;

        public override void OnConfigured(CameraCaptureSession session)
        {
            OnConfigure?.Invoke(this, new CameraStateChangedEventArgs(session));
        }

        public override void OnConfigureFailed(CameraCaptureSession session)
        {
            OnConfigureFail?.Invoke(this, new CameraStateChangedEventArgs(session));
        }
    }
}
