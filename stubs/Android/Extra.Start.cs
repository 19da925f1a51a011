// Stand-in for the Android host: the process's application object, as the host that starts the app sets it. A process
// has one; a host that starts the app again in the same process (examples/Start's Host, the tests) makes its new
// application object the process's one, so Application.Context and the activity lifecycle callbacks reach it.
namespace Android.App
{
	public static partial class AndroidHost
	{
		/// <summary>Makes the application object the process's one (Application.Context).</summary>
		public static void Attach (Application application) => Application.Attach (application);
	}

	public partial class Application
	{
		internal static void Attach (Application application) => current = application;
	}
}
