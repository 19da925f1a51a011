/*
 * Exposes a Java class, reached through Instance, as a managed type whose members forward over
 * JNI: two int timeouts, a long sleep interval, a mode object, twelve URL strings (cancel, error
 * and normal, each 0 to 3), and calls that read, write or delete an access token and read or write
 * an application id. Each member invokes its Java method through the shared _members table by a
 * name-and-signature key. In reverse, Register attributes tie each overridable Java method to a
 * cached delegate whose n_ method finds the managed peer and calls the virtual member, so managed
 * overrides answer Java callers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.data']/class[@name='CSPRepository']"
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/data/CSPRepository", DoNotGenerateAcw=true)]
	public class CSPRepository : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class name and the managed type, and caches the method IDs resolved from
		/// the __id keys used below. Every property and method here, and the Threshold overrides,
		/// read from this single static instance, so there is one lookup cache for the whole type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/data/CSPRepository", typeof (CSPRepository));

		/// <summary>
		/// Cached marshaling delegates, one per Java instance method that can call back into
		/// managed code. Each stays null until its matching Get...Handler factory first runs, and
		/// is reused after that. The static getInstance accessor has no field because its Register
		/// connector is empty, so Java never calls into managed code for it.
		/// </summary>
		static Delegate? cb_getConnectTimeout;
		static Delegate? cb_setConnectTimeout_I;
		static Delegate? cb_getMode;
		static Delegate? cb_setMode_Ljp_fenmevan_sppay_sdk_constants_CSPSdkMode_;
		static Delegate? cb_getReadTimeout;
		static Delegate? cb_setReadTimeout_I;
		static Delegate? cb_getSleepForMillis;
		static Delegate? cb_setSleepForMillis_J;
		static Delegate? cb_getUrlOnCancel0;
		static Delegate? cb_setUrlOnCancel0_Ljava_lang_String_;
		static Delegate? cb_getUrlOnCancel1;
		static Delegate? cb_setUrlOnCancel1_Ljava_lang_String_;
		static Delegate? cb_getUrlOnCancel2;
		static Delegate? cb_setUrlOnCancel2_Ljava_lang_String_;
		static Delegate? cb_getUrlOnCancel3;
		static Delegate? cb_setUrlOnCancel3_Ljava_lang_String_;
		static Delegate? cb_getUrlOnError0;
		static Delegate? cb_setUrlOnError0_Ljava_lang_String_;
		static Delegate? cb_getUrlOnError1;
		static Delegate? cb_setUrlOnError1_Ljava_lang_String_;
		static Delegate? cb_getUrlOnError2;
		static Delegate? cb_setUrlOnError2_Ljava_lang_String_;
		static Delegate? cb_getUrlOnError3;
		static Delegate? cb_setUrlOnError3_Ljava_lang_String_;
		static Delegate? cb_getUrlOnNormal0;
		static Delegate? cb_setUrlOnNormal0_Ljava_lang_String_;
		static Delegate? cb_getUrlOnNormal1;
		static Delegate? cb_setUrlOnNormal1_Ljava_lang_String_;
		static Delegate? cb_getUrlOnNormal2;
		static Delegate? cb_setUrlOnNormal2_Ljava_lang_String_;
		static Delegate? cb_getUrlOnNormal3;
		static Delegate? cb_setUrlOnNormal3_Ljava_lang_String_;
		static Delegate? cb_deleteAccessToken;
		static Delegate? cb_readAccessToken;
		static Delegate? cb_readApplicationId;
		static Delegate? cb_writeAccessToken_Ljava_lang_String_;
		static Delegate? cb_writeApplicationId_Ljava_lang_String_;

		/// <summary>
		/// The raw JNI class handle for jp/fenmevan/sppay/sdk/data/CSPRepository, read from the
		/// shared peer members each time rather than cached separately.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// This is the same handle that ThresholdClass returns, so both always name the
				// same Java class.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives base-class invocation code this type's member table instead of the one for
		/// java.lang.Object, so lookups by __id resolve against the bound Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Constructors store Types, which may have unused fields, properties, methods, etc.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresDynamicCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "Constructors store Types, which require dynamic access.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and which managed
		/// type this binding corresponds to. The runtime compares an instance's type with them to
		/// decide whether a call may dispatch virtually. Both come from _members, so they cannot
		/// disagree with each other.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresDynamicCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "Constructors store Types, which require dynamic access.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type recorded in _members, which is CSPRepository itself, even when
		/// the instance is a managed subclass.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresDynamicCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "Constructors store Types, which require dynamic access.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2057:Unrecognized value passed to the parameter 'typeName' of method 'System.Type.GetType(String)'. It's not possible to guarantee the availability of the target type.", Justification = "Code paths which access fields & methods on CSPRepository are rooted via Java.Interop.JniPeerMembersAttribute on the constructor which initializes JniPeerMembers")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether the new wrapper takes
		/// ownership of that reference or only borrows it. With no public constructor, managed code
		/// obtains instances from Instance or from the runtime wrapping a handle that Java passes
		/// in.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Constructors store Types, which may have unused fields, properties, methods, etc.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresDynamicCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "Constructors store Types, which require dynamic access.")]
		protected CSPRepository (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

#pragma warning disable CA1416 // Validate platform compatibility - Java's value is managed, so not platform dependent: https://learn.microsoft.com/xamarin/android/app-fundamentals/android-api-version-bindings?tabs=windows

		/// <summary>
		/// Named as the connector in the ConnectTimeout getter's Register attribute; the runtime
		/// looks this factory up by that exact string when it registers native methods for a
		/// managed subclass. Renaming the method without updating the attribute breaks the link.
		/// </summary>
		static Delegate GetGetConnectTimeoutHandler ()
		{
			if (cb_getConnectTimeout == null) {
				// CreateDelegate wraps n_GetConnectTimeout so a managed exception is handled at
				// the JNI boundary instead of unwinding straight through Java frames.
				cb_getConnectTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetConnectTimeout);
			}
			return cb_getConnectTimeout;
		}

		/// <summary>
		/// Java-to-managed entry point for getConnectTimeout. It resolves the managed peer for
		/// native__this and reads the virtual ConnectTimeout, so a managed override supplies the
		/// int that Java receives.
		/// </summary>
		static int n_GetConnectTimeout (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this is owned by the JNI call frame; the peer lookup
			// must not release it.
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ConnectTimeout;
		}

		static Delegate GetSetConnectTimeout_IHandler ()
		{
			if (cb_setConnectTimeout_I == null) {
				cb_setConnectTimeout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetConnectTimeout_I);
			}
			return cb_setConnectTimeout_I;
		}

		/// <summary>
		/// The int arrives as a JNI primitive, so it is assigned through the virtual setter without
		/// any conversion.
		/// </summary>
		static void n_SetConnectTimeout_I (IntPtr jnienv, IntPtr native__this, int connectTimeout)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ConnectTimeout = connectTimeout;
		}

		public virtual unsafe int ConnectTimeout {
			[Register ("getConnectTimeout", "()I", "GetGetConnectTimeoutHandler")]
			get {
				const string __id = "getConnectTimeout.()I";
				// For an exact CSPRepository the call dispatches virtually in Java. For a managed
				// subclass it goes non-virtually to the Java implementation, so an override that
				// calls base does not loop back through n_GetConnectTimeout.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setConnectTimeout", "(I)V", "GetSetConnectTimeout_IHandler")]
			set {
				const string __id = "setConnectTimeout.(I)V";
				// A one-slot argument buffer on the stack. It lives only for this call, and the
				// stackalloc pointer is why the accessor is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Static accessor for getInstance; whether repeated calls return the same Java object is
		/// decided entirely by the Java side. GetObject reuses an already registered managed peer
		/// for the same Java object, or creates a new wrapper through the protected constructor.
		/// </summary>
		public static unsafe global::JP.Fenmevan.Sppay.Sdk.Data.CSPRepository Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.data']/class[@name='CSPRepository']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Ljp/fenmevan/sppay/sdk/data/CSPRepository;", "")]
			get {
				const string __id = "getInstance.()Ljp/fenmevan/sppay/sdk/data/CSPRepository;";
				// StaticMethods passes no instance. __rm is a local reference that the next line
				// takes over.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef hands the local reference to GetObject, which releases it once
				// it has wrapped or matched the object. The ! only removes the nullable warning
				// and performs no check.
				return global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Lazily builds and caches the callback for getMode, bound through the Mode getter's
		/// Register attribute.
		/// </summary>
		static Delegate GetGetModeHandler ()
		{
			if (cb_getMode == null) {
				// The delegate shape takes env and this and returns a pointer, matching n_GetMode,
				// which returns an object handle.
				cb_getMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMode);
			}
			return cb_getMode;
		}

		/// <summary>
		/// Returns the managed Mode to Java. ToLocalJniHandle makes a fresh local reference that
		/// Java takes as the method result, independent of the handle the wrapper itself keeps.
		/// </summary>
		static IntPtr n_GetMode (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Mode);
		}

		static Delegate GetSetMode_Ljp_fenmevan_sppay_sdk_constants_CSPSdkMode_Handler ()
		{
			if (cb_setMode_Ljp_fenmevan_sppay_sdk_constants_CSPSdkMode_ == null) {
				cb_setMode_Ljp_fenmevan_sppay_sdk_constants_CSPSdkMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMode_Ljp_fenmevan_sppay_sdk_constants_CSPSdkMode_);
			}
			return cb_setMode_Ljp_fenmevan_sppay_sdk_constants_CSPSdkMode_;
		}

		/// <summary>
		/// Java-to-managed entry for setMode. The incoming handle is wrapped without taking
		/// ownership because it belongs to the Java caller; a null handle yields a null mode, which
		/// the nullable setter accepts.
		/// </summary>
		static void n_SetMode_Ljp_fenmevan_sppay_sdk_constants_CSPSdkMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			JP.Fenmevan.Sppay.Sdk.Constants.CSPSdkMode? mode = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Constants.CSPSdkMode> (native_mode, JniHandleOwnership.DoNotTransfer);
			__this.Mode = mode;
		}

		/// <summary>
		/// Unlike the int properties, the value here is a Java object, so the getter may return
		/// null and the setter accepts null.
		/// </summary>
		public virtual unsafe global::JP.Fenmevan.Sppay.Sdk.Constants.CSPSdkMode? Mode {
			[Register ("getMode", "()Ljp/fenmevan/sppay/sdk/constants/CSPSdkMode;", "GetGetModeHandler")]
			get {
				const string __id = "getMode.()Ljp/fenmevan/sppay/sdk/constants/CSPSdkMode;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Unlike Instance, the result is not null-forgiven, so a null returned by getMode
				// reaches the caller as null.
				return global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Constants.CSPSdkMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMode", "(Ljp/fenmevan/sppay/sdk/constants/CSPSdkMode;)V", "GetSetMode_Ljp_fenmevan_sppay_sdk_constants_CSPSdkMode_Handler")]
			set {
				const string __id = "setMode.(Ljp/fenmevan/sppay/sdk/constants/CSPSdkMode;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as IntPtr.Zero, which is Java null. Otherwise the
					// wrapper's existing handle is passed directly and no new reference is
					// created.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// KeepAlive keeps value reachable until the JNI call returns. Without it the
					// wrapper could be collected and its handle released while Java is still using
					// the raw pointer taken inside the try.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Uses the same lazy pattern, tied to the ReadTimeout getter by name through its Register
		/// attribute.
		/// </summary>
		static Delegate GetGetReadTimeoutHandler ()
		{
			if (cb_getReadTimeout == null) {
				cb_getReadTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReadTimeout);
			}
			return cb_getReadTimeout;
		}

		/// <summary>
		/// Reads the virtual ReadTimeout on the resolved peer, so a managed override answers Java
		/// calls to getReadTimeout.
		/// </summary>
		static int n_GetReadTimeout (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadTimeout;
		}

		static Delegate GetSetReadTimeout_IHandler ()
		{
			if (cb_setReadTimeout_I == null) {
				cb_setReadTimeout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReadTimeout_I);
			}
			return cb_setReadTimeout_I;
		}

		/// <summary>
		/// Assigns the incoming int through the virtual setter, so a managed override of
		/// ReadTimeout sees writes that come from Java.
		/// </summary>
		static void n_SetReadTimeout_I (IntPtr jnienv, IntPtr native__this, int readTimeout)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadTimeout = readTimeout;
		}

		/// <summary>
		/// Mirrors ConnectTimeout for getReadTimeout and setReadTimeout: a plain int with no checks
		/// on this side. The two timeouts are separate Java methods, so setting one does not touch
		/// the other through this wrapper.
		/// </summary>
		public virtual unsafe int ReadTimeout {
			[Register ("getReadTimeout", "()I", "GetGetReadTimeoutHandler")]
			get {
				const string __id = "getReadTimeout.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setReadTimeout", "(I)V", "GetSetReadTimeout_IHandler")]
			set {
				const string __id = "setReadTimeout.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The delegate shape returns long, matching the J in ()J. The cast type and the n_ method
		/// signature must agree or the code does not compile.
		/// </summary>
		static Delegate GetGetSleepForMillisHandler ()
		{
			if (cb_getSleepForMillis == null) {
				cb_getSleepForMillis = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSleepForMillis);
			}
			return cb_getSleepForMillis;
		}

		/// <summary>
		/// Returns the override's long as the jlong Java receives, with all 64 bits unchanged.
		/// </summary>
		static long n_GetSleepForMillis (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SleepForMillis;
		}

		static Delegate GetSetSleepForMillis_JHandler ()
		{
			if (cb_setSleepForMillis_J == null) {
				cb_setSleepForMillis_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetSleepForMillis_J);
			}
			return cb_setSleepForMillis_J;
		}

		/// <summary>
		/// The long argument arrives as a jlong and is passed to the virtual setter without
		/// conversion.
		/// </summary>
		static void n_SetSleepForMillis_J (IntPtr jnienv, IntPtr native__this, long sleepForMillis)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SleepForMillis = sleepForMillis;
		}

		/// <summary>
		/// A Java long maps to a C# long, so the full 64-bit range passes unchanged in both
		/// directions, and negative values are not rejected here.
		/// </summary>
		public virtual unsafe long SleepForMillis {
			[Register ("getSleepForMillis", "()J", "GetGetSleepForMillisHandler")]
			get {
				const string __id = "getSleepForMillis.()J";
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[Register ("setSleepForMillis", "(J)V", "GetSetSleepForMillis_JHandler")]
			set {
				const string __id = "setSleepForMillis.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Uses the long constructor of JniArgumentValue; passing an int here would select
				// a different constructor and fill the wrong slot for the (J)V signature.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Builds and caches the callback for getUrlOnCancel0. Each of the twelve URL properties
		/// has its own pair of factories and cached fields, so each can be overridden
		/// independently.
		/// </summary>
		static Delegate GetGetUrlOnCancel0Handler ()
		{
			if (cb_getUrlOnCancel0 == null) {
				cb_getUrlOnCancel0 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrlOnCancel0);
			}
			return cb_getUrlOnCancel0;
		}

		/// <summary>
		/// Copies the managed string into a new Java string. That reference becomes the method's
		/// return value to Java, so it is not deleted here.
		/// </summary>
		static IntPtr n_GetUrlOnCancel0 (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UrlOnCancel0);
		}

		static Delegate GetSetUrlOnCancel0_Ljava_lang_String_Handler ()
		{
			if (cb_setUrlOnCancel0_Ljava_lang_String_ == null) {
				cb_setUrlOnCancel0_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUrlOnCancel0_Ljava_lang_String_);
			}
			return cb_setUrlOnCancel0_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string argument into a managed string without taking ownership of the
		/// caller's reference, then passes it to the virtual setter.
		/// </summary>
		static void n_SetUrlOnCancel0_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_urlOnCancel0)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? urlOnCancel0 = JNIEnv.GetString (native_urlOnCancel0, JniHandleOwnership.DoNotTransfer);
			__this.UrlOnCancel0 = urlOnCancel0;
		}

		/// <summary>
		/// String property over getUrlOnCancel0 and setUrlOnCancel0. The value is copied across the
		/// boundary in each direction, so changing a returned string never changes the Java side,
		/// and every read makes a fresh copy.
		/// </summary>
		public virtual unsafe string? UrlOnCancel0 {
			[Register ("getUrlOnCancel0", "()Ljava/lang/String;", "GetGetUrlOnCancel0Handler")]
			get {
				const string __id = "getUrlOnCancel0.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString with TransferLocalRef copies the characters and then releases the
				// returned local reference, so repeated reads do not accumulate references.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setUrlOnCancel0", "(Ljava/lang/String;)V", "GetSetUrlOnCancel0_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUrlOnCancel0.(Ljava/lang/String;)V";
				// The temporary Java string is created before the try, so the finally can delete
				// it whether or not setUrlOnCancel0 throws. Leaked local references would
				// otherwise pile up when many calls run in one native frame.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetUrlOnCancel1Handler ()
		{
			if (cb_getUrlOnCancel1 == null) {
				cb_getUrlOnCancel1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrlOnCancel1);
			}
			return cb_getUrlOnCancel1;
		}

		static IntPtr n_GetUrlOnCancel1 (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same return-value rule as UrlOnCancel0: the new Java string is owned by the Java
			// caller after the return.
			return JNIEnv.NewString (__this.UrlOnCancel1);
		}

		static Delegate GetSetUrlOnCancel1_Ljava_lang_String_Handler ()
		{
			if (cb_setUrlOnCancel1_Ljava_lang_String_ == null) {
				cb_setUrlOnCancel1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUrlOnCancel1_Ljava_lang_String_);
			}
			return cb_setUrlOnCancel1_Ljava_lang_String_;
		}

		static void n_SetUrlOnCancel1_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_urlOnCancel1)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? urlOnCancel1 = JNIEnv.GetString (native_urlOnCancel1, JniHandleOwnership.DoNotTransfer);
			__this.UrlOnCancel1 = urlOnCancel1;
		}

		/// <summary>
		/// Index 1 of the cancel set; it uses the same copy-in, copy-out handling as UrlOnCancel0
		/// through getUrlOnCancel1 and setUrlOnCancel1.
		/// </summary>
		public virtual unsafe string? UrlOnCancel1 {
			[Register ("getUrlOnCancel1", "()Ljava/lang/String;", "GetGetUrlOnCancel1Handler")]
			get {
				const string __id = "getUrlOnCancel1.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setUrlOnCancel1", "(Ljava/lang/String;)V", "GetSetUrlOnCancel1_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUrlOnCancel1.(Ljava/lang/String;)V";
				// A temporary string reference is freed in the finally below, even when the Java
				// setter throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetUrlOnCancel2Handler ()
		{
			if (cb_getUrlOnCancel2 == null) {
				cb_getUrlOnCancel2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrlOnCancel2);
			}
			return cb_getUrlOnCancel2;
		}

		static IntPtr n_GetUrlOnCancel2 (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UrlOnCancel2);
		}

		static Delegate GetSetUrlOnCancel2_Ljava_lang_String_Handler ()
		{
			if (cb_setUrlOnCancel2_Ljava_lang_String_ == null) {
				cb_setUrlOnCancel2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUrlOnCancel2_Ljava_lang_String_);
			}
			return cb_setUrlOnCancel2_Ljava_lang_String_;
		}

		static void n_SetUrlOnCancel2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_urlOnCancel2)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? urlOnCancel2 = JNIEnv.GetString (native_urlOnCancel2, JniHandleOwnership.DoNotTransfer);
			__this.UrlOnCancel2 = urlOnCancel2;
		}

		/// <summary>
		/// Index 2 of the cancel set. The __id strings must match the Java method name and
		/// signature exactly; a mismatch is only found at the first call, when the method lookup
		/// fails.
		/// </summary>
		public virtual unsafe string? UrlOnCancel2 {
			[Register ("getUrlOnCancel2", "()Ljava/lang/String;", "GetGetUrlOnCancel2Handler")]
			get {
				const string __id = "getUrlOnCancel2.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setUrlOnCancel2", "(Ljava/lang/String;)V", "GetSetUrlOnCancel2_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUrlOnCancel2.(Ljava/lang/String;)V";
				// The setter makes one temporary Java string per assignment, so writing the same
				// value twice makes two separate strings.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetUrlOnCancel3Handler ()
		{
			if (cb_getUrlOnCancel3 == null) {
				cb_getUrlOnCancel3 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrlOnCancel3);
			}
			return cb_getUrlOnCancel3;
		}

		static IntPtr n_GetUrlOnCancel3 (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UrlOnCancel3);
		}

		static Delegate GetSetUrlOnCancel3_Ljava_lang_String_Handler ()
		{
			if (cb_setUrlOnCancel3_Ljava_lang_String_ == null) {
				cb_setUrlOnCancel3_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUrlOnCancel3_Ljava_lang_String_);
			}
			return cb_setUrlOnCancel3_Ljava_lang_String_;
		}

		static void n_SetUrlOnCancel3_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_urlOnCancel3)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? urlOnCancel3 = JNIEnv.GetString (native_urlOnCancel3, JniHandleOwnership.DoNotTransfer);
			__this.UrlOnCancel3 = urlOnCancel3;
		}

		/// <summary>
		/// Index 3 of the cancel set, the last of the four; it follows the same pattern and is
		/// independent of indices 0 to 2 on this side.
		/// </summary>
		public virtual unsafe string? UrlOnCancel3 {
			[Register ("getUrlOnCancel3", "()Ljava/lang/String;", "GetGetUrlOnCancel3Handler")]
			get {
				const string __id = "getUrlOnCancel3.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setUrlOnCancel3", "(Ljava/lang/String;)V", "GetSetUrlOnCancel3_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUrlOnCancel3.(Ljava/lang/String;)V";
				// The local reference is deleted in the finally block, so it is released on both
				// normal return and exception.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetUrlOnError0Handler ()
		{
			if (cb_getUrlOnError0 == null) {
				cb_getUrlOnError0 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrlOnError0);
			}
			return cb_getUrlOnError0;
		}

		static IntPtr n_GetUrlOnError0 (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UrlOnError0);
		}

		static Delegate GetSetUrlOnError0_Ljava_lang_String_Handler ()
		{
			if (cb_setUrlOnError0_Ljava_lang_String_ == null) {
				cb_setUrlOnError0_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUrlOnError0_Ljava_lang_String_);
			}
			return cb_setUrlOnError0_Ljava_lang_String_;
		}

		static void n_SetUrlOnError0_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_urlOnError0)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? urlOnError0 = JNIEnv.GetString (native_urlOnError0, JniHandleOwnership.DoNotTransfer);
			__this.UrlOnError0 = urlOnError0;
		}

		/// <summary>
		/// Index 0 of the error set, over getUrlOnError0 and setUrlOnError0. Because the property
		/// is virtual, a managed subclass that overrides it changes what Java sees through
		/// n_GetUrlOnError0.
		/// </summary>
		public virtual unsafe string? UrlOnError0 {
			[Register ("getUrlOnError0", "()Ljava/lang/String;", "GetGetUrlOnError0Handler")]
			get {
				const string __id = "getUrlOnError0.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over and releases the returned reference after copying, as in the cancel
				// getters.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setUrlOnError0", "(Ljava/lang/String;)V", "GetSetUrlOnError0_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUrlOnError0.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetUrlOnError1Handler ()
		{
			if (cb_getUrlOnError1 == null) {
				cb_getUrlOnError1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrlOnError1);
			}
			return cb_getUrlOnError1;
		}

		static IntPtr n_GetUrlOnError1 (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UrlOnError1);
		}

		static Delegate GetSetUrlOnError1_Ljava_lang_String_Handler ()
		{
			if (cb_setUrlOnError1_Ljava_lang_String_ == null) {
				cb_setUrlOnError1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUrlOnError1_Ljava_lang_String_);
			}
			return cb_setUrlOnError1_Ljava_lang_String_;
		}

		static void n_SetUrlOnError1_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_urlOnError1)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? urlOnError1 = JNIEnv.GetString (native_urlOnError1, JniHandleOwnership.DoNotTransfer);
			__this.UrlOnError1 = urlOnError1;
		}

		/// <summary>
		/// Index 1 of the error set; same JNI string marshaling as the cancel properties.
		/// </summary>
		public virtual unsafe string? UrlOnError1 {
			[Register ("getUrlOnError1", "()Ljava/lang/String;", "GetGetUrlOnError1Handler")]
			get {
				const string __id = "getUrlOnError1.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setUrlOnError1", "(Ljava/lang/String;)V", "GetSetUrlOnError1_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUrlOnError1.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetUrlOnError2Handler ()
		{
			if (cb_getUrlOnError2 == null) {
				cb_getUrlOnError2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrlOnError2);
			}
			return cb_getUrlOnError2;
		}

		static IntPtr n_GetUrlOnError2 (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UrlOnError2);
		}

		static Delegate GetSetUrlOnError2_Ljava_lang_String_Handler ()
		{
			if (cb_setUrlOnError2_Ljava_lang_String_ == null) {
				cb_setUrlOnError2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUrlOnError2_Ljava_lang_String_);
			}
			return cb_setUrlOnError2_Ljava_lang_String_;
		}

		static void n_SetUrlOnError2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_urlOnError2)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? urlOnError2 = JNIEnv.GetString (native_urlOnError2, JniHandleOwnership.DoNotTransfer);
			__this.UrlOnError2 = urlOnError2;
		}

		/// <summary>
		/// Index 2 of the error set. Its getter and setter each reach Java once per access; nothing
		/// is cached in managed code.
		/// </summary>
		public virtual unsafe string? UrlOnError2 {
			[Register ("getUrlOnError2", "()Ljava/lang/String;", "GetGetUrlOnError2Handler")]
			get {
				const string __id = "getUrlOnError2.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setUrlOnError2", "(Ljava/lang/String;)V", "GetSetUrlOnError2_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUrlOnError2.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetUrlOnError3Handler ()
		{
			if (cb_getUrlOnError3 == null) {
				cb_getUrlOnError3 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrlOnError3);
			}
			return cb_getUrlOnError3;
		}

		static IntPtr n_GetUrlOnError3 (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UrlOnError3);
		}

		static Delegate GetSetUrlOnError3_Ljava_lang_String_Handler ()
		{
			if (cb_setUrlOnError3_Ljava_lang_String_ == null) {
				cb_setUrlOnError3_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUrlOnError3_Ljava_lang_String_);
			}
			return cb_setUrlOnError3_Ljava_lang_String_;
		}

		static void n_SetUrlOnError3_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_urlOnError3)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? urlOnError3 = JNIEnv.GetString (native_urlOnError3, JniHandleOwnership.DoNotTransfer);
			__this.UrlOnError3 = urlOnError3;
		}

		/// <summary>
		/// Index 3 of the error set, the last of the four error URLs.
		/// </summary>
		public virtual unsafe string? UrlOnError3 {
			[Register ("getUrlOnError3", "()Ljava/lang/String;", "GetGetUrlOnError3Handler")]
			get {
				const string __id = "getUrlOnError3.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setUrlOnError3", "(Ljava/lang/String;)V", "GetSetUrlOnError3_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUrlOnError3.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetUrlOnNormal0Handler ()
		{
			if (cb_getUrlOnNormal0 == null) {
				cb_getUrlOnNormal0 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrlOnNormal0);
			}
			return cb_getUrlOnNormal0;
		}

		static IntPtr n_GetUrlOnNormal0 (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UrlOnNormal0);
		}

		static Delegate GetSetUrlOnNormal0_Ljava_lang_String_Handler ()
		{
			if (cb_setUrlOnNormal0_Ljava_lang_String_ == null) {
				cb_setUrlOnNormal0_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUrlOnNormal0_Ljava_lang_String_);
			}
			return cb_setUrlOnNormal0_Ljava_lang_String_;
		}

		static void n_SetUrlOnNormal0_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_urlOnNormal0)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? urlOnNormal0 = JNIEnv.GetString (native_urlOnNormal0, JniHandleOwnership.DoNotTransfer);
			__this.UrlOnNormal0 = urlOnNormal0;
		}

		/// <summary>
		/// Index 0 of the normal set, over getUrlOnNormal0 and setUrlOnNormal0, with the same
		/// string copying both ways as the cancel and error sets.
		/// </summary>
		public virtual unsafe string? UrlOnNormal0 {
			[Register ("getUrlOnNormal0", "()Ljava/lang/String;", "GetGetUrlOnNormal0Handler")]
			get {
				const string __id = "getUrlOnNormal0.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setUrlOnNormal0", "(Ljava/lang/String;)V", "GetSetUrlOnNormal0_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUrlOnNormal0.(Ljava/lang/String;)V";
				// The temporary Java string lives only until the finally below deletes it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetUrlOnNormal1Handler ()
		{
			if (cb_getUrlOnNormal1 == null) {
				cb_getUrlOnNormal1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrlOnNormal1);
			}
			return cb_getUrlOnNormal1;
		}

		static IntPtr n_GetUrlOnNormal1 (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UrlOnNormal1);
		}

		static Delegate GetSetUrlOnNormal1_Ljava_lang_String_Handler ()
		{
			if (cb_setUrlOnNormal1_Ljava_lang_String_ == null) {
				cb_setUrlOnNormal1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUrlOnNormal1_Ljava_lang_String_);
			}
			return cb_setUrlOnNormal1_Ljava_lang_String_;
		}

		static void n_SetUrlOnNormal1_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_urlOnNormal1)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? urlOnNormal1 = JNIEnv.GetString (native_urlOnNormal1, JniHandleOwnership.DoNotTransfer);
			__this.UrlOnNormal1 = urlOnNormal1;
		}

		/// <summary>
		/// Index 1 of the normal set; a managed override of this property answers Java's
		/// getUrlOnNormal1 through n_GetUrlOnNormal1.
		/// </summary>
		public virtual unsafe string? UrlOnNormal1 {
			[Register ("getUrlOnNormal1", "()Ljava/lang/String;", "GetGetUrlOnNormal1Handler")]
			get {
				const string __id = "getUrlOnNormal1.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setUrlOnNormal1", "(Ljava/lang/String;)V", "GetSetUrlOnNormal1_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUrlOnNormal1.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetUrlOnNormal2Handler ()
		{
			if (cb_getUrlOnNormal2 == null) {
				cb_getUrlOnNormal2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrlOnNormal2);
			}
			return cb_getUrlOnNormal2;
		}

		static IntPtr n_GetUrlOnNormal2 (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UrlOnNormal2);
		}

		static Delegate GetSetUrlOnNormal2_Ljava_lang_String_Handler ()
		{
			if (cb_setUrlOnNormal2_Ljava_lang_String_ == null) {
				cb_setUrlOnNormal2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUrlOnNormal2_Ljava_lang_String_);
			}
			return cb_setUrlOnNormal2_Ljava_lang_String_;
		}

		static void n_SetUrlOnNormal2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_urlOnNormal2)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? urlOnNormal2 = JNIEnv.GetString (native_urlOnNormal2, JniHandleOwnership.DoNotTransfer);
			__this.UrlOnNormal2 = urlOnNormal2;
		}

		/// <summary>
		/// Index 2 of the normal set. The Register connector names must stay in step with the
		/// Get...Handler factory names.
		/// </summary>
		public virtual unsafe string? UrlOnNormal2 {
			[Register ("getUrlOnNormal2", "()Ljava/lang/String;", "GetGetUrlOnNormal2Handler")]
			get {
				const string __id = "getUrlOnNormal2.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setUrlOnNormal2", "(Ljava/lang/String;)V", "GetSetUrlOnNormal2_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUrlOnNormal2.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetUrlOnNormal3Handler ()
		{
			if (cb_getUrlOnNormal3 == null) {
				cb_getUrlOnNormal3 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrlOnNormal3);
			}
			return cb_getUrlOnNormal3;
		}

		static IntPtr n_GetUrlOnNormal3 (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UrlOnNormal3);
		}

		static Delegate GetSetUrlOnNormal3_Ljava_lang_String_Handler ()
		{
			if (cb_setUrlOnNormal3_Ljava_lang_String_ == null) {
				cb_setUrlOnNormal3_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUrlOnNormal3_Ljava_lang_String_);
			}
			return cb_setUrlOnNormal3_Ljava_lang_String_;
		}

		static void n_SetUrlOnNormal3_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_urlOnNormal3)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? urlOnNormal3 = JNIEnv.GetString (native_urlOnNormal3, JniHandleOwnership.DoNotTransfer);
			__this.UrlOnNormal3 = urlOnNormal3;
		}

		/// <summary>
		/// Index 3 of the normal set, the last of the twelve URL properties.
		/// </summary>
		public virtual unsafe string? UrlOnNormal3 {
			[Register ("getUrlOnNormal3", "()Ljava/lang/String;", "GetGetUrlOnNormal3Handler")]
			get {
				const string __id = "getUrlOnNormal3.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setUrlOnNormal3", "(Ljava/lang/String;)V", "GetSetUrlOnNormal3_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUrlOnNormal3.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Caches the callback for deleteAccessToken. Its delegate returns a boolean, matching the
		/// Z in ()Z.
		/// </summary>
		static Delegate GetDeleteAccessTokenHandler ()
		{
			if (cb_deleteAccessToken == null) {
				cb_deleteAccessToken = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_DeleteAccessToken);
			}
			return cb_deleteAccessToken;
		}

		/// <summary>
		/// The bool returned by a managed override becomes the jboolean that the Java caller
		/// receives.
		/// </summary>
		static bool n_DeleteAccessToken (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DeleteAccessToken ();
		}

		/// <summary>
		/// Calls deleteAccessToken and returns its boolean unchanged. The meaning of true or false
		/// is set by the Java implementation; this wrapper adds no retry and no check.
		/// </summary>
		[Register ("deleteAccessToken", "()Z", "GetDeleteAccessTokenHandler")]
		public virtual unsafe bool DeleteAccessToken ()
		{
			const string __id = "deleteAccessToken.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		static Delegate GetReadAccessTokenHandler ()
		{
			if (cb_readAccessToken == null) {
				cb_readAccessToken = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ReadAccessToken);
			}
			return cb_readAccessToken;
		}

		/// <summary>
		/// Copies the managed token into a new Java string that becomes Java's return value.
		/// </summary>
		static IntPtr n_ReadAccessToken (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ReadAccessToken ());
		}

		/// <summary>
		/// Calls Java on every invocation and returns a managed copy of the string, or null when
		/// Java returns null. Nothing is cached here, so a later delete or write through Java is
		/// seen on the next read.
		/// </summary>
		[Register ("readAccessToken", "()Ljava/lang/String;", "GetReadAccessTokenHandler")]
		public virtual unsafe string? ReadAccessToken ()
		{
			const string __id = "readAccessToken.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetReadApplicationIdHandler ()
		{
			if (cb_readApplicationId == null) {
				cb_readApplicationId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ReadApplicationId);
			}
			return cb_readApplicationId;
		}

		/// <summary>
		/// Same pattern as n_ReadAccessToken, for the application id.
		/// </summary>
		static IntPtr n_ReadApplicationId (IntPtr jnienv, IntPtr native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ReadApplicationId ());
		}

		/// <summary>
		/// Returns a fresh managed copy of the Java application id string on each call.
		/// </summary>
		[Register ("readApplicationId", "()Ljava/lang/String;", "GetReadApplicationIdHandler")]
		public virtual unsafe string? ReadApplicationId ()
		{
			const string __id = "readApplicationId.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef releases the returned reference once the characters are copied.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetWriteAccessToken_Ljava_lang_String_Handler ()
		{
			if (cb_writeAccessToken_Ljava_lang_String_ == null) {
				cb_writeAccessToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_WriteAccessToken_Ljava_lang_String_);
			}
			return cb_writeAccessToken_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument without taking ownership, calls the virtual
		/// WriteAccessToken, and returns its bool to Java.
		/// </summary>
		static bool n_WriteAccessToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			return __this.WriteAccessToken (value);
		}

		/// <summary>
		/// Sends value as a temporary Java string to writeAccessToken and returns Java's boolean
		/// result as is.
		/// </summary>
		[Register ("writeAccessToken", "(Ljava/lang/String;)Z", "GetWriteAccessToken_Ljava_lang_String_Handler")]
		public virtual unsafe bool WriteAccessToken (string? value)
		{
			const string __id = "writeAccessToken.(Ljava/lang/String;)Z";
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// The return happens inside the try, so the finally still deletes the temporary
				// string after the boolean has been read.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate GetWriteApplicationId_Ljava_lang_String_Handler ()
		{
			if (cb_writeApplicationId_Ljava_lang_String_ == null) {
				cb_writeApplicationId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_WriteApplicationId_Ljava_lang_String_);
			}
			return cb_writeApplicationId_Ljava_lang_String_;
		}

		/// <summary>
		/// Same as n_WriteAccessToken but routed to the virtual WriteApplicationId.
		/// </summary>
		static bool n_WriteApplicationId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			JP.Fenmevan.Sppay.Sdk.Data.CSPRepository __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Data.CSPRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			return __this.WriteApplicationId (value);
		}

		/// <summary>
		/// Passes value to writeApplicationId and returns Java's boolean; no validation of the id
		/// happens on the managed side.
		/// </summary>
		[Register ("writeApplicationId", "(Ljava/lang/String;)Z", "GetWriteApplicationId_Ljava_lang_String_Handler")]
		public virtual unsafe bool WriteApplicationId (string? value)
		{
			const string __id = "writeApplicationId.(Ljava/lang/String;)Z";
			// The temporary string is released in the finally block whether the call returns or
			// throws.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

#pragma warning restore CA1416
	}
}
