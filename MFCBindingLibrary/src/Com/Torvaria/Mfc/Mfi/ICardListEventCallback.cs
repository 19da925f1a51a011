/*
 * Binds a Java callback that returns the card list as one CardInfo array on success, or an int
 * code with detail text on error.
 */
using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi {
	[Register("com/torvaria/mfc/mfi/ICardListEventCallback", "", "Com.Torvaria.Mfc.Mfi.ICardListEventCallbackInvoker")]
	public interface ICardListEventCallback : Android.OS.IInterface, IJavaObject, IDisposable {
		[Register("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICardListEventCallbackInvoker, MFCBindingLibrary")]
		void OnError(int errorCode, string detail);
		/// <summary>
		/// The [L prefix in the descriptor marks a Java array of CardInfo, bound here as
		/// CardInfo[].
		/// </summary>
		[Register("onSuccess", "([Lcom/torvaria/mfc/mfi/CardInfo;)V", "GetOnSuccess_arrayLcom_torvaria_mfc_mfi_CardInfo_Handler:Com.Torvaria.Mfc.Mfi.ICardListEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess(CardInfo[] cardInfo);
	}
}
