/*
 * Exposes one abstract Java class and four concrete Java subclasses as managed wrapper types, so
 * that .NET code can create them and call their members over JNI. Each type keeps a static
 * JniPeerMembers table that finds its Java class by name. Constructors create the Java object
 * through that table, and overridden members forward to the Java method named by a
 * name-plus-signature id. The concrete classes also hand Java static callbacks, so a Java call to
 * isInnerSdkCheck or initResultDto reaches any managed override. The invoker type wraps a Java
 * instance of the abstract class when no more specific managed type is known.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Api.Account {
	[global::Android.Runtime.RegisterAttribute ("jp/fenmevan/sppay/sdk/api/account/CSPAccountBase", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"I extends jp.fenmevan.sppay.sdk.dto.CSPDto",
	"O extends jp.fenmevan.sppay.sdk.dto.CSPResultDtoBase"})]
	public abstract class CSPAccountBase : global::JP.Fenmevan.Sppay.Sdk.Api.CSPApiBase {
		// This is the per-type JNI lookup table. The Java class is resolved from the path string,
		// and typeof(CSPAccountBase) lets the runtime tell an exact instance of this type from one
		// of a managed subclass.
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/CSPAccountBase", typeof (CSPAccountBase));

		// The `new` modifier hides the base class's class_ref, so code that names this type gets
		// the handle of this Java class rather than the parent's.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Together with ThresholdType, this tells the Invoke* helpers which class this wrapper
		// stands for. An exact instance is dispatched virtually in Java, while a managed subclass
		// gets this class's Java implementation called directly, so a base call from a managed
		// override does not loop back into itself.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// The runtime uses this constructor to wrap a Java object that already exists. The
		// transfer argument says whether the wrapper takes over the given JNI reference or leaves
		// it with the caller.
		protected CSPAccountBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public CSPAccountBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime built this wrapper for an object that Java
			// constructed. Creating a second Java object at that point would leave one wrapper
			// tied to two Java objects.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() passes the runtime type, so a managed subclass gets a Java object of
				// its own registered Java type rather than one of this base class.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef makes the wrapper keep its own reference and release the local
				// one returned by creation.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// This runs the parameterless Java constructor "()V". It comes after SetHandle, so
				// the Java object is already tied to this wrapper while it is being constructed.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}

	/// <summary>
	/// The runtime uses this concrete type when Java returns an object typed as the abstract class
	/// and no closer managed type matches. It gives the abstract members bodies that call straight
	/// into Java.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("jp/fenmevan/sppay/sdk/api/account/CSPAccountBase", DoNotGenerateAcw=true)]
	internal class CSPAccountBaseInvoker : CSPAccountBase {
		public CSPAccountBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// This table uses the same Java class path as the base type, but keys it to the invoker
		/// type so that threshold checks compare against CSPAccountBaseInvoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/CSPAccountBase", typeof (CSPAccountBaseInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// InvokeAbstractBooleanMethod always dispatches virtually in Java, so the result comes
		/// from the real Java class of the object. The id "isInnerSdkCheck.()Z" names a method that
		/// takes no arguments and returns a boolean.
		/// </summary>
		protected override unsafe bool IsInnerSdkCheck {
			[global::Android.Runtime.RegisterAttribute ("isInnerSdkCheck", "()Z", "GetIsInnerSdkCheckHandler")]
			get {
				const string __id = "isInnerSdkCheck.()Z";
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// The method is called through Java's virtual dispatch in the same way, and the signature
		/// "()V" means no arguments and no result.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("initResultDto", "()V", "GetInitResultDtoHandler")]
		protected override unsafe void InitResultDto ()
		{
			const string __id = "initResultDto.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

	}

	/// <summary>
	/// This concrete Java subclass also implements ICSPAccountDelete. It only overrides the two
	/// members that CSPAccountBase leaves abstract, and it adds the callback plumbing that lets
	/// Java reach managed overrides.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("jp/fenmevan/sppay/sdk/api/account/CSPAccountDeleteImpl", DoNotGenerateAcw=true)]
	public class CSPAccountDeleteImpl : global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountBase, global::JP.Fenmevan.Sppay.Sdk.Api.Account.ICSPAccountDelete {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/CSPAccountDeleteImpl", typeof (CSPAccountDeleteImpl));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CSPAccountDeleteImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public CSPAccountDeleteImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate. It is built on the first request and then reused for every
		/// later registration.
		/// </summary>
		static Delegate? cb_isInnerSdkCheck;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the handler name in the RegisterAttribute on
		/// IsInnerSdkCheck, and calls it when a managed subclass that overrides the property is
		/// registered with Java.
		/// </summary>
		static Delegate GetIsInnerSdkCheckHandler ()
		{
			if (cb_isInnerSdkCheck == null)
				cb_isInnerSdkCheck = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInnerSdkCheck);
			return cb_isInnerSdkCheck;
		}

		/// <summary>
		/// This is the entry point for a Java call. It looks up the managed wrapper for
		/// native__this without taking over the reference, then reads the managed property, so a
		/// managed override runs instead of the Java code.
		/// </summary>
		static bool n_IsInnerSdkCheck (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountDeleteImpl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountDeleteImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsInnerSdkCheck;
		}
#pragma warning restore 0169

		protected override unsafe bool IsInnerSdkCheck {
			[global::Android.Runtime.RegisterAttribute ("isInnerSdkCheck", "()Z", "GetIsInnerSdkCheckHandler")]
			get {
				const string __id = "isInnerSdkCheck.()Z";
				// InvokeVirtualBooleanMethod uses ThresholdType to pick between a virtual and a
				// direct Java call. This is what keeps a managed override that calls base from
				// re-entering itself through n_IsInnerSdkCheck.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_initResultDto;
#pragma warning disable 0169
		/// <summary>
		/// The handler follows the same lazy, cached pattern as GetIsInnerSdkCheckHandler, but for
		/// the void method initResultDto.
		/// </summary>
		static Delegate GetInitResultDtoHandler ()
		{
			if (cb_initResultDto == null)
				cb_initResultDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitResultDto);
			return cb_initResultDto;
		}

		/// <summary>
		/// This routes a Java call of initResultDto on a registered instance to the managed
		/// InitResultDto, which may be a managed override.
		/// </summary>
		static void n_InitResultDto (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountDeleteImpl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountDeleteImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitResultDto ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("initResultDto", "()V", "GetInitResultDtoHandler")]
		protected override unsafe void InitResultDto ()
		{
			const string __id = "initResultDto.()V";
			// The call is forwarded to the Java initResultDto, and the result the Java side
			// prepares stays in the Java object.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

	}

	/// <summary>
	/// This subclass follows the same pattern as CSPAccountDeleteImpl, but is registered under its
	/// own Java class and implements ICSPAccountInvalidate. Its static tables and callbacks are
	/// separate from those of the sibling classes.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("jp/fenmevan/sppay/sdk/api/account/CSPAccountInvalidateImpl", DoNotGenerateAcw=true)]
	public class CSPAccountInvalidateImpl : global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountBase, global::JP.Fenmevan.Sppay.Sdk.Api.Account.ICSPAccountInvalidate {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/CSPAccountInvalidateImpl", typeof (CSPAccountInvalidateImpl));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CSPAccountInvalidateImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public CSPAccountInvalidateImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// This cached delegate is distinct from the sibling classes' fields, so each class
		/// registers its own callback.
		/// </summary>
		static Delegate? cb_isInnerSdkCheck;
#pragma warning disable 0169
		static Delegate GetIsInnerSdkCheckHandler ()
		{
			if (cb_isInnerSdkCheck == null)
				cb_isInnerSdkCheck = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInnerSdkCheck);
			return cb_isInnerSdkCheck;
		}

		static bool n_IsInnerSdkCheck (IntPtr jnienv, IntPtr native__this)
		{
			// The generic argument must be this class, so the wrapper that is found or created for
			// native__this is a CSPAccountInvalidateImpl.
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountInvalidateImpl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountInvalidateImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsInnerSdkCheck;
		}
#pragma warning restore 0169

		protected override unsafe bool IsInnerSdkCheck {
			[global::Android.Runtime.RegisterAttribute ("isInnerSdkCheck", "()Z", "GetIsInnerSdkCheckHandler")]
			get {
				const string __id = "isInnerSdkCheck.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_initResultDto;
#pragma warning disable 0169
		static Delegate GetInitResultDtoHandler ()
		{
			if (cb_initResultDto == null)
				cb_initResultDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitResultDto);
			return cb_initResultDto;
		}

		static void n_InitResultDto (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountInvalidateImpl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountInvalidateImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitResultDto ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("initResultDto", "()V", "GetInitResultDtoHandler")]
		protected override unsafe void InitResultDto ()
		{
			const string __id = "initResultDto.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

	}

	/// <summary>
	/// This subclass has the same structure again, is registered under its own Java class, and
	/// implements ICSPAccountQueryDetail.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("jp/fenmevan/sppay/sdk/api/account/CSPAccountQueryDetailImpl", DoNotGenerateAcw=true)]
	public class CSPAccountQueryDetailImpl : global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountBase, global::JP.Fenmevan.Sppay.Sdk.Api.Account.ICSPAccountQueryDetail {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/CSPAccountQueryDetailImpl", typeof (CSPAccountQueryDetailImpl));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CSPAccountQueryDetailImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public CSPAccountQueryDetailImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_isInnerSdkCheck;
#pragma warning disable 0169
		static Delegate GetIsInnerSdkCheckHandler ()
		{
			if (cb_isInnerSdkCheck == null)
				cb_isInnerSdkCheck = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInnerSdkCheck);
			return cb_isInnerSdkCheck;
		}

		static bool n_IsInnerSdkCheck (IntPtr jnienv, IntPtr native__this)
		{
			// The wrapper for native__this is looked up as CSPAccountQueryDetailImpl, and the
			// reference stays owned by Java.
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountQueryDetailImpl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountQueryDetailImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsInnerSdkCheck;
		}
#pragma warning restore 0169

		protected override unsafe bool IsInnerSdkCheck {
			[global::Android.Runtime.RegisterAttribute ("isInnerSdkCheck", "()Z", "GetIsInnerSdkCheckHandler")]
			get {
				const string __id = "isInnerSdkCheck.()Z";
				// This call resolves against this class's own _members, so the threshold check
				// compares against CSPAccountQueryDetailImpl.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_initResultDto;
#pragma warning disable 0169
		static Delegate GetInitResultDtoHandler ()
		{
			if (cb_initResultDto == null)
				cb_initResultDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitResultDto);
			return cb_initResultDto;
		}

		static void n_InitResultDto (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountQueryDetailImpl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountQueryDetailImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitResultDto ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("initResultDto", "()V", "GetInitResultDtoHandler")]
		protected override unsafe void InitResultDto ()
		{
			const string __id = "initResultDto.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

	}

	/// <summary>
	/// This subclass is registered under its own Java class and implements ICSPAccountQueryList,
	/// with the same members as its three siblings.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("jp/fenmevan/sppay/sdk/api/account/CSPAccountQueryListImpl", DoNotGenerateAcw=true)]
	public class CSPAccountQueryListImpl : global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountBase, global::JP.Fenmevan.Sppay.Sdk.Api.Account.ICSPAccountQueryList {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/CSPAccountQueryListImpl", typeof (CSPAccountQueryListImpl));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CSPAccountQueryListImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public CSPAccountQueryListImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_isInnerSdkCheck;
#pragma warning disable 0169
		static Delegate GetIsInnerSdkCheckHandler ()
		{
			if (cb_isInnerSdkCheck == null)
				cb_isInnerSdkCheck = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInnerSdkCheck);
			return cb_isInnerSdkCheck;
		}

		static bool n_IsInnerSdkCheck (IntPtr jnienv, IntPtr native__this)
		{
			// The wrapper for native__this is looked up as CSPAccountQueryListImpl before its
			// managed property is read.
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountQueryListImpl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountQueryListImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsInnerSdkCheck;
		}
#pragma warning restore 0169

		protected override unsafe bool IsInnerSdkCheck {
			[global::Android.Runtime.RegisterAttribute ("isInnerSdkCheck", "()Z", "GetIsInnerSdkCheckHandler")]
			get {
				const string __id = "isInnerSdkCheck.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_initResultDto;
#pragma warning disable 0169
		static Delegate GetInitResultDtoHandler ()
		{
			if (cb_initResultDto == null)
				cb_initResultDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitResultDto);
			return cb_initResultDto;
		}

		static void n_InitResultDto (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountQueryListImpl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountQueryListImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitResultDto ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("initResultDto", "()V", "GetInitResultDtoHandler")]
		protected override unsafe void InitResultDto ()
		{
			const string __id = "initResultDto.()V";
			// The call is forwarded to Java initResultDto through this class's own members table
			// and threshold.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

	}
}
