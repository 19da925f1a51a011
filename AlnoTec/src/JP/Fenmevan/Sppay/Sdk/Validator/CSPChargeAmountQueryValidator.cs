/*
 * Binds a Java validator class so managed code can call its `validate(charge-amount query DTO,
 * charge-amount query result DTO)` and managed subclasses can override it. Outgoing calls use
 * `Validate`, which fills a two-slot argument block with the DTO handles and invokes the Java
 * method by its name-and-signature key. Incoming Java calls go through the cached delegate into
 * `n_Validate`, which resolves managed peers and calls the virtual `Validate`. The static
 * `_members` table is shared by both paths, and a constructor must give the object its Java handle
 * before `Validate` is called.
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
    /// Associates this type with the named Java class; DoNotGenerateAcw marks it as an existing
    /// Java class, so no Java wrapper is produced.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("jp/fenmevan/sppay/sdk/validator/CSPChargeAmountQueryValidator", DoNotGenerateAcw=true)]
    public class CSPChargeAmountQueryValidator : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase {

        static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeAmountQueryDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeAmountQueryResultDto_;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on Validate names this getter; the runtime uses the delegate to
        /// route Java calls into a managed override.
        /// </summary>
        static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeAmountQueryDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeAmountQueryResultDto_Handler ()
        {
            // Builds the delegate on first request and reuses it afterwards.
            if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeAmountQueryDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeAmountQueryResultDto_ == null)
                cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeAmountQueryDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeAmountQueryResultDto_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_Z (n_Validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeAmountQueryDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeAmountQueryResultDto_));
            return cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeAmountQueryDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeAmountQueryResultDto_;
        }

        /// <summary>
        /// Callback target from Java, taking the environment, the receiving object and the two DTO
        /// handles.
        /// </summary>
        static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeAmountQueryDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeAmountQueryResultDto_ (nint jnienv, nint native__this, nint native_dto, nint native_resultDto)
        {
            var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Validator.CSPChargeAmountQueryValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var dto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeAmountQueryDto> (native_dto, JniHandleOwnership.DoNotTransfer)!;
            var resultDto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeAmountQueryResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
            // Virtual call, so a managed subclass's override decides the result.
            bool __ret = __this.Validate (dto, resultDto);
            return __ret;
        }
#pragma warning restore 0169
        /// <summary>
        /// Per-class table keyed by the Java class name; it resolves the class and caches method
        /// IDs.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPChargeAmountQueryValidator", typeof (CSPChargeAmountQueryValidator));

        /// <summary>
        /// Hides the inherited class_ref so this type reports its own Java class handle rather than
        /// its parent's.
        /// </summary>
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
        /// Identifies this type as the owner of these bindings, so base.Validate from a managed
        /// subclass is sent to Java non-virtually and does not recurse.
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

        protected CSPChargeAmountQueryValidator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe CSPChargeAmountQueryValidator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when the peer is being attached to an existing Java object;
            // creation is then skipped.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // Takes over the local reference before the Java constructor runs, so callbacks
                // during construction find this peer bound.
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPChargeAmountQueryValidator']/method[@name='validate' and count(parameter)=2 and parameter[1][@type='jp.fenmevan.sppay.sdk.dto.charge.CSPChargeAmountQueryDto'] and parameter[2][@type='jp.fenmevan.sppay.sdk.dto.charge.CSPChargeAmountQueryResultDto']]"
        [global::Android.Runtime.Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeAmountQueryDto;Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeAmountQueryResultDto;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeAmountQueryDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeAmountQueryResultDto_Handler")]
        public virtual unsafe bool Validate (global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeAmountQueryDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeAmountQueryResultDto? resultDto)
        {
            // Lookup key: method name, a dot, then the descriptor with both DTO classes and Z for
            // the boolean return.
            const string __id = "validate.(Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeAmountQueryDto;Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeAmountQueryResultDto;)Z";
            try {
                var __args = stackalloc JniArgumentValue [2];
                // Null becomes IntPtr.Zero, so Java receives null for a missing DTO.
                __args [0] = new JniArgumentValue ((dto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
                __args [1] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Keeps both wrappers reachable until Java has returned, so their handles stay
                // valid during the call.
                global::System.GC.KeepAlive (dto);
                global::System.GC.KeepAlive (resultDto);
            }
        }

    }
}
