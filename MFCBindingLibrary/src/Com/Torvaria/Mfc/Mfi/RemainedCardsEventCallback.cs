/*
 * Wraps a Java object that implements the remaining-cards callback so managed code can invoke its
 * success and error methods through JNI, and forwards calls made from Java to the managed
 * implementation. onSuccess carries a RemainedCards object and is looked up through this
 * callback's own peer-members, while onError is looked up through the BaseMfiEventCallback
 * peer-members. Incoming calls reach the static n_ methods through delegates that the
 * Get...Handler methods build once and cache in static fields.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='RemainedCardsEventCallback']"
	[Register ("com/torvaria/mfc/mfi/RemainedCardsEventCallback", DoNotGenerateAcw=true)]
	internal partial class IRemainedCardsEventCallbackInvoker : global::Java.Lang.Object, global::Com.Torvaria.Mfc.Mfi.IRemainedCardsEventCallback {

		static IntPtr java_class_ref {
			get { return _members_com_torvaria_mfc_mfi_RemainedCardsEventCallback.JniPeerType.PeerReference.Handle; }
		}
		static readonly JniPeerMembers _members_com_torvaria_mfc_mfi_RemainedCardsEventCallback = new XAPeerMembers ("com/torvaria/mfc/mfi/RemainedCardsEventCallback", typeof (IRemainedCardsEventCallbackInvoker));
		/// <summary>
		/// Peer-members for the BaseMfiEventCallback Java type; in this class only OnError resolves
		/// its method through them.
		/// </summary>
		static readonly JniPeerMembers _members_com_torvaria_mfc_mfi_BaseMfiEventCallback = new XAPeerMembers ("com/torvaria/mfc/mfi/BaseMfiEventCallback", typeof (IRemainedCardsEventCallbackInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_torvaria_mfc_mfi_RemainedCardsEventCallback; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members_com_torvaria_mfc_mfi_RemainedCardsEventCallback.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_torvaria_mfc_mfi_RemainedCardsEventCallback.ManagedPeerType; }
		}

		public IRemainedCardsEventCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static Delegate cb_onSuccess_OnSuccess_Lcom_torvaria_mfc_mfi_RemainedCards__V;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for n_OnSuccess on the first call and hands back the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetOnSuccess_Lcom_torvaria_mfc_mfi_RemainedCards_Handler ()
		{
			if (cb_onSuccess_OnSuccess_Lcom_torvaria_mfc_mfi_RemainedCards__V == null)
				cb_onSuccess_OnSuccess_Lcom_torvaria_mfc_mfi_RemainedCards__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lcom_torvaria_mfc_mfi_RemainedCards_);
			return cb_onSuccess_OnSuccess_Lcom_torvaria_mfc_mfi_RemainedCards__V;
		}

		static void n_OnSuccess_Lcom_torvaria_mfc_mfi_RemainedCards_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvaria.Mfc.Mfi.IRemainedCardsEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IRemainedCardsEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java RemainedCards handle is mapped to its managed wrapper without taking
			// ownership of the caller's reference.
			global::Com.Torvaria.Mfc.Mfi.RemainedCards p0 = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.RemainedCards> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSuccess (p0);
		}
#pragma warning restore 0169

		public unsafe void OnSuccess (global::Com.Torvaria.Mfc.Mfi.RemainedCards? p0)
		{
			// The descriptor takes one RemainedCards object and returns void.
			const string __id = "onSuccess.(Lcom/torvaria/mfc/mfi/RemainedCards;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null card object is sent to Java as a zero handle, which Java receives as
				// null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_com_torvaria_mfc_mfi_RemainedCardsEventCallback.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call returns, so it is not
				// collected and its handle released while Java still uses it.
				GC.KeepAlive (p0);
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
		/// Converts the Java message to a managed string before forwarding the int code and the
		/// text to the implementation.
		/// </summary>
		static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Torvaria.Mfc.Mfi.IRemainedCardsEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IRemainedCardsEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		public unsafe void OnError (int p0, string? p1)
		{
			const string __id = "onError.(ILjava/lang/String;)V";
			// The local string reference is deleted in the finally block, so a Java exception does
			// not leak it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Resolves onError against the BaseMfiEventCallback type rather than the
				// remaining-cards interface.
				_members_com_torvaria_mfc_mfi_BaseMfiEventCallback.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}
}
