/*
 * Binds a Java callback that returns a Java String array, bound as string[] idmList, on success,
 * or an int code with detail text on error.
 */
using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi {
	[Register("com/torvaria/mfc/mfi/ILinkageDataListEventCallback", "", "Com.Torvaria.Mfc.Mfi.ILinkageDataListEventCallbackInvoker")]
	public interface ILinkageDataListEventCallback : Android.OS.IInterface, IJavaObject, IDisposable {
		[Register("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ILinkageDataListEventCallbackInvoker, MFCBindingLibrary")]
		void OnError(int errorCode, string detail);
		/// <summary>
		/// The descriptor [Ljava/lang/String; maps a Java String array to string[].
		/// </summary>
		[Register("onSuccess", "([Ljava/lang/String;)V", "GetOnSuccess_arrayLjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ILinkageDataListEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess(string[] idmList);
	}
}
