// Stand-in for the Android host: the process itself. A host program (examples/Start, tests) sets the
// application up here and drives the activities through it.
namespace Android.App
{
	public static partial class AndroidHost
	{
		/// <summary>The package name the manifest gives (set by the host program).</summary>
		public static string PackageName { get; set; } = "norsara.standin";
		/// <summary>The versionName the manifest gives (set by the host program).</summary>
		public static string VersionName { get; set; } = "1.0";
	}

	[Android.Runtime.Register ("android/app/Application", DoNotGenerateAcw = true)]
	public partial class Application : Android.Content.ContextWrapper
	{
		public Application () => current ??= this;
		protected Application (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) => current ??= this;

		// ReactiveUI's Android part makes the main looper its main-thread scheduler; an app process is no unit-test
		// runner (ReactiveUI would otherwise keep the scheduler per thread).
		static Application ()
		{
			Splat.ModeDetector.OverrideModeDetector (new AppProcess ());
			ReactiveUI.RxApp.MainThreadScheduler = new Android.OS.Looper.MainScheduler ();
		}

		sealed class AppProcess : Splat.IModeDetector
		{
			public bool? InUnitTestRunner () => false;
		}

		static Application current;
		/// <summary>The application context: the first Application made in this process.</summary>
		public static Android.Content.Context Context => current;
		public override Android.Content.Context ApplicationContext => current ?? this;

		public virtual void OnCreate () { }
		public virtual void OnTerminate () { }
	}
}
