/*
 * Defines the managed form of a Java callback interface whose onSuccess receives a CachedCard
 * array and which inherits onError(int, String) from IBaseMfiEventCallback. It also defines an
 * invoker that calls a Java object implementing that interface. The array method copies data both
 * ways: elements go into a new Java or managed array before the call and are copied back
 * afterwards, so element changes the callee made are visible to the caller. onError is resolved
 * against the base callback's Java class, while onSuccess uses this interface's own class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc.Mfi
{
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/CachedCardListEventCallback", "", "Com.Torvaria.Mfc.Mfi.ICachedCardListEventCallbackInvoker")]
	interface ICachedCardListEventCallback : IBaseMfiEventCallback {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CachedCardListEventCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.CachedCard[]']]"
		[global::Android.Runtime.Register ("onSuccess", "([Lcom/torvaria/mfc/mfi/CachedCard;)V", "GetOnSuccess_arrayLcom_torvaria_mfc_mfi_CachedCard_Handler:Com.Torvaria.Mfc.Mfi.ICachedCardListEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess (global::Com.Torvaria.Mfc.Mfi.CachedCard[]? p0);
	}

	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/CachedCardListEventCallback", DoNotGenerateAcw=true)]
	internal partial class ICachedCardListEventCallbackInvoker : global::Java.Lang.Object, ICachedCardListEventCallback {

		static IntPtr java_class_ref {
			get { return _members_com_torvaria_mfc_mfi_CachedCardListEventCallback.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Microsoft.Android.Sdk.BindingCodeGenerator.ManagedNames", Scope="module")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_torvaria_mfc_mfi_CachedCardListEventCallback; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_com_torvaria_mfc_mfi_CachedCardListEventCallback.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_torvaria_mfc_mfi_CachedCardListEventCallback.ManagedPeerType; }
		}

		public ICachedCardListEventCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate? cb_onSuccess_OnSuccess_arrayLcom_torvaria_mfc_mfi_CachedCard__V;
#pragma warning disable 0169
		static Delegate GetOnSuccess_arrayLcom_torvaria_mfc_mfi_CachedCard_Handler ()
		{
			if (cb_onSuccess_OnSuccess_arrayLcom_torvaria_mfc_mfi_CachedCard__V == null)
				cb_onSuccess_OnSuccess_arrayLcom_torvaria_mfc_mfi_CachedCard__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_arrayLcom_torvaria_mfc_mfi_CachedCard_);
			return cb_onSuccess_OnSuccess_arrayLcom_torvaria_mfc_mfi_CachedCard__V;
		}

		/// <summary>
		/// Java-to-managed path for onSuccess. The Java array is copied into a new CachedCard[],
		/// the managed method runs, and its element changes are then written back into the Java
		/// array.
		/// </summary>
		static void n_OnSuccess_arrayLcom_torvaria_mfc_mfi_CachedCard_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvaria.Mfc.Mfi.ICachedCardListEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.ICachedCardListEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = (global::Com.Torvaria.Mfc.Mfi.CachedCard[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Torvaria.Mfc.Mfi.CachedCard));
			__this.OnSuccess (p0);
			// Skipped when no managed array was produced, since there is then nothing to write
			// back.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		public unsafe void OnSuccess (global::Com.Torvaria.Mfc.Mfi.CachedCard[]? p0)
		{
			const string __id = "onSuccess.([Lcom/torvaria/mfc/mfi/CachedCard;)V";
			// Copies the managed array into a new Java array; for two cards, Java receives a
			// length-2 array holding each card's Java reference.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members_com_torvaria_mfc_mfi_CachedCardListEventCallback.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and deletion happen only for a non-null array. After the call, the
				// Java array's elements overwrite those of p0, so any replacements Java made show
				// up in the caller's array.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0, and the wrappers it holds, reachable until the JNI call and the
				// copy-back have finished.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_onError_OnError_ILjava_lang_String__V;
#pragma warning disable 0169
		static Delegate GetOnError_ILjava_lang_String_Handler ()
		{
			if (cb_onError_OnError_ILjava_lang_String__V == null)
				cb_onError_OnError_ILjava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnError_ILjava_lang_String_);
			return cb_onError_OnError_ILjava_lang_String__V;
		}

		/// <summary>
		/// Java-to-managed path for onError; the message is copied with DoNotTransfer because JNI
		/// owns the argument reference.
		/// </summary>
		static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Torvaria.Mfc.Mfi.ICachedCardListEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.ICachedCardListEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards onError to Java; the local string reference is deleted in finally.
		/// </summary>
		public unsafe void OnError (int p0, string? p1)
		{
			const string __id = "onError.(ILjava/lang/String;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Resolved against the BaseMfiEventCallback class, since onError comes from the
				// base interface rather than this one.
				_members_com_torvaria_mfc_mfi_BaseMfiEventCallback.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Member table for the base callback interface, used only by OnError.
		/// </summary>
		private static readonly JniPeerMembers _members_com_torvaria_mfc_mfi_BaseMfiEventCallback = new XAPeerMembers ("com/torvaria/mfc/mfi/BaseMfiEventCallback", typeof (ICachedCardListEventCallbackInvoker));
		/// <summary>
		/// Member table for this interface, used for the class lookup and by OnSuccess.
		/// </summary>
		private static readonly JniPeerMembers _members_com_torvaria_mfc_mfi_CachedCardListEventCallback = new XAPeerMembers ("com/torvaria/mfc/mfi/CachedCardListEventCallback", typeof (ICachedCardListEventCallbackInvoker));
	}
}
