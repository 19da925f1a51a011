/*
 * Binds a Java callback for a card-enable request; on success Java passes two CardInfo objects,
 * the old one first and the new one second, matching the descriptor order.
 */
using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi {
	[Register("com/torvaria/mfc/mfi/ICardEnableEventCallback", "", "Com.Torvaria.Mfc.Mfi.ICardEnableEventCallbackInvoker")]
	public interface ICardEnableEventCallback : Android.OS.IInterface, IJavaObject, IDisposable {
		[Register("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICardEnableEventCallbackInvoker, MFCBindingLibrary")]
		void OnError(int errorCode, string detail);
		/// <summary>
		/// Arguments map by position from the descriptor, so oldCardInfo is always the first Java
		/// argument.
		/// </summary>
		[Register("onSuccess", "(Lcom/torvaria/mfc/mfi/CardInfo;Lcom/torvaria/mfc/mfi/CardInfo;)V", "GetOnSuccess_Lcom_torvaria_mfc_mfi_CardInfo_Lcom_torvaria_mfc_mfi_CardInfo_Handler:Com.Torvaria.Mfc.Mfi.ICardEnableEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess(CardInfo oldCardInfo, CardInfo cardInfo);
	}
}
