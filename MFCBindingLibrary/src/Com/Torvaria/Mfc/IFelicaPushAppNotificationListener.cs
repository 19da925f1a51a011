using Android.Runtime;

namespace Com.Torvaria.Mfc
{
	// Wrap for PushApp.
	[Register ("com/torvaria/mfc/IFelicaPushAppNotificationListener", "", "Com.Torvaria.Mfc.IFelicaPushAppNotificationListenerInvoker")]
	public interface IFelicaPushAppNotificationListener : global::Android.OS.IInterface
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='IFelicaPushAppNotificationListener']/method[@name='pushAppNotified' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.PushNotifyAppSegment']]"
		[Register ("pushAppNotified", "(Lcom/torvaria/mfc/PushNotifyAppSegment;)V", "GetPushAppNotified_Lcom_torvaria_mfc_PushNotifyAppSegment_Handler:Com.Torvaria.Mfc.IFelicaPushAppNotificationListenerInvoker, MFCBindingLibrary")]
		void PushAppNotified (PushNotifyAppSegment p0);
	}
}
