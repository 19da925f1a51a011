using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi
{
	// Defines for the generic callback class.
	[Register ("com/torvaria/mfc/mfi/BaseMfiEventCallback", "", "Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallbackInvoker")]
	public interface IBaseMfiEventCallback : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='BaseMfiEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);
	}
}
