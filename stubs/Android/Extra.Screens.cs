// Stand-in for the Android host: the link and camera members that two of the app's screens call. SplashActivity reads
// the query of the link it was opened with; the student-pass camera screen drives Camera2. As in Misc/Device.cs,
// this phone has no camera: the camera service lists none, and opening one fails as Android does for an unknown id.
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Android.Net
{
	public partial class Uri
	{
		/// <summary>The decoded query, without the '?'; null when there is none.</summary>
		public string Query => Parsed?.Query is { Length: > 1 } q ? System.Uri.UnescapeDataString (q.Substring (1)) : null;
	}
}

namespace Android.Content
{
	public abstract partial class Context
	{
		public const string CameraService = "camera";

		[ModuleInitializer]
		internal static void RegisterCameraService ()
		{
			lock (services)
				services [CameraService] = new Android.Hardware.Camera2.CameraManager ();
		}
	}
}

namespace Android.Graphics
{
	public enum ImageFormatType { Jpeg = 256 }

	[Register ("android/graphics/SurfaceTexture", DoNotGenerateAcw = true)]
	public partial class SurfaceTexture : Java.Lang.Object { }
}

namespace Android.Views
{
	[Register ("android/view/Surface", DoNotGenerateAcw = true)]
	public partial class Surface : Java.Lang.Object
	{
		public Surface (Android.Graphics.SurfaceTexture surfaceTexture) { }
	}

	public partial class TextureView
	{
		public Android.Graphics.SurfaceTexture SurfaceTexture { get; } = new Android.Graphics.SurfaceTexture ();
	}
}

namespace Android.Hardware.Camera2
{
	public enum CameraTemplate { Preview = 1, StillCapture = 2 }

	[Register ("android/hardware/camera2/CameraManager", DoNotGenerateAcw = true)]
	public sealed partial class CameraManager : Java.Lang.Object
	{
		public string [] GetCameraIdList () => System.Array.Empty<string> ();

		public void OpenCamera (string cameraId, CameraDevice.StateCallback callback, Android.OS.Handler handler)
			=> throw new Java.Lang.IllegalArgumentException ("Camera id not found: " + cameraId);
	}

	public abstract partial class CameraDevice
	{
		public abstract CaptureRequest.Builder CreateCaptureRequest (CameraTemplate templateType);
		public abstract void CreateCaptureSession (IList<Android.Views.Surface> outputs, CameraCaptureSession.StateCallback callback, Android.OS.Handler handler);
		public abstract void Close ();
	}

	public abstract partial class CameraCaptureSession
	{
		public abstract int SetRepeatingRequest (CaptureRequest request, CaptureCallback listener, Android.OS.Handler handler);
		public abstract void StopRepeating ();
		public abstract int Capture (CaptureRequest request, CaptureCallback listener, Android.OS.Handler handler);
		public abstract void Close ();
	}

	public sealed partial class CaptureRequest
	{
		[Register ("android/hardware/camera2/CaptureRequest$Builder", DoNotGenerateAcw = true)]
		public sealed partial class Builder : Java.Lang.Object
		{
			public List<Android.Views.Surface> Targets { get; } = new List<Android.Views.Surface> ();
			public void AddTarget (Android.Views.Surface outputTarget) => Targets.Add (outputTarget);
			public CaptureRequest Build () => new CaptureRequest ();
		}
	}
}

namespace Android.Media
{
	public partial class ImageReader
	{
		IOnImageAvailableListener listener;

		public static ImageReader NewInstance (int width, int height, Android.Graphics.ImageFormatType format, int maxImages) => new ImageReader ();

		public Android.Views.Surface Surface { get; } = new Android.Views.Surface (null);

		public void SetOnImageAvailableListener (IOnImageAvailableListener listener, Android.OS.Handler handler) => this.listener = listener;

		/// <summary>No camera writes here, so there is never an image.</summary>
		public Image AcquireLatestImage () => null;

		public void Close () => listener = null;
	}
}
