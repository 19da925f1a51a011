using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi
{
	// Interface for the callback.
	[Register ("com/torvaria/mfc/mfi/ICardDeleteEventCallback", "", "Com.Torvaria.Mfc.Mfi.ICardDeleteEventCallbackInvoker")]
	public interface ICardDeleteEventCallback : global::Android.OS.IInterface
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='ICardDeleteEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ICardDeleteEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='ICardDeleteEventCallback']/method[@name='onSuccess' and count(parameter)=0]"
		[Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Torvaria.Mfc.Mfi.ICardDeleteEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess ();

	}
}
