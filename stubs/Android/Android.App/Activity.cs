// Stand-in for the Android host: activities and the task they live in. AndroidHost keeps the activity stack;
// StartActivity creates the target activity and runs OnCreate/OnStart/OnResume (pausing and stopping the one
// below), Finish runs OnPause/OnStop/OnDestroy, resumes the one below and hands it the result (OnActivityResult).
// The intent flags ClearTop, SingleTop, ClearTask, ReorderToFront and NoHistory act as on Android. As on a phone,
// StartActivity posts the start on the main looper: it runs after the caller's handler returns.
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

	public static partial class AndroidHost
	{
		static readonly List<Activity> stack = new List<Activity> ();
		static readonly List<Intent> elsewhere = new List<Intent> ();
		static readonly List<Dialog> dialogs = new List<Dialog> ();
		static readonly List<Android.Widget.Toast> toasts = new List<Android.Widget.Toast> ();

		/// <summary>The activities of the task, bottom first.</summary>
		public static IReadOnlyList<Activity> Activities => stack.ToList ();
		/// <summary>The activity on top: the screen the user sees.</summary>
		public static Activity CurrentActivity => stack.LastOrDefault ();
		/// <summary>Dialogs now showing over the screen on top (a screen's dialog is hidden with it), the top one last.</summary>
		public static IReadOnlyList<Dialog> Dialogs => dialogs.Where (d => d.Context is not Activity a || a == CurrentActivity).ToList ();
		public static Dialog CurrentDialog => Dialogs.LastOrDefault ();
		/// <summary>Toasts shown, oldest first.</summary>
		public static IReadOnlyList<Android.Widget.Toast> Toasts => toasts.ToList ();
		/// <summary>Intents no activity of the app answers (a browser, the dialer, another app), oldest first.</summary>
		public static IReadOnlyList<Intent> StartedElsewhere => elsewhere.ToList ();

		/// <summary>Starts an activity as the launcher does.</summary>
		public static Activity Launch (Type activityType, Intent intent = null)
		{
			intent ??= new Intent ();
			intent.SetClass (Application.Context, activityType);
			Create (Application.Context, intent, -1, activityType);
			return stack.LastOrDefault (a => a.GetType () == activityType);
		}

		/// <summary>The back key: cancels the top dialog when it can be cancelled, else goes to the top activity.</summary>
		public static void Back ()
		{
			if (CurrentDialog is Dialog d) {
				if (d.Cancelable)
					d.Cancel ();
				return;
			}
			var a = CurrentActivity;
			if (a == null)
				return;
			if (a.OnKeyDown (Keycode.Back, new KeyEvent (KeyEventActions.Down, Keycode.Back)))
				a.OnKeyUp (Keycode.Back, new KeyEvent (KeyEventActions.Up, Keycode.Back));
		}

		/// <summary>Finishes every activity and forgets dialogs, toasts and outside intents.</summary>
		public static void Reset ()
		{
			foreach (var a in stack.AsEnumerable ().Reverse ().ToList ())
				a.FinishBySystem ();
			stack.Clear ();
			dialogs.Clear ();
			toasts.Clear ();
			elsewhere.Clear ();
		}

		/// <summary>The layout pass after each message of the main thread: the screen's window and the open dialogs.</summary>
		internal static void Traverse ()
		{
			CurrentActivity?.Window.DecorView.LayOut ();
			foreach (var d in dialogs.ToList ())
				d.Content.LayOut ();
		}

		internal static void Shown (Android.Widget.Toast t) => toasts.Add (t);
		internal static void Shown (Dialog d)
		{
			if (!dialogs.Contains (d))
				dialogs.Add (d);
		}
		internal static void Dismissed (Dialog d) => dialogs.Remove (d);

		internal static Type ActivityType (Intent intent)
		{
			var c = intent?.Component;
			if (c == null)
				return null;
			if (c.Type != null)
				return c.Type;
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ())
				if (!asm.IsDynamic && asm.GetType (c.ClassName, false) is Type t)
					return t;
			throw new ActivityNotFoundException ("Unable to find explicit activity class {" + c.PackageName + "/" + c.ClassName + "}");
		}

		internal static void Start (Context from, Intent intent, int requestCode)
		{
			var type = ActivityType (intent);
			if (type == null || !typeof (Activity).IsAssignableFrom (type)) {
				elsewhere.Add (intent);
				return;
			}
			Android.OS.Looper.MainLooper.Enqueue (() => Create (from, intent, requestCode, type));
		}

		static void Create (Context from, Intent intent, int requestCode, Type type)
		{
			var flags = intent.Flags;
			var current = CurrentActivity;
			var below = flags.HasFlag (ActivityFlags.ClearTask) && flags.HasFlag (ActivityFlags.NewTask) ? stack.ToList () : new List<Activity> ();
			var existing = stack.LastOrDefault (a => a.GetType () == type && !a.IsFinishing);
			if (existing != null && below.Count == 0 && flags.HasFlag (ActivityFlags.ClearTop)) {
				foreach (var a in stack.Skip (stack.IndexOf (existing) + 1).Reverse ().ToList ())
					a.FinishBySystem ();
				if (flags.HasFlag (ActivityFlags.SingleTop)) {
					existing.Deliver (intent);
					return;
				}
				existing.FinishBySystem ();
				current = CurrentActivity;
			} else if (existing != null && below.Count == 0 && (flags.HasFlag (ActivityFlags.ReorderToFront) || flags.HasFlag (ActivityFlags.SingleTop) && existing == current)) {
				if (existing != current) {
					current?.PerformPause ();
					stack.Remove (existing);
					stack.Add (existing);
				}
				existing.Deliver (intent);
				if (current != existing)
					Leave (current);
				return;
			}
			var act = (Activity) Activator.CreateInstance (type, true);
			act.Attach (intent, from as Activity, requestCode);
			current?.PerformPause ();
			stack.Add (act);
			act.PerformCreate (null);
			if (!act.IsFinishing)
				act.PerformStart ();
			if (!act.IsFinishing && CurrentActivity == act)
				act.PerformResume ();
			if (current != CurrentActivity)
				Leave (current);
			foreach (var a in below)
				a.FinishBySystem ();
		}

		/// <summary>The activity the user left: stopped, or finished when it keeps no history.</summary>
		static void Leave (Activity a)
		{
			if (a == null || a.IsFinishing || !stack.Contains (a))
				return;
			if (a.Intent?.Flags.HasFlag (ActivityFlags.NoHistory) == true)
				a.FinishBySystem ();
			else
				a.PerformStop ();
		}

		internal static void Finished (Activity a)
		{
			bool top = CurrentActivity == a;
			a.PerformPause ();
			if (!stack.Remove (a)) {
				a.PerformDestroy ();
				return;
			}
			if (a.Caller is Activity caller && a.RequestCode >= 0 && stack.Contains (caller))
				caller.DeliverResult (a.RequestCode, a.ResultCode, a.ResultData);
			if (top && CurrentActivity is Activity next && !next.IsFinishing) {
				next.PerformStart ();
				next.PerformResume ();
			}
			a.PerformStop ();
			a.PerformDestroy ();
		}
	}

	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public partial class Activity : ContextWrapper
	{
		public Activity () { }
		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		internal Activity Caller { get; private set; }
		internal int RequestCode { get; private set; } = -1;
		internal Result ResultCode { get; private set; } = Result.Canceled;
		internal Intent ResultData { get; private set; }
		bool created, started, resumed, backTracking;

		public Intent Intent { get; set; }
		public bool IsFinishing { get; private set; }
		public bool IsDestroyed { get; private set; }
		public Application Application => Android.App.Application.Context as Application;
		public override Android.Content.Res.Resources Resources => resources ??= new Android.Content.Res.Resources (GetType ().Assembly);
		Android.Content.Res.Resources resources;
		public string LocalClassName => GetType ().FullName?.StartsWith (PackageName + ".") == true ? GetType ().FullName.Substring (PackageName.Length + 1) : GetType ().FullName;
		public string Title { get; set; }
		public Window Window => window ??= new Window (this);
		Window window;
		public LayoutInflater LayoutInflater => LayoutInflater.From (this);
		public IWindowManager WindowManager => Window.WindowManager;
		public FragmentManager FragmentManager { get; } = new FragmentManager ();

		internal void Attach (Intent intent, Activity caller, int requestCode)
		{
			Intent = intent;
			Caller = caller;
			RequestCode = requestCode;
			AttachBaseContext (Android.App.Application.Context);
		}

		// Lifecycle, as the host drives it.
		internal void PerformCreate (Bundle state)
		{
			if (created)
				return;
			created = true;
			OnCreate (state);
			AndroidHost.Callbacks (c => c.OnActivityCreated (this, state));
			Window.DecorView.Attach ();
		}

		internal void PerformStart ()
		{
			if (started || !created || IsDestroyed)
				return;
			started = true;
			OnStart ();
			AndroidHost.Callbacks (c => c.OnActivityStarted (this));
		}

		internal void PerformResume ()
		{
			if (resumed || !started)
				return;
			resumed = true;
			OnResume ();
			OnPostResume ();
			AndroidHost.Callbacks (c => c.OnActivityResumed (this));
		}

		internal void PerformPause ()
		{
			if (!resumed)
				return;
			resumed = false;
			OnPause ();
			AndroidHost.Callbacks (c => c.OnActivityPaused (this));
		}

		internal void PerformStop ()
		{
			PerformPause ();
			if (!started)
				return;
			started = false;
			OnStop ();
			AndroidHost.Callbacks (c => c.OnActivityStopped (this));
			if (!IsFinishing)
				OnRestartPending = true;
		}

		bool OnRestartPending;

		internal void PerformDestroy ()
		{
			PerformStop ();
			if (IsDestroyed)
				return;
			IsDestroyed = true;
			OnDestroy ();
			AndroidHost.Callbacks (c => c.OnActivityDestroyed (this));
		}

		internal void Deliver (Intent intent)
		{
			OnNewIntent (intent);
			if (OnRestartPending) {
				OnRestartPending = false;
				OnRestart ();
			}
			PerformStart ();
			PerformResume ();
		}

		internal void DeliverResult (int requestCode, Result resultCode, Intent data)
		{
			if (OnRestartPending) {
				OnRestartPending = false;
				OnRestart ();
			}
			OnActivityResult (requestCode, resultCode, data);
		}

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnRestart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPostResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnNewIntent (Intent intent) { }
		protected virtual void OnActivityResult (int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
		protected virtual void OnSaveInstanceState (Bundle outState) { }

		/// <summary>Back starts tracking on key down; key up then calls OnBackPressed.</summary>
		public virtual bool OnKeyDown ([GeneratedEnum] Keycode keyCode, KeyEvent e)
		{
			if (keyCode != Keycode.Back)
				return false;
			backTracking = true;
			return true;
		}

		public virtual bool OnKeyUp ([GeneratedEnum] Keycode keyCode, KeyEvent e)
		{
			if (keyCode != Keycode.Back || !backTracking)
				return false;
			backTracking = false;
			OnBackPressed ();
			return true;
		}

		public virtual void OnBackPressed () => Finish ();

		public virtual void Finish () => FinishBySystem ();

		/// <summary>Finished by the host itself (a cleared task or top, no history, a reset): as on Android, the
		/// activity's own Finish override is not called.</summary>
		internal void FinishBySystem ()
		{
			if (IsFinishing)
				return;
			IsFinishing = true;
			AndroidHost.Finished (this);
		}

		public void SetResult ([GeneratedEnum] Result resultCode) => SetResult (resultCode, null);

		public void SetResult ([GeneratedEnum] Result resultCode, Intent data)
		{
			ResultCode = resultCode;
			ResultData = data;
		}

		public virtual void StartActivityForResult (Intent intent, int requestCode) => AndroidHost.Start (this, intent, requestCode);
		public void StartActivityForResult (Type activityType, int requestCode) => StartActivityForResult (new Intent (this, activityType), requestCode);
		/// <summary>
		/// The transition animations passed here are ignored in this stub, unlike Android, where
		/// this call sets the enter and exit animations used for the switch between activities.
		/// </summary>
		public void OverridePendingTransition (int enterAnim, int exitAnim) { }

		// Content and views.
		public virtual void SetContentView (int layoutResID)
		{
			Window.Content.RemoveAllViews ();
			LayoutInflater.Inflate (layoutResID, Window.Content, true);
		}

		public virtual void SetContentView (View view)
		{
			Window.Content.RemoveAllViews ();
			Window.Content.AddView (view);
		}

		public View FindViewById (int id) => Window.Content.FindViewById (id);
		public T FindViewById<T> (int id) where T : View => Window.Content.FindViewById<T> (id);
		/// <summary>The view of that id, if there is one (WireUpControls); one of another type fails the cast.</summary>
		public View FindViewById (int id, Type type) => Window.Content.Find (id, type);

		public void RunOnUiThread (Action action)
		{
			if (Android.OS.Looper.MainLooper.IsCurrent)
				action ();
			else
				Android.OS.Looper.MainLooper.Enqueue (action);
		}

		public void RunOnUiThread (Java.Lang.IRunnable action) => RunOnUiThread (action.Run);
	}

	public partial class Application
	{
		readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks> ();

		public void RegisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback) => callbacks.Add (callback);
		public void UnregisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback) => callbacks.Remove (callback);
		internal IEnumerable<IActivityLifecycleCallbacks> LifecycleCallbacks => callbacks.ToList ();

		[Register ("android/app/Application$ActivityLifecycleCallbacks", DoNotGenerateAcw = true)]
		public partial interface IActivityLifecycleCallbacks : IJavaObject
		{
			void OnActivityCreated (Activity activity, Bundle savedInstanceState);
			void OnActivityStarted (Activity activity);
			void OnActivityResumed (Activity activity);
			void OnActivityPaused (Activity activity);
			void OnActivityStopped (Activity activity);
			void OnActivitySaveInstanceState (Activity activity, Bundle outState);
			void OnActivityDestroyed (Activity activity);
		}
	}

	public static partial class AndroidHost
	{
		internal static void Callbacks (Action<Application.IActivityLifecycleCallbacks> call)
		{
			if (Application.Context is Application app)
				foreach (var c in app.LifecycleCallbacks.OfType<Application.IActivityLifecycleCallbacks> ())
					call (c);
		}
	}

	/// <summary>The activity's window: a decor view whose content frame holds what SetContentView gives it.</summary>
	[Register ("android/view/Window", DoNotGenerateAcw = true)]
	public partial class Window : Java.Lang.Object
	{
		internal Window (Activity activity)
		{
			DecorView = new Android.Widget.FrameLayout (activity);
			Content = new Android.Widget.FrameLayout (activity) { Id = global::Android.Resource.Id.Content };
			((ViewGroup) DecorView).AddView (Content);
			WindowManager = new WindowManagerImpl ();
		}

		public View DecorView { get; }
		internal ViewGroup Content { get; }
		public IWindowManager WindowManager { get; }
		/// <summary>
		/// The flags are ignored in this stub, unlike Android, where AddFlags sets them on the
		/// window's layout attributes; KeepScreenOn, for example, keeps the screen on while the
		/// window shows.
		/// </summary>
		public void AddFlags (WindowManagerFlags flags) { }
	}

	/// <summary>The old android.app.FragmentManager; the app uses the AndroidX one.</summary>
	[Register ("android/app/FragmentManager", DoNotGenerateAcw = true)]
	public partial class FragmentManager : Java.Lang.Object { }
}

