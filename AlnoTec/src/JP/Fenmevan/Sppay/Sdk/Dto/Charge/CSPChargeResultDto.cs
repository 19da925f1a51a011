/*
 * Exposes a Java class to .NET on Android as a managed peer whose ten nullable properties each
 * read or write the Java object's getter or setter through JNI, four carried as java.lang.Integer
 * and six as strings. A shared static JniPeerMembers resolves the Java class once and caches
 * method IDs keyed by the "name.signature" strings used in each accessor. The public constructor
 * creates the Java object and attaches its handle, while the protected one wraps a reference that
 * already exists. For managed subclasses that override a property, the Register attributes name
 * static handler factories whose delegates carry Java calls back into the managed override.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Charge
{
    /// <summary>
    /// チャージ情報照会結果DTO
    /// </summary>
    [Register("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeResultDto", DoNotGenerateAcw = true)]
    public class CSPChargeResultDto : CSPChargeResultDtoBase
    {
        /// <summary>
        /// Single per-type lookup table shared by every instance and accessor; the JNI class name
        /// here must match the Register attribute above, or class and method resolution would
        /// target a different Java type.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeResultDto", typeof(CSPChargeResultDto));

        /// <summary>
        /// Hides any base-class member of the same name so that callers asking this type get the
        /// handle of this exact Java class rather than the one the base class resolved.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }
        /// <summary>
        /// Returning this type's own member table makes the runtime's instance invocations resolve
        /// method IDs against this class, not against the base class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;
        /// <summary>
        /// The threshold class and type let the runtime tell a plain instance from a managed
        /// subclass: when the runtime type differs from the threshold, calls are made non-virtually
        /// on this class so a managed override is not re-entered from its own base call.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps a Java object that already exists; the transfer flag states whether this wrapper
        /// takes ownership of the passed reference and must release it.
        /// </summary>
        protected CSPChargeResultDto(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer) { }

        /// <summary>
        /// Default constructor mapped to the Java no-argument constructor "()V"; the base is given
        /// a null handle so the Java object can be built here instead.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe CSPChargeResultDto() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle can already be present when the Java side created the object first and is
            // activating this managed peer; creating a second Java instance then would leave two
            // objects for one peer.
            if (Handle != IntPtr.Zero) return;
            try
            {
                // Passing GetType() lets a managed subclass get an instance of its own registered
                // Java type. The handle is attached before the Java constructor runs so callbacks
                // made during construction can find this peer, and TransferLocalRef makes the
                // wrapper take over, then release, the local reference.
                var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null); SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the already allocated object; it must follow
                // SetHandle so the peer is fully linked before any constructor code calls back.
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate for the Java-to-managed getter bridge, cached so it is created at most once per
        /// assignment and stays referenced for as long as native code may call it.
        /// </summary>
        private static Delegate? cb_getAmountPerBonus;
#pragma warning disable 0169
        /// <summary>
        /// Named in the getter's Register attribute; the runtime calls it by name when a managed
        /// subclass overrides AmountPerBonus, so renaming it means changing that attribute string
        /// as well.
        /// </summary>
        private static Delegate GetGetAmountPerBonusHandler()
        {
            if (cb_getAmountPerBonus is null)
                cb_getAmountPerBonus = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetAmountPerBonus);
            return cb_getAmountPerBonus;
        }

        /// <summary>
        /// Entry point Java uses when a managed override exists. The peer is looked up with
        /// DoNotTransfer because the JNI caller still owns native__this, and the result goes back
        /// as a fresh local reference, which is zero when the managed value is null.
        /// </summary>
        private static IntPtr n_GetAmountPerBonus(IntPtr jnienv, IntPtr native__this)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.AmountPerBonus);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached bridge delegate for the setter, built on first request in the same way as the
        /// getter's.
        /// </summary>
        private static Delegate? cb_setAmountPerBonus_Ljava_lang_Integer_;
#pragma warning disable 0169
        private static Delegate GetSetAmountPerBonus_Ljava_lang_Integer_Handler()
        {
            if (cb_setAmountPerBonus_Ljava_lang_Integer_ is null)
                cb_setAmountPerBonus_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetAmountPerBonus_Ljava_lang_Integer_);
            return cb_setAmountPerBonus_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Receives a raw java.lang.Integer reference from Java; a zero reference becomes a null
        /// value, and DoNotTransfer leaves the caller's reference untouched while the managed
        /// setter runs.
        /// </summary>
        private static void n_SetAmountPerBonus_Ljava_lang_Integer_(IntPtr jnienv, IntPtr native__this, IntPtr native_amountPerBonus)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            Java.Lang.Integer? amountPerBonus = Java.Lang.Object.GetObject<Java.Lang.Integer>(native_amountPerBonus, JniHandleOwnership.DoNotTransfer);
            __this.AmountPerBonus = amountPerBonus;
        }
#pragma warning restore 0169

        /// <summary>
        /// Nullable boxed Integer, so "no value" is distinct from zero. Virtual so a subclass can
        /// override it; Java callers then reach the override through the handlers above.
        /// </summary>
        public virtual unsafe Java.Lang.Integer? AmountPerBonus
        {
            [Register("getAmountPerBonus", "()Ljava/lang/Integer;", "GetGetAmountPerBonusHandler")]
            get
            {
                // The id joins the Java method name and its JNI signature; the member table uses
                // it as the key to look up and cache the method ID, so both parts must match the
                // Java declaration exactly.
                const string __id = "getAmountPerBonus.()Ljava/lang/Integer;";
                try
                {
                    // Invoked virtually or non-virtually depending on the threshold type, so an
                    // override in Java or in a managed subclass is respected without recursion.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef hands the returned local reference to the wrapper lookup,
                    // which releases it; a null Java result comes back as null.
                    return Java.Lang.Object.GetObject<Java.Lang.Integer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            // Setter bridged to Java setAmountPerBonus, taking a boxed Integer or null.
            [Register("setAmountPerBonus", "(Ljava/lang/Integer;)V", "GetSetAmountPerBonus_Ljava_lang_Integer_Handler")]
            set
            {
                const string __id = "setAmountPerBonus.(Ljava/lang/Integer;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // Null is passed as a zero reference, which Java receives as null; otherwise
                    // the Integer wrapper's own handle is passed directly without a new reference.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps the managed Integer wrapper reachable until the Java call returns,
                    // since its handle was passed as a raw pointer and collecting the wrapper
                    // mid-call could release that reference.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Getter bridge delegate for AppId, the first of the string-typed properties.
        /// </summary>
        private static Delegate? cb_getAppId;
#pragma warning disable 0169
        private static Delegate GetGetAppIdHandler()
        {
            if (cb_getAppId is null)
                cb_getAppId = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetAppId);
            return cb_getAppId;
        }

        /// <summary>
        /// Converts the managed string into a new Java string local reference that becomes the JNI
        /// return value; a null string yields a zero reference, that is, Java null.
        /// </summary>
        private static IntPtr n_GetAppId(IntPtr jnienv, IntPtr native__this)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.AppId);
        }
#pragma warning restore 0169

        private static Delegate? cb_setAppId_Ljava_lang_String_;
#pragma warning disable 0169
        private static Delegate GetSetAppId_Ljava_lang_String_Handler()
        {
            if (cb_setAppId_Ljava_lang_String_ is null)
                cb_setAppId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetAppId_Ljava_lang_String_);
            return cb_setAppId_Ljava_lang_String_;
        }

        /// <summary>
        /// The incoming Java string is copied into a managed string with DoNotTransfer, so the
        /// reference stays owned by the JNI caller.
        /// </summary>
        private static void n_SetAppId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_appId)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? appId = JNIEnv.GetString(native_appId, JniHandleOwnership.DoNotTransfer)!;
            __this.AppId = appId;
        }
#pragma warning restore 0169

        /// <summary>
        /// String properties copy text across the boundary on every get and set rather than holding
        /// a live Java reference.
        /// </summary>
        public virtual unsafe string? AppId
        {
            [Register("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler")]
            get
            {
                const string __id = "getAppId.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // GetString copies the characters into a managed string and, with
                    // TransferLocalRef, releases the returned local reference; a null result stays
                    // null.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            [Register("setAppId", "(Ljava/lang/String;)V", "GetSetAppId_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setAppId.(Ljava/lang/String;)V";
                // Creates a Java string up front because, unlike the Integer setters, a managed
                // string has no Java handle; null maps to a zero reference.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Deletes the local reference even if the call throws, so repeated setting in
                    // a loop cannot fill the thread's local reference table.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Getter bridge for BonusFreq, an Integer property handled exactly as AmountPerBonus.
        /// </summary>
        private static Delegate? cb_getBonusFreq;
#pragma warning disable 0169
        private static Delegate GetGetBonusFreqHandler()
        {
            if (cb_getBonusFreq is null)
                cb_getBonusFreq = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetBonusFreq);
            return cb_getBonusFreq;
        }

        private static IntPtr n_GetBonusFreq(IntPtr jnienv, IntPtr native__this)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Example: a managed override returning null sends back a zero reference, which Java
            // reads as a null Integer rather than 0.
            return JNIEnv.ToLocalJniHandle(__this.BonusFreq);
        }
#pragma warning restore 0169

        private static Delegate? cb_setBonusFreq_Ljava_lang_Integer_;
#pragma warning disable 0169
        private static Delegate GetSetBonusFreq_Ljava_lang_Integer_Handler()
        {
            if (cb_setBonusFreq_Ljava_lang_Integer_ is null)
                cb_setBonusFreq_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetBonusFreq_Ljava_lang_Integer_);
            return cb_setBonusFreq_Ljava_lang_Integer_;
        }

        private static void n_SetBonusFreq_Ljava_lang_Integer_(IntPtr jnienv, IntPtr native__this, IntPtr native_bonusFreq)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The raw argument is wrapped without taking ownership, then stored through the
            // virtual property so any managed override sees it.
            Java.Lang.Integer? bonusFreq = Java.Lang.Object.GetObject<Java.Lang.Integer>(native_bonusFreq, JniHandleOwnership.DoNotTransfer);
            __this.BonusFreq = bonusFreq;
        }
#pragma warning restore 0169

        public virtual unsafe Java.Lang.Integer? BonusFreq
        {
            [Register("getBonusFreq", "()Ljava/lang/Integer;", "GetGetBonusFreqHandler")]
            get
            {
                const string __id = "getBonusFreq.()Ljava/lang/Integer;";
                try
                {
                    // Reads getBonusFreq through the cached method ID keyed by the id above.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return Java.Lang.Object.GetObject<Java.Lang.Integer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            [Register("setBonusFreq", "(Ljava/lang/Integer;)V", "GetSetBonusFreq_Ljava_lang_Integer_Handler")]
            set
            {
                const string __id = "setBonusFreq.(Ljava/lang/Integer;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // Same null mapping as the other Integer setters: a null value reaches Java as
                    // null, not as 0.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Holds the Integer wrapper alive across the native call whose argument is its
                    // raw handle.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Getter bridge for BonusMonth, which is carried as a string rather than as a number.
        /// </summary>
        private static Delegate? cb_getBonusMonth;
#pragma warning disable 0169
        private static Delegate GetGetBonusMonthHandler()
        {
            if (cb_getBonusMonth is null)
                cb_getBonusMonth = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetBonusMonth);
            return cb_getBonusMonth;
        }

        private static IntPtr n_GetBonusMonth(IntPtr jnienv, IntPtr native__this)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns a fresh Java string built from the managed value; the JVM takes this local
            // reference as the return value.
            return JNIEnv.NewString(__this.BonusMonth);
        }
#pragma warning restore 0169

        private static Delegate? cb_setBonusMonth_Ljava_lang_String_;
#pragma warning disable 0169
        private static Delegate GetSetBonusMonth_Ljava_lang_String_Handler()
        {
            if (cb_setBonusMonth_Ljava_lang_String_ is null)
                cb_setBonusMonth_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetBonusMonth_Ljava_lang_String_);
            return cb_setBonusMonth_Ljava_lang_String_;
        }

        private static void n_SetBonusMonth_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_bonusMonth)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the incoming Java string into the managed setter without consuming the
            // caller's reference.
            string? bonusMonth = JNIEnv.GetString(native_bonusMonth, JniHandleOwnership.DoNotTransfer)!;
            __this.BonusMonth = bonusMonth;
        }
#pragma warning restore 0169

        public virtual unsafe string? BonusMonth
        {
            [Register("getBonusMonth", "()Ljava/lang/String;", "GetGetBonusMonthHandler")]
            get
            {
                const string __id = "getBonusMonth.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // The month text is returned exactly as Java supplies it; no parsing or
                    // validation happens here.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            [Register("setBonusMonth", "(Ljava/lang/String;)V", "GetSetBonusMonth_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setBonusMonth.(Ljava/lang/String;)V";
                // Example: setting "03" creates one Java string, passes it to setBonusMonth, then
                // deletes that local reference in the finally block.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Getter bridge for InitialAmount, another nullable Integer property.
        /// </summary>
        private static Delegate? cb_getInitialAmount;
#pragma warning disable 0169
        private static Delegate GetGetInitialAmountHandler()
        {
            if (cb_getInitialAmount is null)
                cb_getInitialAmount = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetInitialAmount);
            return cb_getInitialAmount;
        }

        private static IntPtr n_GetInitialAmount(IntPtr jnienv, IntPtr native__this)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle yields a new local reference owned by the JVM once returned, or
            // zero for a null value.
            return JNIEnv.ToLocalJniHandle(__this.InitialAmount);
        }
#pragma warning restore 0169

        private static Delegate? cb_setInitialAmount_Ljava_lang_Integer_;
#pragma warning disable 0169
        private static Delegate GetSetInitialAmount_Ljava_lang_Integer_Handler()
        {
            if (cb_setInitialAmount_Ljava_lang_Integer_ is null)
                cb_setInitialAmount_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetInitialAmount_Ljava_lang_Integer_);
            return cb_setInitialAmount_Ljava_lang_Integer_;
        }

        private static void n_SetInitialAmount_Ljava_lang_Integer_(IntPtr jnienv, IntPtr native__this, IntPtr native_initialAmount)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the incoming Integer without ownership; a zero reference becomes null.
            Java.Lang.Integer? initialAmount = Java.Lang.Object.GetObject<Java.Lang.Integer>(native_initialAmount, JniHandleOwnership.DoNotTransfer);
            __this.InitialAmount = initialAmount;
        }
#pragma warning restore 0169

        public virtual unsafe Java.Lang.Integer? InitialAmount
        {
            [Register("getInitialAmount", "()Ljava/lang/Integer;", "GetGetInitialAmountHandler")]
            get
            {
                const string __id = "getInitialAmount.()Ljava/lang/Integer;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // The wrapper lookup consumes the returned local reference; callers get null
                    // when Java returns null.
                    return Java.Lang.Object.GetObject<Java.Lang.Integer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            [Register("setInitialAmount", "(Ljava/lang/Integer;)V", "GetSetInitialAmount_Ljava_lang_Integer_Handler")]
            set
            {
                const string __id = "setInitialAmount.(Ljava/lang/Integer;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // Passes the existing handle of the Integer or zero, so no reference is
                    // created here and none needs deleting afterwards.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Only the wrapper has to stay reachable; no local reference was created for
                    // this argument.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Getter bridge for PayEnterpriserId, a string property.
        /// </summary>
        private static Delegate? cb_getPayEnterpriserId;
#pragma warning disable 0169
        private static Delegate GetGetPayEnterpriserIdHandler()
        {
            if (cb_getPayEnterpriserId is null)
                cb_getPayEnterpriserId = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetPayEnterpriserId);
            return cb_getPayEnterpriserId;
        }

        private static IntPtr n_GetPayEnterpriserId(IntPtr jnienv, IntPtr native__this)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Converts the managed identifier into a Java string local reference for the return
            // value.
            return JNIEnv.NewString(__this.PayEnterpriserId);
        }
#pragma warning restore 0169

        private static Delegate? cb_setPayEnterpriserId_Ljava_lang_String_;
#pragma warning disable 0169
        private static Delegate GetSetPayEnterpriserId_Ljava_lang_String_Handler()
        {
            if (cb_setPayEnterpriserId_Ljava_lang_String_ is null)
                cb_setPayEnterpriserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetPayEnterpriserId_Ljava_lang_String_);
            return cb_setPayEnterpriserId_Ljava_lang_String_;
        }

        private static void n_SetPayEnterpriserId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_payEnterpriserId)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the Java string argument and assigns it through the virtual property.
            string? payEnterpriserId = JNIEnv.GetString(native_payEnterpriserId, JniHandleOwnership.DoNotTransfer)!;
            __this.PayEnterpriserId = payEnterpriserId;
        }
#pragma warning restore 0169

        public virtual unsafe string? PayEnterpriserId
        {
            [Register("getPayEnterpriserId", "()Ljava/lang/String;", "GetGetPayEnterpriserIdHandler")]
            get
            {
                const string __id = "getPayEnterpriserId.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Returns a managed copy of the Java string; the returned local reference is
                    // released by GetString.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            [Register("setPayEnterpriserId", "(Ljava/lang/String;)V", "GetSetPayEnterpriserId_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setPayEnterpriserId.(Ljava/lang/String;)V";
                // The Java string is created before the try block so the finally block always has
                // a reference to delete, which is zero when the value was null.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Releases the temporary Java string whether or not setPayEnterpriserId threw.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Getter bridge for PaymentType, a string property.
        /// </summary>
        private static Delegate? cb_getPaymentType;
#pragma warning disable 0169
        private static Delegate GetGetPaymentTypeHandler()
        {
            if (cb_getPaymentType is null)
                cb_getPaymentType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetPaymentType);
            return cb_getPaymentType;
        }

        private static IntPtr n_GetPaymentType(IntPtr jnienv, IntPtr native__this)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Null maps to a zero reference, giving Java a null String.
            return JNIEnv.NewString(__this.PaymentType);
        }
#pragma warning restore 0169

        private static Delegate? cb_setPaymentType_Ljava_lang_String_;
#pragma warning disable 0169
        private static Delegate GetSetPaymentType_Ljava_lang_String_Handler()
        {
            if (cb_setPaymentType_Ljava_lang_String_ is null)
                cb_setPaymentType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetPaymentType_Ljava_lang_String_);
            return cb_setPaymentType_Ljava_lang_String_;
        }

        private static void n_SetPaymentType_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_paymentType)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the incoming Java string into a managed string, leaving the caller's
            // reference alone.
            string? paymentType = JNIEnv.GetString(native_paymentType, JniHandleOwnership.DoNotTransfer)!;
            __this.PaymentType = paymentType;
        }
#pragma warning restore 0169

        public virtual unsafe string? PaymentType
        {
            [Register("getPaymentType", "()Ljava/lang/String;", "GetGetPaymentTypeHandler")]
            get
            {
                const string __id = "getPaymentType.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // The text is passed through unchanged; no mapping to an enum or code list
                    // happens in this class.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            [Register("setPaymentType", "(Ljava/lang/String;)V", "GetSetPaymentType_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setPaymentType.(Ljava/lang/String;)V";
                // A new Java string is made for each set, so the Java object never shares a
                // reference with the caller.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Getter bridge for RevolvingCount, the last Integer-typed property.
        /// </summary>
        private static Delegate? cb_getRevolvingCount;
#pragma warning disable 0169
        private static Delegate GetGetRevolvingCountHandler()
        {
            if (cb_getRevolvingCount is null)
                cb_getRevolvingCount = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetRevolvingCount);
            return cb_getRevolvingCount;
        }

        private static IntPtr n_GetRevolvingCount(IntPtr jnienv, IntPtr native__this)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns the boxed Integer as a new local reference, or zero for null.
            return JNIEnv.ToLocalJniHandle(__this.RevolvingCount);
        }
#pragma warning restore 0169

        private static Delegate? cb_setRevolvingCount_Ljava_lang_Integer_;
#pragma warning disable 0169
        private static Delegate GetSetRevolvingCount_Ljava_lang_Integer_Handler()
        {
            if (cb_setRevolvingCount_Ljava_lang_Integer_ is null)
                cb_setRevolvingCount_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetRevolvingCount_Ljava_lang_Integer_);
            return cb_setRevolvingCount_Ljava_lang_Integer_;
        }

        private static void n_SetRevolvingCount_Ljava_lang_Integer_(IntPtr jnienv, IntPtr native__this, IntPtr native_revolvingCount)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Zero references become null; others are wrapped without taking ownership.
            Java.Lang.Integer? revolvingCount = Java.Lang.Object.GetObject<Java.Lang.Integer>(native_revolvingCount, JniHandleOwnership.DoNotTransfer);
            __this.RevolvingCount = revolvingCount;
        }
#pragma warning restore 0169

        public virtual unsafe Java.Lang.Integer? RevolvingCount
        {
            [Register("getRevolvingCount", "()Ljava/lang/Integer;", "GetGetRevolvingCountHandler")]
            get
            {
                const string __id = "getRevolvingCount.()Ljava/lang/Integer;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Example: when Java returns Integer 0 the property yields a non-null Integer
                    // holding 0, which callers must tell apart from null.
                    return Java.Lang.Object.GetObject<Java.Lang.Integer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            [Register("setRevolvingCount", "(Ljava/lang/Integer;)V", "GetSetRevolvingCount_Ljava_lang_Integer_Handler")]
            set
            {
                const string __id = "setRevolvingCount.(Ljava/lang/Integer;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // Passes the raw handle of the Integer, or zero for null, as the single JNI
                    // argument.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Prevents the Integer wrapper from being collected while Java still uses its
                    // handle.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Getter bridge for SettlementUnitId, a string property.
        /// </summary>
        private static Delegate? cb_getSettlementUnitId;
#pragma warning disable 0169
        private static Delegate GetGetSettlementUnitIdHandler()
        {
            if (cb_getSettlementUnitId is null)
                cb_getSettlementUnitId = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetSettlementUnitId);
            return cb_getSettlementUnitId;
        }

        private static IntPtr n_GetSettlementUnitId(IntPtr jnienv, IntPtr native__this)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Builds the Java return string from the managed value, or a zero reference for null.
            return JNIEnv.NewString(__this.SettlementUnitId);
        }
#pragma warning restore 0169

        private static Delegate? cb_setSettlementUnitId_Ljava_lang_String_;
#pragma warning disable 0169
        private static Delegate GetSetSettlementUnitId_Ljava_lang_String_Handler()
        {
            if (cb_setSettlementUnitId_Ljava_lang_String_ is null)
                cb_setSettlementUnitId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetSettlementUnitId_Ljava_lang_String_);
            return cb_setSettlementUnitId_Ljava_lang_String_;
        }

        private static void n_SetSettlementUnitId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_settlementUnitId)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the Java argument and forwards it to the managed setter.
            string? settlementUnitId = JNIEnv.GetString(native_settlementUnitId, JniHandleOwnership.DoNotTransfer)!;
            __this.SettlementUnitId = settlementUnitId;
        }
#pragma warning restore 0169

        public virtual unsafe string? SettlementUnitId
        {
            [Register("getSettlementUnitId", "()Ljava/lang/String;", "GetGetSettlementUnitIdHandler")]
            get
            {
                const string __id = "getSettlementUnitId.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Returns the Java value as a managed copy; the returned local reference is
                    // freed during the conversion.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            [Register("setSettlementUnitId", "(Ljava/lang/String;)V", "GetSetSettlementUnitId_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setSettlementUnitId.(Ljava/lang/String;)V";
                // A temporary Java string that must be deleted after the call, done in the finally
                // block below.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Getter bridge for StartPaymentMonthFrom, the final string property.
        /// </summary>
        private static Delegate? cb_getStartPaymentMonthFrom;
#pragma warning disable 0169
        private static Delegate GetGetStartPaymentMonthFromHandler()
        {
            if (cb_getStartPaymentMonthFrom is null)
                cb_getStartPaymentMonthFrom = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetStartPaymentMonthFrom);
            return cb_getStartPaymentMonthFrom;
        }

        private static IntPtr n_GetStartPaymentMonthFrom(IntPtr jnienv, IntPtr native__this)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Converts the managed value to a Java string local reference for the JNI return.
            return JNIEnv.NewString(__this.StartPaymentMonthFrom);
        }
#pragma warning restore 0169

        private static Delegate? cb_setStartPaymentMonthFrom_Ljava_lang_String_;
#pragma warning disable 0169
        private static Delegate GetSetStartPaymentMonthFrom_Ljava_lang_String_Handler()
        {
            if (cb_setStartPaymentMonthFrom_Ljava_lang_String_ is null)
                cb_setStartPaymentMonthFrom_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetStartPaymentMonthFrom_Ljava_lang_String_);
            return cb_setStartPaymentMonthFrom_Ljava_lang_String_;
        }

        private static void n_SetStartPaymentMonthFrom_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_startPaymentMonthFrom)
        {
            CSPChargeResultDto __this = Java.Lang.Object.GetObject<CSPChargeResultDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the incoming Java string without taking over the caller's reference.
            string? startPaymentMonthFrom = JNIEnv.GetString(native_startPaymentMonthFrom, JniHandleOwnership.DoNotTransfer)!;
            __this.StartPaymentMonthFrom = startPaymentMonthFrom;
        }
#pragma warning restore 0169

        public virtual unsafe string? StartPaymentMonthFrom
        {
            [Register("getStartPaymentMonthFrom", "()Ljava/lang/String;", "GetGetStartPaymentMonthFromHandler")]
            get
            {
                const string __id = "getStartPaymentMonthFrom.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // The value is returned as Java supplied it, with no date parsing in this
                    // class.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            [Register("setStartPaymentMonthFrom", "(Ljava/lang/String;)V", "GetSetStartPaymentMonthFrom_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setStartPaymentMonthFrom.(Ljava/lang/String;)V";
                // Creates the Java string argument, with null giving a zero reference, before
                // entering the try block.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Deletes the temporary Java string so each set leaves no local reference
                    // behind.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }
    }
}
