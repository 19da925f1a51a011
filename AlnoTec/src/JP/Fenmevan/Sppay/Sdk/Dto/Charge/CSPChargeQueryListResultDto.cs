/*
 * Exposes a Java object of class jp/fenmevan/sppay/sdk/dto/charge/CSPChargeQueryListResultDto to
 * C# as a managed peer with nine read-write properties: seven strings, one boxed Java Integer and
 * one list of CSPSearchResultList. Each property getter or setter stores nothing in C#; it calls
 * the matching Java getter or setter through JNI via the shared _members table, converting values
 * between managed and Java form. For each accessor, a static handler method wraps an n_ callback
 * in a delegate, so that Java code calling the accessor on a managed subclass reaches the
 * overriding C# property. The constructor and the threshold members tie each instance to its Java
 * object and class.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Charge {

	// Metadata.xml XPath class reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListResultDto']"
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeQueryListResultDto", DoNotGenerateAcw=true)]
	public partial class CSPChargeQueryListResultDto : global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase {
		/// <summary>
		/// Wraps a Java object that already exists, such as one returned from a Java call; the
		/// transfer flag tells the base whether this peer takes over the given reference or must
		/// make its own.
		/// </summary>
		protected CSPChargeQueryListResultDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListResultDto']/constructor[@name='CSPChargeQueryListResultDto' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CSPChargeQueryListResultDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java no-argument constructor, which is used to find and invoke
			// it.
			const string __id = "()V";

			// A non-zero handle here means the Java object already exists and is bound to this
			// peer, so a second Java object must not be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type rather than this class lets a managed subclass get an
			// instance of its own Java class instead of the base Java class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Binds the new Java object to this peer; TransferLocalRef makes the peer take over
			// the local reference returned above, so nothing else may release it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object bound above; it must follow SetHandle,
			// because the call goes through this peer's handle.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for n_GetMerchantId; it is null until the first request and reused after
		/// that.
		/// </summary>
		static Delegate? cb_getMerchantId;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the third argument of the Register attribute on the MerchantId
		/// getter, so renaming it breaks the link; it builds the delegate only on first use.
		/// </summary>
		static Delegate GetGetMerchantIdHandler ()
		{
			if (cb_getMerchantId is null)
				cb_getMerchantId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMerchantId);
			return cb_getMerchantId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Runs when Java calls getMerchantId on an object whose managed peer is a subclass: it
		/// reads the C# property, so an override of MerchantId supplies the Java result.
		/// </summary>
		static nint n_GetMerchantId (nint jnienv, nint native__this)
		{
			// DoNotTransfer leaves the caller's reference to the Java object alone, because JNI
			// owns the arguments of a native method.
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed string into a new Java string reference that is handed back to the
			// Java caller as the return value.
			return JNIEnv.NewString (__this.MerchantId);
		}

		static Delegate? cb_setMerchantId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMerchantId_Ljava_lang_String_Handler ()
		{
			if (cb_setMerchantId_Ljava_lang_String_ is null)
				cb_setMerchantId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMerchantId_Ljava_lang_String_);
			return cb_setMerchantId_Ljava_lang_String_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Runs when Java calls setMerchantId on a managed subclass, and routes the value into the
		/// C# setter so an override sees it.
		/// </summary>
		static void n_SetMerchantId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_merchantId)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the Java string argument without taking ownership of it, since JNI releases
			// native-method arguments itself.
			string? merchantId = JNIEnv.GetString (native_merchantId, JniHandleOwnership.DoNotTransfer);
			__this.MerchantId = merchantId;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListResultDto']/method[@name='getMerchantId' and count(parameter)=0]"
		public virtual unsafe string? MerchantId {
			// Register names the Java getter, its JNI signature and the handler method that Java
			// uses to reach an override of this getter.
			[Register ("getMerchantId", "()Ljava/lang/String;", "GetGetMerchantIdHandler")]
			get {
				// Method key in the form "name.signature": here the name getMerchantId and the
				// signature ()Ljava/lang/String;, meaning no arguments and a String result.
				const string __id = "getMerchantId.()Ljava/lang/String;";
		
				// Calls the Java getter virtually, so a Java subclass's override runs; the result
				// is a local reference to a Java string.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java string to C# and, through TransferLocalRef, releases the local
				// reference taken from the call.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Pairs the Java setter, with one String argument and void result, with its handler
			// for calls from Java into managed overrides.
			[Register ("setMerchantId", "(Ljava/lang/String;)V", "GetSetMerchantId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setMerchantId.(Ljava/lang/String;)V";
				// Creates a Java string from the managed value; this local reference belongs to
				// the setter and must be released by it.
				var native_value = JNIEnv.NewString (value);
				// One argument slot is placed on the stack, so no heap allocation or pinning is
				// needed for the call.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs even when the Java setter throws, so each call releases the local
					// reference it created instead of piling them up in the JNI local frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the MerchantUserId getter callback, built lazily like the MerchantId
		/// handlers above.
		/// </summary>
		static Delegate? cb_getMerchantUserId;
#pragma warning disable 0169
		static Delegate GetGetMerchantUserIdHandler ()
		{
			if (cb_getMerchantUserId is null)
				cb_getMerchantUserId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMerchantUserId);
			return cb_getMerchantUserId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed path for getMerchantUserId; the returned Java string is a new local
		/// reference made from the C# property's value.
		/// </summary>
		static nint n_GetMerchantUserId (nint jnienv, nint native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.MerchantUserId);
		}

		static Delegate? cb_setMerchantUserId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMerchantUserId_Ljava_lang_String_Handler ()
		{
			if (cb_setMerchantUserId_Ljava_lang_String_ is null)
				cb_setMerchantUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMerchantUserId_Ljava_lang_String_);
			return cb_setMerchantUserId_Ljava_lang_String_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed path for setMerchantUserId; it converts the incoming Java string and
		/// assigns it through the virtual C# setter.
		/// </summary>
		static void n_SetMerchantUserId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_merchantUserId)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? merchantUserId = JNIEnv.GetString (native_merchantUserId, JniHandleOwnership.DoNotTransfer);
			__this.MerchantUserId = merchantUserId;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListResultDto']/method[@name='getMerchantUserId' and count(parameter)=0]"
		public virtual unsafe string? MerchantUserId {
			[Register ("getMerchantUserId", "()Ljava/lang/String;", "GetGetMerchantUserIdHandler")]
			get {
				const string __id = "getMerchantUserId.()Ljava/lang/String;";
		
				// Goes to the Java object each time; the C# side keeps no copy, so two reads can
				// differ if Java code changes the value in between.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMerchantUserId", "(Ljava/lang/String;)V", "GetSetMerchantUserId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setMerchantUserId.(Ljava/lang/String;)V";
				var native_value = JNIEnv.NewString (value);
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
		/// Cached delegate for the NextSearchIndex getter callback.
		/// </summary>
		static Delegate? cb_getNextSearchIndex;
#pragma warning disable 0169
		static Delegate GetGetNextSearchIndexHandler ()
		{
			if (cb_getNextSearchIndex is null)
				cb_getNextSearchIndex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNextSearchIndex);
			return cb_getNextSearchIndex;
		}
#pragma warning restore 0169

		static nint n_GetNextSearchIndex (nint jnienv, nint native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NextSearchIndex is a string on both sides, so no number parsing happens here.
			return JNIEnv.NewString (__this.NextSearchIndex);
		}

		static Delegate? cb_setNextSearchIndex_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetNextSearchIndex_Ljava_lang_String_Handler ()
		{
			if (cb_setNextSearchIndex_Ljava_lang_String_ is null)
				cb_setNextSearchIndex_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNextSearchIndex_Ljava_lang_String_);
			return cb_setNextSearchIndex_Ljava_lang_String_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed path for setNextSearchIndex, using the same string conversion as the
		/// other string setters.
		/// </summary>
		static void n_SetNextSearchIndex_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_nextSearchIndex)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? nextSearchIndex = JNIEnv.GetString (native_nextSearchIndex, JniHandleOwnership.DoNotTransfer);
			__this.NextSearchIndex = nextSearchIndex;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListResultDto']/method[@name='getNextSearchIndex' and count(parameter)=0]"
		public virtual unsafe string? NextSearchIndex {
			[Register ("getNextSearchIndex", "()Ljava/lang/String;", "GetGetNextSearchIndexHandler")]
			get {
				const string __id = "getNextSearchIndex.()Ljava/lang/String;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setNextSearchIndex", "(Ljava/lang/String;)V", "GetSetNextSearchIndex_Ljava_lang_String_Handler")]
			set {
				const string __id = "setNextSearchIndex.(Ljava/lang/String;)V";
				var native_value = JNIEnv.NewString (value);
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
		/// Cached delegate for the PayEnterpriserId getter callback.
		/// </summary>
		static Delegate? cb_getPayEnterpriserId;
#pragma warning disable 0169
		static Delegate GetGetPayEnterpriserIdHandler ()
		{
			if (cb_getPayEnterpriserId is null)
				cb_getPayEnterpriserId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPayEnterpriserId);
			return cb_getPayEnterpriserId;
		}
#pragma warning restore 0169

		static nint n_GetPayEnterpriserId (nint jnienv, nint native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same string return path as MerchantId, here reading PayEnterpriserId from the
			// managed peer.
			return JNIEnv.NewString (__this.PayEnterpriserId);
		}

		static Delegate? cb_setPayEnterpriserId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPayEnterpriserId_Ljava_lang_String_Handler ()
		{
			if (cb_setPayEnterpriserId_Ljava_lang_String_ is null)
				cb_setPayEnterpriserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPayEnterpriserId_Ljava_lang_String_);
			return cb_setPayEnterpriserId_Ljava_lang_String_;
		}
#pragma warning restore 0169

		static void n_SetPayEnterpriserId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_payEnterpriserId)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? payEnterpriserId = JNIEnv.GetString (native_payEnterpriserId, JniHandleOwnership.DoNotTransfer);
			__this.PayEnterpriserId = payEnterpriserId;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListResultDto']/method[@name='getPayEnterpriserId' and count(parameter)=0]"
		public virtual unsafe string? PayEnterpriserId {
			[Register ("getPayEnterpriserId", "()Ljava/lang/String;", "GetGetPayEnterpriserIdHandler")]
			get {
				const string __id = "getPayEnterpriserId.()Ljava/lang/String;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPayEnterpriserId", "(Ljava/lang/String;)V", "GetSetPayEnterpriserId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPayEnterpriserId.(Ljava/lang/String;)V";
				var native_value = JNIEnv.NewString (value);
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
		/// Cached delegate for the ResultCount getter callback; ResultCount is a boxed Java Integer
		/// rather than a C# int.
		/// </summary>
		static Delegate? cb_getResultCount;
#pragma warning disable 0169
		static Delegate GetGetResultCountHandler ()
		{
			if (cb_getResultCount is null)
				cb_getResultCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultCount);
			return cb_getResultCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Integer's own Java reference as a new local reference instead of creating a
		/// string, as the string getters do.
		/// </summary>
		static nint n_GetResultCount (nint jnienv, nint native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Builds the local reference from the Java Integer's handle; the Java caller receives
			// that reference as its return value.
			return JNIEnv.ToLocalJniHandle (__this.ResultCount);
		}

		static Delegate? cb_setResultCount_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetSetResultCount_Ljava_lang_Integer_Handler ()
		{
			if (cb_setResultCount_Ljava_lang_Integer_ is null)
				cb_setResultCount_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResultCount_Ljava_lang_Integer_);
			return cb_setResultCount_Ljava_lang_Integer_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed path for setResultCount; the argument is wrapped as a Java.Lang.Integer
		/// peer, not unboxed to an int.
		/// </summary>
		static void n_SetResultCount_Ljava_lang_Integer_ (nint jnienv, nint native__this, nint native_resultCount)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Finds or creates a managed peer for the Java Integer without taking ownership of the
			// caller's reference.
			global::Java.Lang.Integer? resultCount = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_resultCount, JniHandleOwnership.DoNotTransfer);
			__this.ResultCount = resultCount;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListResultDto']/method[@name='getResultCount' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Integer? ResultCount {
			// The result type in the signature is java/lang/Integer, an object, so the value can
			// be null as well as a number.
			[Register ("getResultCount", "()Ljava/lang/Integer;", "GetGetResultCountHandler")]
			get {
				const string __id = "getResultCount.()Ljava/lang/Integer;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned local reference in a Java.Lang.Integer peer and takes
				// ownership of that reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setResultCount", "(Ljava/lang/Integer;)V", "GetSetResultCount_Ljava_lang_Integer_Handler")]
			set {
				const string __id = "setResultCount.(Ljava/lang/Integer;)V";
				// Unlike the string setters, nothing new is created here, so the finally block
				// releases no reference.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the Integer's existing Java handle, or a zero handle when value is
					// null, which the Java setter receives as null.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed Integer reachable until the Java call returns, so its
					// handle stays valid while Java uses it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the SearchDateFrom getter callback; the value is carried as a plain
		/// string, not a date type.
		/// </summary>
		static Delegate? cb_getSearchDateFrom;
#pragma warning disable 0169
		static Delegate GetGetSearchDateFromHandler ()
		{
			if (cb_getSearchDateFrom is null)
				cb_getSearchDateFrom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchDateFrom);
			return cb_getSearchDateFrom;
		}
#pragma warning restore 0169

		static nint n_GetSearchDateFrom (nint jnienv, nint native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts whatever string the C# property holds; no date format is checked or applied
			// on this path.
			return JNIEnv.NewString (__this.SearchDateFrom);
		}

		static Delegate? cb_setSearchDateFrom_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSearchDateFrom_Ljava_lang_String_Handler ()
		{
			if (cb_setSearchDateFrom_Ljava_lang_String_ is null)
				cb_setSearchDateFrom_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSearchDateFrom_Ljava_lang_String_);
			return cb_setSearchDateFrom_Ljava_lang_String_;
		}
#pragma warning restore 0169

		static void n_SetSearchDateFrom_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_searchDateFrom)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? searchDateFrom = JNIEnv.GetString (native_searchDateFrom, JniHandleOwnership.DoNotTransfer);
			__this.SearchDateFrom = searchDateFrom;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListResultDto']/method[@name='getSearchDateFrom' and count(parameter)=0]"
		public virtual unsafe string? SearchDateFrom {
			[Register ("getSearchDateFrom", "()Ljava/lang/String;", "GetGetSearchDateFromHandler")]
			get {
				const string __id = "getSearchDateFrom.()Ljava/lang/String;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSearchDateFrom", "(Ljava/lang/String;)V", "GetSetSearchDateFrom_Ljava_lang_String_Handler")]
			set {
				const string __id = "setSearchDateFrom.(Ljava/lang/String;)V";
				var native_value = JNIEnv.NewString (value);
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
		/// Cached delegate for the SearchDateTo getter callback, handled exactly as SearchDateFrom.
		/// </summary>
		static Delegate? cb_getSearchDateTo;
#pragma warning disable 0169
		static Delegate GetGetSearchDateToHandler ()
		{
			if (cb_getSearchDateTo is null)
				cb_getSearchDateTo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchDateTo);
			return cb_getSearchDateTo;
		}
#pragma warning restore 0169

		static nint n_GetSearchDateTo (nint jnienv, nint native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same unchecked string return path as SearchDateFrom.
			return JNIEnv.NewString (__this.SearchDateTo);
		}

		static Delegate? cb_setSearchDateTo_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSearchDateTo_Ljava_lang_String_Handler ()
		{
			if (cb_setSearchDateTo_Ljava_lang_String_ is null)
				cb_setSearchDateTo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSearchDateTo_Ljava_lang_String_);
			return cb_setSearchDateTo_Ljava_lang_String_;
		}
#pragma warning restore 0169

		static void n_SetSearchDateTo_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_searchDateTo)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? searchDateTo = JNIEnv.GetString (native_searchDateTo, JniHandleOwnership.DoNotTransfer);
			__this.SearchDateTo = searchDateTo;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListResultDto']/method[@name='getSearchDateTo' and count(parameter)=0]"
		public virtual unsafe string? SearchDateTo {
			[Register ("getSearchDateTo", "()Ljava/lang/String;", "GetGetSearchDateToHandler")]
			get {
				const string __id = "getSearchDateTo.()Ljava/lang/String;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSearchDateTo", "(Ljava/lang/String;)V", "GetSetSearchDateTo_Ljava_lang_String_Handler")]
			set {
				const string __id = "setSearchDateTo.(Ljava/lang/String;)V";
				var native_value = JNIEnv.NewString (value);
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
		/// Cached delegate for the SearchResult getter callback, the only list-valued property
		/// here.
		/// </summary>
		static Delegate? cb_getSearchResult;
#pragma warning disable 0169
		static Delegate GetGetSearchResultHandler ()
		{
			if (cb_getSearchResult is null)
				cb_getSearchResult = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchResult);
			return cb_getSearchResult;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed path for getSearchResult; the managed list must be turned into a Java
		/// list reference before it can be returned.
		/// </summary>
		static nint n_GetSearchResult (nint jnienv, nint native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Makes a Java java.util.List local reference from the managed list so the Java caller
			// gets a List object.
			return global::Android.Runtime.JavaList<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPSearchResultList>.ToLocalJniHandle (__this.SearchResult);
		}

		static Delegate? cb_setSearchResult_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetSearchResult_Ljava_util_List_Handler ()
		{
			if (cb_setSearchResult_Ljava_util_List_ is null)
				cb_setSearchResult_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSearchResult_Ljava_util_List_);
			return cb_setSearchResult_Ljava_util_List_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed path for setSearchResult; the incoming java.util.List is wrapped as a
		/// managed IList before reaching the C# setter.
		/// </summary>
		static void n_SetSearchResult_Ljava_util_List_ (nint jnienv, nint native__this, nint native_searchResult)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java list as an IList of CSPSearchResultList without taking ownership of
			// the caller's reference.
			global::System.Collections.Generic.IList<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPSearchResultList>? searchResult = global::Android.Runtime.JavaList<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPSearchResultList>.FromJniHandle (native_searchResult, JniHandleOwnership.DoNotTransfer)!;
			__this.SearchResult = searchResult;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListResultDto']/method[@name='getSearchResult' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPSearchResultList>? SearchResult {
			[Register ("getSearchResult", "()Ljava/util/List;", "GetGetSearchResultHandler")]
			get {
				// The signature gives a raw java/util/List; the element type CSPSearchResultList
				// comes only from the C# side.
				const string __id = "getSearchResult.()Ljava/util/List;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned list as a managed IList and takes ownership of the local
				// reference.
				return global::Android.Runtime.JavaList<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPSearchResultList>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSearchResult", "(Ljava/util/List;)V", "GetSetSearchResult_Ljava_util_List_Handler")]
			set {
				const string __id = "setSearchResult.(Ljava/util/List;)V";
				// Turns the managed list into a Java list local reference that this setter owns
				// and must release.
				var native_value = global::Android.Runtime.JavaList<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPSearchResultList>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the list reference made above, even when the Java setter throws.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list alive until after the call, so any Java object behind
					// it is not collected while Java still uses the handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the SearchTerminalId getter callback.
		/// </summary>
		static Delegate? cb_getSearchTerminalId;
#pragma warning disable 0169
		static Delegate GetGetSearchTerminalIdHandler ()
		{
			if (cb_getSearchTerminalId is null)
				cb_getSearchTerminalId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchTerminalId);
			return cb_getSearchTerminalId;
		}
#pragma warning restore 0169

		static nint n_GetSearchTerminalId (nint jnienv, nint native__this)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same string return path as the other string getters, reading SearchTerminalId.
			return JNIEnv.NewString (__this.SearchTerminalId);
		}

		static Delegate? cb_setSearchTerminalId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSearchTerminalId_Ljava_lang_String_Handler ()
		{
			if (cb_setSearchTerminalId_Ljava_lang_String_ is null)
				cb_setSearchTerminalId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSearchTerminalId_Ljava_lang_String_);
			return cb_setSearchTerminalId_Ljava_lang_String_;
		}
#pragma warning restore 0169

		static void n_SetSearchTerminalId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_searchTerminalId)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? searchTerminalId = JNIEnv.GetString (native_searchTerminalId, JniHandleOwnership.DoNotTransfer);
			__this.SearchTerminalId = searchTerminalId;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListResultDto']/method[@name='getSearchTerminalId' and count(parameter)=0]"
		public virtual unsafe string? SearchTerminalId {
			[Register ("getSearchTerminalId", "()Ljava/lang/String;", "GetGetSearchTerminalIdHandler")]
			get {
				const string __id = "getSearchTerminalId.()Ljava/lang/String;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSearchTerminalId", "(Ljava/lang/String;)V", "GetSetSearchTerminalId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setSearchTerminalId.(Ljava/lang/String;)V";
				var native_value = JNIEnv.NewString (value);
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
		/// Hides the base class's member of the same name so that code working with this class gets
		/// this Java class's handle.
		/// </summary>
		internal static new nint class_ref {
			get {
				// Reads the JNI class reference held by _members, which is resolved from the Java
				// class name given in _members.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base class this type's member table, so instance calls look up methods on
			// this Java class rather than the base one.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The Java class this peer binds; the base class pairs it with ThresholdType to relate
			// managed types to Java classes.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type paired with the Java class above, taken from the typeof argument
			// given to _members.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared by all instances; it ties the Java class name to this managed type and looks up
		/// the method IDs for the "name.signature" keys used above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeQueryListResultDto", typeof (CSPChargeQueryListResultDto));
	}
}
