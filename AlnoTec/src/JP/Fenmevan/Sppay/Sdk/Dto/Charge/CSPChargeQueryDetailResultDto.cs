/*
 * Exposes a Java result object from a charge detail query to managed code as a set of properties,
 * forwarding each property read and write across JNI to the matching Java getter or setter.
 * Managed calls go out through _members, which resolves each method by name and signature on the
 * registered Java class and invokes it virtually on this instance's handle. Java calls come in
 * through the static n_ callbacks, which find the managed peer for a Java object and call its
 * virtual property, so a managed subclass can override a getter or setter. Each callback delegate
 * is created on first request and cached in a static field, and the Register attributes on the
 * accessors name the handler methods that hand these delegates out. String values cross as new
 * Java strings whose local references are freed after each call, while the Integer count and the
 * nested search result are passed by their existing handles and kept alive until the call returns.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.Lang;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Charge
{
    /// <summary>
    /// Maps this managed type to the Java class name used in every lookup below; DoNotGenerateAcw
    /// tells the build not to emit a Java wrapper class for it, because the Java class itself is
    /// the one being wrapped.
    /// </summary>
    [Register("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeQueryDetailResultDto", DoNotGenerateAcw = true)]
    public class CSPChargeQueryDetailResultDto : CSPResultDtoBase
    {
        /// <summary>
        /// Gives the raw JNI class handle of the Java type; 'new' hides the base type's class_ref
        /// so code in this class resolves against this Java class rather than the base.
        /// </summary>
        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
        
        /// <summary>
        /// Shared by all instances; holds the Java class lookup and caches method IDs keyed by the
        /// "name.signature" strings in the accessors, so each method is looked up once rather than
        /// on every call.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeQueryDetailResultDto", typeof (CSPChargeQueryDetailResultDto));

        /// <summary>
        /// Overridden so the runtime, when working with this instance, uses this class's members
        /// instead of those of CSPResultDtoBase.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class and managed type this wrapper
        /// binds; the runtime compares them with an instance's actual type to tell a managed
        /// subclass apart from this class.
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
        /// Wraps an existing Java object; transfer states whether the wrapper takes over the given
        /// reference or leaves it to the caller, as with DoNotTransfer.
        /// </summary>
        protected CSPChargeQueryDetailResultDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Creates a new Java object through its no-argument constructor, whose JNI signature "()V"
        /// is the one named here.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe CSPChargeQueryDetailResultDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle can already be set when the runtime builds this wrapper for a Java object
            // that already exists; returning here keeps a second Java object from being created
            // and the first from being dropped.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // The actual runtime type is passed, not this class, so a managed subclass gets an
            // instance of its own Java class.
            JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
            // TransferLocalRef hands the local reference to the wrapper, which keeps its own
            // reference to the object, so nothing here has to free __r.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // The handle is bound to this wrapper between the start and finish steps, so the
            // managed peer can be found before construction completes.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Cached callback for Java calls to getMerchantId; stays null until the handler below is
        /// first asked for it.
        /// </summary>
        static Delegate? cb_getMerchantId;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on the MerchantId getter; returns the cached delegate so
        /// the same instance is reused on later requests.
        /// </summary>
        static Delegate GetGetMerchantIdHandler ()
        {
            if (cb_getMerchantId == null)
                cb_getMerchantId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMerchantId));
            return cb_getMerchantId;
        }

        /// <summary>
        /// Runs when Java calls getMerchantId on an object backed by a managed peer: looks up the
        /// peer without taking ownership of native__this, reads the virtual property, and returns
        /// the result as a new Java string reference.
        /// </summary>
        static IntPtr n_GetMerchantId (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.MerchantId);
        }
#pragma warning restore 0169

        static Delegate? cb_setMerchantId_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetMerchantId_Ljava_lang_String_Handler ()
        {
            if (cb_setMerchantId_Ljava_lang_String_ == null)
                cb_setMerchantId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetMerchantId_Ljava_lang_String_));
            return cb_setMerchantId_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the incoming Java string to a managed string with DoNotTransfer, because the
        /// argument reference is owned by the JNI call and must not be freed here, then assigns it
        /// through the virtual setter.
        /// </summary>
        static void n_SetMerchantId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_merchantId)
        {
            JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto __this = Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? merchantId = JNIEnv.GetString (native_merchantId, JniHandleOwnership.DoNotTransfer)!;
            __this.MerchantId = merchantId!;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads and writes go to the Java object rather than to a managed field, so the value seen
        /// here is whatever Java holds, including values set by Java code.
        /// </summary>
        public virtual unsafe string? MerchantId {
            [Register ("getMerchantId", "()Ljava/lang/String;", "GetGetMerchantIdHandler")]
            get {
                // The "name.signature" key selects the exact Java overload and is also the cache
                // key inside _members.
                const string __id = "getMerchantId.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef makes the conversion free the local reference returned by the
                // call; a Java null comes back as a null string.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setMerchantId", "(Ljava/lang/String;)V", "GetSetMerchantId_Ljava_lang_String_Handler")]
            set {
                const string __id = "setMerchantId.(Ljava/lang/String;)V";
                // NewString creates a local reference that must be released after the call, which
                // the finally block does.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // One stack-allocated argument slot holds the string handle, so no heap memory
                    // is used per call.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Freeing in finally releases the reference even when the Java setter throws,
                    // so repeated sets do not fill the JNI local reference table.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached callback for Java calls to getMerchantUserId, created on first request by the
        /// handler below.
        /// </summary>
        static Delegate? cb_getMerchantUserId;
#pragma warning disable 0169
        static Delegate GetGetMerchantUserIdHandler ()
        {
            if (cb_getMerchantUserId == null)
                cb_getMerchantUserId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMerchantUserId));
            return cb_getMerchantUserId;
        }

        /// <summary>
        /// Looks up the managed peer of native__this and returns its MerchantUserId as a new Java
        /// string for the calling Java code.
        /// </summary>
        static IntPtr n_GetMerchantUserId (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.MerchantUserId);
        }
#pragma warning restore 0169

        static Delegate? cb_setMerchantUserId_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetMerchantUserId_Ljava_lang_String_Handler ()
        {
            if (cb_setMerchantUserId_Ljava_lang_String_ == null)
                cb_setMerchantUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetMerchantUserId_Ljava_lang_String_));
            return cb_setMerchantUserId_Ljava_lang_String_;
        }

        /// <summary>
        /// Builds a managed string from the Java argument without freeing its reference, then
        /// routes it through the virtual MerchantUserId setter.
        /// </summary>
        static void n_SetMerchantUserId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_merchantUserId)
        {
            JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto __this = Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? merchantUserId = JNIEnv.GetString (native_merchantUserId, JniHandleOwnership.DoNotTransfer)!;
            __this.MerchantUserId = merchantUserId!;
        }
#pragma warning restore 0169

        /// <summary>
        /// Same pattern as MerchantId: the getter converts and frees the returned reference, the
        /// setter creates a Java string and frees it in finally.
        /// </summary>
        public virtual unsafe string? MerchantUserId {
            [Register ("getMerchantUserId", "()Ljava/lang/String;", "GetGetMerchantUserIdHandler")]
            get {
                const string __id = "getMerchantUserId.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setMerchantUserId", "(Ljava/lang/String;)V", "GetSetMerchantUserId_Ljava_lang_String_Handler")]
            set {
                const string __id = "setMerchantUserId.(Ljava/lang/String;)V";
                // Local reference for the new value, released below whether or not the call
                // succeeds.
                IntPtr native_value = JNIEnv.NewString (value);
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
        /// Cached callback for Java calls to getPayEnterpriserId, built on first request.
        /// </summary>
        static Delegate? cb_getPayEnterpriserId;
#pragma warning disable 0169
        static Delegate GetGetPayEnterpriserIdHandler ()
        {
            if (cb_getPayEnterpriserId == null)
                cb_getPayEnterpriserId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPayEnterpriserId));
            return cb_getPayEnterpriserId;
        }

        /// <summary>
        /// Returns the managed peer's PayEnterpriserId to Java as a newly created string reference.
        /// </summary>
        static IntPtr n_GetPayEnterpriserId (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PayEnterpriserId);
        }
#pragma warning restore 0169

        static Delegate? cb_setPayEnterpriserId_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetPayEnterpriserId_Ljava_lang_String_Handler ()
        {
            if (cb_setPayEnterpriserId_Ljava_lang_String_ == null)
                cb_setPayEnterpriserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetPayEnterpriserId_Ljava_lang_String_));
            return cb_setPayEnterpriserId_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java argument with DoNotTransfer, since JNI still owns it, and assigns it
        /// through the virtual PayEnterpriserId setter.
        /// </summary>
        static void n_SetPayEnterpriserId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_payEnterpriserId)
        {
            JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto __this = Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? payEnterpriserId = JNIEnv.GetString (native_payEnterpriserId, JniHandleOwnership.DoNotTransfer)!;
            __this.PayEnterpriserId = payEnterpriserId!;
        }
#pragma warning restore 0169

        /// <summary>
        /// Backed by the Java getter and setter named in the Register attributes; the value is not
        /// stored on the managed side.
        /// </summary>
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
                // The new Java string is an extra local reference owned by this setter and freed
                // in the finally block.
                IntPtr native_value = JNIEnv.NewString (value);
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
        /// Cached callback for Java calls to getResultCount, created on first request.
        /// </summary>
        static Delegate? cb_getResultCount;
#pragma warning disable 0169
        static Delegate GetGetResultCountHandler ()
        {
            if (cb_getResultCount == null)
                cb_getResultCount = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetResultCount));
            return cb_getResultCount;
        }

        static IntPtr n_GetResultCount (IntPtr jnienv, IntPtr native__this)
        {
            // ToLocalJniHandle returns a new local reference to the Integer's Java object, or zero
            // when the property is null, which Java receives as null.
            return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ResultCount);
        }
#pragma warning restore 0169

        static Delegate? cb_setResultCount_Ljava_lang_Integer_;
#pragma warning disable 0169
        static Delegate GetSetResultCount_Ljava_lang_Integer_Handler ()
        {
            if (cb_setResultCount_Ljava_lang_Integer_ == null)
                cb_setResultCount_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetResultCount_Ljava_lang_Integer_));
            return cb_setResultCount_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Resolves the Integer argument to a managed wrapper without taking ownership of its
        /// reference; a Java null gives a null wrapper, which is then assigned unchanged.
        /// </summary>
        static void n_SetResultCount_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resultCount)
        {
            JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto __this = Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            Java.Lang.Integer? resultCount = Java.Lang.Object.GetObject<Java.Lang.Integer> (native_resultCount, JniHandleOwnership.DoNotTransfer);
            __this.ResultCount = resultCount!;
        }
#pragma warning restore 0169

        /// <summary>
        /// Typed as a boxed Java Integer, not int, so an absent count (null) stays distinct from a
        /// count of zero.
        /// </summary>
        public virtual unsafe Java.Lang.Integer? ResultCount {
            [Register ("getResultCount", "()Ljava/lang/Integer;", "GetGetResultCountHandler")]
            get {
                const string __id = "getResultCount.()Ljava/lang/Integer;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef lets GetObject take the returned reference, giving the existing
                // managed wrapper for that Java object or a new one.
                return Java.Lang.Object.GetObject<Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setResultCount", "(Ljava/lang/Integer;)V", "GetSetResultCount_Ljava_lang_Integer_Handler")]
            set {
                const string __id = "setResultCount.(Ljava/lang/Integer;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The value's own handle is passed as is, with no copy and no new reference to
                    // free; null becomes a zero handle, which Java sees as null.
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // KeepAlive keeps the wrapper, and so its handle, from being collected until
                    // the Java call has returned.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached callback for Java calls to getSearchMerchantTransactionId, created on first
        /// request.
        /// </summary>
        static Delegate? cb_getSearchMerchantTransactionId;
#pragma warning disable 0169
        static Delegate GetGetSearchMerchantTransactionIdHandler ()
        {
            if (cb_getSearchMerchantTransactionId == null)
                cb_getSearchMerchantTransactionId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSearchMerchantTransactionId));
            return cb_getSearchMerchantTransactionId;
        }

        /// <summary>
        /// Reads SearchMerchantTransactionId from the managed peer and hands it to Java as a new
        /// string reference.
        /// </summary>
        static IntPtr n_GetSearchMerchantTransactionId (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SearchMerchantTransactionId);
        }
#pragma warning restore 0169

        static Delegate? cb_setSearchMerchantTransactionId_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSearchMerchantTransactionId_Ljava_lang_String_Handler ()
        {
            if (cb_setSearchMerchantTransactionId_Ljava_lang_String_ == null)
                cb_setSearchMerchantTransactionId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetSearchMerchantTransactionId_Ljava_lang_String_));
            return cb_setSearchMerchantTransactionId_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java argument into a managed string without freeing its reference, then calls
        /// the virtual SearchMerchantTransactionId setter.
        /// </summary>
        static void n_SetSearchMerchantTransactionId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchMerchantTransactionId)
        {
            JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto __this = Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? searchMerchantTransactionId = JNIEnv.GetString (native_searchMerchantTransactionId, JniHandleOwnership.DoNotTransfer)!;
            __this.SearchMerchantTransactionId = searchMerchantTransactionId!;
        }
#pragma warning restore 0169

        /// <summary>
        /// Follows the same string pattern as MerchantId, under the Java names
        /// getSearchMerchantTransactionId and setSearchMerchantTransactionId.
        /// </summary>
        public virtual unsafe string? SearchMerchantTransactionId {
            [Register ("getSearchMerchantTransactionId", "()Ljava/lang/String;", "GetGetSearchMerchantTransactionIdHandler")]
            get {
                const string __id = "getSearchMerchantTransactionId.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setSearchMerchantTransactionId", "(Ljava/lang/String;)V", "GetSetSearchMerchantTransactionId_Ljava_lang_String_Handler")]
            set {
                const string __id = "setSearchMerchantTransactionId.(Ljava/lang/String;)V";
                // Local reference owned by this setter; the finally block releases it after the
                // Java call.
                IntPtr native_value = JNIEnv.NewString (value);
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
        /// Cached callback for Java calls to getSearchResult, created on first request.
        /// </summary>
        static Delegate? cb_getSearchResult;
#pragma warning disable 0169
        static Delegate GetGetSearchResultHandler ()
        {
            if (cb_getSearchResult == null)
                cb_getSearchResult = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSearchResult));
            return cb_getSearchResult;
        }

        /// <summary>
        /// Returns a new local reference to the peer's CSPSearchResultDetail object, or zero when
        /// SearchResult is null.
        /// </summary>
        static IntPtr n_GetSearchResult (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SearchResult);
        }
#pragma warning restore 0169

        static Delegate? cb_setSearchResult_Ljp_fenmevan_sppay_sdk_dto_charge_CSPSearchResultDetail_;
#pragma warning disable 0169
        static Delegate GetSetSearchResult_Ljp_fenmevan_sppay_sdk_dto_charge_CSPSearchResultDetail_Handler ()
        {
            if (cb_setSearchResult_Ljp_fenmevan_sppay_sdk_dto_charge_CSPSearchResultDetail_ == null)
                cb_setSearchResult_Ljp_fenmevan_sppay_sdk_dto_charge_CSPSearchResultDetail_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetSearchResult_Ljp_fenmevan_sppay_sdk_dto_charge_CSPSearchResultDetail_));
            return cb_setSearchResult_Ljp_fenmevan_sppay_sdk_dto_charge_CSPSearchResultDetail_;
        }

        /// <summary>
        /// Wraps the incoming CSPSearchResultDetail handle without taking ownership and assigns it
        /// through the virtual SearchResult setter.
        /// </summary>
        static void n_SetSearchResult_Ljp_fenmevan_sppay_sdk_dto_charge_CSPSearchResultDetail_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchResult)
        {
            JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto __this = Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPSearchResultDetail? searchResult = Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPSearchResultDetail> (native_searchResult, JniHandleOwnership.DoNotTransfer)!;
            __this.SearchResult = searchResult!;
        }
#pragma warning restore 0169

        /// <summary>
        /// Holds a nested Java object rather than a value; reading it gives a managed wrapper
        /// around that same Java object, so changes made through the wrapper affect the object this
        /// result refers to.
        /// </summary>
        public virtual unsafe JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPSearchResultDetail? SearchResult {
            [Register ("getSearchResult", "()Ljp/fenmevan/sppay/sdk/dto/charge/CSPSearchResultDetail;", "GetGetSearchResultHandler")]
            get {
                const string __id = "getSearchResult.()Ljp/fenmevan/sppay/sdk/dto/charge/CSPSearchResultDetail;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Takes over the returned local reference and maps it to the matching managed
                // wrapper, or null when Java returns null.
                return Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPSearchResultDetail> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setSearchResult", "(Ljp/fenmevan/sppay/sdk/dto/charge/CSPSearchResultDetail;)V", "GetSetSearchResult_Ljp_fenmevan_sppay_sdk_dto_charge_CSPSearchResultDetail_Handler")]
            set {
                const string __id = "setSearchResult.(Ljp/fenmevan/sppay/sdk/dto/charge/CSPSearchResultDetail;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Passes the detail object's existing handle, or zero for null, so the Java
                    // setter gets the same object rather than a copy.
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the detail wrapper reachable until the call ends, so its handle stays
                    // valid while Java uses it.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

    }
}
