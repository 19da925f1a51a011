/*
 * Wraps a Java refund-result object, exposing four string properties and a `SalesAmount` typed as
 * a nullable `java.lang.Integer`. Each property has a C# accessor that calls the Java getter or
 * setter through `_members`. Each also has a lazily cached delegate and an `n_` callback that lets
 * Java calls land on the managed virtual property. The string properties marshal as in the request
 * type: a returned reference is freed after conversion, and a temporary reference is deleted after
 * a set. `SalesAmount` instead passes an existing Java object's handle, so it creates nothing to
 * delete and keeps the wrapper alive for the duration of the call. Construction follows the same
 * rule: a Java object is created only if no handle is already set.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Charge {
	/// <summary>
	/// Maps this managed class to the Java result class named here; no Java callable wrapper is
	/// produced for this type itself.
	/// </summary>
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeRefundResultDto", DoNotGenerateAcw=true)]
	public class CSPChargeRefundResultDto : global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase {
		/// <summary>
		/// The single per-class cache of the Java class and method IDs, used by every accessor in
		/// this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeRefundResultDto", typeof (CSPChargeRefundResultDto));

		/// <summary>
		/// Hides the base's `class_ref` with this Java class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base-class code that reaches this object through `JniPeerMembers` resolves methods
		/// against this result class, not its base.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Names the Java class for this level of the hierarchy, matching `ThresholdType` below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java object; `transfer` decides whether the reference becomes
		/// this wrapper's.
		/// </summary>
		protected CSPChargeRefundResultDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CSPChargeRefundResultDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the handle is already set, this instance already has its Java object, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// `GetType()` lets subclasses be created as their own Java type. The handle is set
			// between start and finish so the Java object belongs to this instance before
			// construction completes.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Caches the delegate for the `getPayEnterpriserId` callback, built on first request
		/// through the handler named in `Register`.
		/// </summary>
		static Delegate? cb_getPayEnterpriserId;
#pragma warning disable 0169
		static Delegate GetGetPayEnterpriserIdHandler ()
		{
			if (cb_getPayEnterpriserId == null)
				cb_getPayEnterpriserId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPayEnterpriserId);
			return cb_getPayEnterpriserId;
		}

		/// <summary>
		/// Reads the virtual property so that a managed override decides the value. It returns that
		/// value to Java as a new local string reference and leaves the caller's `this` reference
		/// untouched.
		/// </summary>
		static IntPtr n_GetPayEnterpriserId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PayEnterpriserId);
		}
#pragma warning restore 0169

		static Delegate? cb_setPayEnterpriserId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPayEnterpriserId_Ljava_lang_String_Handler ()
		{
			if (cb_setPayEnterpriserId_Ljava_lang_String_ == null)
				cb_setPayEnterpriserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPayEnterpriserId_Ljava_lang_String_);
			return cb_setPayEnterpriserId_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts a string argument that the JVM keeps ownership of, then assigns it through the
		/// virtual setter.
		/// </summary>
		static void n_SetPayEnterpriserId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_payEnterpriserId)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? payEnterpriserId = JNIEnv.GetString (native_payEnterpriserId, JniHandleOwnership.DoNotTransfer);
			__this.PayEnterpriserId = payEnterpriserId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Every get and set crosses to Java; this wrapper keeps no copy.
		/// </summary>
		public virtual unsafe string? PayEnterpriserId {
			[Register ("getPayEnterpriserId", "()Ljava/lang/String;", "GetGetPayEnterpriserIdHandler")]
			get {
				// Method ID key in the form name plus JNI signature.
				const string __id = "getPayEnterpriserId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is released once it has been turned into a managed
				// string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPayEnterpriserId", "(Ljava/lang/String;)V", "GetSetPayEnterpriserId_Ljava_lang_String_Handler")]
			set {
				// Creates a local string reference owned by this setter; the `finally` deletes it
				// whether or not the Java call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setPayEnterpriserId.(Ljava/lang/String;)V";
				try {
					// A single stack-allocated argument slot that is valid only for the duration
					// of this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The cached delegate for `getPaymentTransactionId`, created once and reused.
		/// </summary>
		static Delegate? cb_getPaymentTransactionId;
#pragma warning disable 0169
		static Delegate GetGetPaymentTransactionIdHandler ()
		{
			if (cb_getPaymentTransactionId == null)
				cb_getPaymentTransactionId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPaymentTransactionId);
			return cb_getPaymentTransactionId;
		}

		static IntPtr n_GetPaymentTransactionId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PaymentTransactionId);
		}
#pragma warning restore 0169

		static Delegate? cb_setPaymentTransactionId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPaymentTransactionId_Ljava_lang_String_Handler ()
		{
			if (cb_setPaymentTransactionId_Ljava_lang_String_ == null)
				cb_setPaymentTransactionId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPaymentTransactionId_Ljava_lang_String_);
			return cb_setPaymentTransactionId_Ljava_lang_String_;
		}

		/// <summary>
		/// Assigns a Java-supplied string through the virtual `PaymentTransactionId` setter,
		/// without taking ownership of the argument.
		/// </summary>
		static void n_SetPaymentTransactionId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paymentTransactionId)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? paymentTransactionId = JNIEnv.GetString (native_paymentTransactionId, JniHandleOwnership.DoNotTransfer);
			__this.PaymentTransactionId = paymentTransactionId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses the same string marshalling as `PayEnterpriserId`: the getter frees the returned
		/// reference, and the setter creates a temporary one and always deletes it.
		/// </summary>
		public virtual unsafe string? PaymentTransactionId {
			[Register ("getPaymentTransactionId", "()Ljava/lang/String;", "GetGetPaymentTransactionIdHandler")]
			get {
				const string __id = "getPaymentTransactionId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPaymentTransactionId", "(Ljava/lang/String;)V", "GetSetPaymentTransactionId_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setPaymentTransactionId.(Ljava/lang/String;)V";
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
		/// Cached delegate for `getSalesAmount`. Unlike the string callbacks, its callback returns
		/// a Java object handle.
		/// </summary>
		static Delegate? cb_getSalesAmount;
#pragma warning disable 0169
		static Delegate GetGetSalesAmountHandler ()
		{
			if (cb_getSalesAmount == null)
				cb_getSalesAmount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSalesAmount);
			return cb_getSalesAmount;
		}

		static IntPtr n_GetSalesAmount (IntPtr jnienv, IntPtr native__this)
		{
			// The value is not converted; `ToLocalJniHandle` returns a local reference to the same
			// Java `Integer` that the managed property returned.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SalesAmount);
		}
#pragma warning restore 0169

		static Delegate? cb_setSalesAmount_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetSetSalesAmount_Ljava_lang_Integer_Handler ()
		{
			if (cb_setSalesAmount_Ljava_lang_Integer_ == null)
				cb_setSalesAmount_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSalesAmount_Ljava_lang_Integer_);
			return cb_setSalesAmount_Ljava_lang_Integer_;
		}

		/// <summary>
		/// The Java argument is an `Integer` object reference rather than a string, so it is
		/// wrapped with `GetObject` instead of being converted with `GetString`.
		/// </summary>
		static void n_SetSalesAmount_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_salesAmount)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// `DoNotTransfer` wraps the argument without taking over the JVM's reference.
			global::Java.Lang.Integer? salesAmount = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_salesAmount, JniHandleOwnership.DoNotTransfer);
			__this.SalesAmount = salesAmount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Typed as a Java `Integer` rather than a C# `int`, so the value can be null and stays a
		/// Java object on both sides.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer? SalesAmount {
			[Register ("getSalesAmount", "()Ljava/lang/Integer;", "GetGetSalesAmountHandler")]
			get {
				const string __id = "getSalesAmount.()Ljava/lang/Integer;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes ownership of the returned local reference through
				// `TransferLocalRef`, rather than the reference being freed after a conversion as
				// in the string getters.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSalesAmount", "(Ljava/lang/Integer;)V", "GetSetSalesAmount_Ljava_lang_Integer_Handler")]
			set {
				// No new reference is created here, so unlike the string setters there is nothing
				// to delete afterwards.
				const string __id = "setSalesAmount.(Ljava/lang/Integer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as a zero handle. Otherwise the existing handle of
					// the `Integer` wrapper is passed as it stands; the cast to `Java.Lang.Object`
					// is what exposes `Handle`.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps `value` reachable until the Java call has returned, so its handle
					// cannot be released while Java is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for `getSalesMerchantTransactionId` in the result type; this is separate
		/// from the request type's field of the same name.
		/// </summary>
		static Delegate? cb_getSalesMerchantTransactionId;
#pragma warning disable 0169
		static Delegate GetGetSalesMerchantTransactionIdHandler ()
		{
			if (cb_getSalesMerchantTransactionId == null)
				cb_getSalesMerchantTransactionId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSalesMerchantTransactionId);
			return cb_getSalesMerchantTransactionId;
		}

		/// <summary>
		/// Hands the virtual property's value back to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetSalesMerchantTransactionId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SalesMerchantTransactionId);
		}
#pragma warning restore 0169

		static Delegate? cb_setSalesMerchantTransactionId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSalesMerchantTransactionId_Ljava_lang_String_Handler ()
		{
			if (cb_setSalesMerchantTransactionId_Ljava_lang_String_ == null)
				cb_setSalesMerchantTransactionId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSalesMerchantTransactionId_Ljava_lang_String_);
			return cb_setSalesMerchantTransactionId_Ljava_lang_String_;
		}

		/// <summary>
		/// Assigns a borrowed Java string through the virtual setter.
		/// </summary>
		static void n_SetSalesMerchantTransactionId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_salesMerchantTransactionId)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? salesMerchantTransactionId = JNIEnv.GetString (native_salesMerchantTransactionId, JniHandleOwnership.DoNotTransfer);
			__this.SalesMerchantTransactionId = salesMerchantTransactionId;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter frees the reference it receives; the setter deletes its temporary string
		/// reference in the `finally`.
		/// </summary>
		public virtual unsafe string? SalesMerchantTransactionId {
			[Register ("getSalesMerchantTransactionId", "()Ljava/lang/String;", "GetGetSalesMerchantTransactionIdHandler")]
			get {
				const string __id = "getSalesMerchantTransactionId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSalesMerchantTransactionId", "(Ljava/lang/String;)V", "GetSetSalesMerchantTransactionId_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setSalesMerchantTransactionId.(Ljava/lang/String;)V";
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
		/// Cached delegate for `getSalesTerminalId`, built lazily on first request.
		/// </summary>
		static Delegate? cb_getSalesTerminalId;
#pragma warning disable 0169
		static Delegate GetGetSalesTerminalIdHandler ()
		{
			if (cb_getSalesTerminalId == null)
				cb_getSalesTerminalId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSalesTerminalId);
			return cb_getSalesTerminalId;
		}

		/// <summary>
		/// Reads the virtual `SalesTerminalId` and returns it to Java as a new local string
		/// reference.
		/// </summary>
		static IntPtr n_GetSalesTerminalId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SalesTerminalId);
		}
#pragma warning restore 0169

		static Delegate? cb_setSalesTerminalId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSalesTerminalId_Ljava_lang_String_Handler ()
		{
			if (cb_setSalesTerminalId_Ljava_lang_String_ == null)
				cb_setSalesTerminalId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSalesTerminalId_Ljava_lang_String_);
			return cb_setSalesTerminalId_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string, leaving its reference with the JVM, and stores it through the
		/// virtual setter.
		/// </summary>
		static void n_SetSalesTerminalId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_salesTerminalId)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? salesTerminalId = JNIEnv.GetString (native_salesTerminalId, JniHandleOwnership.DoNotTransfer);
			__this.SalesTerminalId = salesTerminalId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Follows the same string marshalling as the other string properties; values live only in
		/// the Java object.
		/// </summary>
		public virtual unsafe string? SalesTerminalId {
			[Register ("getSalesTerminalId", "()Ljava/lang/String;", "GetGetSalesTerminalIdHandler")]
			get {
				const string __id = "getSalesTerminalId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSalesTerminalId", "(Ljava/lang/String;)V", "GetSetSalesTerminalId_Ljava_lang_String_Handler")]
			set {
				// A local string reference is created for the call and deleted in the `finally`,
				// even when the Java setter fails.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setSalesTerminalId.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
