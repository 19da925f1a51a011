/*
 * Event payload for device state changes: the camera device, plus an error code that is null for
 * open and disconnect and set only for errors.
 */
using System;
using Android.Hardware.Camera2;

namespace NorsaRa.Cameras
{
    public class CameraDeviceStateChangedEventArgs : EventArgs
    {
        public CameraDeviceStateChangedEventArgs(CameraDevice cameraDevice, CameraError? cameraError)
        {
            CameraDevice = cameraDevice;
            CameraError = cameraError;
        }

        public CameraDevice CameraDevice
        {
            get; set;
        }

        public CameraError? CameraError
        {
            get; set;
        }
    }
}
