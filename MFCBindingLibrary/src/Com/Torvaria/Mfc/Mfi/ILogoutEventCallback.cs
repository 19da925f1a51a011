/*
 * Binds a Java callback for a logout request, shaped like ILoginEventCallback: a no-argument
 * OnSuccess, and OnError with an int code and detail text, routed through
 * ILogoutEventCallbackInvoker.
 */
using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi {
	[Register("com/torvaria/mfc/mfi/ILogoutEventCallback", "", "Com.Torvaria.Mfc.Mfi.ILogoutEventCallbackInvoker")]
	public interface ILogoutEventCallback : Android.OS.IInterface, IJavaObject, IDisposable {
		[Register("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ILogoutEventCallbackInvoker, MFCBindingLibrary")]
		void OnError(int errorCode, string detail);
		[Register("onSuccess", "()V", "GetOnSuccessHandler:Com.Torvaria.Mfc.Mfi.ILogoutEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess();
	}
}
