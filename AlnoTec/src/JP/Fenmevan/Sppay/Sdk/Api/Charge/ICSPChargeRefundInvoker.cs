/*
 * Lets .NET code call a Java object that implements the CSPChargeRefund interface. The constructor
 * checks the object's type, then pins its runtime class as a global reference. Each member lazily
 * looks up a JNI method ID on that class, caches the ID, and calls the Java method with it. Static
 * n_ callbacks carry calls that arrive from Java back to the managed interface members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Api.Charge {
	/// <summary>
	/// This type is registered under the Java interface name, so the runtime picks it when it wraps
	/// an object returned as that interface.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("jp/fenmevan/sppay/sdk/api/charge/CSPChargeRefund", DoNotGenerateAcw=true)]
	internal class ICSPChargeRefundInvoker : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Api.Charge.ICSPChargeRefund {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/charge/CSPChargeRefund", typeof (ICSPChargeRefundInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This returns the wrapped object's actual Java class rather than the interface, because
		/// an interface has no implementation for a direct call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is a global reference to the object's runtime class. It is set in the constructor,
		/// released in Dispose, and the method IDs below are looked up on it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// This returns the existing managed wrapper for the handle, or creates one, typed as the
		/// interface.
		/// </summary>
		public static new global::JP.Fenmevan.Sppay.Sdk.Api.Charge.ICSPChargeRefund? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Charge.ICSPChargeRefund> (handle, transfer);
		}

		/// <summary>
		/// Validate runs before the base constructor, so a handle whose object does not implement
		/// the interface throws InvalidCastException before any wrapper is bound to it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "jp.fenmevan.sppay.sdk.api.charge.CSPChargeRefund"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The class reference is released before the base class releases the object handle.
			// Zeroing the field makes a second Dispose skip the delete.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICSPChargeRefundInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that is only valid within the current JNI
			// frame. The code promotes it to a global reference and then frees the local one.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getDto;
#pragma warning disable 0169
		static Delegate GetGetDtoHandler ()
		{
			if (cb_getDto == null)
				cb_getDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDto);
			return cb_getDto;
		}

		/// <summary>
		/// This is called from Java. It reads Dto through the managed interface and turns the
		/// result into a local JNI handle for Java to receive.
		/// </summary>
		static IntPtr n_GetDto (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Charge.ICSPChargeRefund> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Dto);
		}
#pragma warning restore 0169

		IntPtr id_getDto;
		public unsafe global::Java.Lang.Object? Dto {
			get {
				// A zero ID means it has not been looked up yet. The lookup happens once per
				// wrapper, against the object's own class.
				if (id_getDto == IntPtr.Zero)
					id_getDto = JNIEnv.GetMethodID (class_ref, "getDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPDto;");
				// The local reference returned by the call is handed to the wrapper with
				// TransferLocalRef. A null Java result yields null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getDto), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getResultDto;
#pragma warning disable 0169
		static Delegate GetGetResultDtoHandler ()
		{
			if (cb_getResultDto == null)
				cb_getResultDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultDto);
			return cb_getResultDto;
		}

		static IntPtr n_GetResultDto (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Charge.ICSPChargeRefund> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ResultDto);
		}
#pragma warning restore 0169

		IntPtr id_getResultDto;
		public unsafe global::Java.Lang.Object? ResultDto {
			get {
				if (id_getResultDto == IntPtr.Zero)
					id_getResultDto = JNIEnv.GetMethodID (class_ref, "getResultDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getResultDto), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_execute;
#pragma warning disable 0169
		static Delegate GetExecuteHandler ()
		{
			if (cb_execute == null)
				cb_execute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Execute);
			return cb_execute;
		}

		static bool n_Execute (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Charge.ICSPChargeRefund> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Execute ();
		}
#pragma warning restore 0169

		IntPtr id_execute;
		/// <summary>
		/// This returns the boolean from the Java execute method, calling it through the cached
		/// method ID.
		/// </summary>
		public unsafe bool Execute ()
		{
			if (id_execute == IntPtr.Zero)
				id_execute = JNIEnv.GetMethodID (class_ref, "execute", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_execute);
		}

	}
}
