/*
 * Binds a Java validator class so managed code can call its `validate(charge query-list DTO, its
 * result DTO)` and managed subclasses can override it. Managed calls go through `Validate`, which
 * passes both JNI handles to the Java method looked up by name and signature. Java calls arrive
 * via the cached handler delegate in `n_Validate`, which turns the handles into managed peers and
 * dispatches to the virtual `Validate`. The static `_members` table backs both directions, and a
 * constructor must attach a Java handle before `Validate` is called.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using JP.Fenmevan.Sppay.Sdk.Dto.Charge;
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
using JP.Fenmevan.Sppay.Sdk.Dto.Account;
using IDictionary=System.Collections.IDictionary;
using System.Text.Json;

namespace JP.Fenmevan.Sppay.Sdk.Validator
{
    /// <summary>
    /// Links this type to the named Java class; DoNotGenerateAcw marks that class as existing, so
    /// no Java wrapper is produced.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("jp/fenmevan/sppay/sdk/validator/CSPChargeQueryListValidator", DoNotGenerateAcw=true)]
    public class CSPChargeQueryListValidator : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase {

        /// <summary>
        /// Delegate cache for the validate callback; it stays null until the handler getter below
        /// runs.
        /// </summary>
        static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryListDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryListResultDto_;
#pragma warning disable 0169
        /// <summary>
        /// Named by the Register attribute on Validate so the runtime can route Java calls to a
        /// managed override.
        /// </summary>
        static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryListDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryListResultDto_Handler ()
        {
            if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryListDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryListResultDto_ == null)
                cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryListDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryListResultDto_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_Z (n_Validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryListDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryListResultDto_));
            return cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryListDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryListResultDto_;
        }

        /// <summary>
        /// Receives the environment, the receiving object and two DTO handles from Java and returns
        /// the boolean result.
        /// </summary>
        static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryListDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryListResultDto_ (nint jnienv, nint native__this, nint native_dto, nint native_resultDto)
        {
            var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Validator.CSPChargeQueryListValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var dto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListDto> (native_dto, JniHandleOwnership.DoNotTransfer)!;
            var resultDto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
            // Dispatches virtually, so a managed subclass's override runs.
            bool __ret = __this.Validate (dto, resultDto);
            return __ret;
        }
#pragma warning restore 0169
        /// <summary>
        /// Per-class table keyed by the Java class name; it caches the class reference and method
        /// IDs.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPChargeQueryListValidator", typeof (CSPChargeQueryListValidator));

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
        /// Identifies this type as the binding owner, so base.Validate from a managed subclass
        /// reaches Java non-virtually and does not loop.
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

        protected CSPChargeQueryListValidator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe CSPChargeQueryListValidator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when attaching to a Java object created first, so construction
            // stops here.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // Owns the local reference before the Java constructor runs, so a callback during
                // construction finds this peer.
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPChargeQueryListValidator']/method[@name='validate' and count(parameter)=2 and parameter[1][@type='jp.fenmevan.sppay.sdk.dto.charge.CSPChargeQueryListDto'] and parameter[2][@type='jp.fenmevan.sppay.sdk.dto.charge.CSPChargeQueryListResultDto']]"
        [global::Android.Runtime.Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeQueryListDto;Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeQueryListResultDto;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryListDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryListResultDto_Handler")]
        public virtual unsafe bool Validate (global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListResultDto? resultDto)
        {
            // Method key: name, a dot, and the JNI descriptor with two DTO classes and Z for the
            // boolean return.
            const string __id = "validate.(Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeQueryListDto;Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeQueryListResultDto;)Z";
            try {
                var __args = stackalloc JniArgumentValue [2];
                // A null DTO is passed as IntPtr.Zero, which Java reads as null.
                __args [0] = new JniArgumentValue ((dto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
                __args [1] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
                // Virtual dispatch in Java, so a Java subclass's validate decides the result.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Keeps both wrappers reachable until Java returns, so their handles are not
                // released mid-call.
                global::System.GC.KeepAlive (dto);
                global::System.GC.KeepAlive (resultDto);
            }
        }

    }
}
