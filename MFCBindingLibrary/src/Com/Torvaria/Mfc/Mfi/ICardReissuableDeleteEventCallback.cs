/*
 * Binds a Java callback for a reissuable-card delete request; success yields a single Java String
 * result and failure an int code with detail text, each dispatched through the named invoker type.
 */
using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi {

	[Register("com/torvaria/mfc/mfi/ICardReissuableDeleteEventCallback", "", "Com.Torvaria.Mfc.Mfi.ICardReissuableDeleteEventCallbackInvoker")]
	public interface ICardReissuableDeleteEventCallback : Android.OS.IInterface, IJavaObject, IDisposable {
		[Register("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICardReissuableDeleteEventCallbackInvoker, MFCBindingLibrary")]
		void OnError(int errorCode, string detail);
		[Register("onSuccess", "(Ljava/lang/String;)V", "GetOnSuccess_Ljava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICardReissuableDeleteEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess(string result);
	}
}
