/*
 * Defines the managed form of a Java callback interface with onError(int, String) and
 * onSuccess(String, String), plus the asBinder it inherits from android.os.IInterface. It also
 * defines an invoker that forwards managed calls to a Java object implementing that interface.
 * Managed calls go through the invoker methods, which turn strings into JNI local references, call
 * the abstract Java method and free the references. Calls from Java into a managed implementation
 * go the other way: each Get...Handler returns a cached delegate for an n_ method, which finds the
 * managed peer, converts the JNI arguments and calls the interface method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc.Mfi
{
	/// <summary>
	/// The third Register argument names the invoker class the runtime uses when a Java object
	/// implementing this interface has to be seen as ICachedCardEnableEventCallback.
	/// </summary>
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/ICachedCardEnableEventCallback", "", "Com.Torvaria.Mfc.Mfi.ICachedCardEnableEventCallbackInvoker")]
	interface ICachedCardEnableEventCallback : global::Android.OS.IInterface {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='ICachedCardEnableEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICachedCardEnableEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='ICachedCardEnableEventCallback']/method[@name='onSuccess' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnSuccess_Ljava_lang_String_Ljava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICachedCardEnableEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess (string? p0, string? p1);
	}

	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/ICachedCardEnableEventCallback", DoNotGenerateAcw=true)]
	internal partial class ICachedCardEnableEventCallbackInvoker : global::Java.Lang.Object, ICachedCardEnableEventCallback {

		/// <summary>
		/// Java class handle of the wrapped interface, taken from the same member table the invoker
		/// methods use.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members_com_torvaria_mfc_mfi_ICachedCardEnableEventCallback.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Microsoft.Android.Sdk.BindingCodeGenerator.ManagedNames", Scope="module")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_torvaria_mfc_mfi_ICachedCardEnableEventCallback; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_com_torvaria_mfc_mfi_ICachedCardEnableEventCallback.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_torvaria_mfc_mfi_ICachedCardEnableEventCallback.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that implements the interface; transfer decides whether this peer
		/// owns the passed reference.
		/// </summary>
		public ICachedCardEnableEventCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Cached onError delegate, built on the first call to
		/// GetOnError_ILjava_lang_String_Handler.
		/// </summary>
		static Delegate? cb_onError_OnError_ILjava_lang_String__V;
#pragma warning disable 0169
		static Delegate GetOnError_ILjava_lang_String_Handler ()
		{
			if (cb_onError_OnError_ILjava_lang_String__V == null)
				cb_onError_OnError_ILjava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnError_ILjava_lang_String_);
			return cb_onError_OnError_ILjava_lang_String__V;
		}

		/// <summary>
		/// Called by Java when onError runs on an object backed by managed code. The managed peer
		/// is looked up without taking the reference, and the Java string is copied with
		/// DoNotTransfer because JNI, not this method, owns the argument references.
		/// </summary>
		static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Torvaria.Mfc.Mfi.ICachedCardEnableEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.ICachedCardEnableEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to the Java object's onError. The string becomes a local reference, both values
		/// go into a two-slot stack array in signature order (the int, then the String), and the
		/// reference is deleted in finally even if the Java call throws.
		/// </summary>
		public unsafe void OnError (int p0, string? p1)
		{
			const string __id = "onError.(ILjava/lang/String;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members_com_torvaria_mfc_mfi_ICachedCardEnableEventCallback.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate? cb_onSuccess_OnSuccess_Ljava_lang_String_Ljava_lang_String__V;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onSuccess_OnSuccess_Ljava_lang_String_Ljava_lang_String__V == null)
				cb_onSuccess_OnSuccess_Ljava_lang_String_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnSuccess_Ljava_lang_String_Ljava_lang_String_);
			return cb_onSuccess_OnSuccess_Ljava_lang_String_Ljava_lang_String__V;
		}

		/// <summary>
		/// Java-to-managed path for onSuccess; both Java strings are copied into managed strings
		/// before the managed method runs.
		/// </summary>
		static void n_OnSuccess_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Torvaria.Mfc.Mfi.ICachedCardEnableEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.ICachedCardEnableEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSuccess (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each string gets its own local reference, and both are deleted in finally, so an
		/// exception from Java leaks neither.
		/// </summary>
		public unsafe void OnSuccess (string? p0, string? p1)
		{
			const string __id = "onSuccess.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members_com_torvaria_mfc_mfi_ICachedCardEnableEventCallback.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}


		/// <summary>
		/// Cached asBinder delegate, created on the first call to GetAsBinderHandler.
		/// </summary>
		static Delegate? cb_asBinder_AsBinder_Landroid_os_IBinder_;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder_AsBinder_Landroid_os_IBinder_ == null)
				cb_asBinder_AsBinder_Landroid_os_IBinder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder_AsBinder_Landroid_os_IBinder_;
		}

		/// <summary>
		/// Lets Java call asBinder on a managed implementation and returns the IBinder as a new
		/// local JNI handle.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.Mfi.ICachedCardEnableEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.ICachedCardEnableEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// asBinder is declared on android.os.IInterface, so it is resolved through that
		/// interface's member table rather than the callback's. TransferLocalRef frees the returned
		/// reference, and a null binder yields null.
		/// </summary>
		public unsafe global::Android.OS.IBinder? AsBinder ()
		{
			const string __id = "asBinder.()Landroid/os/IBinder;";
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members_android_os_IInterface.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Member table for android.os.IInterface, used only by AsBinder.
		/// </summary>
		private static readonly JniPeerMembers _members_android_os_IInterface = new XAPeerMembers ("android/os/IInterface", typeof (ICachedCardEnableEventCallbackInvoker));
		private static readonly JniPeerMembers _members_Android_Runtime_IJavaObject = new XAPeerMembers ("Android/Runtime/IJavaObject", typeof (ICachedCardEnableEventCallbackInvoker));
		/// <summary>
		/// Member table for the callback interface itself, used for the class lookup and by onError
		/// and onSuccess.
		/// </summary>
		private static readonly JniPeerMembers _members_com_torvaria_mfc_mfi_ICachedCardEnableEventCallback = new XAPeerMembers ("com/torvaria/mfc/mfi/ICachedCardEnableEventCallback", typeof (ICachedCardEnableEventCallbackInvoker));
		private static readonly JniPeerMembers _members_Java_Interop_IJavaPeerable = new XAPeerMembers ("Java/Interop/IJavaPeerable", typeof (ICachedCardEnableEventCallbackInvoker));
		private static readonly JniPeerMembers _members_System_IDisposable = new XAPeerMembers ("System/IDisposable", typeof (ICachedCardEnableEventCallbackInvoker));
	}
}
