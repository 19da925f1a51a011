/*
 * Binds the V2 card-enable callback, the String-based counterpart of ICardEnableEventCallback:
 * success delivers the old and new card info as two Java Strings, and failure delivers an int code
 * and detail text.
 */
using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi {
	[Register("com/torvaria/mfc/mfi/ICardEnableV2EventCallback", "", "Com.Torvaria.Mfc.Mfi.ICardEnableV2EventCallbackInvoker")]
	public interface ICardEnableV2EventCallback : Android.OS.IInterface, IJavaObject, IDisposable {
		[Register("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICardEnableV2EventCallbackInvoker, MFCBindingLibrary")]
		void OnError(int errorCode, string detail);
		/// <summary>
		/// Both Strings arrive in descriptor order, old first.
		/// </summary>
		[Register("onSuccess", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnSuccess_Ljava_lang_String_Ljava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICardEnableV2EventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess(string oldCardInfo, string cardInfo);
	}
}
