// Stand-in for the Android host: there is no Java VM here. This is the handle table and the one dispatch point
// that every JNI call of the bindings goes through. A handle names a fake Java object: its Java class, the
// constructor signature and arguments it was made with, a value (string, array, list) and its managed peer.
// A call is answered by the handler registered for (Java class, member); without one it returns the default,
// except that fields keep what is set on them.
using System.Collections.Concurrent;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
	public enum JniCallKind { Constructor, Method, StaticMethod, GetField, SetField, GetStaticField, SetStaticField }

	/// <summary>One fake Java object (or class) in the handle table.</summary>
	public sealed class JniObject
	{
		internal JniObject (IntPtr handle, string javaClass)
		{
			Handle = handle;
			JavaClass = javaClass;
		}

		public IntPtr Handle { get; }
		public string JavaClass { get; internal set; }
		public string ConstructorSignature { get; internal set; }
		public object[] ConstructorArguments { get; internal set; } = Array.Empty<object> ();
		/// <summary>The Java value a handle carries: a string, an array or a list.</summary>
		public object Value { get; set; }
		public IJavaPeerable Peer { get; internal set; }
		public ConcurrentDictionary<string, object> Fields { get; } = new ConcurrentDictionary<string, object> ();
	}

	/// <summary>A call into Java as the dispatch point sees it. Object arguments are decoded: a string, an array,
	/// the managed peer, or the JniObject when no peer exists.</summary>
	public sealed class JniCall
	{
		public JniCallKind Kind { get; internal set; }
		public string JavaClass { get; internal set; }
		/// <summary>The member as the binding names it, e.g. "getID.()I"; constructors are "&lt;init&gt;.(II)V".</summary>
		public string Member { get; internal set; }
		public IJavaPeerable Self { get; internal set; }
		public JniObject Target { get; internal set; }
		public object[] Arguments { get; internal set; } = Array.Empty<object> ();
		/// <summary>The value being stored, for SetField / SetStaticField.</summary>
		public object Value { get; internal set; }
	}

	public delegate object JniHandler (JniCall call);

	public static partial class JniHost
	{
		static long next = 0x1000;
		static readonly ConcurrentDictionary<IntPtr, JniObject> objects = new ConcurrentDictionary<IntPtr, JniObject> ();
		static readonly ConcurrentDictionary<string, JniObject> classes = new ConcurrentDictionary<string, JniObject> ();
		static readonly ConcurrentDictionary<(string, string), JniHandler> handlers = new ConcurrentDictionary<(string, string), JniHandler> ();
		static readonly ConcurrentDictionary<IntPtr, (string cls, string member)> methodIds = new ConcurrentDictionary<IntPtr, (string, string)> ();
		static readonly ConcurrentDictionary<string, Type> managedTypes = new ConcurrentDictionary<string, Type> ();

		/// <summary>Answers calls to <paramref name="member"/> of <paramref name="javaClass"/> ("com/x/Foo", "getID.()I").</summary>
		public static void Register (string javaClass, string member, JniHandler handler) => handlers [(javaClass, member)] = handler;

		/// <summary>Whether a handler answers that member.</summary>
		public static bool Answers (string javaClass, string member) => handlers.ContainsKey ((javaClass, member));

		public static void Unregister (string javaClass, string member) => handlers.TryRemove ((javaClass, member), out _);

		/// <summary>The table entry behind a handle, or null.</summary>
		public static JniObject Lookup (IntPtr handle) => handle != IntPtr.Zero && objects.TryGetValue (handle, out var o) ? o : null;

		/// <summary>Makes a new Java object of that class carrying <paramref name="value"/>; handlers return it to give Java objects back.</summary>
		public static IntPtr NewObject (string javaClass, object value = null)
		{
			var h = (IntPtr) Interlocked.Increment (ref next);
			objects [h] = new JniObject (h, javaClass) { Value = value };
			return h;
		}

		/// <summary>The handle of a managed object when it goes to Java (strings and arrays get a new handle).</summary>
		public static IntPtr ToHandle (object value)
		{
			switch (value) {
			case null: return IntPtr.Zero;
			case IntPtr p: return p;
			case JniObjectReference r: return r.Handle;
			case JniObject o: return o.Handle;
			case IJavaObject j: return j.Handle;
			case IJavaPeerable p: return p.PeerReference.Handle;
			case string s: return NewObject ("java/lang/String", s);
			case Array a: return NewObject ("[" + a.GetType ().GetElementType ().Name, a.Clone ());
			case System.Collections.IList l: return NewObject ("java/util/ArrayList", l);
			default: return NewObject ("java/lang/Object", value);
			}
		}

		/// <summary>The managed value a handle stands for: its peer, string, array or list, else the JniObject.</summary>
		public static object FromHandle (IntPtr handle)
		{
			var o = Lookup (handle);
			if (o == null)
				return null;
			if (o.JavaClass == "java/lang/String")
				return o.Value;
			return o.Peer ?? o.Value ?? o;
		}

		public static IntPtr ClassHandle (string javaClass) => classes.GetOrAdd (javaClass, n => {
			var h = NewObject ("java/lang/Class", n);
			return objects [h];
		}).Handle;

		internal static IntPtr NewPeer (IJavaPeerable peer, string javaClass)
		{
			var h = NewObject (javaClass);
			objects [h].Peer = peer;
			return h;
		}

		internal static void Attach (IntPtr handle, IJavaPeerable peer)
		{
			if (handle == IntPtr.Zero)
				return;
			var o = objects.GetOrAdd (handle, h => new JniObject (h, JavaClassOf (peer.GetType ())));
			if (o.Peer == null)
				o.Peer = peer;
		}

		/// <summary>The Java class name of a managed type: its nearest [Register] name.</summary>
		public static string JavaClassOf (Type type)
		{
			for (var t = type; t != null; t = t.BaseType) {
				var r = t.GetCustomAttribute<RegisterAttribute> (false);
				if (r != null)
					return r.Name;
				if (t == typeof (Java.Lang.Object) || t == typeof (Java.Lang.Throwable))
					break;
			}
			return "java/lang/Object";
		}

		/// <summary>The managed type bound to a Java class name ([Register] on a type in a loaded assembly).</summary>
		public static Type ManagedTypeOf (string javaClass)
		{
			if (javaClass == null)
				return null;
			if (managedTypes.TryGetValue (javaClass, out var t))
				return t;
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ()) {
				if (asm.IsDynamic)
					continue;
				Type [] types;
				try { types = asm.GetTypes (); } catch (ReflectionTypeLoadException e) { types = e.Types.Where (x => x != null).ToArray (); }
				foreach (var x in types) {
					var r = x.GetCustomAttribute<RegisterAttribute> (false);
					if (r != null && !x.IsInterface && r.Name == javaClass && !x.Name.EndsWith ("Invoker"))
						return managedTypes [javaClass] = x;
				}
			}
			return null;
		}

		/// <summary>The managed peer of a handle as <paramref name="target"/>, made with the (IntPtr, JniHandleOwnership)
		/// constructor of the bound type (or of the Invoker of an interface or abstract class) when none exists yet.</summary>
		public static object GetObject (IntPtr handle, Type target)
		{
			var o = Lookup (handle);
			if (o == null)
				return null;
			if (o.Peer != null && target.IsInstanceOfType (o.Peer))
				return o.Peer;
			if (o.Value != null && target.IsInstanceOfType (o.Value))
				return o.Value;
			var type = ManagedTypeOf (o.JavaClass);
			if (type == null || !target.IsAssignableFrom (type) || type.IsAbstract)
				type = target;
			if (type.IsInterface || type.IsAbstract)
				type = type.Assembly.GetType (type.FullName + "Invoker") ?? type;
			var ctor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
				new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			if (ctor == null)
				return null;
			var peer = ctor.Invoke (new object [] { handle, JniHandleOwnership.DoNotTransfer });
			if (peer is IJavaPeerable p && o.Peer == null)
				o.Peer = p;
			return peer;
		}

		internal static IntPtr MethodId (IntPtr kls, string name, string sig)
		{
			var cls = Lookup (kls)?.Value as string ?? "java/lang/Object";
			var h = NewObject ("java/lang/reflect/Method", name + "." + sig);
			methodIds [h] = (cls, name + "." + sig);
			return h;
		}

		internal static unsafe object CallById (IntPtr self, IntPtr methodId, JValue* args)
		{
			if (!methodIds.TryGetValue (methodId, out var m))
				return null;
			var target = Lookup (self);
			var raw = new List<long> ();
			int n = CountArgs (m.member);
			for (int i = 0; i < n && args != null; i++)
				raw.Add (args [i].raw);
			return Dispatch (new JniCall { Kind = JniCallKind.Method, JavaClass = target?.JavaClass ?? m.cls, Member = m.member,
				Self = target?.Peer, Target = target, Arguments = Decode (m.member, raw) }, m.cls);
		}

		/// <summary>The one dispatch point: every Java call of the bindings ends here.</summary>
		internal static object Dispatch (JniCall call, string declaringClass = null)
		{
			if (handlers.TryGetValue ((call.JavaClass, call.Member), out var h)
					|| (declaringClass != null && handlers.TryGetValue ((declaringClass, call.Member), out h)))
				return h (call);
			switch (call.Kind) {
			case JniCallKind.GetField:
				return call.Target != null && call.Target.Fields.TryGetValue (call.Member, out var v) ? v : null;
			case JniCallKind.SetField:
				if (call.Target != null)
					call.Target.Fields [call.Member] = call.Value;
				return null;
			case JniCallKind.GetStaticField:
				return Lookup (ClassHandle (call.JavaClass)).Fields.TryGetValue (call.Member, out var s) ? s : null;
			case JniCallKind.SetStaticField:
				Lookup (ClassHandle (call.JavaClass)).Fields [call.Member] = call.Value;
				return null;
			}
			return null;
		}

		internal static unsafe object Invoke (JniPeerMembers members, JniCallKind kind, string member, IJavaPeerable self, JniArgumentValue* args)
		{
			var target = self == null ? null : Lookup (self.PeerReference.Handle);
			var raw = new List<long> ();
			int n = CountArgs (member);
			for (int i = 0; i < n && args != null; i++)
				raw.Add (args [i].raw);
			return Dispatch (new JniCall { Kind = kind, JavaClass = members.JniPeerTypeName, Member = member, Self = self,
				Target = target, Arguments = Decode (member, raw) });
		}

		internal static object Field (JniPeerMembers members, JniCallKind kind, string member, IJavaPeerable self, object value)
		{
			var target = self == null ? null : Lookup (self.PeerReference.Handle);
			if (value is JniObjectReference r)
				value = FromHandle (r.Handle);
			return Dispatch (new JniCall { Kind = kind, JavaClass = members.JniPeerTypeName, Member = member, Self = self,
				Target = target, Value = value });
		}

		internal static unsafe JniObjectReference Create (JniPeerMembers members, string signature, Type type, JniArgumentValue* args)
		{
			var raw = new List<long> ();
			int n = CountArgs (signature);
			for (int i = 0; i < n && args != null; i++)
				raw.Add (args [i].raw);
			return Create (type == null || type == members.ManagedPeerType ? members.JniPeerTypeName : JavaClassOf (type), signature, raw);
		}

		internal static JniObjectReference Create (string javaClass, string signature, List<long> raw)
		{
			var h = NewObject (javaClass);
			var o = objects [h];
			o.ConstructorSignature = signature;
			o.ConstructorArguments = Decode (signature, raw);
			Dispatch (new JniCall { Kind = JniCallKind.Constructor, JavaClass = javaClass, Member = "<init>." + signature,
				Target = o, Arguments = o.ConstructorArguments });
			return new JniObjectReference (h);
		}

		/// <summary>A handler's answer as the JNI return type the binding reads.</summary>
		internal static T As<T> (object value)
		{
			if (typeof (T) == typeof (JniObjectReference))
				return (T) (object) new JniObjectReference (ToHandle (value));
			if (value == null)
				return default;
			if (value is T t)
				return t;
			if (value is JniObject jo && jo.Value is T tv)
				return tv;
			if (typeof (T) == typeof (string))
				return (T) (object) value.ToString ();
			return (T) Convert.ChangeType (value, typeof (T));
		}

		static IEnumerable<string> ParamTypes (string member)
		{
			int i = member.IndexOf ('(');
			if (i < 0)
				yield break;
			for (i++; i < member.Length && member [i] != ')';) {
				int start = i;
				while (member [i] == '[')
					i++;
				if (member [i] == 'L')
					i = member.IndexOf (';', i);
				i++;
				yield return member.Substring (start, i - start);
			}
		}

		static int CountArgs (string member) => ParamTypes (member).Count ();

		static object [] Decode (string member, List<long> raw)
		{
			var types = ParamTypes (member).ToList ();
			var result = new object [Math.Min (types.Count, raw.Count)];
			for (int i = 0; i < result.Length; i++) {
				long v = raw [i];
				switch (types [i] [0]) {
				case 'Z': result [i] = v != 0; break;
				case 'B': result [i] = (sbyte) v; break;
				case 'C': result [i] = (char) v; break;
				case 'S': result [i] = (short) v; break;
				case 'I': result [i] = (int) v; break;
				case 'J': result [i] = v; break;
				case 'F': result [i] = BitConverter.Int32BitsToSingle ((int) v); break;
				case 'D': result [i] = BitConverter.Int64BitsToDouble (v); break;
				default: result [i] = FromHandle ((IntPtr) v); break;
				}
			}
			return result;
		}
	}
}
