using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc
{
	/// <summary>
	/// Delegate form of the operationRequested callback. Its byte[] return matches the "[B" at the
	/// end of the JNI signature, so the handler hands data back to the caller instead of only being
	/// notified.
	/// </summary>
	public delegate byte[] FSCEventOperationRequestedHandler (int p0, string p1, byte[] p2);

	/// <summary>
	/// Unlike IFSCEventListener, operationRequested here returns a byte[], so the two listeners are
	/// not interchangeable even though the member names match.
	/// </summary>
	[Register ("com/torvaria/mfc/FSCEventListener", "", "Com.Torvaria.Mfc._FSCEventListenerInvoker")]
	public interface _FSCEventListener : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FSCEventListener']/method[@name='errorOccurred' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("errorOccurred", "(ILjava/lang/String;)V", "GetErrorOccurred_ILjava_lang_String_Handler:Com.Torvaria.Mfc._FSCEventListenerInvoker, MFCBindingLibrary")]
		void ErrorOccurred (int p0, string p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FSCEventListener']/method[@name='finished' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("finished", "(I)V", "GetFinished_IHandler:Com.Torvaria.Mfc._FSCEventListenerInvoker, MFCBindingLibrary")]
		void Finished (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FSCEventListener']/method[@name='operationRequested' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]']]"
		[Register ("operationRequested", "(ILjava/lang/String;[B)[B", "GetOperationRequested_ILjava_lang_String_arrayBHandler:Com.Torvaria.Mfc._FSCEventListenerInvoker, MFCBindingLibrary")]
		byte[] OperationRequested (int p0, string p1, byte[] p2);
	}
}
