/*
 * Connects the Java interface com/torvaria/mfc/mfi/MemoryClearEventCallback to managed code. It
 * has an OnSuccess with no arguments and an OnError(int, string) that is resolved through the
 * separate com/torvaria/mfc/mfi/BaseMfiEventCallback type. Managed calls go out through one of two
 * static JniPeerMembers fields by JNI signature. Calls from Java arrive at the n_ methods, whose
 * delegates the Get...Handler methods build once and cache.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591
#nullable restore

namespace Com.Torvaria.Mfc.Mfi {
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/MemoryClearEventCallback", DoNotGenerateAcw=true)]
	internal class IMemoryClearEventCallbackInvoker : global::Java.Lang.Object, global::Com.Torvaria.Mfc.Mfi.IMemoryClearEventCallback {

		static nint java_class_ref {
			get {
				return _members_com_torvaria_mfc_mfi_MemoryClearEventCallback.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members_com_torvaria_mfc_mfi_MemoryClearEventCallback; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members_com_torvaria_mfc_mfi_MemoryClearEventCallback.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members_com_torvaria_mfc_mfi_MemoryClearEventCallback.ManagedPeerType; }
		}

		public IMemoryClearEventCallbackInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Null until GetOnSuccessHandler first runs; after that it holds the delegate returned to
		/// every later caller.
		/// </summary>
		static global::System.Delegate? cb_onSuccess_OnSuccess_V;
		static global::System.Delegate GetOnSuccessHandler ()
		{
			if (cb_onSuccess_OnSuccess_V is null)
				cb_onSuccess_OnSuccess_V = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_OnSuccess));
			return cb_onSuccess_OnSuccess_V;
		}

		static void n_OnSuccess (nint jnienv, nint native__this)
		{
			global::Com.Torvaria.Mfc.Mfi.IMemoryClearEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IMemoryClearEventCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnSuccess ();
		}

		public unsafe void OnSuccess ()
		{
			// In "onSuccess.()V" the empty parentheses mean no arguments, so null is passed
			// instead of an argument array.
			const string __id = "onSuccess.()V";
			_members_com_torvaria_mfc_mfi_MemoryClearEventCallback.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		static global::System.Delegate? cb_onError_OnError_ILjava_lang_String__V;
		static global::System.Delegate GetOnError_ILjava_lang_String_Handler ()
		{
			if (cb_onError_OnError_ILjava_lang_String__V is null)
				cb_onError_OnError_ILjava_lang_String__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIL_V (n_OnError_ILjava_lang_String_));
			return cb_onError_OnError_ILjava_lang_String__V;
		}

		/// <summary>
		/// The receiver is called through its IBaseMfiEventCallback view, matching the outgoing
		/// OnError, which is also resolved on BaseMfiEventCallback.
		/// </summary>
		static void n_OnError_ILjava_lang_String_ (nint jnienv, nint native__this, int p0, nint native_p1)
		{
			global::Com.Torvaria.Mfc.Mfi.IMemoryClearEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IMemoryClearEventCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			((global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback) __this).OnError (p0, p1);
		}

		public unsafe void OnError (int p0, string? p1)
		{
			// The Java copy of p1 is a local reference, which the finally block deletes whether or
			// not the call throws.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// onError is looked up on BaseMfiEventCallback, not on MemoryClearEventCallback,
				// so this call uses a different JniPeerMembers field from the one OnSuccess uses.
				_members_com_torvaria_mfc_mfi_BaseMfiEventCallback.InstanceMethods.InvokeAbstractVoidMethod ("onError.(ILjava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// One field serves the base callback type, where onError is resolved. The other serves
		/// this interface, which also supplies JniPeerMembers, ThresholdClass and ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members_com_torvaria_mfc_mfi_BaseMfiEventCallback = new XAPeerMembers ("com/torvaria/mfc/mfi/BaseMfiEventCallback", typeof (IMemoryClearEventCallbackInvoker));
		static readonly JniPeerMembers _members_com_torvaria_mfc_mfi_MemoryClearEventCallback = new XAPeerMembers ("com/torvaria/mfc/mfi/MemoryClearEventCallback", typeof (IMemoryClearEventCallbackInvoker));
	}
}
