/*
 * Defines a public managed interface for a Java upload callback with onError(int, String,
 * String[]), onSuccess() and the inherited asBinder. It also defines an invoker that calls a Java
 * object implementing that interface. Managed calls on the invoker convert arguments into JNI
 * references, make the abstract Java call and release the references. Java calls into managed
 * implementations go through cached delegates to the n_ methods, which convert the arguments back.
 * The string array in onError is copied in both directions, so element changes made by the callee
 * reach the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc.Mfi
{
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/ICardsUploadEventCallback", "", "Com.Torvaria.Mfc.Mfi.ICardsUploadEventCallbackInvoker")]
	public interface ICardsUploadEventCallback : global::Android.OS.IInterface {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='ICardsUploadEventCallback']/method[@name='onError' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String[]']]"
		[global::Android.Runtime.Register ("onError", "(ILjava/lang/String;[Ljava/lang/String;)V", "GetOnError_ILjava_lang_String_arrayLjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICardsUploadEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string? p1, string?[]? p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='ICardsUploadEventCallback']/method[@name='onSuccess' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Torvaria.Mfc.Mfi.ICardsUploadEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess ();
	}

	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/ICardsUploadEventCallback", DoNotGenerateAcw=true)]
	internal partial class ICardsUploadEventCallbackInvoker : global::Java.Lang.Object, ICardsUploadEventCallback {

		static IntPtr java_class_ref {
			get { return _members_com_torvaria_mfc_mfi_ICardsUploadEventCallback.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Microsoft.Android.Sdk.BindingCodeGenerator.ManagedNames", Scope="module")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_torvaria_mfc_mfi_ICardsUploadEventCallback; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_com_torvaria_mfc_mfi_ICardsUploadEventCallback.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_torvaria_mfc_mfi_ICardsUploadEventCallback.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java implementation; transfer decides whether this peer takes over the
		/// passed JNI reference.
		/// </summary>
		public ICardsUploadEventCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate? cb_onError_OnError_ILjava_lang_String_arrayLjava_lang_String__V;
#pragma warning disable 0169
		/// <summary>
		/// Builds the onError delegate once and reuses it afterwards. The delegate type must fit
		/// the parameters of n_OnError: environment and object pointers, an int and two references,
		/// with no result.
		/// </summary>
		static Delegate GetOnError_ILjava_lang_String_arrayLjava_lang_String_Handler ()
		{
			if (cb_onError_OnError_ILjava_lang_String_arrayLjava_lang_String__V == null)
				cb_onError_OnError_ILjava_lang_String_arrayLjava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnError_ILjava_lang_String_arrayLjava_lang_String_);
			return cb_onError_OnError_ILjava_lang_String_arrayLjava_lang_String__V;
		}

		/// <summary>
		/// Java-to-managed path for onError. The message and the String[] are copied into managed
		/// values, the managed method runs, and element changes in the managed array are then
		/// written back into the Java array.
		/// </summary>
		static void n_OnError_ILjava_lang_String_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Torvaria.Mfc.Mfi.ICardsUploadEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.ICardsUploadEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			string?[]? p2 = (string?[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.OnError (p0, p1, p2);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards onError to Java. For example, OnError(3, "x", new[] {"a", "b"}) fills slot 0
		/// with the int 3, slot 1 with a local reference to "x" and slot 2 with a new two-element
		/// Java String[].
		/// </summary>
		public unsafe void OnError (int p0, string? p1, string?[]? p2)
		{
			const string __id = "onError.(ILjava/lang/String;[Ljava/lang/String;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members_com_torvaria_mfc_mfi_ICardsUploadEventCallback.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// The message reference is always released. Array copy-back and release happen
				// only for a non-null array, and the copy-back puts any strings Java replaced into
				// p2.
				JNIEnv.DeleteLocalRef (native_p1);
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				// Keeps p2 reachable until the Java call and the copy-back are done.
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached onSuccess delegate, filled on the first call to GetOnSuccessHandler.
		/// </summary>
		static Delegate? cb_onSuccess_OnSuccess_V;
#pragma warning disable 0169
		static Delegate GetOnSuccessHandler ()
		{
			if (cb_onSuccess_OnSuccess_V == null)
				cb_onSuccess_OnSuccess_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSuccess);
			return cb_onSuccess_OnSuccess_V;
		}

		/// <summary>
		/// Java-to-managed path for onSuccess; there are no arguments to convert.
		/// </summary>
		static void n_OnSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.Mfi.ICardsUploadEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.ICardsUploadEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSuccess ();
		}
#pragma warning restore 0169

		public unsafe void OnSuccess ()
		{
			const string __id = "onSuccess.()V";
			// A method without parameters passes null instead of an argument array.
			_members_com_torvaria_mfc_mfi_ICardsUploadEventCallback.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}


		static Delegate? cb_asBinder_AsBinder_Landroid_os_IBinder_;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder_AsBinder_Landroid_os_IBinder_ == null)
				cb_asBinder_AsBinder_Landroid_os_IBinder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder_AsBinder_Landroid_os_IBinder_;
		}

		/// <summary>
		/// Lets Java call asBinder on a managed implementation; the binder goes back as a new local
		/// JNI handle.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.Mfi.ICardsUploadEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.ICardsUploadEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// asBinder comes from android.os.IInterface, so the IInterface member table resolves it;
		/// TransferLocalRef releases the returned reference.
		/// </summary>
		public unsafe global::Android.OS.IBinder? AsBinder ()
		{
			const string __id = "asBinder.()Landroid/os/IBinder;";
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members_android_os_IInterface.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Member table for android.os.IInterface, used only by AsBinder.
		/// </summary>
		private static readonly JniPeerMembers _members_android_os_IInterface = new XAPeerMembers ("android/os/IInterface", typeof (ICardsUploadEventCallbackInvoker));
		private static readonly JniPeerMembers _members_Android_Runtime_IJavaObject = new XAPeerMembers ("Android/Runtime/IJavaObject", typeof (ICardsUploadEventCallbackInvoker));
		/// <summary>
		/// Member table for this interface, used for the class lookup and by onError and onSuccess.
		/// </summary>
		private static readonly JniPeerMembers _members_com_torvaria_mfc_mfi_ICardsUploadEventCallback = new XAPeerMembers ("com/torvaria/mfc/mfi/ICardsUploadEventCallback", typeof (ICardsUploadEventCallbackInvoker));
		private static readonly JniPeerMembers _members_Java_Interop_IJavaPeerable = new XAPeerMembers ("Java/Interop/IJavaPeerable", typeof (ICardsUploadEventCallbackInvoker));
		private static readonly JniPeerMembers _members_System_IDisposable = new XAPeerMembers ("System/IDisposable", typeof (ICardsUploadEventCallbackInvoker));
	}
}
