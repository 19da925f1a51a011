/*
 * Wraps a Java object that implements the unsupported-service card-delete callback, letting
 * managed code invoke its argument-free onSuccess and its int-and-string onError through JNI, and
 * routing Java calls on those methods to the managed implementation. onSuccess is resolved through
 * this callback's peer-members and onError through the BaseMfiEventCallback peer-members. The
 * delegates that Java calls into are built lazily and cached in static fields.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='UnsupportMfiService1CardDeleteEventCallback']"
	[Register ("com/torvaria/mfc/mfi/UnsupportMfiService1CardDeleteEventCallback", DoNotGenerateAcw=true)]
	internal partial class IUnsupportMfiService1CardDeleteEventCallbackInvoker : global::Java.Lang.Object, global::Com.Torvaria.Mfc.Mfi.IUnsupportMfiService1CardDeleteEventCallback {

		static IntPtr java_class_ref {
			get { return _members_com_torvaria_mfc_mfi_UnsupportMfiService1CardDeleteEventCallback.JniPeerType.PeerReference.Handle; }
		}
		static readonly JniPeerMembers _members_com_torvaria_mfc_mfi_UnsupportMfiService1CardDeleteEventCallback = new XAPeerMembers ("com/torvaria/mfc/mfi/UnsupportMfiService1CardDeleteEventCallback", typeof (IUnsupportMfiService1CardDeleteEventCallbackInvoker));
		/// <summary>
		/// Used only by OnError, to look up onError on the BaseMfiEventCallback Java type.
		/// </summary>
		static readonly JniPeerMembers _members_com_torvaria_mfc_mfi_BaseMfiEventCallback = new XAPeerMembers ("com/torvaria/mfc/mfi/BaseMfiEventCallback", typeof (IUnsupportMfiService1CardDeleteEventCallbackInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_torvaria_mfc_mfi_UnsupportMfiService1CardDeleteEventCallback; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members_com_torvaria_mfc_mfi_UnsupportMfiService1CardDeleteEventCallback.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_torvaria_mfc_mfi_UnsupportMfiService1CardDeleteEventCallback.ManagedPeerType; }
		}

		/// <summary>
		/// The base constructor takes over the handle according to the ownership mode the caller
		/// passes.
		/// </summary>
		public IUnsupportMfiService1CardDeleteEventCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static Delegate cb_onSuccess_OnSuccess_V;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate around n_OnSuccess; later calls return the cached
		/// one.
		/// </summary>
		static Delegate GetOnSuccessHandler ()
		{
			if (cb_onSuccess_OnSuccess_V == null)
				cb_onSuccess_OnSuccess_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSuccess);
			return cb_onSuccess_OnSuccess_V;
		}

		/// <summary>
		/// Maps the Java receiver to its managed implementation and calls OnSuccess; there are no
		/// arguments to convert.
		/// </summary>
		static void n_OnSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.Mfi.IUnsupportMfiService1CardDeleteEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IUnsupportMfiService1CardDeleteEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSuccess ();
		}
#pragma warning restore 0169

		public unsafe void OnSuccess ()
		{
			const string __id = "onSuccess.()V";
			// With a ()V descriptor there are no arguments, so null replaces the argument array.
			_members_com_torvaria_mfc_mfi_UnsupportMfiService1CardDeleteEventCallback.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		static Delegate cb_onError_OnError_ILjava_lang_String__V;
#pragma warning disable 0169
		static Delegate GetOnError_ILjava_lang_String_Handler ()
		{
			if (cb_onError_OnError_ILjava_lang_String__V == null)
				cb_onError_OnError_ILjava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnError_ILjava_lang_String_);
			return cb_onError_OnError_ILjava_lang_String__V;
		}

		/// <summary>
		/// The mapped receiver and the converted message string are forwarded unchanged; neither
		/// JNI reference is taken over.
		/// </summary>
		static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Torvaria.Mfc.Mfi.IUnsupportMfiService1CardDeleteEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IUnsupportMfiService1CardDeleteEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		public unsafe void OnError (int p0, string? p1)
		{
			const string __id = "onError.(ILjava/lang/String;)V";
			// Creates a Java string local reference, which the finally block deletes once the call
			// ends, whether or not it throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Two stack slots hold the int code and the string handle, in the order the
				// (ILjava/lang/String;)V descriptor lists them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members_com_torvaria_mfc_mfi_BaseMfiEventCallback.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}
}
