/*
 * Wraps a Java validator class so managed code can call its check and validate methods and can
 * override them. Each bound method has two halves: a virtual method that packs its arguments as
 * JNI handles and invokes the Java method through the static _members, and a static n_ entry point
 * that Java calls when a managed subclass overrides that method. Java reaches that entry point
 * through a lazily created delegate named in the method's Register attribute. The Validate here
 * takes the concrete initialize DTO types, so its JNI signature differs from the Object-typed
 * Validate inherited from CSPValidatorBase.
 */
using System;
using Android.Runtime;
using Java.Interop;
using JP.Fenmevan.Sppay.Sdk.Dto.Initialize;
using JP.Fenmevan.Sppay.Sdk.Constants;

namespace JP.Fenmevan.Sppay.Sdk.Validator
{
    [global::Android.Runtime.Register("jp/fenmevan/sppay/sdk/validator/CSPSdkInitializeValidator", DoNotGenerateAcw=true)]
    public class CSPSdkInitializeValidator : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase
    {
        /// <summary>
        /// Handle of the Java class that _members resolved from the JNI name; it is the same for
        /// every instance.
        /// </summary>
        internal new static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns this class's own _members rather than the base class's, so method IDs are looked
        /// up on this Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the runtime which Java class this binding was
        /// declared for when it chooses how to dispatch a call.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// When the instance's runtime type equals ThresholdType, the Java method is called
        /// virtually. For a managed subclass it is called non-virtually, so an override that calls
        /// base reaches the Java body instead of re-entering itself through Java.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer decides whether this wrapper takes
        /// over the passed reference or only borrows it.
        /// </summary>
        protected CSPSdkInitializeValidator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Creates a new Java object and binds it to this managed instance.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe CSPSdkInitializeValidator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A non-zero handle means the Java object already exists and the runtime is attaching
            // this wrapper to it, so creating a second Java instance is skipped.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Passing the runtime type lets a managed subclass instantiate its own Java
            // counterpart class instead of this one.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            // The handle is stored before FinishCreateInstance runs the Java constructor, so
            // callbacks made during construction can already find this managed object.
            // TransferLocalRef hands the local reference over to the wrapper.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed entry point; it stays null until the runtime
        /// first asks for it and is reused afterwards.
        /// </summary>
        static Delegate? cb_checkApplicationContext_Landroid_content_Context_;
        /// <summary>
        /// Found by the name given as the third Register argument on CheckApplicationContext, when
        /// the runtime registers native methods for a subclass that overrides it.
        /// </summary>
        static Delegate GetCheckApplicationContext_Landroid_content_Context_Handler ()
        {
            if (cb_checkApplicationContext_Landroid_content_Context_ == null)
                cb_checkApplicationContext_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CheckApplicationContext_Landroid_content_Context_);
            return cb_checkApplicationContext_Landroid_content_Context_;
        }

