// Stand-in for the Android host: the AndroidX (Jetpack) classes the app uses. AppCompatActivity is an Activity
// with a fragment manager; a fragment transaction's Commit attaches the fragments (OnAttach, OnCreate,
// OnCreateView into its container, OnStart, OnResume) or takes them off; a DialogFragment shows the dialog that
// OnCreateDialog makes. Widgets keep their state as the framework widgets do.
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/FragmentActivity", DoNotGenerateAcw = true)]
	public partial class FragmentActivity : Activity
	{
		public FragmentActivity () { }
		protected FragmentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		FragmentManager manager;
		/// <summary>
		/// This stub only ever makes a FragmentManager here, on first read, and then reuses it.
		/// </summary>
		public FragmentManager SupportFragmentManager => manager ??= new FragmentManager (this);
	}

	[Register ("androidx/fragment/app/Fragment", DoNotGenerateAcw = true)]
	public partial class Fragment : Java.Lang.Object
	{
		public Fragment () { }
		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Bundle Arguments { get; set; }
		public FragmentActivity Activity => ParentFragmentManager?.Host;
		public Context Context => Activity;
		public FragmentManager ParentFragmentManager { get; internal set; }
		public View View { get; internal set; }
		public string Tag { get; internal set; }
		public int ContainerId { get; internal set; }
		public Android.Content.Res.Resources Resources => Activity?.Resources;
		public string GetString (int resId) => Activity.GetString (resId);
		public LayoutInflater LayoutInflater => LayoutInflater.From (Activity);

		public virtual void OnAttach (Context context) { }
		public virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnViewCreated (View view, Bundle savedInstanceState) { }
		public virtual void OnStart () { }
		public virtual void OnResume () { }
		public virtual void OnPause () { }
		public virtual void OnStop () { }
		public virtual void OnDestroyView () { }
		public virtual void OnDestroy () { }
		public virtual void OnDetach () { }
	}

	[Register ("androidx/fragment/app/DialogFragment", DoNotGenerateAcw = true)]
	public partial class DialogFragment : Fragment, IDialogInterfaceOnDismissListener, IDialogInterfaceOnCancelListener
	{
		public DialogFragment () { }
		protected DialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public bool Cancelable { get; set; } = true;
		public Dialog Dialog { get; internal set; }

		public virtual Dialog OnCreateDialog (Bundle savedInstanceState) => new Dialog (Context);
		public virtual void OnDismiss (IDialogInterface dialog) { }
		public virtual void OnCancel (IDialogInterface dialog) { }

		public virtual void Show (FragmentManager manager, string tag) => manager.BeginTransaction ().Add (this, tag).Commit ();

		public virtual void Dismiss ()
		{
			if (ParentFragmentManager is FragmentManager m)
				m.BeginTransaction ().Remove (this).Commit ();
		}

	}

	[Register ("androidx/fragment/app/FragmentManager", DoNotGenerateAcw = true)]
	public partial class FragmentManager : Java.Lang.Object
	{
		internal FragmentManager (FragmentActivity host) => Host = host;

		readonly List<Fragment> fragments = new List<Fragment> ();
		readonly Dictionary<string, Bundle> results = new Dictionary<string, Bundle> ();

		internal FragmentActivity Host { get; }
		public FragmentTransaction BeginTransaction () => new FragmentTransaction (this);

		/// <summary>Keeps the result under its key until someone reads it.</summary>
		public void SetFragmentResult (string requestKey, Bundle result) => results [requestKey] = result;

		internal void Attach (Fragment f, int containerId, string tag)
		{
			f.ParentFragmentManager = this;
			f.Tag = tag;
			f.ContainerId = containerId;
			fragments.Add (f);
			f.OnAttach (Host);
			f.OnCreate (null);
			var container = containerId == 0 ? null : Host.FindViewById<ViewGroup> (containerId);
			var view = f.OnCreateView (LayoutInflater.From (Host), container, null);
			if (view != null) {
				f.View = view;
				container?.AddView (view);
				f.OnViewCreated (view, null);
			}
			if (f is DialogFragment d) {
				var dialog = d.OnCreateDialog (null);
				d.Dialog = dialog;
				dialog.SetCancelable (d.Cancelable);
				dialog.CancelEvent += (s, e) => d.OnCancel (dialog);
				dialog.DismissEvent += (s, e) => {
					d.OnDismiss (dialog);
					if (fragments.Contains (d))
						Detach (d);
				};
			}
			f.OnStart ();
			(f as DialogFragment)?.Dialog?.Show ();
			f.OnResume ();
		}

		internal void Detach (Fragment f)
		{
			if (!fragments.Remove (f))
				return;
			f.OnPause ();
			f.OnStop ();
			if (f is DialogFragment d)
				d.Dialog?.Dismiss ();
			if (f.View != null) {
				(f.View.Parent as ViewGroup)?.RemoveView (f.View);
				f.OnDestroyView ();
				f.View = null;
			}
			f.OnDestroy ();
			f.OnDetach ();
			f.ParentFragmentManager = null;
		}

		internal void Clear (int containerId)
		{
			foreach (var f in fragments.Where (x => x.ContainerId == containerId && containerId != 0).ToList ())
				Detach (f);
		}
	}

	[Register ("androidx/fragment/app/FragmentTransaction", DoNotGenerateAcw = true)]
	public partial class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentManager manager;
		readonly List<Action> ops = new List<Action> ();
		internal FragmentTransaction (FragmentManager manager) => this.manager = manager;

		FragmentTransaction Op (Action a)
		{
			ops.Add (a);
			return this;
		}

		public FragmentTransaction Add (Fragment fragment, string tag) => Op (() => manager.Attach (fragment, 0, tag));
		public FragmentTransaction Add (int containerViewId, Fragment fragment) => Op (() => manager.Attach (fragment, containerViewId, null));
		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag) => Op (() => manager.Attach (fragment, containerViewId, tag));
		public FragmentTransaction Replace (int containerViewId, Fragment fragment) => Replace (containerViewId, fragment, null);
		public FragmentTransaction Replace (int containerViewId, Fragment fragment, string tag) => Op (() => {
			manager.Clear (containerViewId);
			manager.Attach (fragment, containerViewId, tag);
		});
		public FragmentTransaction Remove (Fragment fragment) => Op (() => manager.Detach (fragment));

		/// <summary>
		/// Unlike AndroidX, the operations run at once, in the order they were added, instead of
		/// being scheduled on the main thread. This stub also always returns 0, where AndroidX
		/// returns a negative number for a transaction not added to the back stack.
		/// </summary>
		public int Commit ()
		{
			foreach (var op in ops)
				op ();
			ops.Clear ();
			return 0;
		}

	}
}

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
	public partial class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
	{
		public AppCompatActivity () { }
		protected AppCompatActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("androidx/appcompat/app/AlertDialog", DoNotGenerateAcw = true)]
	public partial class AlertDialog : Android.App.AlertDialog
	{
		protected AlertDialog (Context context) : base (context) { }

		public new partial class Builder : Android.App.AlertDialog.Builder
		{
			public Builder (Context context) : base (context) { }
		}
	}
}

