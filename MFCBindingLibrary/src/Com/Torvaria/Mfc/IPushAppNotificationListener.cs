using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc
{
	// Wrap for push application.
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	[Register ("com/torvaria/mfc/PushAppNotificationListener", "", "Com.Torvaria.Mfc.IPushAppNotificationListenerInvoker")]
	public interface IPushAppNotificationListener : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='PushAppNotificationListener']/method[@name='pushAppNotified' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.PushNotifyAppSegment']]"
		[Register ("pushAppNotified", "(Lcom/torvaria/mfc/PushNotifyAppSegment;)V", "GetPushAppNotified_Lcom_torvaria_mfc_PushNotifyAppSegment_Handler:Com.Torvaria.Mfc.IPushAppNotificationListenerInvoker, MFCBindingLibrary")]
		void PushAppNotified (PushNotifyAppSegment p0);
	}
}
