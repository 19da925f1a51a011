// Stand-in for the Android host: java.lang.Object and java.lang.Throwable as the bindings see them. A peer owns a
// handle in JniHost's table; Throwable derives from System.Exception so the app can catch binding exceptions.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		IntPtr handle;

		public Object () => handle = JniHost.NewPeer (this, JniHost.JavaClassOf (GetType ()));

		public Object (IntPtr handle, JniHandleOwnership transfer) => SetHandle (handle, transfer);

		public IntPtr Handle => handle;
		public JniObjectReference PeerReference => new JniObjectReference (handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		/// <summary>
		/// The transfer argument is ignored in this stub; in Xamarin.Android it decides whether the
		/// incoming JNI local reference is released once the peer holds its own reference.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			JniHost.Attach (value, this);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T) JniHost.GetObject (handle, typeof (T));

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T) JniHost.GetObject (handle, typeof (T));

		public static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type) => JniHost.GetObject (handle, type);

		public override string ToString () => JniHost.ToJavaString (this, handle) ?? base.ToString ();
		public static explicit operator string (Object value) => value?.ToString ();
		public static implicit operator Object (string value) => value == null ? null : new String (value);
		public static implicit operator Object (int value) => new Integer (value);
		public static implicit operator Object (long value) => new Long (value);
		public static implicit operator Object (bool value) => new Boolean (value);
		public static explicit operator int (Object value) => value is Integer i ? i.IntValue () : Convert.ToInt32 (value?.ToString ());
		public static explicit operator long (Object value) => value is Long l ? l.LongValue () : Convert.ToInt64 (value?.ToString ());
		public static explicit operator bool (Object value) => value is Boolean b ? b.BooleanValue () : Convert.ToBoolean (value?.ToString ());

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		/// <summary>
		/// In this stub disposing releases nothing and the handle stays in JniHost's table;
		/// Xamarin.Android's Object.Dispose releases the peer's JNI reference.
		/// </summary>
		protected virtual void Dispose (bool disposing) { }
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public partial class Throwable : System.Exception, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));
		IntPtr handle;

		public Throwable () => handle = JniHost.NewPeer (this, JniHost.JavaClassOf (GetType ()));
		public Throwable (string message) : base (message) => handle = JniHost.NewPeer (this, JniHost.JavaClassOf (GetType ()));
		public Throwable (string message, Throwable cause) : base (message, cause) => handle = JniHost.NewPeer (this, JniHost.JavaClassOf (GetType ()));
		public Throwable (IntPtr handle, JniHandleOwnership transfer) => SetHandle (handle, transfer);

		public IntPtr Handle => handle;
		public JniObjectReference PeerReference => new JniObjectReference (handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		/// <summary>Java's detail message: getMessage() if a handler answers it, else the message it was made with.</summary>
		public override string Message => JniHost.DetailMessage (this, handle) ?? base.Message;

		public virtual void PrintStackTrace () => Console.Error.WriteLine (this);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			JniHost.Attach (value, this);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing) { }
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public partial class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (string message, Throwable cause) : base (message, cause) { }
		protected Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public partial class RuntimeException : Exception
	{
		public RuntimeException () { }
		public RuntimeException (string message) : base (message) { }
		protected RuntimeException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
	public partial class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException () { }
		public IllegalArgumentException (string message) : base (message) { }
		protected IllegalArgumentException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
	public partial class IllegalStateException : RuntimeException
	{
		public IllegalStateException () { }
		public IllegalStateException (string message) : base (message) { }
		protected IllegalStateException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed partial class Integer : Object
	{
		readonly int value;
		public Integer (int value) => this.value = value;
		internal Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			=> value = JniHost.Lookup (handle)?.Value is int v ? v : 0;
		public static Integer ValueOf (int i) => new Integer (i);
		public int IntValue () => value;
		public override string ToString () => value.ToString ();
	}

	[Register ("java/lang/Long", DoNotGenerateAcw = true)]
	public sealed partial class Long : Object
	{
		readonly long value;
		public Long (long value) => this.value = value;
		public static Long ValueOf (long l) => new Long (l);
		public static int Signum (long i) => Math.Sign (i);
		public long LongValue () => value;
		public override string ToString () => value.ToString ();
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
	public sealed partial class Boolean : Object
	{
		readonly bool value;
		public Boolean (bool value) => this.value = value;
		internal Boolean (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			=> value = JniHost.Lookup (handle)?.Value is bool v && v;
		public static Boolean ValueOf (bool b) => new Boolean (b);
		public bool BooleanValue () => value;
		public override string ToString () => value ? "true" : "false";
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract partial class Enum : Object
	{
		protected Enum (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		/// <summary>The constant's name: name() if a handler answers it, else the value its handle carries.</summary>
		public string Name () => JniHost.EnumName (this, Handle);
		public override string ToString () => Name ();
	}

	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed partial class Class : Object
	{
		internal Class (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public string Name => (JniHost.Lookup (Handle)?.Value as string)?.Replace ('/', '.');
	}

	[Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
	public partial interface IRunnable : IJavaObject
	{
		void Run ();
	}

	[Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
	public sealed partial class Runnable : Object, IRunnable
	{
		readonly Action action;
		public Runnable (Action handler) => action = handler;
		public void Run () => action?.Invoke ();
	}

	[Register ("java/lang/CharSequence", DoNotGenerateAcw = true)]
	public partial interface ICharSequence : IJavaObject, IEnumerable<char>
	{
	}

	/// <summary>A Java string: a Java.Lang.Object carrying its text.</summary>
	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed partial class String : Object, ICharSequence
	{
		readonly string value;
		public String (string value) : base (JniHost.NewObject ("java/lang/String", value), JniHandleOwnership.DoNotTransfer) => this.value = value;
		internal String (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) => value = JniHost.Lookup (handle)?.Value as string;
		public override string ToString () => value;
		/// <summary>Java's String.format, for the %s / %d / %1$s forms.</summary>
		public static string Format (string format, params Object [] args)
		{
			int next = 0;
			// Unlike Java's String.format, this stub ignores flags, width and precision and prints
			// each argument's ToString, so "%.2f" with 3.14159 gives "3.14159" and %x gives
			// decimal text. A reference to an argument that is not there leaves the specifier as
			// written, where Java throws MissingFormatArgumentException.
			return System.Text.RegularExpressions.Regex.Replace (format ?? "", @"%(?:(\d+)\$)?[-#+ 0,(]*\d*(?:\.\d+)?([sdfxX%n])", m => {
				if (m.Groups [2].Value == "%")
					return "%";
				if (m.Groups [2].Value == "n")
					return "\n";
				int i = m.Groups [1].Success ? int.Parse (m.Groups [1].Value) - 1 : next++;
				return i < args.Length ? args [i]?.ToString () : m.Value;
			});
		}
		public override bool Equals (object obj) => obj is String s && s.value == value;
		public override int GetHashCode () => value?.GetHashCode () ?? 0;
		public IEnumerator<char> GetEnumerator () => (value ?? "").GetEnumerator ();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => GetEnumerator ();
	}
}

namespace Java.Lang.Reflect
{
	[Android.Runtime.Register ("java/lang/reflect/Field", DoNotGenerateAcw = true)]
	public sealed partial class Field : Java.Lang.Object
	{
		internal Field (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Java.IO
{
	[Android.Runtime.Register ("java/io/Serializable", DoNotGenerateAcw = true)]
	public partial interface ISerializable : Android.Runtime.IJavaObject { }

	[Android.Runtime.Register ("java/io/File", DoNotGenerateAcw = true)]
	public partial class File : Java.Lang.Object
	{
		public File (string pathname) => AbsolutePath = System.IO.Path.GetFullPath (pathname);
		public File (File parent, string child) : this (System.IO.Path.Combine (parent.AbsolutePath, child)) { }
		public string AbsolutePath { get; }
		/// <summary>
		/// Here Path is the full path, even for a relative name; Java's getPath gives the pathname
		/// as it was passed to the constructor.
		/// </summary>
		public string Path => AbsolutePath;
		public bool Exists () => System.IO.File.Exists (AbsolutePath) || System.IO.Directory.Exists (AbsolutePath);
		public override string ToString () => AbsolutePath;
	}

	/// <summary>Writes to the file (created or emptied when opened).</summary>
	[Android.Runtime.Register ("java/io/FileOutputStream", DoNotGenerateAcw = true)]
	public partial class FileOutputStream : Java.Lang.Object
	{
		readonly System.IO.FileStream stream;

		public FileOutputStream (File file)
		{
			try {
				// Only IOException is turned into FileNotFoundException here; a denied path raises
				// .NET's UnauthorizedAccessException, where Java throws FileNotFoundException for
				// that case too.
				stream = new System.IO.FileStream (file.AbsolutePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			} catch (System.IO.IOException e) {
				throw new FileNotFoundException (file.AbsolutePath + ": " + e.Message);
			}
		}

		public void Write (byte [] buffer)
		{
			try {
				stream.Write (buffer, 0, buffer.Length);
			} catch (System.IO.IOException e) {
				throw new IOException (e.Message);
			}
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing)
				stream.Dispose ();
		}
	}

	[Android.Runtime.Register ("java/io/FileNotFoundException", DoNotGenerateAcw = true)]
	public partial class FileNotFoundException : IOException
	{
		public FileNotFoundException (string message) : base (message) { }
	}

	[Android.Runtime.Register ("java/io/IOException", DoNotGenerateAcw = true)]
	public partial class IOException : Java.Lang.Exception
	{
		public IOException () { }
		public IOException (string message) : base (message) { }
		protected IOException (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Org.Json
{
	[Android.Runtime.Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
	public partial class JSONObject : Java.Lang.Object
	{
		public JSONObject () { }
		protected JSONObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) { }
		/// <summary>
		/// Text comes only from a string value stored under the handle, so a JSONObject made with
		/// new gives Object's text rather than the "{}" Android's JSONObject gives.
		/// </summary>
		public override string ToString () => JniHost.FromHandle (Handle) is string s ? s : base.ToString ();
	}
}