namespace Android.Content
{
	[Register ("android/content/ActivityNotFoundException", DoNotGenerateAcw = true)]
	public partial class ActivityNotFoundException : Java.Lang.RuntimeException
	{
		public ActivityNotFoundException (string message) : base (message) { }
	}
}

namespace Android.Views
{
	[Flags]
	public enum WindowManagerFlags { KeepScreenOn = 128, Secure = 8192, DrawsSystemBarBackgrounds = int.MinValue }

	[Register ("android/view/WindowManager", DoNotGenerateAcw = true)]
	public partial interface IWindowManager : IJavaObject
	{
		Display DefaultDisplay { get; }
		WindowMetrics CurrentWindowMetrics { get; }
	}

	/// <summary>A 1080x1920 screen.</summary>
	internal sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay { get; } = new Display ();
		public WindowMetrics CurrentWindowMetrics { get; } = new WindowMetrics ();
	}

	[Register ("android/view/Display", DoNotGenerateAcw = true)]
	public partial class Display : Java.Lang.Object
	{
		public void GetSize (Android.Graphics.Point outSize)
		{
			// The size is fixed at 1080 by 1920 in this stub, unlike Android, where GetSize
			// reports the size of the actual display.
			outSize.X = 1080;
			outSize.Y = 1920;
		}

		public void GetRealSize (Android.Graphics.Point outSize) => GetSize (outSize);
	}

	[Register ("android/view/WindowMetrics", DoNotGenerateAcw = true)]
	public sealed partial class WindowMetrics : Java.Lang.Object
	{
		/// <summary>
		/// The bounds are a fixed 1080 by 1920 rectangle in this stub, unlike Android, where they
		/// are the current bounds of the window.
		/// </summary>
		public Android.Graphics.Rect Bounds { get; } = new Android.Graphics.Rect (0, 0, 1080, 1920);
	}
}
