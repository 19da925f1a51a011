/*
 * Re-raises camera device open, disconnect and error callbacks as .NET events that carry the
 * device in CameraDeviceStateChangedEventArgs.
 */
using Android.Hardware.Camera2;

namespace NorsaRa.Cameras
{
    using System;

    public class CameraDeviceStateCallback : CameraDevice.StateCallback
    {
        public event EventHandler<CameraDeviceStateChangedEventArgs> OnCameraDisconnect;

        public event EventHandler<CameraDeviceStateChangedEventArgs> OnCameraError;

        public event EventHandler<CameraDeviceStateChangedEventArgs> OnCameraOpen;

        public override void OnDisconnected(CameraDevice camera)
        {
            // Disconnect and open pass a null error code, so a handler can tell an error event
            // apart by CameraError having a value.
            OnCameraDisconnect?.Invoke(this, new CameraDeviceStateChangedEventArgs(camera, null));
        }

        public override void OnError(CameraDevice camera, [Android.Runtime.GeneratedEnum] CameraError error)
        {
            // The platform error code is forwarded unchanged.
            OnCameraError?.Invoke(this, new CameraDeviceStateChangedEventArgs(camera, error));
        }

        public override void OnOpened(CameraDevice camera)
        {
            OnCameraOpen?.Invoke(this, new CameraDeviceStateChangedEventArgs(camera, null));
        }
    }
}
