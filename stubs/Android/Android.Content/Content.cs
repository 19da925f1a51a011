// Stand-in for the Android host: Context, Intent and the service binding of Android.Content. BindService creates
// the service named by the intent, calls OnCreate and OnBind, and hands the binder to the connection, as Android does.
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	[Flags]
	public enum Bind { None = 0, AutoCreate = 1, DebugUnbind = 2, NotForeground = 4, AboveClient = 8, AllowOomManagement = 16, WaivePriority = 32, Important = 64, AdjustWithActivity = 128 }

	[Flags]
	public enum ActivityFlags
	{
		NoHistory = 0x40000000, SingleTop = 0x20000000, NewTask = 0x10000000, MultipleTask = 0x08000000, ClearTop = 0x04000000,
		ForwardResult = 0x02000000, PreviousIsTop = 0x01000000, ExcludeFromRecents = 0x00800000, BroughtToFront = 0x00400000,
		ResetTaskIfNeeded = 0x00200000, LaunchedFromHistory = 0x00100000, NoUserAction = 0x00040000, ReorderToFront = 0x00020000,
		NoAnimation = 0x00010000, ClearTask = 0x00008000, TaskOnHome = 0x00004000,
	}

	[Register ("android/content/ServiceConnection", DoNotGenerateAcw = true)]
	public partial interface IServiceConnection : IJavaObject
	{
		void OnServiceConnected (ComponentName name, IBinder service);
		void OnServiceDisconnected (ComponentName name);
	}

	[Register ("android/content/ComponentName", DoNotGenerateAcw = true)]
	public sealed partial class ComponentName : Java.Lang.Object
	{
		public ComponentName (string pkg, string cls)
		{
			PackageName = pkg;
			ClassName = cls;
		}

		public ComponentName (Context pkg, Type cls) : this (pkg?.PackageName, cls.FullName) => Type = cls;
		public ComponentName (Context pkg, string cls) : this (pkg?.PackageName, cls) { }

		public string PackageName { get; }
		public string ClassName { get; }
		/// <summary>The managed class the component names, when known.</summary>
		public Type Type { get; }
		public override string ToString () => $"ComponentInfo{{{PackageName}/{ClassName}}}";
	}

	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract partial class Context : Java.Lang.Object
	{
		protected Context () { }
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		readonly Dictionary<IServiceConnection, (App.Service service, ComponentName name)> bound = new ();

		public virtual string PackageName => App.AndroidHost.PackageName;
		public virtual Context ApplicationContext => App.Application.Context;

		/// <summary>
		/// The flags are ignored, and each call makes a new service instance whose
		/// OnServiceConnected runs before this returns, on the calling thread. Android creates the
		/// service only with AutoCreate, shares one instance among bindings, and calls
		/// OnServiceConnected later on the main thread.
		/// </summary>
		public virtual bool BindService (Intent service, IServiceConnection conn, Bind flags)
		{
			var type = service?.Component?.Type;
			if (type == null || !typeof (App.Service).IsAssignableFrom (type))
				return false;
			// A binding of a Java service exists only if a handler answers its onBind (else Android finds no service).
			var reg = type.GetCustomAttributes (typeof (RegisterAttribute), false).OfType<RegisterAttribute> ().FirstOrDefault ();
			if (reg != null && reg.DoNotGenerateAcw && !Java.Interop.JniHost.Answers (reg.Name, "onBind.(Landroid/content/Intent;)Landroid/os/IBinder;"))
				return false;
			var s = App.Service.Create (type, this);
			var name = service.Component;
			var binder = s.OnBind (service);
			lock (bound)
				bound [conn] = (s, name);
			if (binder != null)
				conn.OnServiceConnected (name, binder);
			return true;
		}

		public virtual void UnbindService (IServiceConnection conn)
		{
			(App.Service service, ComponentName name) b;
			lock (bound) {
				if (conn == null || !bound.Remove (conn, out b))
					throw new Java.Lang.IllegalArgumentException ("Service not registered: " + conn);
			}
			// OnUnbind gets null here, where Android passes the intent the binding was made with.
			b.service.OnUnbind (null);
			b.service.OnDestroy ();
		}
	}

	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public partial class ContextWrapper : Context
	{
		public ContextWrapper (Context @base) => BaseContext = @base;
		protected ContextWrapper () { }
		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Context BaseContext { get; private set; }
		protected void AttachBaseContext (Context @base) => BaseContext = @base;
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public partial class Intent : Java.Lang.Object
	{
		public Intent () { }
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionDial = "android.intent.action.DIAL";
		public const string ActionSendto = "android.intent.action.SENDTO";

		public Intent (string action) => Action = action;
		public Intent (string action, Android.Net.Uri uri) : this (action) => Data = uri;
		public Intent (Context packageContext, Type type) => SetClass (packageContext, type);
		public Intent (Intent o)
		{
			// A null intent gives an empty one here, where Android's copy constructor throws on
			// null.
			if (o == null)
				return;
			Action = o.Action;
			Component = o.Component;
			Flags = o.Flags;
			Data = o.Data;
			// Categories are not copied here, unlike Android, whose copy keeps them.
			Extras = o.Extras == null ? null : new Bundle (o.Extras);
		}

		public string Action { get; set; }
		public ComponentName Component { get; set; }
		public ActivityFlags Flags { get; set; }
		public Android.Net.Uri Data { get; set; }
		public ICollection<string> Categories { get; } = new List<string> ();

		public Intent SetFlags (ActivityFlags flags) { Flags = flags; return this; }
		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }
		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }
		public Intent AddCategory (string category) { Categories.Add (category); return this; }
		public Intent SetClassName (Context packageContext, string className) { Component = new ComponentName (packageContext, className); return this; }
		public Intent SetClassName (string packageName, string className) { Component = new ComponentName (packageName, className); return this; }
		public Bundle Extras { get; private set; }

		public Intent SetClass (Context packageContext, Type type)
		{
			Component = new ComponentName (packageContext, type);
			return this;
		}

		public Intent SetComponent (ComponentName component)
		{
			Component = component;
			return this;
		}

		public Intent SetAction (string action)
		{
			Action = action;
			return this;
		}

		Bundle Put ()
		{
			Extras ??= new Bundle ();
			return Extras;
		}

		public Intent PutExtra (string name, string value) { Put ().PutString (name, value); return this; }
		public Intent PutExtra (string name, int value) { Put ().PutInt (name, value); return this; }
		public Intent PutExtra (string name, long value) { Put ().PutLong (name, value); return this; }
		public Intent PutExtra (string name, bool value) { Put ().PutBoolean (name, value); return this; }

		public string GetStringExtra (string name) => Extras?.GetString (name);
		public int GetIntExtra (string name, int defaultValue) => Extras == null ? defaultValue : Extras.GetInt (name, defaultValue);
		public bool GetBooleanExtra (string name, bool defaultValue) => Extras == null ? defaultValue : Extras.GetBoolean (name, defaultValue);
	}
}

namespace Android.App
{
	[Register ("android/app/Service", DoNotGenerateAcw = true)]
	public abstract partial class Service : Android.Content.ContextWrapper
	{
		protected Service () { }
		protected Service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract Android.OS.IBinder OnBind (Android.Content.Intent intent);
		public virtual void OnCreate () { }
		public virtual bool OnUnbind (Android.Content.Intent intent) => false;
		public virtual void OnDestroy () { }

		/// <summary>What Android does to start a service: make it (default constructor, else the Java-peer one) and call OnCreate.</summary>
		internal static Service Create (Type type, Android.Content.Context context)
		{
			var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
			Service s;
			if (type.GetConstructor (flags, null, Type.EmptyTypes, null) is { } ctor)
				s = (Service) ctor.Invoke (null);
			else {
				var h = Java.Interop.JniHost.NewObject (Java.Interop.JniHost.JavaClassOf (type));
				s = (Service) Java.Interop.JniHost.GetObject (h, type);
			}
			s.AttachBaseContext (context.ApplicationContext ?? context);
			s.OnCreate ();
			return s;
		}
	}
}
