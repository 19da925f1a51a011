/*
 * Wraps a Java object that implements the server-operation callback so managed code can call its
 * methods through JNI, and routes calls made from Java back into the managed implementation.
 * Outgoing calls put their arguments in a stack array, look the method up by its
 * name-and-descriptor id through a static peer-members instance, and invoke it on the wrapped
 * handle. Incoming calls reach the static n_ methods through delegates that the Get...Handler
 * methods build once and cache in static fields. asBinder is resolved through the
 * android.os.IInterface peer-members rather than the callback's own.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='IServerOperationEventCallback']"
	[Register ("com/torvaria/mfc/mfi/IServerOperationEventCallback", DoNotGenerateAcw=true)]
	internal partial class IServerOperationEventCallbackInvoker : global::Java.Lang.Object, global::Com.Torvaria.Mfc.Mfi.IServerOperationEventCallback {

		/// <summary>
		/// Handle of the Java interface class, read from the same peer-members instance that the
		/// outgoing callback calls use.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members_com_torvaria_mfc_mfi_IServerOperationEventCallback.JniPeerType.PeerReference.Handle; }
		}
		/// <summary>
		/// AsBinder resolves its method id through this instance, not through the callback's own
		/// peer-members.
		/// </summary>
		static readonly JniPeerMembers _members_android_os_IInterface = new XAPeerMembers ("android/os/IInterface", typeof (IServerOperationEventCallbackInvoker));
		static readonly JniPeerMembers _members_Android_Runtime_IJavaObject = new XAPeerMembers ("Android/Runtime/IJavaObject", typeof (IServerOperationEventCallbackInvoker));
		static readonly JniPeerMembers _members_com_torvaria_mfc_mfi_IServerOperationEventCallback = new XAPeerMembers ("com/torvaria/mfc/mfi/IServerOperationEventCallback", typeof (IServerOperationEventCallbackInvoker));
		static readonly JniPeerMembers _members_Java_Interop_IJavaPeerable = new XAPeerMembers ("Java/Interop/IJavaPeerable", typeof (IServerOperationEventCallbackInvoker));
		static readonly JniPeerMembers _members_System_IDisposable = new XAPeerMembers ("System/IDisposable", typeof (IServerOperationEventCallbackInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_torvaria_mfc_mfi_IServerOperationEventCallback; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members_com_torvaria_mfc_mfi_IServerOperationEventCallback.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_torvaria_mfc_mfi_IServerOperationEventCallback.ManagedPeerType; }
		}

		/// <summary>
		/// The ownership mode tells the base how to treat the incoming reference, for example
		/// whether a local reference is released once it has been wrapped.
		/// </summary>
		public IServerOperationEventCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static Delegate cb_onError_OnError_ILjava_lang_String__V;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate around n_OnError on the first call and returns the cached instance
		/// on every later call.
		/// </summary>
		static Delegate GetOnError_ILjava_lang_String_Handler ()
		{
			if (cb_onError_OnError_ILjava_lang_String__V == null)
				cb_onError_OnError_ILjava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnError_ILjava_lang_String_);
			return cb_onError_OnError_ILjava_lang_String__V;
		}

		/// <summary>
		/// Entry point for Java calling onError on a managed implementation: the receiver handle is
		/// mapped to its managed peer and the Java string is converted, with DoNotTransfer leaving
		/// the caller's references untouched.
		/// </summary>
		static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Torvaria.Mfc.Mfi.IServerOperationEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IServerOperationEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		public unsafe void OnError (int p0, string? p1)
		{
			const string __id = "onError.(ILjava/lang/String;)V";
			// The Java string is a local reference; the finally block deletes it even when the
			// Java method throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Arguments sit on the stack in descriptor order, the int code first and the
				// string handle second, matching (ILjava/lang/String;).
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members_com_torvaria_mfc_mfi_IServerOperationEventCallback.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_onSuccess_OnSuccess_V;
#pragma warning disable 0169
		static Delegate GetOnSuccessHandler ()
		{
			if (cb_onSuccess_OnSuccess_V == null)
				cb_onSuccess_OnSuccess_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSuccess);
			return cb_onSuccess_OnSuccess_V;
		}

		static void n_OnSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.Mfi.IServerOperationEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IServerOperationEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSuccess ();
		}
#pragma warning restore 0169

		public unsafe void OnSuccess ()
		{
			const string __id = "onSuccess.()V";
			// The ()V descriptor takes no arguments, so a null argument pointer is passed.
			_members_com_torvaria_mfc_mfi_IServerOperationEventCallback.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		static Delegate cb_asBinder_AsBinder_Landroid_os_IBinder_;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder_AsBinder_Landroid_os_IBinder_ == null)
				cb_asBinder_AsBinder_Landroid_os_IBinder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder_AsBinder_Landroid_os_IBinder_;
		}

		/// <summary>
		/// Hands Java a new local reference to the implementation's binder, which Java then owns.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.Mfi.IServerOperationEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IServerOperationEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		public unsafe global::Android.OS.IBinder? AsBinder ()
		{
			const string __id = "asBinder.()Landroid/os/IBinder;";
			// TransferLocalRef lets the returned wrapper take over the local reference produced by
			// the call, so no separate delete is needed here.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members_android_os_IInterface.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
