using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using JP.Fenmevan.Sppay.Sdk.Dto;

namespace JP.Fenmevan.Sppay.Sdk.Validator
{
    /// <summary>
    /// Because the class is abstract, managed code cannot instantiate it directly. Only subclasses,
    /// or the invoker below, can be created.
    /// </summary>
    [global::Android.Runtime.Register("jp/fenmevan/sppay/sdk/validator/CSPValidatorBase", DoNotGenerateAcw = true)]
    [global::Java.Interop.JavaTypeParameters(new string[] { "I extends jp.fenmevan.sppay.sdk.dto.CSPDto", "O extends jp.fenmevan.sppay.sdk.dto.CSPResultDtoBase" })]
    public abstract class CSPValidatorBase : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Validator.ICSPValidator
    {
        // Declared new to hide the inherited class_ref; it yields the handle of this Java class,
        // not of any instance.
        internal new static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        // CSPSdkInitializeValidator overrides this with its own type, so dispatch for its
        // instances is decided against that subclass instead.
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected CSPValidatorBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Runs only through a subclass constructor. StartCreateInstance receives the subclass's
        // runtime type, so the Java object created belongs to that subclass's Java counterpart.
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe CSPValidatorBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        // Lazy cache without locking. Two threads racing here could each create a delegate, and
        // either one forwards to the same static method.
        static Delegate? cb_checkBooleanParam_Ljava_lang_Boolean_;
        static Delegate GetCheckBooleanParam_Ljava_lang_Boolean_Handler ()
        {
            if (cb_checkBooleanParam_Ljava_lang_Boolean_ == null)
                cb_checkBooleanParam_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CheckBooleanParam_Ljava_lang_Boolean_);
            return cb_checkBooleanParam_Ljava_lang_Boolean_;
        }

