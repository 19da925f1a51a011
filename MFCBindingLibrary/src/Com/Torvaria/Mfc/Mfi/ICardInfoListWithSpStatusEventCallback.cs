/*
 * Binds a Java callback that delivers CardInfoWithSpStatus entries as one Java array on success,
 * or an int code with detail text on error; it extends IBaseMfiEventCallback instead of
 * Android.OS.IInterface.
 */
using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi {
	/// <summary>
	/// Java lookup uses this registered name, CardInfoListWithSpStatusEventCallback, not the C#
	/// interface name.
	/// </summary>
	[Register("com/torvaria/mfc/mfi/CardInfoListWithSpStatusEventCallback", "", "Com.Torvaria.Mfc.Mfi.ICardInfoListWithSpStatusEventCallbackInvoker")]
	public interface ICardInfoListWithSpStatusEventCallback : IBaseMfiEventCallback, IJavaObject, IDisposable {
		[Register("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICardInfoListWithSpStatusEventCallbackInvoker, MFCBindingLibrary")]
		void OnError(int errorCode, string detail);
		[Register("onSuccess", "([Lcom/torvaria/mfc/mfi/CardInfoWithSpStatus;)V", "GetOnSuccess_arrayLcom_torvaria_mfc_mfi_CardInfoWithSpStatus_Handler:Com.Torvaria.Mfc.Mfi.ICardInfoListWithSpStatusEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess(CardInfoWithSpStatus[] cardInfoList);
	}
}
