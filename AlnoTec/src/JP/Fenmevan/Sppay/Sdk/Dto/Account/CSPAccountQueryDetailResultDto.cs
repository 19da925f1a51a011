/*
 * Wraps the Java class jp/fenmevan/sppay/sdk/dto/account/CSPAccountQueryDetailResultDto as a
 * managed peer that extends CSPAccountResultDto and exposes one object-valued property,
 * AccountMethodInfo. Managed reads and writes of that property call the Java getter and setter
 * through the shared _members table. The static n_ callbacks let Java-side calls on an instance
 * reach the managed property, so a managed override is what Java sees. The handler getters build
 * those callback delegates once and cache them, and the Register attributes tie each Java method
 * to its handler by name.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Account {
    [global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/dto/account/CSPAccountQueryDetailResultDto", DoNotGenerateAcw=true)]
    public partial class CSPAccountQueryDetailResultDto : global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountResultDto {
        /// <summary>
        /// Hides the base class's class_ref so that code in this assembly gets the JNI class handle
        /// of this type, not of CSPAccountResultDto.
        /// </summary>
        internal new static nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returning this type's own table makes the base class resolve methods against this
            // Java class.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass {
            // Reports the Java class this binding stands for; the base Java.Lang.Object uses it
            // together with ThresholdType when deciding how to dispatch calls.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object; transfer says whether this peer
        /// takes over the passed reference.
        /// </summary>
        protected CSPAccountQueryDetailResultDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Register (".ctor", "()V", "")]
        public unsafe CSPAccountQueryDetailResultDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // If the peer is already bound to a Java object, no second Java instance is created.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance builds the Java object for the runtime type through the ()V
            // constructor, SetHandle takes ownership of the returned local reference, and
            // FinishCreateInstance then completes construction with the handle in place.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Stays null until the handler is first requested, then holds the one delegate reused for
        /// every later call.
        /// </summary>
        static Delegate? cb_getAccountMethodInfo;
#pragma warning disable 0169
        static Delegate GetGetAccountMethodInfoHandler ()
        {
            if (cb_getAccountMethodInfo == null)
                cb_getAccountMethodInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAccountMethodInfo);
            return cb_getAccountMethodInfo;
        }

        static IntPtr n_GetAccountMethodInfo (IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed peer for the Java this pointer without taking over the reference,
            // which stays owned by the caller.
            global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountQueryDetailResultDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountQueryDetailResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reads through the virtual property, so a managed override supplies the value; the
            // result goes back as a new local reference, or zero for null.
            return JNIEnv.ToLocalJniHandle (__this.AccountMethodInfo);
        }
#pragma warning restore 0169

        static Delegate? cb_setAccountMethodInfo_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountMethodInfo_;
#pragma warning disable 0169
        static Delegate GetSetAccountMethodInfo_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountMethodInfo_Handler ()
        {
            if (cb_setAccountMethodInfo_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountMethodInfo_ == null)
                cb_setAccountMethodInfo_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountMethodInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAccountMethodInfo_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountMethodInfo_);
            return cb_setAccountMethodInfo_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountMethodInfo_;
        }

        static void n_SetAccountMethodInfo_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountMethodInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accountMethodInfo)
        {
            global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountQueryDetailResultDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountQueryDetailResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A zero handle becomes null, which the setter receives as is.
            global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountMethodInfo? accountMethodInfo = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountMethodInfo> (native_accountMethodInfo, JniHandleOwnership.DoNotTransfer);
            __this.AccountMethodInfo = accountMethodInfo;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-type table that caches the Java class and method IDs used by every call in this
        /// class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/account/CSPAccountQueryDetailResultDto", typeof (CSPAccountQueryDetailResultDto));

        public virtual unsafe global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountMethodInfo? AccountMethodInfo {
            [Register ("getAccountMethodInfo", "()Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountMethodInfo;", "GetGetAccountMethodInfoHandler")]
            get {
                const string __id = "getAccountMethodInfo.()Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountMethodInfo;";

                // Calls getAccountMethodInfo on the Java object; TransferLocalRef hands the
                // returned local reference to the wrapper, so it is released there and not here.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountMethodInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register ("setAccountMethodInfo", "(Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountMethodInfo;)V", "GetSetAccountMethodInfo_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountMethodInfo_Handler")]
            set {
                const string __id = "setAccountMethodInfo.(Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountMethodInfo;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null value is sent to Java as a zero handle, that is, a null reference.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value reachable until the Java call returns, so its Java object can't
                    // be collected while only its raw handle is in use.
                    GC.KeepAlive (value);
                }
            }
        }
    }
}
