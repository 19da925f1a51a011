// Stand-in for the Android host: the java.lang.Object / Throwable / Enum calls that give text back
// (toString, getMessage, name), through JniHost's dispatch point.
namespace Java.Interop
{
	public static partial class JniHost
	{
		static string Text (IJavaPeerable self, IntPtr handle, string member)
		{
			var o = Lookup (handle);
			if (o == null)
				return null;
			var call = new JniCall { Kind = JniCallKind.Method, JavaClass = o.JavaClass, Member = member, Self = self, Target = o };
			return handlers.TryGetValue ((o.JavaClass, member), out var h) ? As<string> (h (call)) : null;
		}

		/// <summary>
		/// With no toString handler this gives the handle's string value or null, whereas on
		/// Android the Java object's own toString answers.
		/// </summary>
		internal static string ToJavaString (IJavaPeerable self, IntPtr handle)
			=> Text (self, handle, "toString.()Ljava/lang/String;") ?? Lookup (handle)?.Value as string;

		internal static string EnumName (IJavaPeerable self, IntPtr handle)
			=> Text (self, handle, "name.()Ljava/lang/String;") ?? Lookup (handle)?.Value as string;

		internal static string DetailMessage (IJavaPeerable self, IntPtr handle)
		{
			var m = Text (self, handle, "getMessage.()Ljava/lang/String;");
			if (m != null)
				return m;
			var o = Lookup (handle);
			return o?.ConstructorSignature != null && o.ConstructorSignature.StartsWith ("(Ljava/lang/String;")
				? o.ConstructorArguments.FirstOrDefault () as string : null;
		}
	}
}
