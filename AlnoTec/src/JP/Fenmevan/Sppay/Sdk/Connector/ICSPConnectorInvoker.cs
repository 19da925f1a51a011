/*
 * Lets managed code hold any Java object that implements the CSPConnector interface and call it as
 * ICSPConnector. The constructor checks the handle's class, then keeps a global reference to the
 * object's runtime class. The call methods use that class to look up and cache JNI method IDs
 * before calling JNIEnv.CallBooleanMethod. Exchange and Transfer share one marshalling shape: a
 * new Java string for the key and handles for the two DTOs. Static n_ methods with cached
 * delegates carry Java calls into a managed implementation of the interface, and Dispose releases
 * the class reference before the base disposal.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Connector {
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "Interface, not ending in 'Interface'")]
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/connector/CSPConnector", DoNotGenerateAcw=true)]
	internal partial class ICSPConnectorInvoker : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Connector.ICSPConnector {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not of the interface. This
		/// instance owns it and releases it in Dispose.
		/// </summary>
		IntPtr class_ref;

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
			// Reports the object's actual class rather than the interface class, matching the
			// class used for method ID lookups.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a handle as ICSPConnector, reusing an existing peer where the runtime has one. The
		/// transfer argument says who releases the reference.
		/// </summary>
		public static global::JP.Fenmevan.Sppay.Sdk.Connector.ICSPConnector? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.ICSPConnector> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle. A Java object that is not a
			// CSPConnector fails with an InvalidCastException naming its class, and no wrapper is
			// created.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "jp.fenmevan.sppay.sdk.connector.CSPConnector"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Because of this check and the reset to zero, a second Dispose does not delete the
			// global reference again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICSPConnectorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global reference so it
			// outlives the current JNI frame, and then the local one is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_;
#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for n_Exchange on first use so JNI receives the same reachable
		/// instance each time.
		/// </summary>
		static Delegate GetExchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Handler ()
		{
			if (cb_exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ == null)
				cb_exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_Exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_);
			return cb_exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_;
		}

		/// <summary>
		/// Java-to-managed entry point. It borrows each argument handle, copies the string, and
		/// calls Exchange on the managed peer; the ! marks only quiet the nullable checks.
		/// </summary>
		static bool n_Exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::JP.Fenmevan.Sppay.Sdk.Connector.ICSPConnector? __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.ICSPConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto? p1 = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? p2 = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase> (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Exchange (p0!, p1!, p2!);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the JNI method ID for exchange. Zero means it has not been looked
		/// up yet.
		/// </summary>
		IntPtr id_exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_;
		public unsafe bool Exchange (string p0, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto? p1, global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? p2)
		{
			// The lookup runs only while the cache is zero and uses class_ref, so it depends on
			// the constructor having set that reference and on Dispose not having cleared it.
			if (id_exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ == IntPtr.Zero)
				id_exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ = JNIEnv.GetMethodID (class_ref, "exchange", "(Ljava/lang/String;Ljp/fenmevan/sppay/sdk/dto/CSPDto;Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)Z");
			// A null key gives a zero handle, which Java receives as a null String.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// Calls through the cached method ID. The argument order matches the Java signature:
			// String, CSPDto, CSPResultDtoBase.
			var __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_, __args);
			// Deletes the key string's local reference once Java has returned, so repeated calls
			// do not keep adding local references to the frame.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate? cb_transfer_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_;
#pragma warning disable 0169
		static Delegate GetTransfer_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Handler ()
		{
			if (cb_transfer_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ == null)
				cb_transfer_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_Transfer_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_);
			return cb_transfer_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_;
		}

		/// <summary>
		/// Same path as n_Exchange, but it ends in the managed Transfer.
		/// </summary>
		static bool n_Transfer_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::JP.Fenmevan.Sppay.Sdk.Connector.ICSPConnector? __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.ICSPConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto? p1 = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? p2 = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase> (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Transfer (p0!, p1!, p2!);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Transfer has its own ID cache, separate from the exchange one.
		/// </summary>
		IntPtr id_transfer_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_;
		public unsafe bool Transfer (string p0, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto? p1, global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? p2)
		{
			// Looks up transfer by name with the same JNI signature that exchange uses, again
			// against the object's runtime class.
			if (id_transfer_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ == IntPtr.Zero)
				id_transfer_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ = JNIEnv.GetMethodID (class_ref, "transfer", "(Ljava/lang/String;Ljp/fenmevan/sppay/sdk/dto/CSPDto;Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			var __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_transfer_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Member table keyed by the Java interface name. The java_class_ref that Validate checks
		/// against comes from this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/connector/CSPConnector", typeof (ICSPConnectorInvoker));
	}
}
