// Stand-in for the Android host: the Android.Runtime types the bindings call. JNIEnv works on the handle table
// in Java.Interop/JniHost.cs; there is no Java VM.
using System.Collections;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2, DoNotRegister = 16 }

	public partial interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property
		| AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Enum | AttributeTargets.Struct, AllowMultiple = false)]
	public sealed partial class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) => Name = name;
		public RegisterAttribute (string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed partial class GeneratedEnumAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.All)]
	public sealed partial class PreserveAttribute : Attribute
	{
		public bool AllMembers { get; set; }
		public bool Conditional { get; set; }
	}

	public partial class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface) : base (jniPeerTypeName, managedPeerType, isInterface) { }
	}

	public static partial class JNINativeWrapper
	{
		/// <summary>
		/// Gives back the same delegate; Xamarin.Android wraps it so that a managed exception
		/// thrown inside is passed to the runtime's unhandled-exception handling.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	/// <summary>One argument of a JNIEnv call, kept as its raw 64 bits.</summary>
	public partial struct JValue
	{
		internal long raw;

		public static JValue Zero => default;
		public JValue (bool value) => raw = value ? 1 : 0;
		public JValue (sbyte value) => raw = value;
		public JValue (char value) => raw = value;
		public JValue (short value) => raw = value;
		public JValue (int value) => raw = value;
		public JValue (long value) => raw = value;
		public JValue (float value) => raw = BitConverter.SingleToInt32Bits (value);
		public JValue (double value) => raw = BitConverter.DoubleToInt64Bits (value);
		public JValue (IntPtr value) => raw = (long) value;
		public JValue (IJavaObject value) => raw = (long) (value?.Handle ?? IntPtr.Zero);
	}

	public static unsafe partial class JNIEnv
	{
		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : JniHost.NewObject ("java/lang/String", text);

		/// <summary>
		/// The transfer argument is ignored and no reference is released, where the real method
		/// deletes a local reference passed with TransferLocalRef.
		/// </summary>
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => JniHost.FromHandle (value) switch {
			null => null,
			string s => s,
			var o => o.ToString (),
		};

		/// <summary>
		/// Releasing references does nothing, and NewGlobalRef hands back the handle it got, unlike
		/// JNI, which makes a new global reference that must be deleted.
		/// </summary>
		public static void DeleteLocalRef (IntPtr jobject) { }
		public static void DeleteGlobalRef (IntPtr jobject) { }
		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value?.Handle ?? IntPtr.Zero;
		public static IntPtr ToLocalJniHandle<T> (IList<T> value) => JavaList<T>.ToLocalJniHandle (value);

		public static string GetJniName (Type type) => JniHost.JavaClassOf (type);
		public static IntPtr FindClass (string classname) => JniHost.ClassHandle (classname);
		public static IntPtr FindClass (Type type) => JniHost.ClassHandle (JniHost.JavaClassOf (type));
		public static IntPtr GetObjectClass (IntPtr jobject) => JniHost.ClassHandle (JniHost.Lookup (jobject)?.JavaClass ?? "java/lang/Object");
		public static string GetClassNameFromInstance (IntPtr jobject) => JniHost.Lookup (jobject)?.JavaClass?.Replace ('/', '.');

		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass)
		{
			var o = JniHost.Lookup (jobject);
			var cls = JniHost.Lookup (jclass)?.Value as string;
			if (o == null || cls == null)
				return false;
			if (o.JavaClass == cls)
				return true;
			var t = JniHost.ManagedTypeOf (cls);
			return t != null && o.Peer != null && t.IsInstanceOfType (o.Peer);
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => JniHost.MethodId (kls, name, signature);

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => JniHost.CallById (jobject, jmethod, null);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => JniHost.CallById (jobject, jmethod, parms);
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => JniHost.As<bool> (JniHost.CallById (jobject, jmethod, null));
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => JniHost.As<bool> (JniHost.CallById (jobject, jmethod, parms));
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => JniHost.ToHandle (JniHost.CallById (jobject, jmethod, null));
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => JniHost.ToHandle (JniHost.CallById (jobject, jmethod, parms));

		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue [] parms)
			=> JniHost.Create (jniClassName, signature, parms.Select (p => p.raw).ToList ()).Handle;
		public static IntPtr StartCreateInstance (Type type, string signature, params JValue [] parms)
			=> StartCreateInstance (JniHost.JavaClassOf (type), signature, parms);
		/// <summary>
		/// Does nothing; in Xamarin.Android this call invokes the Java constructor on the object
		/// StartCreateInstance allocated.
		/// </summary>
		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue [] parms) { }

		public static IntPtr NewArray<T> (T [] array) => array == null ? IntPtr.Zero : JniHost.NewObject ("[" + typeof (T).Name, array.Clone ());
		public static IntPtr NewArray (Array array, Type elementType) => array == null ? IntPtr.Zero : JniHost.NewObject ("[" + elementType.Name, array.Clone ());

		public static T [] GetArray<T> (IntPtr array_ptr) => (T []) GetArray (array_ptr, JniHandleOwnership.DoNotTransfer, typeof (T));

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (!(JniHost.FromHandle (array_ptr) is IEnumerable src) || src is string)
				return null;
			var items = src.Cast<object> ().ToList ();
			var result = Array.CreateInstance (element_type, items.Count);
			for (int i = 0; i < items.Count; i++)
				result.SetValue (Element (items [i], element_type), i);
			return result;
		}

		internal static object Element (object value, Type type)
		{
			if (value == null || type.IsInstanceOfType (value))
				return value;
			if (value is string s && type.IsAssignableFrom (typeof (Java.Lang.String)))
				return new Java.Lang.String (s);
			if (type == typeof (string))
				return value.ToString ();
			if (value is JniObject o)
				return JniHost.GetObject (o.Handle, type);
			if (value is IJavaObject j)
				return JniHost.GetObject (j.Handle, type);
			return Convert.ChangeType (value, type);
		}

		/// <summary>Java array to managed array.</summary>
		public static void CopyArray<T> (IntPtr src, T [] dest)
		{
			var a = GetArray (src, JniHandleOwnership.DoNotTransfer, typeof (T));
			if (a != null && dest != null)
				Array.Copy (a, dest, Math.Min (a.Length, dest.Length));
		}

		/// <summary>Managed array to Java array.</summary>
		public static void CopyArray<T> (T [] src, IntPtr dest)
		{
			// The Java array's value is replaced by a copy of src, so its length becomes src's;
			// JNI copies into the existing array, whose length does not change.
			if (src != null && JniHost.Lookup (dest) is JniObject o)
				o.Value = src.Clone ();
		}

		public static void CopyArray (IntPtr src, Array dest, Type elementType)
		{
			var a = GetArray (src, JniHandleOwnership.DoNotTransfer, elementType);
			if (a != null && dest != null)
				Array.Copy (a, dest, Math.Min (a.Length, dest.Length));
		}

		public static void CopyArray (Array src, Type elementType, IntPtr dest)
		{
			if (src != null && JniHost.Lookup (dest) is JniObject o)
				o.Value = src.Clone ();
		}
	}

	/// <summary>A java.util.List seen from managed code: the list a handle carries.</summary>
	public partial class JavaList<T> : List<T>, IJavaObject
	{
		public JavaList () { Handle = JniHost.NewObject ("java/util/ArrayList", this); }
		public JavaList (IEnumerable<T> items) : base (items) { Handle = JniHost.NewObject ("java/util/ArrayList", this); }

		public IntPtr Handle { get; }
		/// <summary>
		/// Dispose does nothing here, unlike the Xamarin.Android class, which releases its Java
		/// peer.
		/// </summary>
		public void Dispose () { }

		public static JavaList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var v = JniHost.FromHandle (handle);
			if (v == null)
				return null;
			if (v is JavaList<T> same)
				return same;
			var list = new JavaList<T> ();
			if (v is IEnumerable e && v is not string)
				foreach (var item in e)
					list.Add ((T) JNIEnv.Element (item, typeof (T)));
			return list;
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
			=> items == null ? IntPtr.Zero : items is IJavaObject j ? j.Handle : JniHost.NewObject ("java/util/ArrayList", items.ToList ());
	}

	/// <summary>A java.util.Map seen from managed code: the dictionary a handle carries.</summary>
	public partial class JavaDictionary<K, V> : Dictionary<K, V>, IJavaObject
	{
		public JavaDictionary () { Handle = JniHost.NewObject ("java/util/HashMap", this); }
		public JavaDictionary (IDictionary<K, V> items) : base (items) { Handle = JniHost.NewObject ("java/util/HashMap", this); }

		public IntPtr Handle { get; }
		public void Dispose () { }

		public static JavaDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var v = JniHost.FromHandle (handle);
			if (v == null)
				return null;
			if (v is JavaDictionary<K, V> same)
				return same;
			var d = new JavaDictionary<K, V> ();
			if (v is IDictionary e)
				foreach (DictionaryEntry kv in e)
					d [(K) JNIEnv.Element (kv.Key, typeof (K))] = (V) JNIEnv.Element (kv.Value, typeof (V));
			return d;
		}

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> items)
			=> items == null ? IntPtr.Zero : items is IJavaObject j ? j.Handle : new JavaDictionary<K, V> (items).Handle;
	}

	public static partial class TypeManager
	{
		static readonly List<(string [] packages, Converter<string, Type> [] lookups)> registered = new ();

		/// <summary>The managed type name mapped to a Java type in a "java:managed" table (or pairs), else null.</summary>
		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			for (int i = 0; i < mappings.Length; i++) {
				var s = mappings [i];
				int sep = s.IndexOf (':');
				if (sep > 0 && s.Substring (0, sep) == javaType)
					return s.Substring (sep + 1);
				if (sep < 0 && s == javaType && i % 2 == 0 && i + 1 < mappings.Length)
					return mappings [i + 1];
			}
			return null;
		}

		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups) => registered.Add ((packages, lookups));
	}
}
