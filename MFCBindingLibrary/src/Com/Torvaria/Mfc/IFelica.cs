using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc
{
	// Wraps the Felica.
	[Register ("com/torvaria/mfc/IFelica", "", "Com.Torvaria.Mfc.IFelicaInvoker")]
	public interface IFelica : global::Android.OS.IInterface
	{

		// Metadata.xml XPath property reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='getICCode' and count(parameter)=0]"
		FelicaResultInfoByteArray ICCode {
			// Each getter is bound to a Java method by the JNI name and signature in Register, so
			// renaming the C# property is harmless but changing the signature string breaks the
			// lookup at runtime.
			[Register ("getICCode", "()Lcom/torvaria/mfc/FelicaResultInfoByteArray;", "GetGetICCodeHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")] get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='getIDm' and count(parameter)=0]"
		FelicaResultInfoByteArray IDm {
			// Like the other getters, the result arrives wrapped in a FelicaResultInfo type rather
			// than as a raw value, so callers read the payload from that wrapper.
			[Register ("getIDm", "()Lcom/torvaria/mfc/FelicaResultInfoByteArray;", "GetGetIDmHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")] get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='getInterface' and count(parameter)=0]"
		FelicaResultInfoInt Interface {
			// The interface value is an int carried in FelicaResultInfoInt, and the getter takes
			// no arguments.
			[Register ("getInterface", "()Lcom/torvaria/mfc/FelicaResultInfoInt;", "GetGetInterfaceHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")] get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='getRFSState' and count(parameter)=0]"
		FelicaResultInfoBoolean RFSState {
			// The state is returned as FelicaResultInfoBoolean, so a caller checks the wrapper
			// rather than receiving a bare bool.
			[Register ("getRFSState", "()Lcom/torvaria/mfc/FelicaResultInfoBoolean;", "GetGetRFSStateHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")] get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='getSelectTimeout' and count(parameter)=0]"
		FelicaResultInfoInt SelectTimeout {
			// Reads back the value stored by SetSelectTimeout. Both sides use an int, and the unit
			// is not fixed by this binding.
			[Register ("getSelectTimeout", "()Lcom/torvaria/mfc/FelicaResultInfoInt;", "GetGetSelectTimeoutHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")] get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='getSystemCode' and count(parameter)=0]"
		FelicaResultInfoInt SystemCode {
			// The system code comes back as a single int. GetSystemCodeList returns an array of
			// ints instead.
			[Register ("getSystemCode", "()Lcom/torvaria/mfc/FelicaResultInfoInt;", "GetGetSystemCodeHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='activateFelica' and count(parameter)=2 and parameter[1][@type='java.lang.String[]'] and parameter[2][@type='com.torvaria.mfc.IFelicaEventListener']]"
		[Register ("activateFelica", "([Ljava/lang/String;Lcom/torvaria/mfc/IFelicaEventListener;)Lcom/torvaria/mfc/FelicaResultInfo;", "GetActivateFelica_arrayLjava_lang_String_Lcom_torvaria_mfc_IFelicaEventListener_Handler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfo ActivateFelica (string[] p0, IFelicaEventListener p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='cancelOffline' and count(parameter)=0]"
		[Register ("cancelOffline", "()Lcom/torvaria/mfc/FelicaResultInfo;", "GetCancelOfflineHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfo CancelOffline ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='checkOnlineAccess' and count(parameter)=0]"
		[Register ("checkOnlineAccess", "()Lcom/torvaria/mfc/FelicaResultInfo;", "GetCheckOnlineAccessHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfo CheckOnlineAccess ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()Lcom/torvaria/mfc/FelicaResultInfo;", "GetCloseHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfo Close ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='executeFelicaCommand' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("executeFelicaCommand", "([BII)Lcom/torvaria/mfc/FelicaResultInfoByteArray;", "GetExecuteFelicaCommand_arrayBIIHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfoByteArray ExecuteFelicaCommand (byte[] p0, int p1, int p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='getBlockCountInformation' and count(parameter)=3 and parameter[1][@type='int[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getBlockCountInformation", "([III)Lcom/torvaria/mfc/FelicaResultInfoBlockCountInformationArray;", "GetGetBlockCountInformation_arrayIIIHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfoBlockCountInformationArray GetBlockCountInformation (int[] p0, int p1, int p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='getContainerId' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getContainerId", "(II)Lcom/torvaria/mfc/FelicaResultInfoByteArray;", "GetGetContainerId_IIHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfoByteArray GetContainerId (int p0, int p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='getContainerIssueInformation' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getContainerIssueInformation", "(II)Lcom/torvaria/mfc/FelicaResultInfoByteArray;", "GetGetContainerIssueInformation_IIHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfoByteArray GetContainerIssueInformation (int p0, int p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='getKeyVersion' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getKeyVersion", "(III)Lcom/torvaria/mfc/FelicaResultInfoInt;", "GetGetKeyVersion_IIIHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfoInt GetKeyVersion (int p0, int p1, int p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='getKeyVersionV2' and count(parameter)=3 and parameter[1][@type='int[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getKeyVersionV2", "([III)Lcom/torvaria/mfc/FelicaResultInfoKeyInformationArray;", "GetGetKeyVersionV2_arrayIIIHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfoKeyInformationArray GetKeyVersionV2 (int[] p0, int p1, int p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='getNodeInformation' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getNodeInformation", "(III)Lcom/torvaria/mfc/FelicaResultInfoNodeInformation;", "GetGetNodeInformation_IIIHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfoNodeInformation GetNodeInformation (int p0, int p1, int p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='getPrivacyNodeInformation' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getPrivacyNodeInformation", "(III)Lcom/torvaria/mfc/FelicaResultInfoNodeInformation;", "GetGetPrivacyNodeInformation_IIIHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfoNodeInformation GetPrivacyNodeInformation (int p0, int p1, int p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='getSystemCodeList' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getSystemCodeList", "(II)Lcom/torvaria/mfc/FelicaResultInfoIntArray;", "GetGetSystemCodeList_IIHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfoIntArray GetSystemCodeList (int p0, int p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='inactivateFelica' and count(parameter)=0]"
		[Register ("inactivateFelica", "()Lcom/torvaria/mfc/FelicaResultInfo;", "GetInactivateFelicaHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfo InactivateFelica ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()Lcom/torvaria/mfc/FelicaResultInfo;", "GetOpenHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfo Open ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='push' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.PushSegmentParcelableWrapper']]"
		[Register ("push", "(Lcom/torvaria/mfc/PushSegmentParcelableWrapper;)Lcom/torvaria/mfc/FelicaResultInfo;", "GetPush_Lcom_torvaria_mfc_PushSegmentParcelableWrapper_Handler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfo Push (PushSegmentParcelableWrapper p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='read' and count(parameter)=3 and parameter[1][@type='com.torvaria.mfc.BlockList'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("read", "(Lcom/torvaria/mfc/BlockList;II)Lcom/torvaria/mfc/FelicaResultInfoDataArray;", "GetRead_Lcom_torvaria_mfc_BlockList_IIHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfoDataArray Read (BlockList p0, int p1, int p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()Lcom/torvaria/mfc/FelicaResultInfo;", "GetResetHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfo Reset ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='select' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("select", "(I)Lcom/torvaria/mfc/FelicaResultInfo;", "GetSelect_IHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfo Select (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='selectWithCid' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("selectWithCid", "(ILjava/lang/String;)Lcom/torvaria/mfc/FelicaResultInfo;", "GetSelectWithCid_ILjava_lang_String_Handler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfo SelectWithCid (int p0, string p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='selectWithTarget' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("selectWithTarget", "(II)Lcom/torvaria/mfc/FelicaResultInfo;", "GetSelectWithTarget_IIHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfo SelectWithTarget (int p0, int p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='setNodeCodeSize' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("setNodeCodeSize", "(III)Lcom/torvaria/mfc/FelicaResultInfo;", "GetSetNodeCodeSize_IIIHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfo SetNodeCodeSize (int p0, int p1, int p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='setPrivacy' and count(parameter)=3 and parameter[1][@type='com.torvaria.mfc.PrivacySettingData[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("setPrivacy", "([Lcom/torvaria/mfc/PrivacySettingData;II)Lcom/torvaria/mfc/FelicaResultInfo;", "GetSetPrivacy_arrayLcom_torvaria_mfc_PrivacySettingData_IIHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfo SetPrivacy (PrivacySettingData[] p0, int p1, int p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='setPushNotificationListener' and count(parameter)=2 and parameter[1][@type='com.torvaria.mfc.IFelicaPushAppNotificationListener'] and parameter[2][@type='java.lang.String']]"
		[Register ("setPushNotificationListener", "(Lcom/torvaria/mfc/IFelicaPushAppNotificationListener;Ljava/lang/String;)Lcom/torvaria/mfc/FelicaResultInfo;", "GetSetPushNotificationListener_Lcom_torvaria_mfc_IFelicaPushAppNotificationListener_Ljava_lang_String_Handler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfo SetPushNotificationListener (IFelicaPushAppNotificationListener p0, string p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='setSelectTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSelectTimeout", "(I)Lcom/torvaria/mfc/FelicaResultInfo;", "GetSetSelectTimeout_IHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfo SetSelectTimeout (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelica']/method[@name='write' and count(parameter)=3 and parameter[1][@type='com.torvaria.mfc.BlockDataList'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("write", "(Lcom/torvaria/mfc/BlockDataList;II)Lcom/torvaria/mfc/FelicaResultInfo;", "GetWrite_Lcom_torvaria_mfc_BlockDataList_IIHandler:Com.Torvaria.Mfc.IFelicaInvoker, MFCBindingLibrary")]
		FelicaResultInfo Write (BlockDataList p0, int p1, int p2);
	}
}
