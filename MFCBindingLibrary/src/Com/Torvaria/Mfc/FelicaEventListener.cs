/*
 * Lets managed code call a Java object that implements the listener interface, and lets Java calls
 * on that interface reach a managed implementation. The constructor checks the handle's class,
 * then keeps a global reference to the object's own runtime class. ErrorOccurred and Finished use
 * that reference to look up their JNI method IDs once and cache them per instance, and Dispose
 * frees it. In the other direction, each static n_ method turns raw JNI arguments into managed
 * values and calls the interface member; its getter builds the delegate once and then reuses it.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FelicaEventListener']"
	[Register ("com/torvaria/mfc/FelicaEventListener", DoNotGenerateAcw=true)]
	internal class _FelicaEventListenerInvoker : global::Java.Lang.Object, global::Com.Torvaria.Mfc._FelicaEventListener {

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/torvaria/mfc/FelicaEventListener", typeof (_FelicaEventListenerInvoker));

		/// <summary>
		/// Class of the interface itself, taken from _members. Validate uses it for the instance
		/// check, whereas class_ref holds the object's concrete class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this wrapper: created in the constructor, then released and
		/// set to zero in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static global::Com.Torvaria.Mfc._FelicaEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._FelicaEventListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor call. A handle whose object does not implement the
		/// interface is rejected with InvalidCastException, naming its actual class, before any
		/// wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.torvaria.mfc.FelicaEventListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset make a second Dispose skip the delete instead of
			// releasing the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public _FelicaEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference valid only for the current native frame. It
			// is promoted to a global one for later method lookups, and the local is deleted at
			// once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_errorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_;
#pragma warning disable 0169
		static Delegate GetErrorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_Handler ()
		{
			if (cb_errorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_ == null)
				cb_errorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_ErrorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_);
			return cb_errorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_;
		}

		static void n_ErrorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Every lookup here uses DoNotTransfer because the Java caller still owns these
			// references, so the wrappers must not release them.
			global::Com.Torvaria.Mfc._FelicaEventListener __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._FelicaEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Torvaria.Mfc.AppInfo p2 = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.AppInfo> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ErrorOccurred (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_errorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_;
		public unsafe void ErrorOccurred (int p0, string p1, global::Com.Torvaria.Mfc.AppInfo p2)
		{
			// Looked up on first use only. The signature string must match the Java method
			// exactly: int, String and AppInfo parameters, void return.
			if (id_errorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_ == IntPtr.Zero)
				id_errorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_ = JNIEnv.GetMethodID (class_ref, "errorOccurred", "(ILjava/lang/String;Lcom/torvaria/mfc/AppInfo;)V");
			// NewString makes a local reference, which is released right after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// A null AppInfo reaches Java as a null reference.
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_errorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_finished;
#pragma warning disable 0169
		static Delegate GetFinishedHandler ()
		{
			if (cb_finished == null)
				cb_finished = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Finished);
			return cb_finished;
		}

		static void n_Finished (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc._FelicaEventListener __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._FelicaEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Finished ();
		}
#pragma warning restore 0169

		IntPtr id_finished;
		public void Finished ()
		{
			// Same one-time lookup as in ErrorOccurred, here for a method with no parameters and a
			// void return.
			if (id_finished == IntPtr.Zero)
				id_finished = JNIEnv.GetMethodID (class_ref, "finished", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_finished);
		}

	}
}
