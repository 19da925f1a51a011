/*
 * Wraps the Java class jp/fenmevan/sppay/sdk/dto/account/CSPAccountQueryListResultDto as a managed
 * peer of CSPAccountResultDto that holds a list of CSPAccountMethodInfo items. Reading
 * AccountMethodInfo calls the Java getter and exposes the returned java.util.List as a managed
 * IList. The property has no setter, so writes go only through SetAccountMethodInfoList. The
 * static n_ callbacks carry Java-side calls of the getter and of setAccountMethodInfoList back
 * into these managed members, converting between Java lists and IList on the way, and each
 * callback delegate is built once and cached. Every call finds its Java method through the shared
 * _members table.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Account {
    [global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/dto/account/CSPAccountQueryListResultDto", DoNotGenerateAcw=true)]
    public partial class CSPAccountQueryListResultDto : global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountResultDto {
        /// <summary>
        /// Hides the inherited class_ref so that callers in this assembly get this type's JNI class
        /// handle rather than the base class's.
        /// </summary>
        internal new static nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returning this type's own table makes inherited lookups resolve against this Java
            // class.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass {
            // Paired with ThresholdType, tells the base Java.Lang.Object which Java class this
            // binding covers when it decides how to dispatch calls.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Lets the runtime wrap an existing Java object; transfer decides whether this peer owns
        /// the passed reference.
        /// </summary>
        protected CSPAccountQueryListResultDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Register (".ctor", "()V", "")]
        public unsafe CSPAccountQueryListResultDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A peer that is already bound to a Java object skips creating another one.
            if (Handle != IntPtr.Zero)
                return;

            // Creates the Java object for the runtime type, adopts its local reference as this
            // peer's handle, and then finishes construction.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Null until first requested; afterwards the same delegate is handed out.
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
            global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountQueryListResultDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reads the list through the virtual property and returns it to Java as a local
            // java.util.List reference; a null list gives a zero handle.
            return global::Android.Runtime.JavaList<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountMethodInfo>.ToLocalJniHandle (__this.AccountMethodInfo);
        }
#pragma warning restore 0169

        static Delegate? cb_setAccountMethodInfoList_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetSetAccountMethodInfoList_Ljava_util_List_Handler ()
        {
            if (cb_setAccountMethodInfoList_Ljava_util_List_ == null)
                cb_setAccountMethodInfoList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAccountMethodInfoList_Ljava_util_List_);
            return cb_setAccountMethodInfoList_Ljava_util_List_;
        }

        static void n_SetAccountMethodInfoList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accountMethodInfo)
        {
            global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountQueryListResultDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountQueryListResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the incoming Java list without taking over its reference; a zero handle gives
            // null.
            global::System.Collections.Generic.IList<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountMethodInfo>? accountMethodInfo = Android.Runtime.JavaList<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountMethodInfo>.FromJniHandle (native_accountMethodInfo, JniHandleOwnership.DoNotTransfer);
            // Goes through the virtual method, so a managed override receives the list.
            __this.SetAccountMethodInfoList (accountMethodInfo!);
        }
#pragma warning restore 0169

        /// <summary>
        /// Caches the Java class and method IDs shared by all calls in this type.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/account/CSPAccountQueryListResultDto", typeof (CSPAccountQueryListResultDto));

        public virtual unsafe global::System.Collections.Generic.IList<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountMethodInfo>? AccountMethodInfo {
            [Register ("getAccountMethodInfo", "()Ljava/util/List;", "GetGetAccountMethodInfoHandler")]
            get {
                const string __id = "getAccountMethodInfo.()Ljava/util/List;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Wraps the returned java.util.List as an IList that takes over the local
                // reference; a null Java list comes back as null.
                return Android.Runtime.JavaList<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountMethodInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("setAccountMethodInfoList", "(Ljava/util/List;)V", "GetSetAccountMethodInfoList_Ljava_util_List_Handler")]
        public virtual unsafe void SetAccountMethodInfoList (global::System.Collections.Generic.IList<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountMethodInfo>? accountMethodInfo)
        {
            const string __id = "setAccountMethodInfoList.(Ljava/util/List;)V";
            // Converts the managed list to a local java.util.List reference for the call; null
            // becomes a zero handle.
            IntPtr native_accountMethodInfo = Android.Runtime.JavaList<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountMethodInfo>.ToLocalJniHandle (accountMethodInfo);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_accountMethodInfo);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Releases the local reference made above even when the Java call throws;
                // KeepAlive holds the managed list until the call has returned.
                JNIEnv.DeleteLocalRef (native_accountMethodInfo);
                GC.KeepAlive (accountMethodInfo);
            }
        }
    }
}
