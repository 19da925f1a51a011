/*
 * Binds a Java callback that reports how a card-disable request ended: OnError with an int code
 * and detail text, or OnSuccess with a CardInfo.
 */
using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi {
    /// <summary>
    /// The third argument names the invoker type that wraps Java instances of this interface.
    /// </summary>
    [Register("com/torvaria/mfc/mfi/ICardDisableEventCallback", "", "Com.Torvaria.Mfc.Mfi.ICardDisableEventCallbackInvoker")]
    public interface ICardDisableEventCallback : Android.OS.IInterface, IJavaObject, IDisposable {
        [Register("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICardDisableEventCallbackInvoker, MFCBindingLibrary")]
        void OnError(int errorCode, string detail);
        [Register("onSuccess", "(Lcom/torvaria/mfc/mfi/CardInfo;)V", "GetOnSuccess_Lcom_torvaria_mfc_mfi_CardInfo_Handler:Com.Torvaria.Mfc.Mfi.ICardDisableEventCallbackInvoker, MFCBindingLibrary")]
        void OnSuccess(CardInfo cardInfo);
    }
}
