// Stand-in for the Android host: device features the app touches — contacts, accounts, SIM subscriptions and the
// camera. The contacts provider is empty, there are no accounts or SIMs, and there is one camera (Extra.Screens.cs).
using Android.Content;
using Android.Runtime;

namespace Android.Provider
{
	public static partial class ContactsContract
	{
		public static partial class Contacts
		{
			public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse ("content://com.android.contacts/contacts");
		}

		public static partial class Data
		{
			public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse ("content://com.android.contacts/data");
		}

		public static partial class CommonDataKinds
		{
			public static partial class Contactables
			{
				public static partial class InterfaceConsts
				{
					public const string Mimetype = "mimetype";
				}
			}

			public static partial class Email
			{
				public const string ContentItemType = "vnd.android.cursor.item/email_v2";
				public const string Address = "data1";
			}

			public static partial class Phone
			{
				public const string ContentItemType = "vnd.android.cursor.item/phone_v2";
				public const string Number = "data1";
			}

			public static partial class StructuredName
			{
				public const string ContentItemType = "vnd.android.cursor.item/name";
				public const string GivenName = "data2";
				public const string FamilyName = "data3";
				public const string PhoneticGivenName = "data7";
				public const string PhoneticFamilyName = "data9";
			}
		}
	}
}

namespace Android.Accounts
{
	[Register ("android/accounts/Account", DoNotGenerateAcw = true)]
	public partial class Account : Java.Lang.Object
	{
		public Account (string name, string type)
		{
			Name = name;
			Type = type;
		}

		public string Name { get; }
		public string Type { get; }
	}

	[Register ("android/accounts/AccountManager", DoNotGenerateAcw = true)]
	public partial class AccountManager : Java.Lang.Object
	{
		public static AccountManager Get (Context context) => new AccountManager ();
		/// <summary>
		/// In this stub the list is always empty; Android returns the accounts on the device that
		/// the caller is allowed to see.
		/// </summary>
		public Account [] GetAccounts () => Array.Empty<Account> ();
	}
}

namespace Android.Telephony
{
	[Register ("android/telephony/SubscriptionInfo", DoNotGenerateAcw = true)]
	public partial class SubscriptionInfo : Java.Lang.Object
	{
		public string Number { get; set; }
	}

	[Register ("android/telephony/SubscriptionManager", DoNotGenerateAcw = true)]
	public partial class SubscriptionManager : Java.Lang.Object
	{
		public IList<SubscriptionInfo> ActiveSubscriptionInfoList => new List<SubscriptionInfo> ();
	}
}

namespace Android.Hardware.Camera2
{
	public enum CameraError { InUse = 1, MaxCamerasInUse = 2, Disabled = 3, Device = 4, Service = 5 }

	[Register ("android/hardware/camera2/CameraDevice", DoNotGenerateAcw = true)]
	public abstract partial class CameraDevice : Java.Lang.Object
	{
		[Register ("android/hardware/camera2/CameraDevice$StateCallback", DoNotGenerateAcw = true)]
		public abstract partial class StateCallback : Java.Lang.Object
		{
			public abstract void OnOpened (CameraDevice camera);
			public abstract void OnDisconnected (CameraDevice camera);
			public abstract void OnError (CameraDevice camera, [GeneratedEnum] CameraError error);
		}
	}

	[Register ("android/hardware/camera2/CameraCaptureSession", DoNotGenerateAcw = true)]
	public abstract partial class CameraCaptureSession : Java.Lang.Object
	{
		[Register ("android/hardware/camera2/CameraCaptureSession$StateCallback", DoNotGenerateAcw = true)]
		public abstract partial class StateCallback : Java.Lang.Object
		{
			public abstract void OnConfigured (CameraCaptureSession session);
			public abstract void OnConfigureFailed (CameraCaptureSession session);
		}

		[Register ("android/hardware/camera2/CameraCaptureSession$CaptureCallback", DoNotGenerateAcw = true)]
		public abstract partial class CaptureCallback : Java.Lang.Object
		{
			public virtual void OnCaptureCompleted (CameraCaptureSession session, CaptureRequest request, TotalCaptureResult result) { }
			public virtual void OnCaptureProgressed (CameraCaptureSession session, CaptureRequest request, CaptureResult partialResult) { }
		}
	}

	[Register ("android/hardware/camera2/CaptureRequest", DoNotGenerateAcw = true)]
	public sealed partial class CaptureRequest : Java.Lang.Object { }

	[Register ("android/hardware/camera2/CaptureResult", DoNotGenerateAcw = true)]
	public partial class CaptureResult : Java.Lang.Object { }

	[Register ("android/hardware/camera2/TotalCaptureResult", DoNotGenerateAcw = true)]
	public sealed partial class TotalCaptureResult : CaptureResult { }
}

namespace Android.Media
{
	[Register ("android/media/Image", DoNotGenerateAcw = true)]
	public abstract partial class Image : Java.Lang.Object
	{
		public abstract Plane [] GetPlanes ();
		/// <summary>
		/// The stub's Close frees nothing; Android's Image.close releases the image's buffers back
		/// to its ImageReader.
		/// </summary>
		public virtual void Close () { }

		[Register ("android/media/Image$Plane", DoNotGenerateAcw = true)]
		public abstract partial class Plane : Java.Lang.Object
		{
			public abstract Java.Nio.ByteBuffer Buffer { get; }
		}
	}

	[Register ("android/media/ImageReader", DoNotGenerateAcw = true)]
	public partial class ImageReader : Java.Lang.Object
	{
		[Register ("android/media/ImageReader$OnImageAvailableListener", DoNotGenerateAcw = true)]
		public partial interface IOnImageAvailableListener : IJavaObject
		{
			void OnImageAvailable (ImageReader reader);
		}
	}
}

namespace Java.Nio
{
	[Register ("java/nio/ByteBuffer", DoNotGenerateAcw = true)]
	public partial class ByteBuffer : Java.Lang.Object
	{
		readonly byte [] data;
		int position;
		public ByteBuffer (byte [] data) => this.data = data;
		public int Remaining () => data.Length - position;

		public ByteBuffer Get (byte [] dst)
		{
			// Asking for more bytes than Remaining() makes Array.Copy throw ArgumentException,
			// where Java's ByteBuffer.get throws BufferUnderflowException.
			Array.Copy (data, position, dst, 0, dst.Length);
			position += dst.Length;
			return this;
		}
	}
}

namespace Java.Util
{
	[Register ("java/util/Comparator", DoNotGenerateAcw = true)]
	public partial interface IComparator : IJavaObject
	{
		int Compare (Java.Lang.Object o1, Java.Lang.Object o2);
	}
}
