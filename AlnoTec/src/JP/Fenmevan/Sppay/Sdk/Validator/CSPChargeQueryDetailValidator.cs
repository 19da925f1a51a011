/*
 * Binds a Java validator class so managed code can call its `validate(charge query-detail DTO, its
 * result DTO)` and managed subclasses can override it. `Validate` sends managed calls to Java by
 * passing both handles to the method named by its name-and-signature key. Java calls come back
 * through the lazily cached handler delegate into `n_Validate`, which wraps the handles as managed
 * peers and calls the virtual `Validate`. Both directions share the static `_members` table, and
 * an instance needs a Java handle from a constructor before `Validate` is used.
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
    /// Maps this type to the named Java class; DoNotGenerateAcw means the Java class already exists
    /// and no Java wrapper is made for it.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("jp/fenmevan/sppay/sdk/validator/CSPChargeQueryDetailValidator", DoNotGenerateAcw=true)]
    public class CSPChargeQueryDetailValidator : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase {

        static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryDetailDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryDetailResultDto_;
#pragma warning disable 0169
        /// <summary>
        /// Referenced by the Register attribute on Validate, letting the runtime obtain this
        /// delegate when a managed subclass overrides Validate.
        /// </summary>
        static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryDetailDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryDetailResultDto_Handler ()
        {
            if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryDetailDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryDetailResultDto_ == null)
                cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryDetailDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryDetailResultDto_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_Z (n_Validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryDetailDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryDetailResultDto_));
            return cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryDetailDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryDetailResultDto_;
        }

        /// <summary>
        /// Entry from Java with the environment, the receiving object and two raw DTO handles; the
        /// bool becomes the Java return value.
        /// </summary>
        static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryDetailDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryDetailResultDto_ (nint jnienv, nint native__this, nint native_dto, nint native_resultDto)
        {
            // DoNotTransfer keeps the JNI references owned by the caller, so these wrappers do not
            // free them.
            var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Validator.CSPChargeQueryDetailValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var dto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailDto> (native_dto, JniHandleOwnership.DoNotTransfer)!;
            var resultDto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.Validate (dto, resultDto);
            return __ret;
        }
#pragma warning restore 0169
        /// <summary>
        /// Shared lookup table for this Java class that caches method IDs by the "name.signature"
        /// key.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPChargeQueryDetailValidator", typeof (CSPChargeQueryDetailValidator));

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
        /// Declares this type as the binding owner, so base.Validate from a managed subclass calls
        /// Java non-virtually instead of re-entering the override.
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
        /// Used to wrap a Java object that already exists; transfer controls whether the JNI
        /// reference is taken over.
        /// </summary>
        protected CSPChargeQueryDetailValidator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe CSPChargeQueryDetailValidator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creating a Java object when this peer is being attached to one that already
            // exists.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Passes the runtime type, so a managed subclass can be created as its own Java
                // class.
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                // Calls the Java ()V constructor; it must come after SetHandle so callbacks during
                // construction find this peer.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPChargeQueryDetailValidator']/method[@name='validate' and count(parameter)=2 and parameter[1][@type='jp.fenmevan.sppay.sdk.dto.charge.CSPChargeQueryDetailDto'] and parameter[2][@type='jp.fenmevan.sppay.sdk.dto.charge.CSPChargeQueryDetailResultDto']]"
        [global::Android.Runtime.Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeQueryDetailDto;Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeQueryDetailResultDto;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryDetailDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeQueryDetailResultDto_Handler")]
        public virtual unsafe bool Validate (global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryDetailResultDto? resultDto)
        {
            // Key is the name, a dot, and the JNI descriptor whose trailing Z is the boolean
            // return; a mismatch breaks the method lookup.
            const string __id = "validate.(Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeQueryDetailDto;Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeQueryDetailResultDto;)Z";
            try {
                var __args = stackalloc JniArgumentValue [2];
                // A null DTO is sent as IntPtr.Zero, i.e. Java null.
                __args [0] = new JniArgumentValue ((dto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
                __args [1] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Holds both wrappers alive until the JNI call completes so their handles remain
                // valid.
                global::System.GC.KeepAlive (dto);
                global::System.GC.KeepAlive (resultDto);
            }
        }

    }
}
