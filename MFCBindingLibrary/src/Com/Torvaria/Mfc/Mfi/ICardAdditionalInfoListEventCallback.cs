using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi
{
	// Interface for the callback.
	[Register ("com/torvaria/mfc/mfi/ICardAdditionalInfoListEventCallback", "", "Com.Torvaria.Mfc.Mfi.ICardAdditionalInfoListEventCallbackInvoker")]
	public interface ICardAdditionalInfoListEventCallback : global::Android.OS.IInterface
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='ICardAdditionalInfoListEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICardAdditionalInfoListEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='ICardAdditionalInfoListEventCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.CardAdditionalInfo[]']]"
		[Register ("onSuccess", "([Lcom/torvaria/mfc/mfi/CardAdditionalInfo;)V", "GetOnSuccess_arrayLcom_torvaria_mfc_mfi_CardAdditionalInfo_Handler:Com.Torvaria.Mfc.Mfi.ICardAdditionalInfoListEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess (CardAdditionalInfo[] p0);

	}
}
