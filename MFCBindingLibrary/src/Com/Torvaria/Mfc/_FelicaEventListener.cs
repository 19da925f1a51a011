using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc
{
	// This interface is for the progress status of the Felica finishing.
	[Register ("com/torvaria/mfc/FelicaEventListener", "", "Com.Torvaria.Mfc._FelicaEventListenerInvoker")]
	public interface _FelicaEventListener : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FelicaEventListener']/method[@name='errorOccurred' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.torvaria.mfc.AppInfo']]"
		[Register ("errorOccurred", "(ILjava/lang/String;Lcom/torvaria/mfc/AppInfo;)V", "GetErrorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_Handler:Com.Torvaria.Mfc._FelicaEventListenerInvoker, MFCBindingLibrary")]
		void ErrorOccurred (int p0, string p1, AppInfo p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FelicaEventListener']/method[@name='finished' and count(parameter)=0]"
		[Register ("finished", "()V", "GetFinishedHandler:Com.Torvaria.Mfc._FelicaEventListenerInvoker, MFCBindingLibrary")]
		void Finished ();

	}
}
