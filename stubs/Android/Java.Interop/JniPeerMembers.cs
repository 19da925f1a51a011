// Stand-in for the Android host: the Java.Interop types the bindings call. Every call goes to JniHost's
// dispatch point (see JniHost.cs); there is no Java VM.
namespace Java.Interop
{
	public enum JniObjectReferenceType { Invalid, Local, Global, WeakGlobal }

	public partial interface IJavaPeerable : IDisposable
	{
		JniObjectReference PeerReference { get; }
	}

	public partial struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Local)
		{
			Handle = handle;
			Type = handle == IntPtr.Zero ? JniObjectReferenceType.Invalid : type;
		}

		public IntPtr Handle { get; }
		public JniObjectReferenceType Type { get; }
		public bool IsValid => Handle != IntPtr.Zero;
	}

	/// <summary>One JNI argument, kept as its raw 64 bits; JniHost decodes it from the member's signature.</summary>
	public partial struct JniArgumentValue
	{
		internal long raw;

		public JniArgumentValue (bool value) => raw = value ? 1 : 0;
		public JniArgumentValue (sbyte value) => raw = value;
		public JniArgumentValue (char value) => raw = value;
		public JniArgumentValue (short value) => raw = value;
		public JniArgumentValue (int value) => raw = value;
		public JniArgumentValue (long value) => raw = value;
		public JniArgumentValue (float value) => raw = BitConverter.SingleToInt32Bits (value);
		public JniArgumentValue (double value) => raw = BitConverter.DoubleToInt64Bits (value);
		public JniArgumentValue (IntPtr value) => raw = (long) value;
		public JniArgumentValue (JniObjectReference value) => raw = (long) value.Handle;
	}

	/// <summary>The argument list of a call. Converts from <c>JniArgumentValue*</c> (and from null), so bindings
	/// that pass null outside an unsafe context still compile.</summary>
	public readonly unsafe partial struct JniArgumentValues
	{
		readonly JniArgumentValue* p;

		JniArgumentValues (JniArgumentValue* p) => this.p = p;

		public static implicit operator JniArgumentValues (JniArgumentValue* p) => new JniArgumentValues (p);
		internal JniArgumentValue* Pointer => p;
	}

	public partial class JniType
	{
		internal JniType (string name)
		{
			Name = name;
			// Any class name gets a handle here, made on first use, so this never fails;
			// Java.Interop's JniType looks the class up in the VM and throws when it is not found.
			PeerReference = new JniObjectReference (JniHost.ClassHandle (name), JniObjectReferenceType.Global);
		}

		public string Name { get; }
		public JniObjectReference PeerReference { get; }
	}

	public partial class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface = false)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		public sealed unsafe partial class JniInstanceMethods
		{
			readonly JniPeerMembers m;
			internal JniInstanceMethods (JniPeerMembers m) => this.m = m;

			/// <summary>
			/// Virtual, abstract and nonvirtual calls all reach JniHost.Invoke alike. They are
			/// keyed by this binding's Java class name and the member, not by the object's runtime
			/// class as Java dispatch would be. A member with no handler gives the default (an
			/// invalid reference, false or 0) instead of throwing as Java does for a missing
			/// method.
			/// </summary>
			T Call<T> (JniCallKind k, string id, IJavaPeerable self, JniArgumentValues a) => JniHost.As<T> (JniHost.Invoke (m, k, id, self, a.Pointer));

			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValues parameters)
				=> JniHost.Create (m, constructorSignature, declaringType, parameters.Pointer);
			/// <summary>
			/// The signature and arguments are ignored here, because the constructor handler
			/// already ran in StartCreateInstance; this call only ties the peer to its handle,
			/// whereas in Java.Interop this step can run the Java constructor itself.
			/// </summary>
			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValues parameters)
				=> JniHost.Attach (self.PeerReference.Handle, self);

			public void InvokeVirtualVoidMethod (string id, IJavaPeerable self, JniArgumentValues a) => Call<object> (JniCallKind.Method, id, self, a);
			public bool InvokeVirtualBooleanMethod (string id, IJavaPeerable self, JniArgumentValues a) => Call<bool> (JniCallKind.Method, id, self, a);
			public sbyte InvokeVirtualSByteMethod (string id, IJavaPeerable self, JniArgumentValues a) => Call<sbyte> (JniCallKind.Method, id, self, a);
			public int InvokeVirtualInt32Method (string id, IJavaPeerable self, JniArgumentValues a) => Call<int> (JniCallKind.Method, id, self, a);
			public long InvokeVirtualInt64Method (string id, IJavaPeerable self, JniArgumentValues a) => Call<long> (JniCallKind.Method, id, self, a);
			public JniObjectReference InvokeVirtualObjectMethod (string id, IJavaPeerable self, JniArgumentValues a) => Call<JniObjectReference> (JniCallKind.Method, id, self, a);

			public void InvokeAbstractVoidMethod (string id, IJavaPeerable self, JniArgumentValues a) => Call<object> (JniCallKind.Method, id, self, a);
			public bool InvokeAbstractBooleanMethod (string id, IJavaPeerable self, JniArgumentValues a) => Call<bool> (JniCallKind.Method, id, self, a);
			public JniObjectReference InvokeAbstractObjectMethod (string id, IJavaPeerable self, JniArgumentValues a) => Call<JniObjectReference> (JniCallKind.Method, id, self, a);

			public void InvokeNonvirtualVoidMethod (string id, IJavaPeerable self, JniArgumentValues a) => Call<object> (JniCallKind.Method, id, self, a);
			public bool InvokeNonvirtualBooleanMethod (string id, IJavaPeerable self, JniArgumentValues a) => Call<bool> (JniCallKind.Method, id, self, a);
			public JniObjectReference InvokeNonvirtualObjectMethod (string id, IJavaPeerable self, JniArgumentValues a) => Call<JniObjectReference> (JniCallKind.Method, id, self, a);
		}

		public sealed unsafe partial class JniStaticMethods
		{
			readonly JniPeerMembers m;
			internal JniStaticMethods (JniPeerMembers m) => this.m = m;

			T Call<T> (string id, JniArgumentValues a) => JniHost.As<T> (JniHost.Invoke (m, JniCallKind.StaticMethod, id, null, a.Pointer));

			public void InvokeVoidMethod (string id, JniArgumentValues a) => Call<object> (id, a);
			public bool InvokeBooleanMethod (string id, JniArgumentValues a) => Call<bool> (id, a);
			public JniObjectReference InvokeObjectMethod (string id, JniArgumentValues a) => Call<JniObjectReference> (id, a);
		}

		public sealed partial class JniInstanceFields
		{
			readonly JniPeerMembers m;
			internal JniInstanceFields (JniPeerMembers m) => this.m = m;

			T Get<T> (string id, IJavaPeerable self) => JniHost.As<T> (JniHost.Field (m, JniCallKind.GetField, id, self, null));
			void Set (string id, IJavaPeerable self, object value) => JniHost.Field (m, JniCallKind.SetField, id, self, value);

			public int GetInt32Value (string id, IJavaPeerable self) => Get<int> (id, self);
			public JniObjectReference GetObjectValue (string id, IJavaPeerable self) => Get<JniObjectReference> (id, self);
			public void SetValue (string id, IJavaPeerable self, bool value) => Set (id, self, value);
			public void SetValue (string id, IJavaPeerable self, int value) => Set (id, self, value);
			public void SetValue (string id, IJavaPeerable self, long value) => Set (id, self, value);
			public void SetValue (string id, IJavaPeerable self, JniObjectReference value) => Set (id, self, value);
		}

		public sealed partial class JniStaticFields
		{
			readonly JniPeerMembers m;
			internal JniStaticFields (JniPeerMembers m) => this.m = m;

			T Get<T> (string id) => JniHost.As<T> (JniHost.Field (m, JniCallKind.GetStaticField, id, null, null));
			void Set (string id, object value) => JniHost.Field (m, JniCallKind.SetStaticField, id, null, value);

			public int GetInt32Value (string id) => Get<int> (id);
			public JniObjectReference GetObjectValue (string id) => Get<JniObjectReference> (id);
			public void SetValue (string id, bool value) => Set (id, value);
			public void SetValue (string id, int value) => Set (id, value);
			public void SetValue (string id, long value) => Set (id, value);
			public void SetValue (string id, JniObjectReference value) => Set (id, value);
		}
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property)]
	public sealed partial class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string [] typeParameters) => TypeParameters = typeParameters;
		public string [] TypeParameters { get; }
	}

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Constructor)]
	public sealed partial class ExportAttribute : Attribute
	{
		public ExportAttribute () { }
		public ExportAttribute (string name) => Name = name;
		public string Name { get; }
	}

	/// <summary>Keeps the managed implementor of a Java listener interface behind a WeakReference, as the bindings' events expect.</summary>
	public static partial class EventHelper
	{
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator,
				Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (implementor?.Target is not TImplementor impl) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty,
				Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (implementor?.Target is not TImplementor impl)
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (impl);
				implementor = null;
			}
		}
	}
}
