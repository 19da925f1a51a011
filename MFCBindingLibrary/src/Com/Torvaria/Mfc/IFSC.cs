using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc
{
	/// <summary>
	/// IFSC.Start takes an IFelica and an IFSCEventListener, so one FSC session is tied to one chip
	/// binding and one listener. The listener used here has the void OperationRequested from
	/// IFSCEventListener, not the byte[] version from _FSCEventListener, so results are handed back
	/// through NotifyResult or NotifyError instead of a return value. Stop returns void, so it
	/// gives no FelicaResultInfo to check.
	/// </summary>
	[Register ("com/torvaria/mfc/IFSC", "", "Com.Torvaria.Mfc.IFSCInvoker")]
	public interface IFSC : global::Android.OS.IInterface
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFSC']/method[@name='notifyError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("notifyError", "(Ljava/lang/String;)V", "GetNotifyError_Ljava_lang_String_Handler:Com.Torvaria.Mfc.IFSCInvoker, MFCBindingLibrary")]
		void NotifyError (string p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFSC']/method[@name='notifyResult' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("notifyResult", "([B)V", "GetNotifyResult_arrayBHandler:Com.Torvaria.Mfc.IFSCInvoker, MFCBindingLibrary")]
		void NotifyResult (byte[] p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFSC']/method[@name='start' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.torvaria.mfc.DeviceList'] and parameter[3][@type='com.torvaria.mfc.IFSCEventListener'] and parameter[4][@type='com.torvaria.mfc.IFelica']]"
		[Register ("start", "(Ljava/lang/String;Lcom/torvaria/mfc/DeviceList;Lcom/torvaria/mfc/IFSCEventListener;Lcom/torvaria/mfc/IFelica;)Lcom/torvaria/mfc/FelicaResultInfo;", "GetStart_Ljava_lang_String_Lcom_torvaria_mfc_DeviceList_Lcom_torvaria_mfc_IFSCEventListener_Lcom_torvaria_mfc_IFelica_Handler:Com.Torvaria.Mfc.IFSCInvoker, MFCBindingLibrary")]
		FelicaResultInfo Start (string p0, DeviceList p1, IFSCEventListener p2, IFelica p3);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFSC']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler:Com.Torvaria.Mfc.IFSCInvoker, MFCBindingLibrary")]
		void Stop ();

	}
}
