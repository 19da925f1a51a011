// Stand-in for the Android host: the link and camera members that two of the app's screens call. SplashActivity reads
// the query of the link it was opened with; the student-pass camera screen drives Camera2. As in Misc/Device.cs,
// this phone has one camera ("0"): it opens and configures its sessions on the main looper, and a still capture
// puts one frame, a blank grey JPEG at the image reader's size, into the reader it targets. Any other id fails as on Android.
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
		/// <summary>The image reader that takes what the camera writes here (null for a preview).</summary>
		internal Android.Media.ImageReader Reader { get; init; }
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
		public string [] GetCameraIdList () => new [] { "0" };

		public void OpenCamera (string cameraId, CameraDevice.StateCallback callback, Android.OS.Handler handler)
		{
			if (cameraId != "0")
				throw new Java.Lang.IllegalArgumentException ("Camera id not found: " + cameraId);
			Android.OS.Looper.MainLooper.Enqueue (() => callback.OnOpened (new PhoneCamera ()));
		}

		/// <summary>The phone's back camera.</summary>
		sealed class PhoneCamera : CameraDevice
		{
			public override CaptureRequest.Builder CreateCaptureRequest (CameraTemplate templateType) => new CaptureRequest.Builder ();
			public override void CreateCaptureSession (IList<Android.Views.Surface> outputs, CameraCaptureSession.StateCallback callback, Android.OS.Handler handler)
				=> Android.OS.Looper.MainLooper.Enqueue (() => callback.OnConfigured (new Session ()));
			public override void Close () { }
		}

		sealed class Session : CameraCaptureSession
		{
			int sequence;
			public override int SetRepeatingRequest (CaptureRequest request, CaptureCallback listener, Android.OS.Handler handler) => ++sequence;
			public override void StopRepeating () { }
			public override void Close () { }

			/// <summary>One frame into each image reader the request targets, then the capture is complete.</summary>
			public override int Capture (CaptureRequest request, CaptureCallback listener, Android.OS.Handler handler)
			{
				Android.OS.Looper.MainLooper.Enqueue (() => {
					foreach (var target in request.Targets)
						target.Reader?.Take ();
					listener?.OnCaptureCompleted (this, request, new TotalCaptureResult ());
				});
				return ++sequence;
			}
		}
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
		internal List<Android.Views.Surface> Targets { get; private init; }

		[Register ("android/hardware/camera2/CaptureRequest$Builder", DoNotGenerateAcw = true)]
		public sealed partial class Builder : Java.Lang.Object
		{
			readonly List<Android.Views.Surface> targets = new List<Android.Views.Surface> ();
			public void AddTarget (Android.Views.Surface outputTarget) => targets.Add (outputTarget);
			public CaptureRequest Build () => new CaptureRequest { Targets = targets.ToList () };
		}
	}
}

namespace Android.Media
{
	public partial class ImageReader
	{
		IOnImageAvailableListener listener;
		int width, height;
		Image latest;

		public static ImageReader NewInstance (int width, int height, Android.Graphics.ImageFormatType format, int maxImages) => new ImageReader { width = width, height = height };

		public Android.Views.Surface Surface => surface ??= new Android.Views.Surface (null) { Reader = this };
		Android.Views.Surface surface;

		public void SetOnImageAvailableListener (IOnImageAvailableListener listener, Android.OS.Handler handler) => this.listener = listener;

		/// <summary>The newest frame the camera wrote, or null; each is acquired once.</summary>
		public Image AcquireLatestImage ()
		{
			var image = latest;
			latest = null;
			return image;
		}

		public void Close () => listener = null;

		/// <summary>A frame from the camera: a blank grey picture at the reader's size; the listener hears of it.</summary>
		internal void Take ()
		{
			latest = new JpegImage (GreyJpeg (width, height));
			listener?.OnImageAvailable (this);
		}

		/// <summary>
		/// A baseline JPEG of one grey component: every 8x8 block has DC difference 0 and no AC terms, so with one-symbol
		/// Huffman tables (each code '0') a block takes two bits.
		/// </summary>
		static byte [] GreyJpeg (int width, int height)
		{
			var blocks = (width + 7) / 8 * ((height + 7) / 8);
			var jpeg = new List<byte> { 0xFF, 0xD8, 0xFF, 0xDB, 0, 67, 0 };
			jpeg.AddRange (Enumerable.Repeat ((byte) 1, 64));
			jpeg.AddRange (new byte [] { 0xFF, 0xC0, 0, 11, 8, (byte) (height >> 8), (byte) height, (byte) (width >> 8), (byte) width, 1, 1, 0x11, 0 });
			jpeg.AddRange (new byte [] { 0xFF, 0xC4, 0, 38 });
			foreach (var table in new byte [] { 0x00, 0x10 })
				jpeg.AddRange (new byte [] { table, 1 }.Concat (new byte [15]).Append ((byte) 0));
			jpeg.AddRange (new byte [] { 0xFF, 0xDA, 0, 8, 1, 1, 0, 0, 63, 0 });
			jpeg.AddRange (new byte [blocks * 2 / 8]);
			if (blocks * 2 % 8 != 0)
				jpeg.Add ((byte) (0xFF >> (blocks * 2 % 8)));
			jpeg.AddRange (new byte [] { 0xFF, 0xD9 });
			return jpeg.ToArray ();
		}

		sealed class JpegImage : Image
		{
			readonly byte [] bytes;
			public JpegImage (byte [] bytes) => this.bytes = bytes;
			public override Plane [] GetPlanes () => new Plane [] { new JpegPlane (bytes) };
		}

		sealed class JpegPlane : Image.Plane
		{
			public JpegPlane (byte [] bytes) => Buffer = new Java.Nio.ByteBuffer (bytes);
			public override Java.Nio.ByteBuffer Buffer { get; }
		}
	}
}
