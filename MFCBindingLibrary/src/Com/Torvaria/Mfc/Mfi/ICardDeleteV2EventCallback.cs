using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi
{
	// Interface for the callback.
	[Register ("com/torvaria/mfc/mfi/ICardDeleteV2EventCallback", "", "Com.Torvaria.Mfc.Mfi.ICardDeleteV2EventCallbackInvoker")]
	public interface ICardDeleteV2EventCallback : global::Android.OS.IInterface
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='ICardDeleteV2EventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICardDeleteV2EventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='ICardDeleteV2EventCallback']/method[@name='onSuccess' and count(parameter)=0]"
		[Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Torvaria.Mfc.Mfi.ICardDeleteV2EventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess ();

	}
}
