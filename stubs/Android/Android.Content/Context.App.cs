// Stand-in for the Android host: what a Context gives the app: its resources (GetString returns the string
// resource of that id), starting activities, system services, shared preferences kept in memory, and
// files/cache folders under a temporary directory.
using Android.Runtime;

namespace Android.Content
{
	public enum FileCreationMode { Private = 0, Append = 32768 }

	public abstract partial class Context
	{
		public const string ClipboardService = "clipboard";
		public const string InputMethodService = "input_method";
		public const string LayoutInflaterService = "layout_inflater";

		Android.Content.Res.Resources resources;
		/// <summary>The resources of the assembly this context's class lives in.</summary>
		public virtual Android.Content.Res.Resources Resources => resources ??= new Android.Content.Res.Resources (GetType ().Assembly);
		public Android.Content.Res.Resources.Theme Theme => theme ??= new Android.Content.Res.Resources.Theme (Resources);
		Android.Content.Res.Resources.Theme theme;

		public string GetString (int resId) => Resources.GetString (resId);
		public string GetString (int resId, params Java.Lang.Object [] formatArgs) => Resources.GetString (resId, formatArgs);
		public Java.Lang.ICharSequence GetText (int resId) => Resources.GetText (resId);
		public Android.Graphics.Drawables.Drawable GetDrawable (int id) => Resources.GetDrawable (id);
		public int GetColor (int id) => Resources.GetColor (id, null);

		public Android.Content.Res.TypedArray ObtainStyledAttributes (Android.Util.IAttributeSet set, int [] attrs) => Theme.ObtainStyledAttributes (set, attrs);
		/// <summary>
		/// defStyleAttr and defStyleRes are ignored here, where Android applies the default style
		/// they name.
		/// </summary>
		public Android.Content.Res.TypedArray ObtainStyledAttributes (Android.Util.IAttributeSet set, int [] attrs, int defStyleAttr, int defStyleRes)
			=> Theme.ObtainStyledAttributes (set, attrs);

		public Android.OS.Looper MainLooper => Android.OS.Looper.MainLooper;

		public virtual void StartActivity (Intent intent) => Android.App.AndroidHost.Start (this, intent, -1);
		public void StartActivity (Type type) => StartActivity (new Intent (this, type));

		static readonly Dictionary<string, ISharedPreferences> preferences = new Dictionary<string, ISharedPreferences> ();

		/// <summary>Preferences of that name, kept in memory for the life of the process.</summary>
		public ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode)
		{
			lock (preferences) {
				if (!preferences.TryGetValue (name ?? "", out var p))
					preferences [name ?? ""] = p = new SharedPreferences ();
				return p;
			}
		}

		static readonly Dictionary<string, object> services = new Dictionary<string, object> ();

		public Java.Lang.Object GetSystemService (string name)
		{
			lock (services) {
				// Instances are shared by every context in the process, so the layout inflater is
				// the one made from whichever context asked first; Android gives each context its
				// own inflater.
				if (!services.TryGetValue (name, out var s))
					services [name] = s = name switch {
						ClipboardService => new ClipboardManager (),
						InputMethodService => new Android.Views.InputMethods.InputMethodManager (),
						LayoutInflaterService => Android.Views.LayoutInflater.From (this),
						_ => null,
					};
				return s as Java.Lang.Object;
			}
		}

		static readonly string root = Path.Combine (Path.GetTempPath (), "android-standin", Environment.ProcessId.ToString ());

		static Java.IO.File Folder (string name)
		{
			var d = Path.Combine (root, name);
			Directory.CreateDirectory (d);
			return new Java.IO.File (d);
		}

		public Java.IO.File FilesDir => Folder ("files");
		public Java.IO.File CacheDir => Folder ("cache");

