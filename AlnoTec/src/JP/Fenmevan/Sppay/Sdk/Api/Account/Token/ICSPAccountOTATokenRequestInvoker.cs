/*
 * Wraps a Java object that implements CSPAccountOTATokenRequest so managed code can use it as
 * ICSPAccountOTATokenRequest and ICSPApi. The constructor checks the object's Java type, then
 * keeps a global reference to its concrete class. Dto, ResultDto and Execute each look up their
 * method ID against that class on first use, cache it per instance and call through JNI. The
 * static n_ handlers work the other way, letting Java call a managed implementation.
 */
using System;
using Android.Runtime;

namespace JP.Fenmevan.Sppay.Sdk.Api.Account.Token {
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/api/account/token/CSPAccountOTATokenRequest", DoNotGenerateAcw=true)]
	internal class ICSPAccountOTATokenRequestInvoker : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Api.Account.Token.ICSPAccountOTATokenRequest, global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi {
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/token/CSPAccountOTATokenRequest", typeof (ICSPAccountOTATokenRequestInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class, made in the constructor
		/// and deleted in Dispose; method IDs are resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface's own class, used to check that incoming handles implement it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::JP.Fenmevan.Sppay.Sdk.Api.Account.Token.ICSPAccountOTATokenRequest GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.Token.ICSPAccountOTATokenRequest> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle, so a non-implementing object is
			// rejected with InvalidCastException naming its actual class instead of becoming a
			// peer.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "jp.fenmevan.sppay.sdk.api.account.token.CSPAccountOTATokenRequest"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps a second Dispose from deleting the same global
			// reference again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICSPAccountOTATokenRequestInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference valid only in the current native frame, so
			// it is promoted to a global one and the local copy dropped.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		static Delegate cb_getDto;
		/// <summary>
		/// IDs are per instance because each wrapped object may have a different concrete class.
		/// </summary>
		IntPtr id_getDto;
		static Delegate cb_getResultDto;
		IntPtr id_getResultDto;
		static Delegate cb_execute;
		IntPtr id_execute;

#pragma warning disable 0169

		static Delegate GetGetDtoHandler ()
		{
			if (cb_getDto == null)
				cb_getDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDto);
			return cb_getDto;
		}

		static IntPtr n_GetDto (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.Token.ICSPAccountOTATokenRequest __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.Token.ICSPAccountOTATokenRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed result into a new local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.Dto);
		}

		public unsafe global::Java.Lang.Object? Dto {
			get {
				const string __id = "getDto.()Ljp/fenmevan/sppay/sdk/dto/CSPDto;";
				if (id_getDto == IntPtr.Zero)
					id_getDto = JNIEnv.GetMethodID (class_ref, "getDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPDto;");
				// CallObjectMethod returns a local reference that the wrapper takes over; the
				// result is nullable.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDto), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetResultDtoHandler ()
		{
			if (cb_getResultDto == null)
				cb_getResultDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultDto);
			return cb_getResultDto;
		}

		static IntPtr n_GetResultDto (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.Token.ICSPAccountOTATokenRequest __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.Token.ICSPAccountOTATokenRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ResultDto);
		}

		public unsafe global::Java.Lang.Object? ResultDto {
			get {
				const string __id = "getResultDto.()Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;";
				if (id_getResultDto == IntPtr.Zero)
					id_getResultDto = JNIEnv.GetMethodID (class_ref, "getResultDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;");
				// Same pattern as Dto; the Java return type names a result DTO base class, but the
				// value is exposed as Java.Lang.Object.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getResultDto), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetExecuteHandler ()
		{
			if (cb_execute == null)
				cb_execute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Execute);
			return cb_execute;
		}

		static bool n_Execute (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.Token.ICSPAccountOTATokenRequest __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.Token.ICSPAccountOTATokenRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Execute ();
		}

		public unsafe bool Execute ()
		{
			const string __id = "execute.()Z";
			if (id_execute == IntPtr.Zero)
				id_execute = JNIEnv.GetMethodID (class_ref, "execute", "()Z");
			// Returns the Java boolean from execute; the ID lookup happens only on the first call.
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_execute);
		}

#pragma warning restore 0169
	}
}
