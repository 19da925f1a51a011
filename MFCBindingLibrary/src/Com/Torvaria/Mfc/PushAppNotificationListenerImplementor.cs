/*
 * Turns a Java listener callback into a .NET event: the constructor creates the Java peer through
 * JNI, and each PushAppNotified call wraps its segment in event args and raises Handler with the
 * stored sender.
 */
using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc
{
	public class PushAppNotificationEventArgs : EventArgs
	{
		PushNotifyAppSegment p0;

		public PushAppNotificationEventArgs(PushNotifyAppSegment p0)
			:base()
		{
			this.p0 = p0;
		}

		public PushNotifyAppSegment P0
		{
			get { return this.p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/torvaria/mfc/PushAppNotificationListenerImplementor")]
	internal sealed class IPushAppNotificationListenerImplementor : global::Java.Lang.Object, IPushAppNotificationListener, global::Android.Runtime.IJavaObject, global::System.IDisposable {


		object sender;
		public EventHandler<PushAppNotificationEventArgs> Handler;
		public IPushAppNotificationListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/torvaria/mfc/PushAppNotificationListenerImplementor", "()V", Array.Empty<JValue> ()),
				JniHandleOwnership.TransferLocalRef)
		{
			// Completes the two-step JNI construction begun in the base call.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V", Array.Empty<JValue> ());
			this.sender = sender;
		}

		public void PushAppNotified (global::Com.Torvaria.Mfc.PushNotifyAppSegment p0)
		{
			// Reading Handler into a local first keeps an unsubscribe between the check and the
			// call from invoking null.
			var __h = Handler;
			if (__h != null)
				__h (sender, new PushAppNotificationEventArgs (p0));
		}

		internal static bool __IsEmpty (IPushAppNotificationListenerImplementor value)
		{
			// True once every subscriber is removed and Handler is null.
			return value.Handler == null;
		}
	}
}
