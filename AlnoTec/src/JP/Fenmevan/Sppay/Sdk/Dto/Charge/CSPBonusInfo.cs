/*
 * Wraps the Java class CSPBonusInfo so managed code can read and write its Integer amount per
 * bonus and its String bonus month through JNI. Each property getter and setter forwards to the
 * matching Java method through the shared _members table. The static n_ callbacks carry calls the
 * other way, when Java invokes those methods on an object backed by a managed subclass. The public
 * constructor creates the Java object once, and the values live only on the Java side; the only
 * managed state is the cached callback delegates.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Charge
{
    // Metadata.xml XPath class reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPBonusInfo']"
    [global::Android.Runtime.Register("jp/fenmevan/sppay/sdk/dto/charge/CSPBonusInfo", DoNotGenerateAcw = true)]
    public class CSPBonusInfo : global::Java.Lang.Object, global::Java.IO.ISerializable
    {
        /// <summary>
        /// Hides the inherited class_ref so that it returns this type's own JNI class handle,
        /// resolved through _members.
        /// </summary>
        internal new static IntPtr class_ref
        {
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the peer-member table for this class, so the base Java.Lang.Object dispatches
        /// through CSPBonusInfo's Java class rather than a parent's.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            [global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class handle and the managed type bound
        /// at this level, which the base class uses when it dispatches calls.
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
        /// Peer-member table for the Java class named here. Every method and constructor call in
        /// this class looks up its JNI ID through it, using "name.signature" keys such as
        /// "getBonusMonth.()Ljava/lang/String;".
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/charge/CSPBonusInfo", typeof (CSPBonusInfo));

        /// <summary>
        /// Used when the runtime wraps an existing Java instance; transfer says whether this
        /// wrapper takes over the given reference.
        /// </summary>
        protected CSPBonusInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPBonusInfo']/constructor[@name='CSPBonusInfo' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe CSPBonusInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java peer already exists, so a second Java object must
            // not be created.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;
            // Passing the runtime type lets a managed subclass get its own Java counterpart
            // instead of a bare CSPBonusInfo.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
            // The handle must be bound before FinishCreateInstance runs the Java no-arg
            // constructor on this instance. TransferLocalRef lets the wrapper take over the local
            // reference.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Holds the delegate for the getAmountPerBonus callback in a static field, so it is built
        /// at most once and stays alive while Java can still call it.
        /// </summary>
        static global::System.Delegate? cb_getAmountPerBonus;
#pragma warning disable 0169
        static global::System.Delegate GetGetAmountPerBonusHandler ()
        {
            if (cb_getAmountPerBonus == null)
                cb_getAmountPerBonus = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAmountPerBonus);
            return cb_getAmountPerBonus;
        }

        /// <summary>
        /// Runs when Java calls getAmountPerBonus. It finds the managed peer and reads the virtual
        /// property, so any override takes effect, then hands the result back as a local JNI
        /// reference.
        /// </summary>
        static IntPtr n_GetAmountPerBonus (IntPtr jnienv, IntPtr native__this)
        {
            global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPBonusInfo? __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPBonusInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AmountPerBonus);
        }
#pragma warning restore 0169

        static global::System.Delegate? cb_setAmountPerBonus_Ljava_lang_Integer_;
#pragma warning disable 0169
        static global::System.Delegate GetSetAmountPerBonus_Ljava_lang_Integer_Handler ()
        {
            if (cb_setAmountPerBonus_Ljava_lang_Integer_ == null)
                cb_setAmountPerBonus_Ljava_lang_Integer_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAmountPerBonus_Ljava_lang_Integer_);
            return cb_setAmountPerBonus_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Wraps the incoming Integer reference without taking ownership, because the Java caller
        /// still owns it, then assigns the value through the virtual property.
        /// </summary>
        static void n_SetAmountPerBonus_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_amountPerBonus)
        {
            global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPBonusInfo? __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPBonusInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.Integer? amountPerBonus = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_amountPerBonus, JniHandleOwnership.DoNotTransfer);
            __this.AmountPerBonus = amountPerBonus;
        }
#pragma warning restore 0169

        /// <summary>
        /// The value is a boxed Integer, so null is a legal value in both directions.
        /// </summary>
        public virtual unsafe global::Java.Lang.Integer? AmountPerBonus {
            // Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPBonusInfo']/method[@name='getAmountPerBonus' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getAmountPerBonus", "()Ljava/lang/Integer;", "GetGetAmountPerBonusHandler")]
            get {
                const string __id = "getAmountPerBonus.()Ljava/lang/Integer;";
                // TransferLocalRef gives the returned local reference to the wrapper, so the
                // reference is not left open.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setAmountPerBonus", "(Ljava/lang/Integer;)V", "GetSetAmountPerBonus_Ljava_lang_Integer_Handler")] set {
                const string __id = "setAmountPerBonus.(Ljava/lang/Integer;)V";
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // A null value reaches Java as a null reference (IntPtr.Zero).
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value reachable until the Java call returns, so the garbage collector
                    // cannot release its handle in the middle of the call.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        static global::System.Delegate? cb_getBonusMonth;
#pragma warning disable 0169
        static global::System.Delegate GetGetBonusMonthHandler ()
        {
            if (cb_getBonusMonth == null)
                cb_getBonusMonth = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBonusMonth);
            return cb_getBonusMonth;
        }

        static IntPtr n_GetBonusMonth (IntPtr jnienv, IntPtr native__this)
        {
            global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPBonusInfo? __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPBonusInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Converts the managed string into a new Java string and returns it to the Java caller
            // as a local reference.
            return global::Android.Runtime.JNIEnv.NewString (__this.BonusMonth);
        }
#pragma warning restore 0169

        static global::System.Delegate? cb_setBonusMonth_Ljava_lang_String_;
#pragma warning disable 0169
        static global::System.Delegate GetSetBonusMonth_Ljava_lang_String_Handler ()
        {
            if (cb_setBonusMonth_Ljava_lang_String_ == null)
                cb_setBonusMonth_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBonusMonth_Ljava_lang_String_);
            return cb_setBonusMonth_Ljava_lang_String_;
        }

        static void n_SetBonusMonth_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bonusMonth)
        {
            global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPBonusInfo? __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPBonusInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the Java string into a managed string without taking over the caller's
            // reference.
            string? bonusMonth = global::Android.Runtime.JNIEnv.GetString (native_bonusMonth, JniHandleOwnership.DoNotTransfer);
            __this.BonusMonth = bonusMonth;
        }
#pragma warning restore 0169

        public virtual unsafe string? BonusMonth {
            // Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPBonusInfo']/method[@name='getBonusMonth' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getBonusMonth", "()Ljava/lang/String;", "GetGetBonusMonthHandler")]
            get {
                const string __id = "getBonusMonth.()Ljava/lang/String;";
                // Copies the returned Java string into a managed string; TransferLocalRef releases
                // the local reference afterwards.
                return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setBonusMonth", "(Ljava/lang/String;)V", "GetSetBonusMonth_Ljava_lang_String_Handler")] set {
                const string __id = "setBonusMonth.(Ljava/lang/String;)V";
                // Creates a Java string local reference that this setter owns, unlike the Integer
                // setter, which borrows an existing object's handle.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Runs in finally so the local reference is freed even if the Java setter
                    // throws.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

    }
}
