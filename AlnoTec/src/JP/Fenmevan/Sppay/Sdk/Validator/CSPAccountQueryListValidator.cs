/*
 * Binds a Java validator class so managed code can call its `validate(account DTO, query-list
 * result DTO)` and managed subclasses can override it. Managed callers use `Validate`, which hands
 * both JNI handles to the Java method identified by name and signature. Java callers enter through
 * the lazily cached handler delegate and `n_Validate`, which wraps the handles as managed peers
 * and dispatches virtually. The static `_members` table serves both directions, and an instance
 * needs a Java handle from a constructor before `Validate` works.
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
    /// Ties this type to the named Java class; DoNotGenerateAcw says the Java class already exists,
    /// so no Java wrapper is produced for it.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("jp/fenmevan/sppay/sdk/validator/CSPAccountQueryListValidator", DoNotGenerateAcw=true)]
    public class CSPAccountQueryListValidator : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase {

        /// <summary>
        /// Cached callback delegate for validate; it stays null until the handler getter first
        /// runs.
        /// </summary>
        static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountQueryListResultDto_;
#pragma warning disable 0169
        /// <summary>
        /// Referenced by name from the Register attribute on Validate; the runtime asks for it when
        /// a managed subclass overrides Validate.
        /// </summary>
        static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountQueryListResultDto_Handler ()
        {
            if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountQueryListResultDto_ == null)
                cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountQueryListResultDto_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_Z (n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountQueryListResultDto_));
            return cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountQueryListResultDto_;
        }

        /// <summary>
        /// Receives calls from Java: the environment, the receiving object and the two raw DTO
        /// handles, returning the Java boolean result.
        /// </summary>
        static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountQueryListResultDto_ (nint jnienv, nint native__this, nint native_dto, nint native_resultDto)
        {
            // DoNotTransfer leaves the JNI references owned by the Java caller, so these peers do
            // not release them.
            var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Validator.CSPAccountQueryListValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var dto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (native_dto, JniHandleOwnership.DoNotTransfer)!;
            var resultDto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountQueryListResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.Validate (dto, resultDto);
            return __ret;
        }
#pragma warning restore 0169
        /// <summary>
        /// Shared table for this Java class, caching the class reference and method IDs looked up
        /// by the keys below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPAccountQueryListValidator", typeof (CSPAccountQueryListValidator));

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
        /// Marks this type as the owner of these bindings, so a base.Validate call from a managed
        /// subclass reaches Java non-virtually rather than the override again.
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
        /// Wraps an existing Java object; transfer says whether this wrapper takes over the given
        /// JNI reference.
        /// </summary>
        protected CSPAccountQueryListValidator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe CSPAccountQueryListValidator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java object already exists for this peer, so a second Java
            // instance is not made.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java no-argument constructor on the object allocated above; it has to
                // follow SetHandle.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountQueryListValidator']/method[@name='validate' and count(parameter)=2 and parameter[1][@type='jp.fenmevan.sppay.sdk.dto.account.CSPAccountDto'] and parameter[2][@type='jp.fenmevan.sppay.sdk.dto.account.CSPAccountQueryListResultDto']]"
        [global::Android.Runtime.Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountQueryListResultDto;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountQueryListResultDto_Handler")]
        public virtual unsafe bool Validate (global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountQueryListResultDto? resultDto)
        {
            // Key is the method name, a dot, and the JNI descriptor with two object parameters and
            // a Z for the boolean return; both halves must match the Java method.
            const string __id = "validate.(Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountQueryListResultDto;)Z";
            try {
                var __args = stackalloc JniArgumentValue [2];
                // A null argument becomes IntPtr.Zero, which Java sees as null.
                __args [0] = new JniArgumentValue ((dto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
                __args [1] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Keeps the wrappers alive until the call returns so their handles stay valid
                // during it.
                global::System.GC.KeepAlive (dto);
                global::System.GC.KeepAlive (resultDto);
            }
        }

    }
}