        /// <summary>
        /// Java calls this when checkApplicationContext runs on an object whose managed type
        /// overrides it. DoNotTransfer is used because the handles belong to the JNI caller. A null
        /// Java context reaches the override as null despite the null-forgiving operator.
        /// </summary>
        static bool n_CheckApplicationContext_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Validator.CSPSdkInitializeValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.CheckApplicationContext (context);
            return __ret;
        }

        /// <summary>
        /// A null context is sent as a zero handle, which Java receives as null. KeepAlive stops
        /// the wrapper from being finalized, and its handle released, before the call returns.
        /// </summary>
        [global::Android.Runtime.Register ("checkApplicationContext", "(Landroid/content/Context;)Z", "GetCheckApplicationContext_Landroid_content_Context_Handler")]
        protected virtual unsafe bool CheckApplicationContext (global::Android.Content.Context? context)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkApplicationContext.(Landroid/content/Context;)Z", this, __args);
            } finally {
                global::System.GC.KeepAlive (context);
            }
        }

        static Delegate? cb_checkMode_Ljp_fenmevan_sppay_sdk_constants_CSPSdkMode_;
        static Delegate GetCheckMode_Ljp_fenmevan_sppay_sdk_constants_CSPSdkMode_Handler ()
        {
            if (cb_checkMode_Ljp_fenmevan_sppay_sdk_constants_CSPSdkMode_ == null)
                cb_checkMode_Ljp_fenmevan_sppay_sdk_constants_CSPSdkMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CheckMode_Ljp_fenmevan_sppay_sdk_constants_CSPSdkMode_);
            return cb_checkMode_Ljp_fenmevan_sppay_sdk_constants_CSPSdkMode_;
        }

        static bool n_CheckMode_Ljp_fenmevan_sppay_sdk_constants_CSPSdkMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
        {
            var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Validator.CSPSdkInitializeValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var mode = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Constants.CSPSdkMode> (native_mode, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.CheckMode (mode);
            return __ret;
        }

        /// <summary>
        /// Uses the same marshalling as CheckApplicationContext: the mode's handle, or zero for
        /// null, is the only argument, and the Java boolean is returned unchanged.
        /// </summary>
        [global::Android.Runtime.Register ("checkMode", "(Ljp/fenmevan/sppay/sdk/constants/CSPSdkMode;)Z", "GetCheckMode_Ljp_fenmevan_sppay_sdk_constants_CSPSdkMode_Handler")]
        protected virtual unsafe bool CheckMode (global::JP.Fenmevan.Sppay.Sdk.Constants.CSPSdkMode? mode)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((mode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkMode.(Ljp/fenmevan/sppay/sdk/constants/CSPSdkMode;)Z", this, __args);
            } finally {
                global::System.GC.KeepAlive (mode);
            }
        }

        static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_initialize_CSPSdkInitializeDto_Ljp_fenmevan_sppay_sdk_dto_initialize_CSPSdkInitializeResultDto_;
        static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_initialize_CSPSdkInitializeDto_Ljp_fenmevan_sppay_sdk_dto_initialize_CSPSdkInitializeResultDto_Handler ()
        {
            if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_initialize_CSPSdkInitializeDto_Ljp_fenmevan_sppay_sdk_dto_initialize_CSPSdkInitializeResultDto_ == null)
                cb_validate_Ljp_fenmevan_sppay_sdk_dto_initialize_CSPSdkInitializeDto_Ljp_fenmevan_sppay_sdk_dto_initialize_CSPSdkInitializeResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Validate_Ljp_fenmevan_sppay_sdk_dto_initialize_CSPSdkInitializeDto_Ljp_fenmevan_sppay_sdk_dto_initialize_CSPSdkInitializeResultDto_);
            return cb_validate_Ljp_fenmevan_sppay_sdk_dto_initialize_CSPSdkInitializeDto_Ljp_fenmevan_sppay_sdk_dto_initialize_CSPSdkInitializeResultDto_;
        }

        static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_initialize_CSPSdkInitializeDto_Ljp_fenmevan_sppay_sdk_dto_initialize_CSPSdkInitializeResultDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dto, IntPtr native_resultDto)
        {
            var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Validator.CSPSdkInitializeValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var dto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Initialize.CSPSdkInitializeDto> (native_dto, JniHandleOwnership.DoNotTransfer)!;
            var resultDto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Initialize.CSPSdkInitializeResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.Validate (dto, resultDto);
            return __ret;
        }

        /// <summary>
        /// This is a separate C# overload, not an override of the inherited
        /// Validate(Java.Lang.Object, Java.Lang.Object), because the parameter types and JNI
        /// signatures differ. Both handles are borrowed from the wrappers rather than made into new
        /// local references, so nothing is deleted afterwards.
        /// </summary>
        [global::Android.Runtime.Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/initialize/CSPSdkInitializeDto;Ljp/fenmevan/sppay/sdk/dto/initialize/CSPSdkInitializeResultDto;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_initialize_CSPSdkInitializeDto_Ljp_fenmevan_sppay_sdk_dto_initialize_CSPSdkInitializeResultDto_Handler")]
        public virtual unsafe bool Validate (global::JP.Fenmevan.Sppay.Sdk.Dto.Initialize.CSPSdkInitializeDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.Initialize.CSPSdkInitializeResultDto? resultDto)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((dto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
                __args [1] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("validate.(Ljp/fenmevan/sppay/sdk/dto/initialize/CSPSdkInitializeDto;Ljp/fenmevan/sppay/sdk/dto/initialize/CSPSdkInitializeResultDto;)Z", this, __args);
            } finally {
                global::System.GC.KeepAlive (dto);
                global::System.GC.KeepAlive (resultDto);
            }
        }

        /// <summary>
        /// Shared by every instance. It binds this managed type to the Java class name, and method
        /// IDs are resolved from the signature strings passed to each Invoke call.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPSdkInitializeValidator", typeof (CSPSdkInitializeValidator));
    }
}
