/*
 * Binds a Java validator class so managed code can call its `validate(account DTO, query-detail
 * result DTO)` and managed subclasses can override it. Managed callers go through `Validate`,
 * which passes both JNI handles to the Java method named by name and signature. Calls from Java go
 * through the cached handler delegate into `n_Validate`, which looks up the managed peers and
 * dispatches to the virtual `Validate`. Both paths share the static `_members` table, and a
 * constructor must give the instance a Java handle before `Validate` is used.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using JP.Fenmevan.Sppay.Sdk.Dto.Account;
using Java.Interop;
using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Service.Carrier;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.Fragment.App;
using JP.Fenmevan.Sppay.Sdk.Dto.Codetable;
using JP.Fenmevan.Sppay.Sdk.Dto.Charge;
using IDictionary=System.Collections.IDictionary;
using System.Text.Json;

namespace JP.Fenmevan.Sppay.Sdk.Validator
{
    /// <summary>
    /// Maps this type to the named Java class; DoNotGenerateAcw marks that class as existing on the
    /// Java side, so no Java wrapper class is produced for it.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("jp/fenmevan/sppay/sdk/validator/CSPAccountQueryDetailValidator", DoNotGenerateAcw=true)]
    public class CSPAccountQueryDetailValidator : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase {

        static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountQueryDetailResultDto_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on Validate, so the runtime can fetch this delegate when
        /// a managed subclass overrides Validate and Java calls must reach it.
        /// </summary>
        static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountQueryDetailResultDto_Handler ()
        {
            if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountQueryDetailResultDto_ == null)
                cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountQueryDetailResultDto_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_Z (n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountQueryDetailResultDto_));
            return cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountQueryDetailResultDto_;
        }

        /// <summary>
        /// Java-side entry point: jnienv and native__this identify the environment and receiver,
        /// and the last two arguments are raw DTO handles.
        /// </summary>
        static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountQueryDetailResultDto_ (nint jnienv, nint native__this, nint native_dto, nint native_resultDto)
        {
            var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Validator.CSPAccountQueryDetailValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var dto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (native_dto, JniHandleOwnership.DoNotTransfer)!;
            var resultDto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountQueryDetailResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
            // Calls through the virtual method, so an override in a managed subclass runs instead
            // of the Java implementation.
            bool __ret = __this.Validate (dto, resultDto);
            return __ret;
        }
#pragma warning restore 0169
        /// <summary>
        /// Per-class lookup table keyed by the Java class name; it caches method IDs by the
        /// "name.signature" keys used below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPAccountQueryDetailValidator", typeof (CSPAccountQueryDetailValidator));

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark this type as the owner of these bindings, so a
        /// base.Validate call from a managed subclass goes to Java non-virtually instead of looping
        /// back into the override.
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

        protected CSPAccountQueryDetailValidator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe CSPAccountQueryDetailValidator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when this managed object is being attached to a Java object
            // created first, so no second Java instance is made.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // Takes ownership of the local reference before the Java constructor runs, so a
                // callback into an override during construction finds this peer already bound.
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountQueryDetailValidator']/method[@name='validate' and count(parameter)=2 and parameter[1][@type='jp.fenmevan.sppay.sdk.dto.account.CSPAccountDto'] and parameter[2][@type='jp.fenmevan.sppay.sdk.dto.account.CSPAccountQueryDetailResultDto']]"
        [global::Android.Runtime.Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountQueryDetailResultDto;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountQueryDetailResultDto_Handler")]
        public virtual unsafe bool Validate (global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountQueryDetailResultDto? resultDto)
        {
            // Method lookup key: name, a dot, then the JNI descriptor, where the two L…; parts are
            // the DTO classes and the trailing Z is the boolean return.
            const string __id = "validate.(Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountQueryDetailResultDto;)Z";
            try {
                var __args = stackalloc JniArgumentValue [2];
                // A null DTO is passed as IntPtr.Zero, which Java receives as null.
                __args [0] = new JniArgumentValue ((dto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
                __args [1] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Keeps both wrappers reachable until the JNI call returns, so their handles are
                // not released while Java uses them.
                global::System.GC.KeepAlive (dto);
                global::System.GC.KeepAlive (resultDto);
            }
        }

    }
}
