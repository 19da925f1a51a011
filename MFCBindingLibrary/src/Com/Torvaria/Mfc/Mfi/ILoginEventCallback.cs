/*
 * Binds a Java callback for a login request; OnSuccess takes no arguments and OnError gives an int
 * code plus detail text, both reached from Java through ILoginEventCallbackInvoker.
 */
using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi {
	[Register("com/torvaria/mfc/mfi/ILoginEventCallback", "", "Com.Torvaria.Mfc.Mfi.ILoginEventCallbackInvoker")]
	public interface ILoginEventCallback : Android.OS.IInterface, IJavaObject, IDisposable {
		[Register("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ILoginEventCallbackInvoker, MFCBindingLibrary")]
		void OnError(int errorCode, string detail);
		[Register("onSuccess", "()V", "GetOnSuccessHandler:Com.Torvaria.Mfc.Mfi.ILoginEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess();
	}
}