		public ContentResolver ContentResolver { get; } = new ContentResolver ();
		public Android.Content.PM.PackageManager PackageManager => new Android.Content.PM.PackageManager (this);
		public Android.Content.PM.ApplicationInfo ApplicationInfo => new Android.Content.PM.ApplicationInfo { PackageName = PackageName };
	}

	[Register ("android/content/SharedPreferences", DoNotGenerateAcw = true)]
	public partial interface ISharedPreferences : IJavaObject
	{
		ISharedPreferencesEditor Edit ();
		bool Contains (string key);
		string GetString (string key, string defValue);
		int GetInt (string key, int defValue);
		long GetLong (string key, long defValue);
		bool GetBoolean (string key, bool defValue);
		IDictionary<string, object> All { get; }
	}

	[Register ("android/content/SharedPreferences$Editor", DoNotGenerateAcw = true)]
	public partial interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutLong (string key, long value);
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor Remove (string key);
		ISharedPreferencesEditor Clear ();
		bool Commit ();
		void Apply ();
	}

	/// <summary>Keeps what is put; an editor's changes land on Commit or Apply.</summary>
	internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		/// <summary>
		/// A stored value of another type gives the default here, where Android's getters throw
		/// ClassCastException.
		/// </summary>
		T Get<T> (string key, T defValue)
		{
			lock (values)
				return values.TryGetValue (key, out var v) && v is T t ? t : defValue;
		}

		public IDictionary<string, object> All { get { lock (values) return new Dictionary<string, object> (values); } }
		public bool Contains (string key) { lock (values) return values.ContainsKey (key); }
		public string GetString (string key, string defValue) => Get (key, defValue);
		public int GetInt (string key, int defValue) => Get (key, defValue);
		public long GetLong (string key, long defValue) => Get (key, defValue);
		public bool GetBoolean (string key, bool defValue) => Get (key, defValue);
		public ISharedPreferencesEditor Edit () => new Editor (this);

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences prefs;
			readonly List<Action<Dictionary<string, object>>> changes = new List<Action<Dictionary<string, object>>> ();
			internal Editor (SharedPreferences prefs) => this.prefs = prefs;

			ISharedPreferencesEditor Put (string key, object value)
			{
				changes.Add (d => {
					if (value == null)
						d.Remove (key);
					else
						d [key] = value;
				});
				return this;
			}

			public ISharedPreferencesEditor PutString (string key, string value) => Put (key, value);
			public ISharedPreferencesEditor PutInt (string key, int value) => Put (key, value);
			public ISharedPreferencesEditor PutLong (string key, long value) => Put (key, value);
			public ISharedPreferencesEditor PutBoolean (string key, bool value) => Put (key, value);
			public ISharedPreferencesEditor Remove (string key) => Put (key, null);

			/// <summary>
			/// Clear runs in call order with the other edits here, so a put made before it is lost;
			/// Android applies clear first, whatever the order, and keeps such puts.
			/// </summary>
			public ISharedPreferencesEditor Clear ()
			{
				changes.Add (d => d.Clear ());
				return this;
			}

			public bool Commit ()
			{
				lock (prefs.values) {
					foreach (var c in changes)
						c (prefs.values);
					changes.Clear ();
				}
				return true;
			}

			public void Apply () => Commit ();
		}
	}

	[Register ("android/content/ClipboardManager", DoNotGenerateAcw = true)]
	public partial class ClipboardManager : Java.Lang.Object
	{
		public ClipData PrimaryClip { get; set; }
	}

	[Register ("android/content/ClipData", DoNotGenerateAcw = true)]
	public partial class ClipData : Java.Lang.Object
	{
		readonly List<Item> items = new List<Item> ();

		/// <summary>
		/// The label is dropped here, while Android keeps it in the clip's description.
		/// </summary>
		public static ClipData NewPlainText (string label, string text)
		{
			var c = new ClipData ();
			c.items.Add (new Item (text));
			return c;
		}

		public Item GetItemAt (int index) => items [index];

		public partial class Item : Java.Lang.Object
		{
			public Item (string text) => Text = text;
			public string Text { get; }
		}
	}

	/// <summary>The phone's providers (contacts, ...) hold no data: queries find no rows.</summary>
	[Register ("android/content/ContentResolver", DoNotGenerateAcw = true)]
	public partial class ContentResolver : Java.Lang.Object
	{
		public Android.Database.ICursor Query (Android.Net.Uri uri, string [] projection, string selection, string [] selectionArgs, string sortOrder) => new Android.Database.EmptyCursor ();
	}

	public partial class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which) => Which = which;
		public int Which { get; }
	}

	[Register ("android/content/DialogInterface", DoNotGenerateAcw = true)]
	public partial interface IDialogInterface : IJavaObject
	{
		void Cancel ();
		void Dismiss ();
	}

	[Register ("android/content/DialogInterface$OnClickListener", DoNotGenerateAcw = true)]
	public partial interface IDialogInterfaceOnClickListener : IJavaObject
	{
		void OnClick (IDialogInterface dialog, int which);
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, User = 2, Behind = 3, Sensor = 4, Nosensor = 5, SensorPortrait = 7, FullSensor = 10, Locked = 14 }

	[Register ("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
	public partial class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string VersionName { get; set; }
	}

	[Register ("android/content/pm/ApplicationInfo", DoNotGenerateAcw = true)]
	public partial class ApplicationInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
	}

	[Register ("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
	public partial class PackageManager : Java.Lang.Object
	{
		readonly Context context;
		internal PackageManager (Context context) => this.context = context;

		/// <summary>The host's version (AndroidHost.VersionName) for this package; no other package is installed.</summary>
		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
			=> packageName == context.PackageName ? new PackageInfo { PackageName = packageName, VersionName = Android.App.AndroidHost.VersionName }
				: throw new NameNotFoundException (packageName);

		public PackageInfo GetPackageInfo (string packageName, int flags) => GetPackageInfo (packageName, PackageInfoFlags.Of (flags));


		public sealed partial class PackageInfoFlags : Java.Lang.Object
		{
			PackageInfoFlags () { }
			public long Value { get; private set; }
			public static PackageInfoFlags Of (long value) => new PackageInfoFlags { Value = value };
		}

		public partial class NameNotFoundException : Android.Util.AndroidRuntimeException
		{
			public NameNotFoundException (string name) : base (name) { }
		}
	}
}
