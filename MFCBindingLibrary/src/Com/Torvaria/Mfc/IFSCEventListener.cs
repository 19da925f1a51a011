using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc
{
	/// <summary>
	/// OperationRequested returns void, which matches the "V" in its signature. Any answer to a
	/// requested operation therefore goes back through IFSC.NotifyResult or NotifyError rather than
	/// as a return value. Finished carries an int, whereas the IFelicaEventListener version takes
	/// none.
	/// </summary>
	[Register ("com/torvaria/mfc/IFSCEventListener", "", "Com.Torvaria.Mfc.IFSCEventListenerInvoker")]
	public interface IFSCEventListener : global::Android.OS.IInterface
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFSCEventListener']/method[@name='errorOccurred' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("errorOccurred", "(ILjava/lang/String;)V", "GetErrorOccurred_ILjava_lang_String_Handler:Com.Torvaria.Mfc.IFSCEventListenerInvoker, MFCBindingLibrary")]
		void ErrorOccurred (int p0, string p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFSCEventListener']/method[@name='finished' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("finished", "(I)V", "GetFinished_IHandler:Com.Torvaria.Mfc.IFSCEventListenerInvoker, MFCBindingLibrary")]
		void Finished (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFSCEventListener']/method[@name='operationRequested' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]']]"
		[Register ("operationRequested", "(ILjava/lang/String;[B)V", "GetOperationRequested_ILjava_lang_String_arrayBHandler:Com.Torvaria.Mfc.IFSCEventListenerInvoker, MFCBindingLibrary")]
		void OperationRequested (int p0, string p1, byte[] p2);
	}
}
