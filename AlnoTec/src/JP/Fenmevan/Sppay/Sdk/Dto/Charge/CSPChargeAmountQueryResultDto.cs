/*
 * Wraps the Java class CSPChargeAmountQueryResultDto, a subclass of CSPChargeResultDtoBase that
 * adds one Integer property, UseAmount. Managed reads and writes of UseAmount forward to Java's
 * getUseAmount and setUseAmount through the _members table. n_GetUseAmount and n_SetUseAmount
 * carry the calls back when Java invokes those methods on an object backed by a managed subclass.
 * The public constructor creates the Java object, and the value is stored only there.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Charge
{
    // Metadata.xml XPath class reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeAmountQueryResultDto']"
    [global::Android.Runtime.Register("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeAmountQueryResultDto", DoNotGenerateAcw = true)]
    public class CSPChargeAmountQueryResultDto : global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase
    {
        /// <summary>
        /// Hides the base class's class_ref so that it returns the handle of this subclass's Java
        /// class.
        /// </summary>
        internal new static IntPtr class_ref
        {
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            [global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType name this level's Java class and managed type, so the
        /// base class dispatches through the subclass rather than CSPChargeResultDtoBase.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            [global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            [global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Peer-member table for this Java class, separate from the base class's table, so each
        /// type's member IDs resolve against its own class.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeAmountQueryResultDto", typeof (CSPChargeAmountQueryResultDto));

        /// <summary>
        /// Passes an existing Java reference up to the base wrapper, and transfer decides who owns
        /// it.
        /// </summary>
        protected CSPChargeAmountQueryResultDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeAmountQueryResultDto']/constructor[@name='CSPChargeAmountQueryResultDto' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe CSPChargeAmountQueryResultDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java peer already exists, for example one set by the wrapping
            // path, so no second object is made.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;
            // Uses the runtime type so that a managed subclass of this DTO gets a matching Java
            // subclass instance.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
            // Binds the local reference before FinishCreateInstance, because that call invokes the
            // Java no-arg constructor on this handle.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Holds the getUseAmount callback delegate in a static field, created lazily on first
        /// request and then reused.
        /// </summary>
        static global::System.Delegate? cb_getUseAmount;
#pragma warning disable 0169
        static global::System.Delegate GetGetUseAmountHandler ()
        {
            if (cb_getUseAmount == null)
                cb_getUseAmount = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUseAmount);
            return cb_getUseAmount;
        }

        /// <summary>
        /// Runs when Java calls getUseAmount. It finds the managed peer without taking ownership,
        /// reads the virtual property so overrides apply, and returns a local JNI reference.
        /// </summary>
        static IntPtr n_GetUseAmount (IntPtr jnienv, IntPtr native__this)
        {
            global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeAmountQueryResultDto? __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeAmountQueryResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.UseAmount);
        }
#pragma warning restore 0169

        static global::System.Delegate? cb_setUseAmount_Ljava_lang_Integer_;
#pragma warning disable 0169
        static global::System.Delegate GetSetUseAmount_Ljava_lang_Integer_Handler ()
        {
            if (cb_setUseAmount_Ljava_lang_Integer_ == null)
                cb_setUseAmount_Ljava_lang_Integer_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUseAmount_Ljava_lang_Integer_);
            return cb_setUseAmount_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Wraps the incoming Integer reference without taking ownership, then assigns it through
        /// the virtual property, so a managed override receives the value.
        /// </summary>
        static void n_SetUseAmount_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_useAmount)
        {
            global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeAmountQueryResultDto? __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeAmountQueryResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.Integer? useAmount = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_useAmount, JniHandleOwnership.DoNotTransfer);
            __this.UseAmount = useAmount;
        }
#pragma warning restore 0169

        /// <summary>
        /// A boxed Integer, so it can hold null, which the setter passes to Java as a null
        /// reference.
        /// </summary>
        public virtual unsafe global::Java.Lang.Integer? UseAmount {
            // Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeAmountQueryResultDto']/method[@name='getUseAmount' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getUseAmount", "()Ljava/lang/Integer;", "GetGetUseAmountHandler")]
            get {
                const string __id = "getUseAmount.()Ljava/lang/Integer;";
                // TransferLocalRef makes the new wrapper own the returned local reference, so it
                // does not stay open.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setUseAmount", "(Ljava/lang/Integer;)V", "GetSetUseAmount_Ljava_lang_Integer_Handler")] set {
                const string __id = "setUseAmount.(Ljava/lang/Integer;)V";
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // A null value becomes IntPtr.Zero; otherwise the existing Java object's
                    // handle is passed as it is.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value alive until the JNI call ends, so its Java object cannot be
                    // collected while Java still uses the handle.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

    }
}
