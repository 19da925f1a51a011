/*
 * Wraps a Java result object on Android so managed code can read and write the five properties
 * declared here: a background connect URL, a delegate object, a merchant id, a merchant user id
 * and a JSON hosting-info object. Each getter and setter calls the matching Java accessor through
 * the shared _members table and converts strings and objects across the JNI boundary. In the other
 * direction, each accessor has a static n_ method and a delegate built on first request, so that
 * Java calls can reach an overriding managed subclass. Either constructor gives the instance its
 * Java handle, and every property call runs against that handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Certification {
	/// <summary>
	/// Maps this managed type to the named Java class. DoNotGenerateAcw means no Java wrapper class
	/// is produced for this type, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("jp/fenmevan/sppay/sdk/dto/certification/CSPThreeDSecureResultDto", DoNotGenerateAcw=true)]
	public class CSPThreeDSecureResultDto : JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase {
		/// <summary>
		/// Single shared lookup table for the Java class and its method IDs. The constructor and
		/// every property resolve their JNI signatures through it, so this class name must match
		/// the Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/certification/CSPThreeDSecureResultDto", typeof (CSPThreeDSecureResultDto));

		/// <summary>
		/// Raw JNI handle of the Java class. The new modifier hides the base class's member of the
		/// same name, so code that names this type gets this class rather than the base class.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared table to base-class code, so inherited member lookups resolve against
		/// this Java class and not the base Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this reports this type's Java class and managed type to the
		/// base-class machinery that dispatches calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument says whether this wrapper now owns
		/// the passed reference and must release it.
		/// </summary>
		protected CSPThreeDSecureResultDto (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Bound to the Java no-argument constructor, signature "()V".
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CSPThreeDSecureResultDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle can already be set when the Java side created the object first and is now
			// attaching this managed peer. In that case no second Java instance may be made, so
			// the constructor returns early.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// These three calls must stay in this order: create the Java object for the runtime
			// type, which may be a managed subclass, then bind its handle to this wrapper, then
			// finish construction against the bound peer.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// TransferLocalRef makes the wrapper take the new local reference and release it once
			// it holds a lasting one.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cache for the delegate that Java uses to reach n_GetBgConnectUrl. The getter's Register
		/// attribute names GetGetBgConnectUrlHandler as its source, and the static field keeps the
		/// delegate reachable while native code may hold it.
		/// </summary>
		static Delegate? cb_getBgConnectUrl;
		static Delegate GetGetBgConnectUrlHandler ()
		{
			// Built on the first request and reused afterwards. JNINativeWrapper.CreateDelegate
			// wraps the static method so that Java can call it.
			if (cb_getBgConnectUrl is null)
				cb_getBgConnectUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBgConnectUrl);
			return cb_getBgConnectUrl;
		}

		/// <summary>
		/// Runs when Java calls getBgConnectUrl on an object backed by a managed subclass. It finds
		/// the managed peer for the borrowed handle (DoNotTransfer, so Java keeps ownership), reads
		/// the property, which may be overridden, and returns a new Java string.
		/// </summary>
		static nint n_GetBgConnectUrl (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __ret;
				__ret = __this.BgConnectUrl;
			return JNIEnv.NewString (__ret);
		}

		static Delegate? cb_setBgConnectUrl_Ljava_lang_String_;
		static Delegate GetSetBgConnectUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setBgConnectUrl_Ljava_lang_String_ is null)
				cb_setBgConnectUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBgConnectUrl_Ljava_lang_String_);
			return cb_setBgConnectUrl_Ljava_lang_String_;
		}

		/// <summary>
		/// The setter's counterpart: it converts the borrowed Java string to a managed string and
		/// assigns it through the property, so a managed override runs.
		/// </summary>
		static void n_SetBgConnectUrl_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_bgConnectUrl)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? bgConnectUrl = JNIEnv.GetString (native_bgConnectUrl, JniHandleOwnership.DoNotTransfer);
			__this.BgConnectUrl = bgConnectUrl!;
		}

		/// <summary>
		/// Reads and writes the Java getBgConnectUrl/setBgConnectUrl pair. The getter and setter
		/// here call Java, while the n_ methods above carry Java calls back into managed code.
		/// </summary>
		public unsafe virtual string BgConnectUrl {
			[global::Android.Runtime.Register ("getBgConnectUrl", "()Ljava/lang/String;", "GetGetBgConnectUrlHandler")]
			get {
				const string __id = "getBgConnectUrl.()Ljava/lang/String;";
				// A virtual invocation, so an override of getBgConnectUrl on the Java side is the
				// one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef frees the returned local reference after conversion, so
				// repeated reads do not fill the JNI local reference table.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[global::Android.Runtime.Register ("setBgConnectUrl", "(Ljava/lang/String;)V", "GetSetBgConnectUrl_Ljava_lang_String_Handler")]
			set {
				const string __id = "setBgConnectUrl.(Ljava/lang/String;)V";
				// Creates a Java string as a local reference that this setter owns.
				nint native_value = JNIEnv.NewString (value);
				try {
					// One argument slot on the stack, released when the setter returns, with no
					// heap allocation.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs in finally, so the local reference is released even when the Java call
					// throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same cached-delegate pattern as for BgConnectUrl, here for the object-typed Delegate
		/// property.
		/// </summary>
		static Delegate? cb_getDelegate;
		static Delegate GetGetDelegateHandler ()
		{
			if (cb_getDelegate is null)
				cb_getDelegate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDelegate);
			return cb_getDelegate;
		}

		/// <summary>
		/// Returns the managed property value to Java as a new local JNI handle that Java receives.
		/// </summary>
		static nint n_GetDelegate (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.Credit.ICSPAccountCreditDelegate? __ret;
				__ret = __this.Delegate;
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate? cb_setDelegate_Ljp_fenmevan_sppay_sdk_api_account_credit_CSPAccountCreditDelegate_;
		static Delegate GetSetDelegate_Ljp_fenmevan_sppay_sdk_api_account_credit_CSPAccountCreditDelegate_Handler ()
		{
			if (cb_setDelegate_Ljp_fenmevan_sppay_sdk_api_account_credit_CSPAccountCreditDelegate_ is null)
				cb_setDelegate_Ljp_fenmevan_sppay_sdk_api_account_credit_CSPAccountCreditDelegate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDelegate_Ljp_fenmevan_sppay_sdk_api_account_credit_CSPAccountCreditDelegate_);
			return cb_setDelegate_Ljp_fenmevan_sppay_sdk_api_account_credit_CSPAccountCreditDelegate_;
		}

		static void n_SetDelegate_Ljp_fenmevan_sppay_sdk_api_account_credit_CSPAccountCreditDelegate_ (nint jnienv, nint native__this, nint native__delegate)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Finds or creates a managed wrapper for the Java object, typed as
			// ICSPAccountCreditDelegate. It uses DoNotTransfer because the argument is borrowed
			// from the Java caller.
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.Credit.ICSPAccountCreditDelegate? delegate__ = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Api.Account.Credit.ICSPAccountCreditDelegate> (native__delegate, JniHandleOwnership.DoNotTransfer);
			__this.Delegate = delegate__;
		}

		/// <summary>
		/// Unlike the string properties, this one is nullable. Objects pass as their existing
		/// handles, so the setter has no local reference to delete.
		/// </summary>
		public unsafe virtual global::JP.Fenmevan.Sppay.Sdk.Api.Account.Credit.ICSPAccountCreditDelegate? Delegate {
			[global::Android.Runtime.Register ("getDelegate", "()Ljp/fenmevan/sppay/sdk/api/account/credit/CSPAccountCreditDelegate;", "GetGetDelegateHandler")]
			get {
				const string __id = "getDelegate.()Ljp/fenmevan/sppay/sdk/api/account/credit/CSPAccountCreditDelegate;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java object as ICSPAccountCreditDelegate and frees the
				// returned local reference after wrapping.
				return global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Api.Account.Credit.ICSPAccountCreditDelegate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setDelegate", "(Ljp/fenmevan/sppay/sdk/api/account/credit/CSPAccountCreditDelegate;)V", "GetSetDelegate_Ljp_fenmevan_sppay_sdk_api_account_credit_CSPAccountCreditDelegate_Handler")]
			set {
				const string __id = "setDelegate.(Ljp/fenmevan/sppay/sdk/api/account/credit/CSPAccountCreditDelegate;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a null Java reference. Otherwise the value must be a
					// Java.Lang.Object subclass, or the cast throws InvalidCastException, and its
					// existing handle is passed directly.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper reachable until the Java call returns, so
					// finalization cannot release its handle while the call is running.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// MerchantId follows the same string pattern as BgConnectUrl: a cached delegate, an n_
		/// callback in each direction, and a local string reference that is deleted in finally.
		/// </summary>
		static Delegate? cb_getMerchantId;
		static Delegate GetGetMerchantIdHandler ()
		{
			if (cb_getMerchantId is null)
				cb_getMerchantId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMerchantId);
			return cb_getMerchantId;
		}

		/// <summary>
		/// Java-to-managed path for getMerchantId. The borrowed handle is resolved to its managed
		/// peer, and the property value is returned as a new Java string.
		/// </summary>
		static nint n_GetMerchantId (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __ret;
				__ret = __this.MerchantId;
			return JNIEnv.NewString (__ret);
		}

		static Delegate? cb_setMerchantId_Ljava_lang_String_;
		static Delegate GetSetMerchantId_Ljava_lang_String_Handler ()
		{
			if (cb_setMerchantId_Ljava_lang_String_ is null)
				cb_setMerchantId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMerchantId_Ljava_lang_String_);
			return cb_setMerchantId_Ljava_lang_String_;
		}

		static void n_SetMerchantId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_merchantId)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? merchantId = JNIEnv.GetString (native_merchantId, JniHandleOwnership.DoNotTransfer);
			__this.MerchantId = merchantId!;
		}

		/// <summary>
		/// Bound to the Java getMerchantId/setMerchantId pair. The getter frees its returned local
		/// reference, and the setter frees the string it creates.
		/// </summary>
		public unsafe virtual string MerchantId {
			[global::Android.Runtime.Register ("getMerchantId", "()Ljava/lang/String;", "GetGetMerchantIdHandler")]
			get {
				const string __id = "getMerchantId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[global::Android.Runtime.Register ("setMerchantId", "(Ljava/lang/String;)V", "GetSetMerchantId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setMerchantId.(Ljava/lang/String;)V";
				nint native_value = JNIEnv.NewString (value);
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
		/// MerchantUserId repeats the same string pattern for the
		/// getMerchantUserId/setMerchantUserId pair.
		/// </summary>
		static Delegate? cb_getMerchantUserId;
		static Delegate GetGetMerchantUserIdHandler ()
		{
			if (cb_getMerchantUserId is null)
				cb_getMerchantUserId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMerchantUserId);
			return cb_getMerchantUserId;
		}

		static nint n_GetMerchantUserId (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __ret;
				__ret = __this.MerchantUserId;
			return JNIEnv.NewString (__ret);
		}

		static Delegate? cb_setMerchantUserId_Ljava_lang_String_;
		static Delegate GetSetMerchantUserId_Ljava_lang_String_Handler ()
		{
			if (cb_setMerchantUserId_Ljava_lang_String_ is null)
				cb_setMerchantUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMerchantUserId_Ljava_lang_String_);
			return cb_setMerchantUserId_Ljava_lang_String_;
		}

		static void n_SetMerchantUserId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_merchantUserId)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? merchantUserId = JNIEnv.GetString (native_merchantUserId, JniHandleOwnership.DoNotTransfer);
			__this.MerchantUserId = merchantUserId!;
		}

		/// <summary>
		/// Strings are converted in both directions. The setter's temporary Java string is always
		/// deleted after the call, including when the call throws.
		/// </summary>
		public unsafe virtual string MerchantUserId {
			[global::Android.Runtime.Register ("getMerchantUserId", "()Ljava/lang/String;", "GetGetMerchantUserIdHandler")]
			get {
				const string __id = "getMerchantUserId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[global::Android.Runtime.Register ("setMerchantUserId", "(Ljava/lang/String;)V", "GetSetMerchantUserId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setMerchantUserId.(Ljava/lang/String;)V";
				nint native_value = JNIEnv.NewString (value);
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
		/// MpiHostingInfo follows the object pattern of Delegate, with Org.Json.JSONObject as the
		/// value type.
		/// </summary>
		static Delegate? cb_getMpiHostingInfo;
		static Delegate GetGetMpiHostingInfoHandler ()
		{
			if (cb_getMpiHostingInfo is null)
				cb_getMpiHostingInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMpiHostingInfo);
			return cb_getMpiHostingInfo;
		}

		/// <summary>
		/// Lets Java read a managed override of MpiHostingInfo and returns it as a new local
		/// handle.
		/// </summary>
		static nint n_GetMpiHostingInfo (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? __ret;
				__ret = __this.MpiHostingInfo;
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate? cb_setMpiHostingInfo_Lorg_json_JSONObject_;
		static Delegate GetSetMpiHostingInfo_Lorg_json_JSONObject_Handler ()
		{
			if (cb_setMpiHostingInfo_Lorg_json_JSONObject_ is null)
				cb_setMpiHostingInfo_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMpiHostingInfo_Lorg_json_JSONObject_);
			return cb_setMpiHostingInfo_Lorg_json_JSONObject_;
		}

		static void n_SetMpiHostingInfo_Lorg_json_JSONObject_ (nint jnienv, nint native__this, nint native_mpiHostingInfo)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the borrowed JSONObject handle without taking ownership, then assigns it
			// through the property.
			global::Org.Json.JSONObject? mpiHostingInfo = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_mpiHostingInfo, JniHandleOwnership.DoNotTransfer);
			__this.MpiHostingInfo = mpiHostingInfo;
		}

		/// <summary>
		/// Nullable JSON object passed by handle. The getter wraps the returned reference, and the
		/// setter sends the existing handle of the value or null.
		/// </summary>
		public unsafe virtual global::Org.Json.JSONObject? MpiHostingInfo {
			[global::Android.Runtime.Register ("getMpiHostingInfo", "()Lorg/json/JSONObject;", "GetGetMpiHostingInfoHandler")]
			get {
				const string __id = "getMpiHostingInfo.()Lorg/json/JSONObject;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, so the
				// getter leaks no reference.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setMpiHostingInfo", "(Lorg/json/JSONObject;)V", "GetSetMpiHostingInfo_Lorg_json_JSONObject_Handler")]
			set {
				const string __id = "setMpiHostingInfo.(Lorg/json/JSONObject;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value becomes a null Java reference. Otherwise the JSONObject's own
					// handle is passed, so no new reference is created.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the JSONObject wrapper alive until setMpiHostingInfo returns, so its
					// handle stays valid for the whole call.
					GC.KeepAlive (value);
				}
			}
		}
	}
}
