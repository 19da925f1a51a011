/*
 * Binds a Java callback for a card-issue request: OnSuccess receives the issued CardInfo and
 * OnError an int code and detail text, and the invoker named in each Register attribute routes
 * Java calls to these methods.
 */
using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi {
    [Register("com/torvaria/mfc/mfi/ICardIssueEventCallback", "", "Com.Torvaria.Mfc.Mfi.ICardIssueEventCallbackInvoker")]
    public interface ICardIssueEventCallback : Android.OS.IInterface, IJavaObject, IDisposable {

        [Register("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICardIssueEventCallbackInvoker, MFCBindingLibrary")]
        void OnError(int errorCode, string detail);
        [Register("onSuccess", "(Lcom/torvaria/mfc/mfi/CardInfo;)V", "GetOnSuccess_Lcom_torvaria_mfc_mfi_CardInfo_Handler:Com.Torvaria.Mfc.Mfi.ICardIssueEventCallbackInvoker, MFCBindingLibrary")]
        void OnSuccess(CardInfo cardInfo);
    }
}
