using System;
using Android.Runtime;
using Android.OS;
using Java.Interop;

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='ISilentStartEventCallback']"
	[Register ("com/torvaria/mfc/mfi/ISilentStartEventCallback", "", "Com.Torvaria.Mfc.Mfi.ISilentStartEventCallbackInvoker")]
	public partial interface ISilentStartEventCallback : global::Android.OS.IInterface
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='ISilentStartEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ISilentStartEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='ISilentStartEventCallback']/method[@name='onRequestActivity' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("onRequestActivity", "(Landroid/content/Intent;)V", "GetOnRequestActivity_Landroid_content_Intent_Handler:Com.Torvaria.Mfc.Mfi.ISilentStartEventCallbackInvoker, MFCBindingLibrary")]
		void OnRequestActivity (global::Android.Content.Intent p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='ISilentStartEventCallback']/method[@name='onSuccess' and count(parameter)=0]"
		[Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Torvaria.Mfc.Mfi.ISilentStartEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess ();

	}
}

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='SilentStartForMfiAdminEventCallback']"
	[Register ("com/torvaria/mfc/mfi/SilentStartForMfiAdminEventCallback", "", "Com.Torvaria.Mfc.Mfi.ISilentStartForMfiAdminEventCallbackInvoker")]
	public partial interface ISilentStartForMfiAdminEventCallback : global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='SilentStartForMfiAdminEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.ISilentStartForMfiAdminEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='SilentStartForMfiAdminEventCallback']/method[@name='onRequestActivity' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("onRequestActivity", "(Landroid/content/Intent;)V", "GetOnRequestActivity_Landroid_content_Intent_Handler:Com.Torvaria.Mfc.Mfi.ISilentStartForMfiAdminEventCallbackInvoker, MFCBindingLibrary")]
		void OnRequestActivity (global::Android.Content.Intent p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='SilentStartForMfiAdminEventCallback']/method[@name='onSuccess' and count(parameter)=2 and parameter[1][@type='com.torvaria.mfc.mfi.User'] and parameter[2][@type='com.torvaria.mfc.mfi.MfiAdmin']]"
		[Register ("onSuccess", "(Lcom/torvaria/mfc/mfi/User;Lcom/torvaria/mfc/mfi/MfiAdmin;)V", "GetOnSuccess_Lcom_torvaria_mfc_mfi_User_Lcom_torvaria_mfc_mfi_MfiAdmin_Handler:Com.Torvaria.Mfc.Mfi.ISilentStartForMfiAdminEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess (global::Com.Torvaria.Mfc.Mfi.User p0, global::Com.Torvaria.Mfc.Mfi.MfiAdmin p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='SilentStartForMfiAdminEventCallback']/method[@name='onSuccessNoLogin' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.MfiAdmin']]"
		[Register ("onSuccessNoLogin", "(Lcom/torvaria/mfc/mfi/MfiAdmin;)V", "GetOnSuccessNoLogin_Lcom_torvaria_mfc_mfi_MfiAdmin_Handler:Com.Torvaria.Mfc.Mfi.ISilentStartForMfiAdminEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccessNoLogin (global::Com.Torvaria.Mfc.Mfi.MfiAdmin p0);

	}
}

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='StartEventCallback']"
	[Register ("com/torvaria/mfc/mfi/StartEventCallback", "", "Com.Torvaria.Mfc.Mfi.IStartEventCallbackInvoker")]
	public partial interface IStartEventCallback : global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='StartEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.IStartEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='StartEventCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.User']]"
		[Register ("onSuccess", "(Lcom/torvaria/mfc/mfi/User;)V", "GetOnSuccess_Lcom_torvaria_mfc_mfi_User_Handler:Com.Torvaria.Mfc.Mfi.IStartEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess (global::Com.Torvaria.Mfc.Mfi.User p0);

	}
}

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='StopEventCallback']"
	[Register ("com/torvaria/mfc/mfi/StopEventCallback", "", "Com.Torvaria.Mfc.Mfi.IStopEventCallbackInvoker")]
	public partial interface IStopEventCallback : global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='StopEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi.IStopEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='StopEventCallback']/method[@name='onSuccess' and count(parameter)=0]"
		[Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Torvaria.Mfc.Mfi.IStopEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess ();

	}
}

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardAccessEventCallback']"
	[Register ("com/torvaria/mfc/mfi/CardAccessEventCallback", "", "Com.Torvaria.Mfc.Mfi._CardAccessEventCallbackInvoker")]
	public partial interface _CardAccessEventCallback : global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardAccessEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi._CardAccessEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardAccessEventCallback']/method[@name='onSuccess' and count(parameter)=0]"
		[Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Torvaria.Mfc.Mfi._CardAccessEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess ();

	}
}

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardAdditionalInfoListEventCallback']"
	[Register ("com/torvaria/mfc/mfi/CardAdditionalInfoListEventCallback", "", "Com.Torvaria.Mfc.Mfi._CardAdditionalInfoListEventCallbackInvoker")]
	public partial interface _CardAdditionalInfoListEventCallback : global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardAdditionalInfoListEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi._CardAdditionalInfoListEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardAdditionalInfoListEventCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.CardAdditionalInfo[]']]"
		[Register ("onSuccess", "([Lcom/torvaria/mfc/mfi/CardAdditionalInfo;)V", "GetOnSuccess_arrayLcom_torvaria_mfc_mfi_CardAdditionalInfo_Handler:Com.Torvaria.Mfc.Mfi._CardAdditionalInfoListEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess (global::Com.Torvaria.Mfc.Mfi.CardAdditionalInfo[] p0);

	}
}

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardDeleteEventCallback']"
	[Register ("com/torvaria/mfc/mfi/CardDeleteEventCallback", "", "Com.Torvaria.Mfc.Mfi._CardDeleteEventCallbackInvoker")]
	public partial interface _CardDeleteEventCallback : global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardDeleteEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi._CardDeleteEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardDeleteEventCallback']/method[@name='onSuccess' and count(parameter)=0]"
		[Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Torvaria.Mfc.Mfi._CardDeleteEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess ();

	}
}

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardDisableEventCallback']"
	[Register ("com/torvaria/mfc/mfi/CardDisableEventCallback", "", "Com.Torvaria.Mfc.Mfi._CardDisableEventCallbackInvoker")]
	public partial interface _CardDisableEventCallback : global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardDisableEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi._CardDisableEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardDisableEventCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.Card']]"
		[Register ("onSuccess", "(Lcom/torvaria/mfc/mfi/Card;)V", "GetOnSuccess_Lcom_torvaria_mfc_mfi_Card_Handler:Com.Torvaria.Mfc.Mfi._CardDisableEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess (global::Com.Torvaria.Mfc.Mfi.Card p0);

	}
}

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardEnableEventCallback']"
	[Register ("com/torvaria/mfc/mfi/CardEnableEventCallback", "", "Com.Torvaria.Mfc.Mfi._CardEnableEventCallbackInvoker")]
	public partial interface _CardEnableEventCallback : global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardEnableEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi._CardEnableEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardEnableEventCallback']/method[@name='onSuccess' and count(parameter)=2 and parameter[1][@type='com.torvaria.mfc.mfi.Card'] and parameter[2][@type='com.torvaria.mfc.mfi.Card']]"
		[Register ("onSuccess", "(Lcom/torvaria/mfc/mfi/Card;Lcom/torvaria/mfc/mfi/Card;)V", "GetOnSuccess_Lcom_torvaria_mfc_mfi_Card_Lcom_torvaria_mfc_mfi_Card_Handler:Com.Torvaria.Mfc.Mfi._CardEnableEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess (global::Com.Torvaria.Mfc.Mfi.Card p0, global::Com.Torvaria.Mfc.Mfi.Card p1);

	}
}

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardIssueEventCallback']"
	[Register ("com/torvaria/mfc/mfi/CardIssueEventCallback", "", "Com.Torvaria.Mfc.Mfi._CardIssueEventCallbackInvoker")]
	public partial interface _CardIssueEventCallback : global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardIssueEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi._CardIssueEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardIssueEventCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.Card']]"
		[Register ("onSuccess", "(Lcom/torvaria/mfc/mfi/Card;)V", "GetOnSuccess_Lcom_torvaria_mfc_mfi_Card_Handler:Com.Torvaria.Mfc.Mfi._CardIssueEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess (global::Com.Torvaria.Mfc.Mfi.Card p0);

	}
}

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardListEventCallback']"
	[Register ("com/torvaria/mfc/mfi/CardListEventCallback", "", "Com.Torvaria.Mfc.Mfi._CardListEventCallbackInvoker")]
	public partial interface _CardListEventCallback : global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardListEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi._CardListEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardListEventCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.Card[]']]"
		[Register ("onSuccess", "([Lcom/torvaria/mfc/mfi/Card;)V", "GetOnSuccess_arrayLcom_torvaria_mfc_mfi_Card_Handler:Com.Torvaria.Mfc.Mfi._CardListEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess (global::Com.Torvaria.Mfc.Mfi.Card[] p0);

	}
}

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardReissuableDeleteEventCallback']"
	[Register ("com/torvaria/mfc/mfi/CardReissuableDeleteEventCallback", "", "Com.Torvaria.Mfc.Mfi._CardReissuableDeleteEventCallbackInvoker")]
	public partial interface _CardReissuableDeleteEventCallback : global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardReissuableDeleteEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi._CardReissuableDeleteEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='CardReissuableDeleteEventCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.Card']]"
		[Register ("onSuccess", "(Lcom/torvaria/mfc/mfi/Card;)V", "GetOnSuccess_Lcom_torvaria_mfc_mfi_Card_Handler:Com.Torvaria.Mfc.Mfi._CardReissuableDeleteEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess (global::Com.Torvaria.Mfc.Mfi.Card p0);

	}
}

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='InitializedEventCallback']"
	[Register ("com/torvaria/mfc/mfi/InitializedEventCallback", "", "Com.Torvaria.Mfc.Mfi._InitializedEventCallbackInvoker")]
	public partial interface _InitializedEventCallback : global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='InitializedEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi._InitializedEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='InitializedEventCallback']/method[@name='onSuccess' and count(parameter)=0]"
		[Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Torvaria.Mfc.Mfi._InitializedEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess ();

	}
}

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='LinkageDataListEventCallback']"
	[Register ("com/torvaria/mfc/mfi/LinkageDataListEventCallback", "", "Com.Torvaria.Mfc.Mfi._LinkageDataListEventCallbackInvoker")]
	public partial interface _LinkageDataListEventCallback : global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='LinkageDataListEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi._LinkageDataListEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='LinkageDataListEventCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("onSuccess", "([Ljava/lang/String;)V", "GetOnSuccess_arrayLjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi._LinkageDataListEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess (string[] p0);

	}
}

