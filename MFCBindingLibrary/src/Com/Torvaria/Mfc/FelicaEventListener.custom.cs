/*
 * Turns the Java listener's callbacks into .NET events. Each implementor creates its own Java peer
 * and remembers a sender; when Java calls errorOccurred or finished, it invokes the matching
 * delegate field with that sender. Error details travel in an EventArgs subclass whose three
 * values are set at construction and are read-only afterwards.
 */
using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc{
	public class FelicaEventListener_ErrorOccurredEventArgs : EventArgs {
		int p0;
		string p1;
		AppInfo p2;

		public FelicaEventListener_ErrorOccurredEventArgs (int p0, string p1, AppInfo p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		public int P0 {
			get { return p0; }
		}
		public string P1 {
			get { return p1; }
		}
		public AppInfo P2 {
			get { return p2; }
		}
		
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.torvaria.mfc']/interface[@name='FelicaEventListener']"
	[global::Android.Runtime.Register ("mono/com/torvaria/mfc/FelicaEventListenerImplementor")]
	internal sealed class _FelicaEventListenerImplementor : global::Java.Lang.Object, global::Com.Torvaria.Mfc._FelicaEventListener {
		object sender;
		
		/// <summary>
		/// StartCreateInstance allocates the Java peer, and the base takes over its local
		/// reference; FinishCreateInstance then runs the peer's no-argument constructor.
		/// </summary>
		public _FelicaEventListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/torvaria/mfc/FelicaEventListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<FelicaEventListener_ErrorOccurredEventArgs> ErrorOccurredHandler;
		public void ErrorOccurred (int p0, string p1, global::Com.Torvaria.Mfc.AppInfo p2)
		{
			// Copying to a local first means a handler removed between the check and the call
			// cannot turn into a null invoke.
			EventHandler<FelicaEventListener_ErrorOccurredEventArgs> __h = ErrorOccurredHandler;
			if (__h != null)
				__h (sender, new FelicaEventListener_ErrorOccurredEventArgs (p0, p1, p2));
		}

		public EventHandler FinishedHandler;
		public void Finished ()
		{
			EventHandler __h = FinishedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		/// <summary>
		/// True once neither event has a subscriber, for instance after every handler has been
		/// removed.
		/// </summary>
		static internal bool __IsEmpty (_FelicaEventListenerImplementor value)
		{
			return value.ErrorOccurredHandler == null && value.FinishedHandler == null;
		}
	}
}
