/*
 * Binds the V2 card-disable callback, which differs from ICardDisableEventCallback only in passing
 * the success result as a Java String rather than a CardInfo.
 */
using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi {

	[Register("com/torvaria/mfc/mfi/ICardDisableV2EventCallback", "", "Com.Torvaria.Mfc.Mfi.ICardDisableV2EventCallbackInvoker")]
	public interface ICardDisableV2EventCallback : Android.OS.IInterface, IJavaObject, IDisposable {
		[Register("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICardDisableV2EventCallbackInvoker, MFCBindingLibrary")]
		void OnError(int errorCode, string detail);
		/// <summary>
		/// The descriptor (Ljava/lang/String;)V means one String argument and a void return.
		/// </summary>
		[Register("onSuccess", "(Ljava/lang/String;)V", "GetOnSuccess_Ljava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICardDisableV2EventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess(string cardInfo);
	}
}
