/*
 * Wraps a Java refund-request object so that C# code can read and write its four string
 * properties, and so that Java calls to those getters and setters can reach the managed property.
 * The C# direction goes from a property accessor through `_members`, which resolves the Java
 * method by its name and signature, invokes it, and converts the string across with `JNIEnv`. The
 * Java direction uses one cached delegate per Java method. That delegate is handed out by the
 * handler method named in the accessor's `Register` attribute. It wraps an `n_` callback, which
 * finds the managed object for the Java `this` and goes through the virtual property. The public
 * constructor creates a Java object only when no handle is already set.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Charge {
	/// <summary>
	/// Binds this managed class to the Java class with the given JNI name; `DoNotGenerateAcw=true`
	/// means no Java callable wrapper is produced for this type itself.
	/// </summary>
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeRefundDto", DoNotGenerateAcw=true)]
	public class CSPChargeRefundDto : global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeDtoBase {
		/// <summary>
		/// Shared by every instance, this caches the Java class and looks up method IDs by keys
		/// such as "getToken.()Ljava/lang/String;", so each accessor below depends on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeRefundDto", typeof (CSPChargeRefundDto));

		/// <summary>
		/// Hides the base class's `class_ref`, so code reached through this type gets this Java
		/// class rather than the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own members makes JNI calls issued on this object resolve against
		/// this Java class and not against the base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with `ThresholdType`, this tells the binding runtime which Java class and
		/// managed type this level of the hierarchy stands for.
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
		/// Wraps a Java object that already exists; `transfer` says whether this wrapper takes
		/// ownership of `javaReference` or leaves it to the caller.
		/// </summary>
		protected CSPChargeRefundDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CSPChargeRefundDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means this instance is already tied to a Java object, so the
			// constructor stops rather than creating and attaching a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Passing `GetType()` rather than this class lets a managed subclass be created as its
			// own Java type. Creation is split into start and finish, and the handle is attached
			// in between, so that the Java object is tied to this instance before construction
			// completes.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// `TransferLocalRef` hands the returned local reference to this instance, which then
			// owns the Java object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Created on first request and then reused. The runtime finds the handler that fills it by
		/// the name given in `Register`, not by a direct C# reference, which is why unused-member
		/// warnings are silenced around it.
		/// </summary>
		static Delegate? cb_getAccountMethod;
#pragma warning disable 0169
		static Delegate GetGetAccountMethodHandler ()
		{
			if (cb_getAccountMethod == null)
				cb_getAccountMethod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccountMethod);
			return cb_getAccountMethod;
		}

		/// <summary>
		/// Called from Java. `DoNotTransfer` leaves the caller's `this` reference alone. The value
		/// is read through the virtual property, so a managed override decides what Java gets back
		/// as a new local string reference.
		/// </summary>
		static IntPtr n_GetAccountMethod (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AccountMethod);
		}
#pragma warning restore 0169

		static Delegate? cb_setAccountMethod_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAccountMethod_Ljava_lang_String_Handler ()
		{
			if (cb_setAccountMethod_Ljava_lang_String_ == null)
				cb_setAccountMethod_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAccountMethod_Ljava_lang_String_);
			return cb_setAccountMethod_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java with a string argument that the JVM still owns, hence `DoNotTransfer`.
		/// The value is converted to a managed string and then stored through the virtual setter.
		/// </summary>
		static void n_SetAccountMethod_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accountMethod)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? accountMethod = JNIEnv.GetString (native_accountMethod, JniHandleOwnership.DoNotTransfer);
			__this.AccountMethod = accountMethod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes go to the Java object on every access; nothing is kept in managed
		/// fields.
		/// </summary>
		public virtual unsafe string? AccountMethod {
			[Register ("getAccountMethod", "()Ljava/lang/String;", "GetGetAccountMethodHandler")]
			get {
				// The key joins the Java method name and its JNI signature, and `_members` uses it
				// to find and cache the method ID.
				const string __id = "getAccountMethod.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// `TransferLocalRef` frees the local reference that the Java call returned once it
				// has been converted to a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAccountMethod", "(Ljava/lang/String;)V", "GetSetAccountMethod_Ljava_lang_String_Handler")]
			set {
				// `NewString` creates a local reference that only this setter owns, so the
				// `finally` below deletes it even if the Java setter throws.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setAccountMethod.(Ljava/lang/String;)V";
				try {
					// One stack slot holds the single argument, with no heap allocation. The
					// pointer is valid only until this accessor returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The pattern for `AccountMethod` is repeated here for `getAccountType`, with its own
		/// cached delegate.
		/// </summary>
		static Delegate? cb_getAccountType;
#pragma warning disable 0169
		static Delegate GetGetAccountTypeHandler ()
		{
			if (cb_getAccountType == null)
				cb_getAccountType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccountType);
			return cb_getAccountType;
		}

		/// <summary>
		/// Returns the value of the virtual `AccountType` to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetAccountType (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AccountType);
		}
#pragma warning restore 0169

		static Delegate? cb_setAccountType_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAccountType_Ljava_lang_String_Handler ()
		{
			if (cb_setAccountType_Ljava_lang_String_ == null)
				cb_setAccountType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAccountType_Ljava_lang_String_);
			return cb_setAccountType_Ljava_lang_String_;
		}

		/// <summary>
		/// Stores a Java-supplied string through the virtual `AccountType` setter, without taking
		/// ownership of the argument reference.
		/// </summary>
		static void n_SetAccountType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accountType)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? accountType = JNIEnv.GetString (native_accountType, JniHandleOwnership.DoNotTransfer);
			__this.AccountType = accountType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each access crosses to Java; the getter frees the returned reference and the setter
		/// deletes the one it created.
		/// </summary>
		public virtual unsafe string? AccountType {
			[Register ("getAccountType", "()Ljava/lang/String;", "GetGetAccountTypeHandler")]
			get {
				const string __id = "getAccountType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAccountType", "(Ljava/lang/String;)V", "GetSetAccountType_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setAccountType.(Ljava/lang/String;)V";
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
		/// The callback pair for `getSalesMerchantTransactionId` and
		/// `setSalesMerchantTransactionId` starts here and follows the same lazy caching.
		/// </summary>
		static Delegate? cb_getSalesMerchantTransactionId;
#pragma warning disable 0169
		static Delegate GetGetSalesMerchantTransactionIdHandler ()
		{
			if (cb_getSalesMerchantTransactionId == null)
				cb_getSalesMerchantTransactionId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSalesMerchantTransactionId);
			return cb_getSalesMerchantTransactionId;
		}

		static IntPtr n_GetSalesMerchantTransactionId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SalesMerchantTransactionId);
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
		/// Converts the borrowed Java string and assigns it through the virtual setter.
		/// </summary>
		static void n_SetSalesMerchantTransactionId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_salesMerchantTransactionId)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? salesMerchantTransactionId = JNIEnv.GetString (native_salesMerchantTransactionId, JniHandleOwnership.DoNotTransfer);
			__this.SalesMerchantTransactionId = salesMerchantTransactionId;
		}
#pragma warning restore 0169

		/// <summary>
		/// The setter's local string reference is deleted in the `finally`, so a Java exception
		/// does not leak it.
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
		/// The callback pair for `getToken` and `setToken` starts here; the delegate is created
		/// once and reused on later lookups.
		/// </summary>
		static Delegate? cb_getToken;
#pragma warning disable 0169
		static Delegate GetGetTokenHandler ()
		{
			if (cb_getToken == null)
				cb_getToken = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetToken);
			return cb_getToken;
		}

		static IntPtr n_GetToken (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Token);
		}
#pragma warning restore 0169

		static Delegate? cb_setToken_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetToken_Ljava_lang_String_Handler ()
		{
			if (cb_setToken_Ljava_lang_String_ == null)
				cb_setToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetToken_Ljava_lang_String_);
			return cb_setToken_Ljava_lang_String_;
		}

		/// <summary>
		/// Stores a Java-supplied token string through the virtual setter, with the JVM keeping
		/// ownership of the argument.
		/// </summary>
		static void n_SetToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_token)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer);
			__this.Token = token;
		}
#pragma warning restore 0169

		/// <summary>
		/// Behaves like the other string properties: the getter frees the returned reference, and
		/// the setter creates a temporary string reference and always deletes it.
		/// </summary>
		public virtual unsafe string? Token {
			[Register ("getToken", "()Ljava/lang/String;", "GetGetTokenHandler")]
			get {
				const string __id = "getToken.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setToken", "(Ljava/lang/String;)V", "GetSetToken_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setToken.(Ljava/lang/String;)V";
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
