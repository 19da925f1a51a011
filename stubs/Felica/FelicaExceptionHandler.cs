// Stand-in for the FeliCa SDK: the Java side of FelicaException and MfiClientException. Their getters answer
// with what the exception was made with, read from the constructor arguments that the JNI stand-in keeps in its
// handle table: the ints in order are ID, Type, StatusFlag1, StatusFlag2; an AppInfo is the other app's info;
// a string is the message. MfiClientException(FelicaException) answers as the exception it wraps.
using System.Runtime.CompilerServices;

namespace Com.Torvaria.Mfc
{
	static class FelicaExceptionHandler
	{
		static readonly string [] Classes = { "com/torvaria/mfc/FelicaException", "com/torvaria/mfc/mfi/MfiClientException" };
		static readonly string [] Ints = { "getID.()I", "getType.()I", "getStatusFlag1.()I", "getStatusFlag2.()I" };

#pragma warning disable CA2255 // registered when the assembly loads, as the SDK is there
		[ModuleInitializer]
		internal static void Register ()
		{
			foreach (var cls in Classes) {
				for (int i = 0; i < Ints.Length; i++) {
					int index = i;
					JniHost.Register (cls, Ints [i], call => Arguments (call.Target).OfType<int> ().ElementAtOrDefault (index));
				}
				JniHost.Register (cls, "getOtherAppInfo.()Lcom/torvaria/mfc/AppInfo;", call => Arguments (call.Target).OfType<AppInfo> ().FirstOrDefault ());
				JniHost.Register (cls, "getMessage.()Ljava/lang/String;", call => Arguments (call.Target).OfType<string> ().FirstOrDefault ());
			}
		}

		static object [] Arguments (JniObject exception)
		{
			var args = exception?.ConstructorArguments ?? Array.Empty<object> ();
			return args.Length == 1 && args [0] is FelicaException wrapped ? Arguments (JniHost.Lookup (wrapped.Handle)) : args;
		}
	}
}