namespace AndroidX.AppCompat.Widget
{
	[Register ("androidx/appcompat/widget/Toolbar", DoNotGenerateAcw = true)]
	public partial class Toolbar : Android.Widget.Toolbar
	{
		public Toolbar (Context context) : base (context) { }
		public Toolbar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected Toolbar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("androidx/appcompat/widget/AppCompatTextView", DoNotGenerateAcw = true)]
	public partial class AppCompatTextView : Android.Widget.TextView
	{
		public AppCompatTextView (Context context) : base (context) { }
		public AppCompatTextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		/// <summary>
		/// The defStyleAttr argument is dropped here, whereas AppCompat passes it on to the base
		/// view.
		/// </summary>
		public AppCompatTextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected AppCompatTextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace AndroidX.ConstraintLayout.Widget
{
	[Register ("androidx/constraintlayout/widget/ConstraintLayout", DoNotGenerateAcw = true)]
	public partial class ConstraintLayout : ViewGroup
	{
		public ConstraintLayout (Context context) : base (context) { }
		public ConstraintLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		/// <summary>
		/// The defStyleAttr argument is ignored in this stub, unlike ConstraintLayout, which
		/// applies it.
		/// </summary>
		public ConstraintLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected ConstraintLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace AndroidX.ConstraintLayout.Helper.Widget
{
	/// <summary>Only imported: the namespace needs a type.</summary>
	[Register ("androidx/constraintlayout/helper/widget/Flow", DoNotGenerateAcw = true)]
	public partial class Flow : View
	{
		public Flow (Context context) : base (context) { }
	}
}

namespace AndroidX.Core.Content
{
	public static partial class ContextCompat
	{
		/// <summary>
		/// A null theme is passed here, so theme-dependent colors are not resolved. ContextCompat
		/// on current Android uses the context's own theme.
		/// </summary>
		public static int GetColor (Context context, int id) => context.Resources.GetColor (id, null);
		public static Android.Graphics.Drawables.Drawable GetDrawable (Context context, int id) => context.GetDrawable (id);
	}
}

namespace AndroidX.Core.Content.Resources
{
	public static partial class ResourcesCompat
	{
		public static Android.Graphics.Drawables.Drawable GetDrawable (Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme)
			=> res.GetDrawable (id, theme);
	}
}

namespace AndroidX.Core.App
{
	/// <summary>Only imported: the namespace needs a type.</summary>
	public static partial class ActivityCompat { }
}

namespace AndroidX.Core.Widget
{
	public static partial class TextViewCompat
	{
		public const int AutoSizeTextTypeNone = 0;
		public const int AutoSizeTextTypeUniform = 1;
		/// <summary>
		/// Both methods do nothing in this stub, so no auto-sizing happens, whereas TextViewCompat
		/// configures it on the view.
		/// </summary>
		public static void SetAutoSizeTextTypeWithDefaults (Android.Widget.TextView textView, int autoSizeTextType) { }
		public static void SetAutoSizeTextTypeUniformWithConfiguration (Android.Widget.TextView textView, int min, int max, int step, int unit) { }
	}
}

namespace AndroidX.Lifecycle
{
	[Register ("androidx/lifecycle/LifecycleObserver", DoNotGenerateAcw = true)]
	public partial interface ILifecycleObserver : IJavaObject { }

	[Register ("androidx/lifecycle/LifecycleOwner", DoNotGenerateAcw = true)]
	public partial interface ILifecycleOwner : IJavaObject
	{
		Lifecycle Lifecycle { get; }
	}

	/// <summary>The process lifecycle: observers' methods marked [Lifecycle.Event.OnPause] etc. run when the app goes to that state.</summary>
	[Register ("androidx/lifecycle/Lifecycle", DoNotGenerateAcw = true)]
	public partial class Lifecycle : Java.Lang.Object
	{
		readonly List<ILifecycleObserver> observers = new List<ILifecycleObserver> ();

		/// <summary>
		/// Adding the same observer twice makes each of its marked methods run twice. AndroidX
		/// ignores a second add of the same observer and also replays the events that bring a new
		/// observer up to the current state, which this stub does not.
		/// </summary>
		public void AddObserver (ILifecycleObserver observer) => observers.Add (observer);

		internal void Raise (Type eventAttribute)
		{
			foreach (var o in observers.ToList ())
				foreach (var m in o.GetType ().GetMethods (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
					if (m.IsDefined (eventAttribute, true) && m.GetParameters ().Length == 0)
						m.Invoke (o, null);
		}

		public static partial class Event
		{
			[AttributeUsage (AttributeTargets.Method)]
			public sealed partial class OnPauseAttribute : Attribute { }

			[AttributeUsage (AttributeTargets.Method)]
			public sealed partial class OnResumeAttribute : Attribute { }
		}
	}

	[Register ("androidx/lifecycle/ProcessLifecycleOwner", DoNotGenerateAcw = true)]
	public partial class ProcessLifecycleOwner : Java.Lang.Object, ILifecycleOwner
	{
		static readonly ProcessLifecycleOwner instance = new ProcessLifecycleOwner ();
		public static ILifecycleOwner Get () => instance;
		public Lifecycle Lifecycle { get; } = new Lifecycle ();

		/// <summary>The app leaves the foreground (the host calls this when the last activity is paused) or comes back.</summary>
		public static void Pause () => instance.Lifecycle.Raise (typeof (Lifecycle.Event.OnPauseAttribute));
		public static void Resume () => instance.Lifecycle.Raise (typeof (Lifecycle.Event.OnResumeAttribute));
	}
}

namespace AndroidX.Preference
{
	public static partial class PreferenceManager
	{
		public static ISharedPreferences GetDefaultSharedPreferences (Context context)
			=> context.GetSharedPreferences (context.PackageName + "_preferences", FileCreationMode.Private);
	}
}

namespace AndroidX.SwipeRefreshLayout.Widget
{
	[Register ("androidx/swiperefreshlayout/widget/SwipeRefreshLayout", DoNotGenerateAcw = true)]
	public partial class SwipeRefreshLayout : ViewGroup
	{
		public SwipeRefreshLayout (Context context) : base (context) { }
		public SwipeRefreshLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		IOnRefreshListener listener;
		public bool Refreshing { get; set; }
		public void SetOnRefreshListener (IOnRefreshListener l) => listener = l;

		/// <summary>The user pulls to refresh.</summary>
		public void PerformRefresh ()
		{
			Refreshing = true;
			listener?.OnRefresh ();
		}

		public partial interface IOnRefreshListener : IJavaObject
		{
			void OnRefresh ();
		}
	}
}

namespace AndroidX.ViewPager.Widget
{
	[Register ("androidx/viewpager/widget/PagerAdapter", DoNotGenerateAcw = true)]
	public abstract partial class PagerAdapter : Java.Lang.Object
	{
		public const int PositionNone = -2;
		public const int PositionUnchanged = -1;
		internal event EventHandler Changed;

		public abstract int Count { get; }
		public abstract bool IsViewFromObject (View view, Java.Lang.Object @object);
		public virtual Java.Lang.Object InstantiateItem (ViewGroup container, int position) => null;
		public virtual void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object) { }
		public virtual int GetItemPosition (Java.Lang.Object @object) => PositionUnchanged;
		public void NotifyDataSetChanged () => Changed?.Invoke (this, EventArgs.Empty);
	}

	/// <summary>Holds the page items of its adapter as children; the current item is the page shown.</summary>
	[Register ("androidx/viewpager/widget/ViewPager", DoNotGenerateAcw = true)]
	public partial class ViewPager : ViewGroup
	{
		public ViewPager (Context context) : base (context) { }
		public ViewPager (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ViewPager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		PagerAdapter adapter;
		readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener> ();
		readonly List<Java.Lang.Object> items = new List<Java.Lang.Object> ();

		int current;
		public int CurrentItem {
			get => current;
			set => SetCurrentItem (value, true);
		}

		public PagerAdapter Adapter {
			get => adapter;
			set {
				if (adapter != null)
					adapter.Changed -= Populate;
				adapter = value;
				if (adapter != null)
					adapter.Changed += Populate;
				Populate (this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Every page is destroyed and rebuilt, on each change, for the whole adapter. ViewPager
		/// instead keeps only pages near the current one and uses GetItemPosition to keep pages
		/// that did not move.
		/// </summary>
		void Populate (object sender, EventArgs e)
		{
			for (int i = items.Count - 1; i >= 0; i--)
				adapter?.DestroyItem (this, i, items [i]);
			items.Clear ();
			RemoveAllViews ();
			for (int i = 0; i < (adapter?.Count ?? 0); i++)
				items.Add (adapter.InstantiateItem (this, i));
			if (current >= items.Count)
				current = Math.Max (0, items.Count - 1);
		}

		public void AddOnPageChangeListener (IOnPageChangeListener listener) => listeners.Add (listener);
		/// <summary>Shows that page; the page-change listeners hear of it.</summary>
		public void SetCurrentItem (int item, bool smoothScroll)
		{
			// The item is not clamped to the adapter's count, and smoothScroll is ignored.
			// ViewPager clamps the item to the range of its pages and ignores the call when there
			// are no pages.
			if (item == current)
				return;
			current = item;
			// Only OnPageSelected is raised; this stub never calls OnPageScrolled or
			// OnPageScrollStateChanged.
			foreach (var l in listeners.ToList ())
				l.OnPageSelected (item);
		}

		public partial interface IOnPageChangeListener : IJavaObject
		{
			void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels);
			void OnPageSelected (int position);
			void OnPageScrollStateChanged (int state);
		}

		public partial class SimpleOnPageChangeListener : Java.Lang.Object, IOnPageChangeListener
		{
			public virtual void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels) { }
			public virtual void OnPageSelected (int position) { }
			public virtual void OnPageScrollStateChanged (int state) { }
		}
	}
}

namespace AndroidX.ViewPager2.Widget
{
	/// <summary>Only imported: the namespace needs a type.</summary>
	[Register ("androidx/viewpager2/widget/ViewPager2", DoNotGenerateAcw = true)]
	public partial class ViewPager2 : ViewGroup
	{
		public ViewPager2 (Context context) : base (context) { }
	}
}

namespace AndroidX.RecyclerView.Widget
{
	/// <summary>Only imported: the namespace needs a type.</summary>
	[Register ("androidx/recyclerview/widget/RecyclerView", DoNotGenerateAcw = true)]
	public partial class RecyclerView : ViewGroup
	{
		public RecyclerView (Context context) : base (context) { }
	}
}

namespace Google.Android.Material.Tabs
{
	/// <summary>Only imported: the namespace needs a type.</summary>
	[Register ("com/google/android/material/tabs/TabLayout", DoNotGenerateAcw = true)]
	public partial class TabLayout : global::Android.Widget.FrameLayout
	{
		public TabLayout (global::Android.Content.Context context) : base (context) { }
	}
}
