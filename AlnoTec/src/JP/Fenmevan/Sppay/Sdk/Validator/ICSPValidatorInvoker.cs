/*
 * Wraps a Java object that implements the validator interface so C# can call its validate method,
 * and also supplies the entry point used when Java calls validate on a C# implementation. The
 * constructor first checks that the handle is an instance of the interface, then keeps a global
 * reference to the object's concrete class for method lookup. That reference is released in
 * Dispose. Outbound Validate turns managed arguments into JNI handles and returns the boolean
 * result. n_Validate does the reverse and calls the managed Validate.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace JP.Fenmevan.Sppay.Sdk.Validator {
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/validator/CSPValidator", DoNotGenerateAcw=true)]
	internal class ICSPValidatorInvoker : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Validator.ICSPValidator {
		/// <summary>
		/// Keyed to the interface path. ThresholdType comes from here, but ThresholdClass returns
		/// the per-instance concrete class in class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPValidator", typeof (ICSPValidatorInvoker));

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

		/// <summary>
		/// Global reference to the wrapped object's own class, not the interface. It is set in the
		/// constructor and zeroed in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static global::JP.Fenmevan.Sppay.Sdk.Validator.ICSPValidator? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Validator.ICSPValidator> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, through the initializer, so a handle that does not
		/// implement the interface throws InvalidCastException before any wrapping happens.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "jp.fenmevan.sppay.sdk.validator.CSPValidator"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting only when non-zero and then zeroing stops a second Dispose from deleting
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICSPValidatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local class reference is only valid during the current native frame, so it is
			// promoted to a global reference for later calls and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate bound to the Java validate method, creating it on the first request
		/// and reusing the cached one after that.
		/// </summary>
		static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Handler ()
		{
			if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ == null)
				cb_validate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Validate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_);
			return cb_validate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_;
		}

		static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer leaves ownership of these handles with Java. A null Java argument
			// still reaches Validate as null, because ! only silences nullability warnings.
			global::JP.Fenmevan.Sppay.Sdk.Validator.ICSPValidator __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Validator.ICSPValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Validate (p0!, p1!);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The method ID is looked up once per wrapper, against the concrete class, with the
		/// signature taking the DTO and the result DTO and returning a boolean.
		/// </summary>
		IntPtr id_validate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_;
		public unsafe bool Validate (global::Java.Lang.Object? p0, global::Java.Lang.Object? p1)
		{
			if (id_validate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ == IntPtr.Zero)
				id_validate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ = JNIEnv.GetMethodID (class_ref, "validate", "(Ljp/fenmevan/sppay/sdk/dto/CSPDto;Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)Z");
			// The arguments become local references for the call and are freed right after
			// CallBooleanMethod returns.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_validate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}
	}

}
#pragma warning restore 1591
