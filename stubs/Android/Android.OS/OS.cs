// Stand-in for the Android host: Android.OS. The UI thread is the thread that drives the host; Handler.Post runs
// its action at once there, PostDelayed after the delay. A Bundle keeps what is put in it.
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/IBinder", DoNotGenerateAcw = true)]
	public partial interface IBinder : IJavaObject { }

	[Register ("android/os/IInterface", DoNotGenerateAcw = true)]
	public partial interface IInterface : IJavaObject
	{
		IBinder AsBinder ();
	}

	[Register ("android/os/Binder", DoNotGenerateAcw = true)]
	public partial class Binder : Java.Lang.Object, IBinder
	{
		public Binder () { }
		protected Binder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/os/Looper", DoNotGenerateAcw = true)]
	public sealed partial class Looper : Java.Lang.Object
	{
		public static Looper MainLooper { get; } = new Looper ();
	}

	[Register ("android/os/Handler", DoNotGenerateAcw = true)]
	public partial class Handler : Java.Lang.Object
	{
		public Handler () { }
		public Handler (Looper looper) { }
		protected Handler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public bool Post (Action action)
		{
			action ();
			return true;
		}

		public bool Post (Java.Lang.IRunnable r) => Post (r.Run);

		public bool PostDelayed (Action action, long delayMillis)
		{
			Task.Delay (TimeSpan.FromMilliseconds (Math.Max (0, delayMillis))).ContinueWith (_ => action ());
			return true;
		}

		public bool PostDelayed (Java.Lang.IRunnable r, long delayMillis) => PostDelayed (r.Run, delayMillis);
	}

	public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

	[Register ("android/os/Parcel", DoNotGenerateAcw = true)]
	public sealed partial class Parcel : Java.Lang.Object
	{
		internal Parcel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/os/ParcelFileDescriptor", DoNotGenerateAcw = true)]
	public partial class ParcelFileDescriptor : Java.Lang.Object
	{
		protected ParcelFileDescriptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/os/Parcelable", DoNotGenerateAcw = true)]
	public partial interface IParcelable : IJavaObject
	{
		int DescribeContents ();
		void WriteToParcel (Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
	}

	[Register ("android/os/Parcelable$Creator", DoNotGenerateAcw = true)]
	public partial interface IParcelableCreator : IJavaObject
	{
		Java.Lang.Object CreateFromParcel (Parcel source);
		Java.Lang.Object [] NewArray (int size);
	}

	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed partial class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public Bundle () { }
		public Bundle (Bundle b)
		{
			if (b != null)
				foreach (var kv in b.values)
					values [kv.Key] = kv.Value;
		}

		public bool ContainsKey (string key) => values.ContainsKey (key);
		public object Get (string key) => values.TryGetValue (key, out var v) ? v : null;
		public void Remove (string key) => values.Remove (key);
		public void PutAll (Bundle b)
		{
			foreach (var kv in b.values)
				values [kv.Key] = kv.Value;
		}

		T Value<T> (string key, T defaultValue) => values.TryGetValue (key, out var v) && v is T t ? t : defaultValue;

		public void PutString (string key, string value) => values [key] = value;
		public void PutInt (string key, int value) => values [key] = value;
		public void PutLong (string key, long value) => values [key] = value;
		public void PutBoolean (string key, bool value) => values [key] = value;

		public string GetString (string key) => Value<string> (key, null);
		public string GetString (string key, string defaultValue) => Value (key, defaultValue);
		public int GetInt (string key) => Value (key, 0);
		public int GetInt (string key, int defaultValue) => Value (key, defaultValue);
		public long GetLong (string key) => Value (key, 0L);
		public long GetLong (string key, long defaultValue) => Value (key, defaultValue);
		public bool GetBoolean (string key) => Value (key, false);
		public bool GetBoolean (string key, bool defaultValue) => Value (key, defaultValue);
	}

	public enum BuildVersionCodes
	{
		Base = 1, Lollipop = 21, M = 23, N = 24, NMr1 = 25, N_Mr1 = 25, O = 26, P = 28, Q = 29, R = 30, S = 31, Tiramisu = 33,
		UpsideDownCake = 34, VanillaIceCream = 35,
	}

	public static partial class Build
	{
		public static string Model => "stand-in";

		public static partial class VERSION
		{
			public static BuildVersionCodes SdkInt => BuildVersionCodes.UpsideDownCake;
			public static string Release => "14";
		}
	}
}

namespace Android.Util
{
	public static partial class Log
	{
		static int Write (string level, string tag, string msg)
		{
			System.Diagnostics.Trace.WriteLine ($"{level}/{tag}: {msg}");
			return 0;
		}

		public static int Verbose (string tag, string msg) => Write ("V", tag, msg);
		public static int Debug (string tag, string msg) => Write ("D", tag, msg);
		public static int Info (string tag, string msg) => Write ("I", tag, msg);
		public static int Warn (string tag, string msg) => Write ("W", tag, msg);
		public static int Error (string tag, string msg) => Write ("E", tag, msg);
		public static int Debug (string tag, string format, params object [] args) => Write ("D", tag, string.Format (format, args));
		public static int Info (string tag, string format, params object [] args) => Write ("I", tag, string.Format (format, args));
		public static int Warn (string tag, string format, params object [] args) => Write ("W", tag, string.Format (format, args));
		public static int Error (string tag, string format, params object [] args) => Write ("E", tag, string.Format (format, args));
	}
}
