using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Api {
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/api/CSPApiBase", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"I extends jp.fenmevan.sppay.sdk.dto.CSPDto","O extends jp.fenmevan.sppay.sdk.dto.CSPResultDtoBase"})]
	public partial class CSPApiBase : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi {
		// Member table for the bound Java class, created once per type. Every method call and
		// field access in this class and in CSPApiBase.cs resolves through it, and
		// CSPSdkInitializeImpl hides it with a table of its own.
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/CSPApiBase", typeof (CSPApiBase));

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

		// Wraps an existing Java object. The transfer value tells the base whether the wrapper
		// takes over the given reference or leaves it to the caller.
		protected CSPApiBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_isInnerSdkCheck;
		// Built on first request and reused after that. Java reaches it through the connector name
		// in the isInnerSdkCheck registration in CSPApiBase.cs, so Java calls on a managed
		// subclass land in n_IsInnerSdkCheck.
		static Delegate GetIsInnerSdkCheckHandler ()
		{
			if (cb_isInnerSdkCheck == null)
				cb_isInnerSdkCheck = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInnerSdkCheck);
			return cb_isInnerSdkCheck;
		}

		// Looks up the existing managed wrapper without taking ownership of the borrowed
		// native__this reference, then hands the managed override's value back to Java.
		static bool n_IsInnerSdkCheck (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Api.CSPApiBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsInnerSdkCheck;
		}

		[Register (".ctor", "()V", "")]
		public unsafe CSPApiBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created the object first and the runtime is
			// activating this wrapper for it; returning here keeps a second Java instance from
			// being made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Start creates the Java object for the actual managed type, SetHandle takes over
				// the returned local reference, and Finish runs the Java ()V constructor. The
				// handle must be set before Finish so that the constructor runs on this wrapper's
				// object.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		public unsafe global::Java.Lang.Object Dto {
			[Register ("getDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPDto;", "")]
			get {
				// getDto is called nonvirtually, so a managed override cannot change its result.
				// The returned local reference passes to the new wrapper, which releases it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getDto.()Ljp/fenmevan/sppay/sdk/dto/CSPDto;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// The empty connector means Java cannot route this call to a managed override; the Java
		// implementation always runs.
		protected unsafe bool IsConnectionApiInnerSdkCheck {
			[Register ("isConnectionApiInnerSdkCheck", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isConnectionApiInnerSdkCheck.()Z", this, null);
			}
		}

		protected unsafe bool IsConnectionLessApiInnerSdkCheck {
			[Register ("isConnectionLessApiInnerSdkCheck", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isConnectionLessApiInnerSdkCheck.()Z", this, null);
			}
		}

		public unsafe global::Java.Lang.Object ResultDto {
			[Register ("getResultDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getResultDto.()Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_exchange;
#pragma warning disable 0169
		static Delegate GetExchangeHandler ()
		{
			if (cb_exchange == null)
				cb_exchange = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Exchange);
			return cb_exchange;
		}

		static bool n_Exchange (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Api.CSPApiBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Exchange ();
		}
#pragma warning restore 0169

		// Java calls of exchange on a managed subclass arrive through GetExchangeHandler and
		// n_Exchange. When a managed override calls base, the virtual invoke helper reaches the
		// Java implementation.
		[Register ("exchange", "()Z", "GetExchangeHandler")]
		protected virtual unsafe bool Exchange ()
		{
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("exchange.()Z", this, null);
		}

		[Register ("execute", "()Z", "")]
		public unsafe bool Execute ()
		{
			// Public entry point that runs the Java execute nonvirtually. Java calls to the
			// overridable steps can come back into managed overrides through their n_ callbacks.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("execute.()Z", this, null);
		}

		static Delegate? cb_initResultDto;
#pragma warning disable 0169
		static Delegate GetInitResultDtoHandler ()
		{
			if (cb_initResultDto == null)
				cb_initResultDto = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitResultDto);
			return cb_initResultDto;
		}

		static void n_InitResultDto (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Api.CSPApiBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitResultDto ();
		}
#pragma warning restore 0169

		[Register ("setConnector", "(Ljp/fenmevan/sppay/sdk/connector/CSPConnector;)V", "")]
		public unsafe void SetConnector (JP.Fenmevan.Sppay.Sdk.Connector.ICSPConnector? connector)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null connector is passed as a Java null. A non-null connector must be a
				// Java.Lang.Object, or the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue ((connector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) connector).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setConnector.(Ljp/fenmevan/sppay/sdk/connector/CSPConnector;)V", this, __args);
			} finally {
				// Keeps the connector wrapper alive until the JNI call returns, so its handle is
				// not released while Java is still using it.
				GC.KeepAlive (connector);
			}
		}

		static Delegate? cb_validateDto;
#pragma warning disable 0169
		static Delegate GetValidateDtoHandler ()
		{
			if (cb_validateDto == null)
				cb_validateDto = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ValidateDto);
			return cb_validateDto;
		}

		static bool n_ValidateDto (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Api.CSPApiBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ValidateDto ();
		}
#pragma warning restore 0169

		// Same routing as Exchange: Java calls on a managed subclass land in n_ValidateDto, which
		// calls the managed override.
		[Register ("validateDto", "()Z", "GetValidateDtoHandler")]
		protected virtual unsafe bool ValidateDto ()
		{
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("validateDto.()Z", this, null);
		}

	}
}
