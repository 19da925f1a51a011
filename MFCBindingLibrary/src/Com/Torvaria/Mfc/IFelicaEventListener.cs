/*
 * Declares the listener that IFelica.ActivateFelica takes as its second argument, bound from Java
 * to .NET: ErrorOccurred receives an int code, a message string and an AppInfo, while Finished
 * takes no arguments.
 */
using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc
{
	/// <summary>
	/// Maps this interface to the Java type com/torvaria/mfc/IFelicaEventListener and names
	/// IFelicaEventListenerInvoker as the wrapper for Java-side instances, so both strings must
	/// match those types.
	/// </summary>
	[Register ("com/torvaria/mfc/IFelicaEventListener", "", "Com.Torvaria.Mfc.IFelicaEventListenerInvoker")]
	public interface IFelicaEventListener : global::Android.OS.IInterface
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelicaEventListener']/method[@name='errorOccurred' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.torvaria.mfc.AppInfo']]"
		[Register ("errorOccurred", "(ILjava/lang/String;Lcom/torvaria/mfc/AppInfo;)V", "GetErrorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_Handler:Com.Torvaria.Mfc.IFelicaEventListenerInvoker, MFCBindingLibrary")]
		void ErrorOccurred (int p0, string p1, AppInfo p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelicaEventListener']/method[@name='finished' and count(parameter)=0]"
		[Register ("finished", "()V", "GetFinishedHandler:Com.Torvaria.Mfc.IFelicaEventListenerInvoker, MFCBindingLibrary")]
		void Finished ();

	}
}
