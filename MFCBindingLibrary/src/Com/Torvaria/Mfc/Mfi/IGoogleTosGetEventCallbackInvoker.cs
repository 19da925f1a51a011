/*
 * Bridges the Java interface com/torvaria/mfc/mfi/IGoogleTosGetEventCallback in both directions.
 * OnError, OnSuccess and AsBinder call the wrapped Java object through static JniPeerMembers
 * fields. The n_ methods receive calls from Java, look up the managed implementation for the
 * receiver and forward the converted arguments. Each Get...Handler method builds its JNI-callable
 * delegate on first use and returns the cached one after that.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591
#nullable restore

namespace Com.Torvaria.Mfc.Mfi {
	/// <summary>
	/// Register maps this invoker to the Java interface name, and the peer-members field used for
	/// its calls is given that same name.
	/// </summary>
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/IGoogleTosGetEventCallback", DoNotGenerateAcw=true)]
	internal class IGoogleTosGetEventCallbackInvoker : global::Java.Lang.Object, global::Com.Torvaria.Mfc.Mfi.IGoogleTosGetEventCallback {

		/// <summary>
		/// Class handle of the Java interface, as recorded in its peer-members field.
		/// </summary>
		static nint java_class_ref {
			get {
				return _members_com_torvaria_mfc_mfi_IGoogleTosGetEventCallback.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members_com_torvaria_mfc_mfi_IGoogleTosGetEventCallback; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members_com_torvaria_mfc_mfi_IGoogleTosGetEventCallback.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members_com_torvaria_mfc_mfi_IGoogleTosGetEventCallback.ManagedPeerType; }
		}

		/// <summary>
		/// transfer sets ownership: DoNotTransfer leaves the handle with the caller, while
		/// TransferLocalRef lets this wrapper take over a local reference.
		/// </summary>
		public IGoogleTosGetEventCallbackInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static global::System.Delegate? cb_onError_OnError_ILjava_lang_String__V;
#pragma warning disable 0169
		static global::System.Delegate GetOnError_ILjava_lang_String_Handler ()
		{
			if (cb_onError_OnError_ILjava_lang_String__V is null)
				cb_onError_OnError_ILjava_lang_String__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIL_V (n_OnError_ILjava_lang_String_));
			return cb_onError_OnError_ILjava_lang_String__V;
		}

		static void n_OnError_ILjava_lang_String_ (nint jnienv, nint native__this, int p0, nint native_p1)
		{
			global::Com.Torvaria.Mfc.Mfi.IGoogleTosGetEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IGoogleTosGetEventCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string into a managed string and leaves the caller's
			// reference in place.
			string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		public unsafe void OnError (int p0, string p1)
		{
			// The Java copy of p1 lives in a local reference, which the finally block deletes
			// whether the call returns or throws.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members_com_torvaria_mfc_mfi_IGoogleTosGetEventCallback.InstanceMethods.InvokeAbstractVoidMethod ("onError.(ILjava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static global::System.Delegate? cb_onSuccess_OnSuccess_Landroid_content_Intent__V;
#pragma warning disable 0169
		static global::System.Delegate GetOnSuccess_Landroid_content_Intent_Handler ()
		{
			if (cb_onSuccess_OnSuccess_Landroid_content_Intent__V is null)
				cb_onSuccess_OnSuccess_Landroid_content_Intent__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnSuccess_Landroid_content_Intent_));
			return cb_onSuccess_OnSuccess_Landroid_content_Intent__V;
		}

		static void n_OnSuccess_Landroid_content_Intent_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Torvaria.Mfc.Mfi.IGoogleTosGetEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IGoogleTosGetEventCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// GetObject wraps the Intent reference, or finds its existing managed wrapper, with
			// DoNotTransfer, so the JNI caller keeps ownership.
			global::Android.Content.Intent? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (p0);
		}
#pragma warning restore 0169

		public unsafe void OnSuccess (global::Android.Content.Intent? p0)
		{
			// No new JNI reference is made here because the Intent's own handle is passed. The
			// finally block only keeps p0 alive with GC.KeepAlive until the Java call returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Intent is sent as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_com_torvaria_mfc_mfi_IGoogleTosGetEventCallback.InstanceMethods.InvokeAbstractVoidMethod ("onSuccess.(Landroid/content/Intent;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// asBinder is invoked through the android/os/IInterface peer members, while the callback
		/// methods use the interface's own field.
		/// </summary>
		static readonly JniPeerMembers _members_android_os_IInterface = new XAPeerMembers ("android/os/IInterface", typeof (IGoogleTosGetEventCallbackInvoker));
		static readonly JniPeerMembers _members_com_torvaria_mfc_mfi_IGoogleTosGetEventCallback = new XAPeerMembers ("com/torvaria/mfc/mfi/IGoogleTosGetEventCallback", typeof (IGoogleTosGetEventCallbackInvoker));

		static readonly JniPeerMembers _members_Java_Interop_IJavaPeerable = new XAPeerMembers ("Java/Interop/IJavaPeerable", typeof (IGoogleTosGetEventCallbackInvoker));

		static readonly JniPeerMembers _members_System_IDisposable = new XAPeerMembers ("System/IDisposable", typeof (IGoogleTosGetEventCallbackInvoker));

		static readonly JniPeerMembers _members_Android_Runtime_IJavaObject = new XAPeerMembers ("Android/Runtime/IJavaObject", typeof (IGoogleTosGetEventCallbackInvoker));
		static global::System.Delegate? cb_asBinder_AsBinder_Landroid_os_IBinder_;
#pragma warning disable 0169
		static global::System.Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder_AsBinder_Landroid_os_IBinder_ is null)
				cb_asBinder_AsBinder_Landroid_os_IBinder_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_AsBinder));
			return cb_asBinder_AsBinder_Landroid_os_IBinder_;
		}

		static nint n_AsBinder (nint jnienv, nint native__this)
		{
			global::Com.Torvaria.Mfc.Mfi.IGoogleTosGetEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IGoogleTosGetEventCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed binder to Java as a new local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		public unsafe global::Android.OS.IBinder? AsBinder ()
		{
			const string __id = "asBinder.()Landroid/os/IBinder;";
			// asBinder takes no arguments, as its "()" shows, so null is passed for the argument
			// pointer. The object result comes back as a local reference, which the next line
			// hands to the IBinder wrapper.
			var __rm = _members_android_os_IInterface.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
	}
}
