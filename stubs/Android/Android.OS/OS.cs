// Stand-in for the Android host: Android.OS. The main looper is one thread, the app's UI thread: Handler.Post queues
// its action there, PostDelayed after the delay; awaits started there come back to it (its SynchronizationContext),
// and RxApp.MainThreadScheduler runs there, as ReactiveUI's Android part sets it. The host program's touches run on it
// too (Looper.RunOnMain). A Bundle keeps what is put in it.
using System.Collections.Concurrent;
using System.Reactive.Concurrency;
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
		public static Looper MyLooper () => MainLooper.IsCurrent ? MainLooper : null;

		readonly BlockingCollection<Action> queue = new BlockingCollection<Action> ();
		readonly Thread thread;

		Looper ()
		{
			thread = new Thread (Loop) { IsBackground = true, Name = "main" };
			thread.Start ();
		}

		internal bool IsCurrent => Thread.CurrentThread == thread;
		/// <summary>Messages queued on the main thread and not yet run.</summary>
		internal int Pending => queue.Count;
		/// <summary>What the app threw on the main thread and nothing caught (the app would crash), oldest first.</summary>
		public static ConcurrentQueue<Exception> Uncaught { get; } = new ConcurrentQueue<Exception> ();

		internal void Enqueue (Action action) => queue.Add (action);

		void Loop ()
		{
			SynchronizationContext.SetSynchronizationContext (new MainContext (this));
			foreach (var action in queue.GetConsumingEnumerable ()) {
				try {
					action ();
					Android.App.AndroidHost.Traverse ();
				} catch (Exception e) {
					Uncaught.Enqueue (e);
				}
			}
		}

		/// <summary>Runs the action on the main thread and waits for it, as the system delivers a touch (at most a minute: then the app does not answer).</summary>
		public static void RunOnMain (Action action)
		{
			if (MainLooper.IsCurrent) {
				action ();
				return;
			}
			var done = new TaskCompletionSource (TaskCreationOptions.RunContinuationsAsynchronously);
			MainLooper.Enqueue (() => {
				try { action (); done.SetResult (); } catch (Exception e) { done.SetException (e); }
			});
			if (!((IAsyncResult) done.Task).AsyncWaitHandle.WaitOne (TimeSpan.FromMinutes (1)))
				throw new TimeoutException ("the app's main thread does not answer");
			done.Task.GetAwaiter ().GetResult ();
		}

		/// <summary>Starts the async work on the main thread (its awaits come back there) and gives its task.</summary>
		public static Task RunOnMain (Func<Task> work)
		{
			Task started = null;
			RunOnMain ((Action) (() => started = work ()));
			return started;
		}

		public static Task<T> RunOnMain<T> (Func<Task<T>> work)
		{
			Task<T> started = null;
			RunOnMain ((Action) (() => started = work ()));
			return started;
		}

		sealed class MainContext : SynchronizationContext
		{
			readonly Looper looper;
			public MainContext (Looper looper) => this.looper = looper;
			public override void Post (SendOrPostCallback d, object state) => looper.Enqueue (() => d (state));
			public override void Send (SendOrPostCallback d, object state) => RunOnMain (() => d (state));
			public override SynchronizationContext CreateCopy () => this;
		}

		/// <summary>The scheduler ReactiveUI's Android part makes RxApp.MainThreadScheduler: the main looper.</summary>
		internal sealed class MainScheduler : LocalScheduler
		{
			public override IDisposable Schedule<TState> (TState state, TimeSpan dueTime, Func<IScheduler, TState, IDisposable> action)
			{
				var cancel = new System.Reactive.Disposables.SingleAssignmentDisposable ();
				void Run () { if (!cancel.IsDisposed) cancel.Disposable = action (this, state); }
				if (dueTime <= TimeSpan.Zero)
					MainLooper.Enqueue (Run);
				else
					Task.Delay (dueTime).ContinueWith (_ => MainLooper.Enqueue (Run));
				return cancel;
			}
		}
	}

	[Register ("android/os/Handler", DoNotGenerateAcw = true)]
	public partial class Handler : Java.Lang.Object
	{
		/// <summary>
		/// Android's parameterless Handler throws on a thread with no looper; here it can be made
		/// on any thread and still posts to the main one.
		/// </summary>
		public Handler () { }
		/// <summary>
		/// The looper argument is ignored, so null is accepted here, where Android's Handler throws
		/// on it.
		/// </summary>
		public Handler (Looper looper) { }
		protected Handler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public bool Post (Action action)
		{
			Looper.MainLooper.Enqueue (action);
			return true;
		}

		public bool Post (Java.Lang.IRunnable r) => Post (r.Run);

		public bool PostDelayed (Action action, long delayMillis)
		{
			Task.Delay (TimeSpan.FromMilliseconds (Math.Max (0, delayMillis))).ContinueWith (_ => Looper.MainLooper.Enqueue (action));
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
		/// <summary>
		/// This is a fixed value here, where Android reports the device's model.
		/// </summary>
		public static string Model => "stand-in";

		public static partial class VERSION
		{
			/// <summary>
			/// SdkInt (API level 34) and Release are fixed here, where Android reports those of the
			/// running device.
			/// </summary>
			public static BuildVersionCodes SdkInt => BuildVersionCodes.UpsideDownCake;
			public static string Release => "14";
		}
	}
}

namespace Android.Util
{
	public static partial class Log
	{
		/// <summary>
		/// Returns 0 and writes to Trace, unlike Android, whose Log methods write to the system log
		/// and return the number of bytes written.
		/// </summary>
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
