/*
 * Wraps a Java object that implements the unsupported-service card-exist callback, so managed code
 * can report a bool result with optional LocalPartialCardInfo through onSuccess, or an int code
 * and message through onError, via JNI. Calls from Java arrive at the static n_ methods, which map
 * the receiver and arguments to managed objects and forward them to the implementation. onSuccess
 * is resolved through this interface's peer-members and onError through the BaseMfiEventCallback
 * ones. Each delegate that Java calls into is created once and cached.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='UnsupportMfiService1CardExistEventCallback']"
	[Register ("com/torvaria/mfc/mfi/UnsupportMfiService1CardExistEventCallback", DoNotGenerateAcw=true)]
	internal partial class IUnsupportMfiService1CardExistEventCallbackInvoker : global::Java.Lang.Object, global::Com.Torvaria.Mfc.Mfi.IUnsupportMfiService1CardExistEventCallback {

		/// <summary>
		/// Java class handle of the card-exist interface, from the same peer-members object that
		/// JniPeerMembers returns.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members_com_torvaria_mfc_mfi_UnsupportMfiService1CardExistEventCallback.JniPeerType.PeerReference.Handle; }
		}
		static readonly JniPeerMembers _members_com_torvaria_mfc_mfi_UnsupportMfiService1CardExistEventCallback = new XAPeerMembers ("com/torvaria/mfc/mfi/UnsupportMfiService1CardExistEventCallback", typeof (IUnsupportMfiService1CardExistEventCallbackInvoker));
		static readonly JniPeerMembers _members_com_torvaria_mfc_mfi_BaseMfiEventCallback = new XAPeerMembers ("com/torvaria/mfc/mfi/BaseMfiEventCallback", typeof (IUnsupportMfiService1CardExistEventCallbackInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_torvaria_mfc_mfi_UnsupportMfiService1CardExistEventCallback; }
		}

		/// <summary>
		/// The threshold class and type both come from the card-exist peer-members, matching
		/// JniPeerMembers.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members_com_torvaria_mfc_mfi_UnsupportMfiService1CardExistEventCallback.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_torvaria_mfc_mfi_UnsupportMfiService1CardExistEventCallback.ManagedPeerType; }
		}

		public IUnsupportMfiService1CardExistEventCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static Delegate cb_onSuccess_OnSuccess_ZLcom_torvaria_mfc_mfi_LocalPartialCardInfo__V;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_OnSuccess in a native-callable delegate on first use and reuses it afterwards.
		/// </summary>
		static Delegate GetOnSuccess_ZLcom_torvaria_mfc_mfi_LocalPartialCardInfo_Handler ()
		{
			if (cb_onSuccess_OnSuccess_ZLcom_torvaria_mfc_mfi_LocalPartialCardInfo__V == null)
				cb_onSuccess_OnSuccess_ZLcom_torvaria_mfc_mfi_LocalPartialCardInfo__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_OnSuccess_ZLcom_torvaria_mfc_mfi_LocalPartialCardInfo_);
			return cb_onSuccess_OnSuccess_ZLcom_torvaria_mfc_mfi_LocalPartialCardInfo__V;
		}

		/// <summary>
		/// p0 arrives already as a bool; only the receiver and the card-info handle need mapping to
		/// managed objects.
		/// </summary>
		static void n_OnSuccess_ZLcom_torvaria_mfc_mfi_LocalPartialCardInfo_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Torvaria.Mfc.Mfi.IUnsupportMfiService1CardExistEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IUnsupportMfiService1CardExistEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero card-info handle yields null here and is passed on as null to the
			// implementation.
			global::Com.Torvaria.Mfc.Mfi.LocalPartialCardInfo? p1 = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.LocalPartialCardInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (p0, p1);
		}
#pragma warning restore 0169

		public unsafe void OnSuccess (bool p0, global::Com.Torvaria.Mfc.Mfi.LocalPartialCardInfo? p1)
		{
			// In this signature, Z is the bool and Lcom/torvaria/mfc/mfi/LocalPartialCardInfo; is
			// the card info. V marks a void return.
			const string __id = "onSuccess.(ZLcom/torvaria/mfc/mfi/LocalPartialCardInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The bool takes the first slot and the card-info handle the second, in descriptor
				// order; a null card info becomes a zero handle.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members_com_torvaria_mfc_mfi_UnsupportMfiService1CardExistEventCallback.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the card-info wrapper alive until Java returns, so its handle stays valid
				// for the whole call.
				GC.KeepAlive (p1);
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
		/// Forwards the int code and the converted message string to the managed OnError without
		/// taking over either JNI reference.
		/// </summary>
		static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Torvaria.Mfc.Mfi.IUnsupportMfiService1CardExistEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IUnsupportMfiService1CardExistEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		public unsafe void OnError (int p0, string? p1)
		{
			const string __id = "onError.(ILjava/lang/String;)V";
			// Local reference for the message, deleted in the finally block so that repeated
			// errors do not fill the local reference table.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// onError is looked up on the BaseMfiEventCallback Java type, not on the
				// card-exist interface.
				_members_com_torvaria_mfc_mfi_BaseMfiEventCallback.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}
}