        // A boxed Boolean from Java becomes a Java.Lang.Boolean wrapper, so null stays
        // representable and reaches the override unchanged.
        static bool n_CheckBooleanParam_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_param)
        {
            var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var param = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_param, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.CheckBooleanParam (param);
            return __ret;
        }

        // Sends the Boolean wrapper's existing handle, so no local reference is created or deleted
        // here. Only KeepAlive is needed to hold the wrapper until Java returns.
        [global::Android.Runtime.Register ("checkBooleanParam", "(Ljava/lang/Boolean;)Z", "GetCheckBooleanParam_Ljava_lang_Boolean_Handler")]
        protected virtual unsafe bool CheckBooleanParam (global::Java.Lang.Boolean? param)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((param == null) ? IntPtr.Zero : ((global::Java.Lang.Object) param).Handle);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkBooleanParam.(Ljava/lang/Boolean;)Z", this, __args);
            } finally {
                global::System.GC.KeepAlive (param);
            }
        }

        static Delegate? cb_checkIntegerParam_Ljava_lang_Integer_;
        static Delegate GetCheckIntegerParam_Ljava_lang_Integer_Handler ()
        {
            if (cb_checkIntegerParam_Ljava_lang_Integer_ == null)
                cb_checkIntegerParam_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CheckIntegerParam_Ljava_lang_Integer_);
            return cb_checkIntegerParam_Ljava_lang_Integer_;
        }

        static bool n_CheckIntegerParam_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_param)
        {
            var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var param = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_param, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.CheckIntegerParam (param);
            return __ret;
        }

        // Mirrors CheckBooleanParam for java.lang.Integer. A null argument goes to Java as null
        // rather than being unboxed.
        [global::Android.Runtime.Register ("checkIntegerParam", "(Ljava/lang/Integer;)Z", "GetCheckIntegerParam_Ljava_lang_Integer_Handler")]
        protected virtual unsafe bool CheckIntegerParam (global::Java.Lang.Integer? param)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((param == null) ? IntPtr.Zero : ((global::Java.Lang.Object) param).Handle);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkIntegerParam.(Ljava/lang/Integer;)Z", this, __args);
            } finally {
                global::System.GC.KeepAlive (param);
            }
        }

        static Delegate? cb_checkStringParam_Ljava_lang_String_;
        static Delegate GetCheckStringParam_Ljava_lang_String_Handler ()
        {
            if (cb_checkStringParam_Ljava_lang_String_ == null)
                cb_checkStringParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CheckStringParam_Ljava_lang_String_);
            return cb_checkStringParam_Ljava_lang_String_;
        }

        static bool n_CheckStringParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_param)
        {
            var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Java string is copied into a managed string, and DoNotTransfer leaves the
            // caller's reference untouched. A null Java string becomes null.
            var param = global::Android.Runtime.JNIEnv.GetString (native_param, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.CheckStringParam (param);
            return __ret;
        }

        [global::Android.Runtime.Register ("checkStringParam", "(Ljava/lang/String;)Z", "GetCheckStringParam_Ljava_lang_String_Handler")]
        protected virtual unsafe bool CheckStringParam (string? param)
        {
            // NewString makes a Java string as a new local reference, or zero for null, and the
            // finally block deletes it. Without that, repeated calls on one native thread would
            // keep filling the JNI local reference table.
            var native_param = JNIEnv.NewString (param);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_param);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkStringParam.(Ljava/lang/String;)Z", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_param);
            }
        }

        static Delegate? cb_createErrorMessage_Ljava_util_List_;
        static Delegate GetCreateErrorMessage_Ljava_util_List_Handler ()
        {
            if (cb_createErrorMessage_Ljava_util_List_ == null)
                cb_createErrorMessage_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateErrorMessage_Ljava_util_List_);
            return cb_createErrorMessage_Ljava_util_List_;
        }

        static IntPtr n_CreateErrorMessage_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messages)
        {
            var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Java list is wrapped as an IList<string> without taking ownership of the
            // caller's reference.
            var messages = (global::System.Collections.Generic.IList<string>) global::Android.Runtime.JavaList<string>.FromJniHandle (native_messages, JniHandleOwnership.DoNotTransfer)!;
            string __ret = __this.CreateErrorMessage (messages)!;
            // The managed result goes back to Java as a new local string reference. A null result
            // becomes a zero handle, which Java reads as null.
            return JNIEnv.NewString (__ret);
        }

        [global::Android.Runtime.Register ("createErrorMessage", "(Ljava/util/List;)Ljava/lang/String;", "GetCreateErrorMessage_Ljava_util_List_Handler")]
        protected virtual unsafe string? CreateErrorMessage (global::System.Collections.Generic.IList<string>? messages)
        {
            // The managed list becomes a local Java list reference, which finally deletes after
            // the call. A null list is sent as a zero handle.
            var native_messages = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (messages);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_messages);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createErrorMessage.(Ljava/util/List;)Ljava/lang/String;", this, __args);
                // TransferLocalRef lets GetString delete the returned local reference once it is
                // converted, so the caller holds only the managed string. A null Java result gives
                // null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_messages);
                global::System.GC.KeepAlive (messages);
            }
        }

        static Delegate? cb_isError_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Ljava_util_List_;
        static Delegate GetIsError_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Ljava_util_List_Handler ()
        {
            if (cb_isError_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Ljava_util_List_ == null)
                cb_isError_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_IsError_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Ljava_util_List_);
            return cb_isError_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Ljava_util_List_;
        }

        static bool n_IsError_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resultDto, IntPtr native_messages)
        {
            var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The result DTO arrives as Java.Lang.Object because O is erased, so an override must
            // cast it to the type it works with.
            var resultDto = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
            var messages = (global::System.Collections.Generic.IList<string>) global::Android.Runtime.JavaList<string>.FromJniHandle (native_messages, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.IsError (resultDto, messages);
            return __ret;
        }

        [global::Android.Runtime.Register ("isError", "(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;Ljava/util/List;)Z", "GetIsError_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Ljava_util_List_Handler")]
        protected virtual unsafe bool IsError (global::Java.Lang.Object? resultDto, global::System.Collections.Generic.IList<string>? messages)
        {
            // ToLocalJniHandle creates a fresh local reference for each argument. Both are deleted
            // in finally before KeepAlive ends the wrappers' guaranteed lifetime.
            var native_resultDto = global::Android.Runtime.JNIEnv.ToLocalJniHandle (resultDto);
            var native_messages = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (messages);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_resultDto);
                __args [1] = new JniArgumentValue (native_messages);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isError.(Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;Ljava/util/List;)Z", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_resultDto);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_messages);
                global::System.GC.KeepAlive (resultDto);
                global::System.GC.KeepAlive (messages);
            }
        }

        static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_;
        static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Handler ()
        {
            if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ == null)
                cb_validate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Validate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_);
            return cb_validate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_;
        }

        static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_var1, IntPtr native_var2)
        {
            var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var var1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_var1, JniHandleOwnership.DoNotTransfer)!;
            var var2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_var2, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.Validate (var1, var2);
            return __ret;
        }

        // The Java method is looked up by its erased signature. For example, calling this on a
        // CSPSdkInitializeValidator with initialize DTOs selects validate(CSPDto,
        // CSPResultDtoBase), not the subclass's concrete-typed C# overload.
        [global::Android.Runtime.Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/CSPDto;Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Handler")]
        public virtual unsafe bool Validate (global::Java.Lang.Object? var1, global::Java.Lang.Object? var2)
        {
            var native_var1 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (var1);
            var native_var2 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (var2);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_var1);
                __args [1] = new JniArgumentValue (native_var2);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("validate.(Ljp/fenmevan/sppay/sdk/dto/CSPDto;Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)Z", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_var1);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_var2);
                global::System.GC.KeepAlive (var1);
                global::System.GC.KeepAlive (var2);
            }
        }

        // Bound to the base Java class. Subclasses keep their own _members, so each class resolves
        // method IDs against its own Java class.
        static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPValidatorBase", typeof (CSPValidatorBase));
    }

    /// <summary>
    /// Concrete type the runtime instantiates when a Java object must be exposed as the abstract
    /// CSPValidatorBase. It adds no methods, so every call goes through the base class's virtual
    /// methods to Java.
    /// </summary>
    [global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/validator/CSPValidatorBase", DoNotGenerateAcw=true)]
    internal class CSPValidatorBaseInvoker : CSPValidatorBase {

        /// <summary>
        /// Only the wrapping constructor exists, so an invoker never creates a Java object itself.
        /// </summary>
        public CSPValidatorBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Pairs the base Java class name with the invoker type. ThresholdType therefore equals the
        /// invoker's own type, and calls through an invoker dispatch virtually, reaching whatever
        /// Java override the object has.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPValidatorBase", typeof (CSPValidatorBaseInvoker));
    }
}
