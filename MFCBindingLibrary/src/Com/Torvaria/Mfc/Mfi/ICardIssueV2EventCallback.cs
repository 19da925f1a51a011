/*
 * Binds the V2 card-issue callback, matching ICardIssueEventCallback except that success hands
 * over the card info as a Java String instead of a CardInfo object.
 */
using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi {
    [Register("com/torvaria/mfc/mfi/ICardIssueV2EventCallback", "", "Com.Torvaria.Mfc.Mfi.ICardIssueV2EventCallbackInvoker")]
    public interface ICardIssueV2EventCallback : Android.OS.IInterface, IJavaObject, IDisposable
    {
        [Register("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICardIssueV2EventCallbackInvoker, MFCBindingLibrary")]
        void OnError(int errorCode, string detail);
        /// <summary>
        /// The connector string pairs the handler getter with the invoker type and the
        /// MFCBindingLibrary assembly.
        /// </summary>
        [Register("onSuccess", "(Ljava/lang/String;)V", "GetOnSuccess_Ljava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICardIssueV2EventCallbackInvoker, MFCBindingLibrary")]
        void OnSuccess(string cardInfo);
    }
}
