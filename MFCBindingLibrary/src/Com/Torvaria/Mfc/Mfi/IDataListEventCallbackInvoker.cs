/*
 * Lets managed code call a Java object that implements
 * com/torvaria/mfc/mfi/IDataListEventCallback, and lets Java call into managed implementations of
 * it. Outgoing calls put their arguments into a stack-allocated JniArgumentValue array. They then
 * invoke the Java method by name and JNI signature through a static JniPeerMembers field. Incoming
 * calls enter at the static n_ methods, which map the Java receiver to its managed object, convert
 * the arguments and forward them. The Get...Handler methods create and cache the delegates for
 * those entry points.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591
#nullable restore

namespace Com.Torvaria.Mfc.Mfi {
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/IDataListEventCallback", DoNotGenerateAcw=true)]
	internal class IDataListEventCallbackInvoker : global::Java.Lang.Object, global::Com.Torvaria.Mfc.Mfi.IDataListEventCallback {

		static nint java_class_ref {
			get {
				return _members_com_torvaria_mfc_mfi_IDataListEventCallback.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members_com_torvaria_mfc_mfi_IDataListEventCallback; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java.Lang.Object base the interface's Java
		/// class handle and managed peer type. Both are read from the same peer-members field as
		/// java_class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members_com_torvaria_mfc_mfi_IDataListEventCallback.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members_com_torvaria_mfc_mfi_IDataListEventCallback.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		public IDataListEventCallbackInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Stays null until the handler getter first runs; from then on the getter returns this
		/// same delegate.
		/// </summary>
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
			// Both references belong to the JNI caller, so DoNotTransfer keeps the wrapper and the
			// string conversion from releasing them.
			global::Com.Torvaria.Mfc.Mfi.IDataListEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IDataListEventCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		public unsafe void OnError (int p0, string p1)
		{
			// NewString makes a JNI local reference to a Java copy of p1. The finally block
			// deletes it even when the Java method throws, so repeated calls do not fill the local
			// reference table.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members_com_torvaria_mfc_mfi_IDataListEventCallback.InstanceMethods.InvokeAbstractVoidMethod ("onError.(ILjava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static global::System.Delegate? cb_onFinished_OnFinished_I_V;
#pragma warning disable 0169
		static global::System.Delegate GetOnFinished_IHandler ()
		{
			if (cb_onFinished_OnFinished_I_V is null)
				cb_onFinished_OnFinished_I_V = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_OnFinished_I));
			return cb_onFinished_OnFinished_I_V;
		}

		static void n_OnFinished_I (nint jnienv, nint native__this, int p0)
		{
			global::Com.Torvaria.Mfc.Mfi.IDataListEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IDataListEventCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnFinished (p0);
		}
#pragma warning restore 0169

		public unsafe void OnFinished (int p0)
		{
			// Only an int is passed, so no local reference has to be deleted afterwards.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members_com_torvaria_mfc_mfi_IDataListEventCallback.InstanceMethods.InvokeAbstractVoidMethod ("onFinished.(I)V", this, __args);
		}

		static global::System.Delegate? cb_onPart_OnPart_Ljava_util_List_Z_V;
#pragma warning disable 0169
		static global::System.Delegate GetOnPart_Ljava_util_List_ZHandler ()
		{
			if (cb_onPart_OnPart_Ljava_util_List_Z_V is null)
				cb_onPart_OnPart_Ljava_util_List_Z_V = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLZ_V (n_OnPart_Ljava_util_List_Z));
			return cb_onPart_OnPart_Ljava_util_List_Z_V;
		}

		static void n_OnPart_Ljava_util_List_Z (nint jnienv, nint native__this, nint native_p0, bool p1)
		{
			global::Com.Torvaria.Mfc.Mfi.IDataListEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IDataListEventCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The Java list is wrapped as an IList<string> view without taking over the caller's
			// reference.
			global::System.Collections.Generic.IList<string>? p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnPart (p0, p1);
		}
#pragma warning restore 0169

		public unsafe void OnPart (global::System.Collections.Generic.IList<string>? p0, bool p1)
		{
			// The list becomes a Java local reference for the call. Afterwards that reference is
			// deleted, and GC.KeepAlive keeps p0 reachable until the Java call has returned.
			IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members_com_torvaria_mfc_mfi_IDataListEventCallback.InstanceMethods.InvokeAbstractVoidMethod ("onPart.(Ljava/util/List;Z)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Each field pairs a JNI type name with this invoker for member lookups. asBinder is
		/// resolved through the android/os/IInterface field, since that interface declares it.
		/// </summary>
		static readonly JniPeerMembers _members_android_os_IInterface = new XAPeerMembers ("android/os/IInterface", typeof (IDataListEventCallbackInvoker));
		static readonly JniPeerMembers _members_com_torvaria_mfc_mfi_IDataListEventCallback = new XAPeerMembers ("com/torvaria/mfc/mfi/IDataListEventCallback", typeof (IDataListEventCallbackInvoker));

		static readonly JniPeerMembers _members_Java_Interop_IJavaPeerable = new XAPeerMembers ("Java/Interop/IJavaPeerable", typeof (IDataListEventCallbackInvoker));

		static readonly JniPeerMembers _members_System_IDisposable = new XAPeerMembers ("System/IDisposable", typeof (IDataListEventCallbackInvoker));

		static readonly JniPeerMembers _members_Android_Runtime_IJavaObject = new XAPeerMembers ("Android/Runtime/IJavaObject", typeof (IDataListEventCallbackInvoker));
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
			global::Com.Torvaria.Mfc.Mfi.IDataListEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IDataListEventCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The managed IBinder result goes back to Java as a new JNI local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		public unsafe global::Android.OS.IBinder? AsBinder ()
		{
			const string __id = "asBinder.()Landroid/os/IBinder;";
			var __rm = _members_android_os_IInterface.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// TransferLocalRef hands the returned local reference to the IBinder wrapper, which
			// then owns it, so it is not deleted here.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
	}
}