namespace Com.Torvaria.Mfc.Mfi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='SilentStartEventCallback']"
	[Register ("com/torvaria/mfc/mfi/SilentStartEventCallback", "", "Com.Torvaria.Mfc.Mfi._SilentStartEventCallbackInvoker")]
	public partial interface _SilentStartEventCallback : global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='SilentStartEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Torvaria.Mfc.Mfi._SilentStartEventCallbackInvoker, MFCBindingLibrary")]
		void OnError (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='SilentStartEventCallback']/method[@name='onRequestActivity' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("onRequestActivity", "(Landroid/content/Intent;)V", "GetOnRequestActivity_Landroid_content_Intent_Handler:Com.Torvaria.Mfc.Mfi._SilentStartEventCallbackInvoker, MFCBindingLibrary")]
		void OnRequestActivity (global::Android.Content.Intent p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/interface[@name='SilentStartEventCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.User']]"
		[Register ("onSuccess", "(Lcom/torvaria/mfc/mfi/User;)V", "GetOnSuccess_Lcom_torvaria_mfc_mfi_User_Handler:Com.Torvaria.Mfc.Mfi._SilentStartEventCallbackInvoker, MFCBindingLibrary")]
		void OnSuccess (global::Com.Torvaria.Mfc.Mfi.User p0);

	}
}
