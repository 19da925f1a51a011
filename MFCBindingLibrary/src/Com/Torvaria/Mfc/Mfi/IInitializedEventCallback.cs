/*
 * Binds a Java callback signalling that initialization finished: OnSuccess carries no data, as its
 * ()V descriptor shows, while OnError passes an int code and detail text.
 */
using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi {

	[Register("com/torvaria/mfc/mfi/IInitializedEventCallback", "", "Com.Torvaria.Mfc.Mfi.IInitializedEventCallbackInvoker")]
	public interface IInitializedEventCallback : Android.OS.IInterface, IJavaObject, IDisposable {
		[Register("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.IInitializedEventCallbackInvoker, MFCBindingLibrary")]
		void OnError(int errorCode, string detail);
		[Register("onSuccess", "()V", "GetOnSuccessHandler:Com.Torvaria.Mfc.Mfi.IInitializedEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess();
	}
}
