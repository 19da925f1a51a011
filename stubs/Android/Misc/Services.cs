// Stand-in for the Android host: the push services (Firebase Cloud Messaging and Azure Notification Hubs).
// They are outside services: the token is one made for this install, and a hub registration gives a
// registration id; no message is ever pushed.
using Android.Content;
using Android.Runtime;

namespace Android.Gms.Tasks
{
	/// <summary>A finished Google Play services task holding its result.</summary>
	[Register ("com/google/android/gms/tasks/Task", DoNotGenerateAcw = true)]
	public partial class Task : Java.Lang.Object
	{
		internal Task (Java.Lang.Object result) => Result = result;
		public Java.Lang.Object Result { get; }
	}
}

namespace Android.Gms.Extensions
{
	public static partial class TasksExtensions
	{
		public static System.Runtime.CompilerServices.TaskAwaiter<Java.Lang.Object> GetAwaiter (this Android.Gms.Tasks.Task task)
			=> System.Threading.Tasks.Task.FromResult (task.Result).GetAwaiter ();
	}
}

namespace Firebase.Messaging
{
	[Register ("com/google/firebase/messaging/FirebaseMessaging", DoNotGenerateAcw = true)]
	public partial class FirebaseMessaging : Java.Lang.Object
	{
		public static FirebaseMessaging Instance { get; } = new FirebaseMessaging ();
		internal static readonly string InstallToken = Guid.NewGuid ().ToString ("N");
		public Android.Gms.Tasks.Task GetToken () => new Android.Gms.Tasks.Task (new Java.Lang.String (InstallToken));
	}
}

namespace Firebase.Iid
{
	[Register ("com/google/firebase/iid/FirebaseInstanceId", DoNotGenerateAcw = true)]
	public partial class FirebaseInstanceId : Java.Lang.Object
	{
		public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId ();
		public string Token => Firebase.Messaging.FirebaseMessaging.InstallToken;
	}

	[Register ("com/google/firebase/iid/FirebaseInstanceIdService", DoNotGenerateAcw = true)]
	public partial class FirebaseInstanceIdService : Android.App.Service
	{
		public virtual void OnTokenRefresh () { }
		public override Android.OS.IBinder OnBind (Intent intent) => null;
	}
}

namespace WindowsAzure.Messaging
{
	[Register ("com/microsoft/windowsazure/messaging/NotificationHub", DoNotGenerateAcw = true)]
	public partial class NotificationHub : Java.Lang.Object
	{
		public NotificationHub (string notificationHubPath, string connectionString, Context context) { }

		/// <summary>Registers the device token with its tags and gives the registration back.</summary>
		public RegistrationDescription Register (string pnsHandle, params string [] tags)
			=> new RegistrationDescription { RegistrationId = Guid.NewGuid ().ToString () };
	}

	[Register ("com/microsoft/windowsazure/messaging/Registration", DoNotGenerateAcw = true)]
	public partial class RegistrationDescription : Java.Lang.Object
	{
		public string RegistrationId { get; internal set; }
	}
}
