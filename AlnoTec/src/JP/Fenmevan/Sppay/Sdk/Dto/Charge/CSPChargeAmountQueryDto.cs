/*
 * Wraps the Java class CSPChargeAmountQueryDto for JNI use and exposes it through the ICSPDto
 * binding interface. It declares no properties of its own. A managed instance only holds a handle
 * to a Java object, which the no-arg constructor creates. Every JNI lookup goes through the
 * _members table for that Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;
using JP.Fenmevan.Sppay.Sdk.Dto;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Charge
{
    // Metadata.xml XPath class reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeAmountQueryDto']"
    [global::Android.Runtime.Register("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeAmountQueryDto", DoNotGenerateAcw = true)]
    public class CSPChargeAmountQueryDto : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto
    {
        /// <summary>
        /// Hides the inherited class_ref so that it returns this class's own JNI handle rather than
        /// a parent's.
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
        /// Peer-member table keyed by the Java class name; the constructor and the threshold
        /// properties all resolve through it.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeAmountQueryDto", typeof (CSPChargeAmountQueryDto));

        /// <summary>
        /// Used when the runtime wraps a Java instance that already exists, instead of creating a
        /// new one.
        /// </summary>
        protected CSPChargeAmountQueryDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeAmountQueryDto']/constructor[@name='CSPChargeAmountQueryDto' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe CSPChargeAmountQueryDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java peer is already attached, so one managed object never
            // gets two Java objects.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
            // The handle is set first because FinishCreateInstance runs the Java constructor
            // against this instance's handle.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

    }
}
