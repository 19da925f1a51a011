/*
 * Maps the Java listener and service-connection classes nested in MfiClientAccess onto managed
 * classes. It also turns the one Java FSC event listener into the ErrorOccurred and Finished
 * events plus the OperationRequested handler property. Each nested class calls Java through its
 * own member table. Java calls back through cached static delegates, whose n_ methods find the
 * managed peer and forward to the virtual C# method. All three listener members share one weakly
 * held _FSCEventListenerImplementor: whichever is used first creates it and registers it with
 * SetFSCEventListener, and the others only add handlers to it.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Torvaria.Mfc {
	public partial class MfiClientAccess {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='MfiClientAccess']/class[@name='FelicaEventListenerStub']"
		[global::Android.Runtime.Register ("com/torvaria/mfc/MfiClientAccess$FelicaEventListenerStub", DoNotGenerateAcw=true)]
		public class FelicaEventListenerStub : global::Com.Torvaria.Mfc.FelicaEventListenerStub {

			/// <summary>
			/// `new` hides the base class table, so every method id in this class resolves against
			/// the nested Java class named here rather than against the base Java class.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/MfiClientAccess$FelicaEventListenerStub", typeof (FelicaEventListenerStub));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returning this table instead of the base's makes the runtime use the nested class's
			/// ids for calls made through this instance.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Together with ThresholdType, this tells the runtime whether an instance is exactly
			/// this binding type or a managed subclass, which decides whether InstanceMethods
			/// dispatches virtually or non-virtually.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object; transfer states whether the wrapper takes over the
			/// passed JNI reference or leaves it with the caller.
			/// </summary>
			protected FelicaEventListenerStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate cb_errorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_;
			/// <summary>
			/// Builds the delegate on first request and reuses it after that; the Register
			/// attribute on ErrorOccurred names this method so the runtime can bind it when a
			/// managed subclass is exposed to Java.
			/// </summary>
			static Delegate GetErrorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_Handler ()
			{
				if (cb_errorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_ == null)
					cb_errorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int, IntPtr, IntPtr> (n_ErrorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_));
				return cb_errorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_;
			}

			/// <summary>
			/// Entry point from Java. DoNotTransfer leaves the incoming local references with Java,
			/// and the call goes through the virtual ErrorOccurred so a managed override receives
			/// the event.
			/// </summary>
			static void n_ErrorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_msg, IntPtr native_otherAppInfo)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess.FelicaEventListenerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
				// A Java null arrives as IntPtr.Zero and becomes a null otherAppInfo.
				var otherAppInfo = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.AppInfo> (native_otherAppInfo, JniHandleOwnership.DoNotTransfer);
				__this.ErrorOccurred (id, msg, otherAppInfo);
			}

			[global::Android.Runtime.Register ("errorOccurred", "(ILjava/lang/String;Lcom/torvaria/mfc/AppInfo;)V", "GetErrorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_Handler")]
			public override unsafe void ErrorOccurred (int id, string msg, global::Com.Torvaria.Mfc.AppInfo otherAppInfo)
			{
				// Method name plus JNI signature; the member table uses this string as the key to
				// look up and cache the Java method id.
				const string __id = "errorOccurred.(ILjava/lang/String;Lcom/torvaria/mfc/AppInfo;)V";
				// NewString makes a JNI local reference that only the finally block releases.
				var native_msg = JNIEnv.NewString (msg);
				try {
					// Three slots in Java parameter order int, String, AppInfo; the count and
					// order must match the signature in __id.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (id);
					__args [1] = new JniArgumentValue (native_msg);
					__args [2] = new JniArgumentValue ((otherAppInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) otherAppInfo).Handle);
					// Dispatches virtually when this is exactly this binding type. For a managed
					// subclass it calls the Java method non-virtually, so an override that calls
					// base does not loop back into itself through n_ErrorOccurred.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs even when the Java call throws, so repeated calls do not pile up local
					// references.
					JNIEnv.DeleteLocalRef (native_msg);
				}
			}

			static Delegate cb_finished;
			static Delegate GetFinishedHandler ()
			{
				if (cb_finished == null)
					cb_finished = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_Finished));
				return cb_finished;
			}

			/// <summary>
			/// Same path as n_ErrorOccurred, but with no arguments to convert.
			/// </summary>
			static void n_Finished (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess.FelicaEventListenerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Finished ();
			}

			[global::Android.Runtime.Register ("finished", "()V", "GetFinishedHandler")]
			public override unsafe void Finished ()
			{
				const string __id = "finished.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='MfiClientAccess']/class[@name='MfiConnection']"
		[global::Android.Runtime.Register ("com/torvaria/mfc/MfiClientAccess$MfiConnection", DoNotGenerateAcw=true)]
		public class MfiConnection : global::Java.Lang.Object, global::Android.Content.IServiceConnection {

			/// <summary>
			/// Member table for the service connection class; both callbacks below resolve their
			/// Java method ids through it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/MfiClientAccess$MfiConnection", typeof (MfiConnection));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected MfiConnection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate cb_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_;
			static Delegate GetOnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_Handler ()
			{
				if (cb_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_ == null)
					cb_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_OnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_));
				return cb_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_;
			}

			/// <summary>
			/// Android calls onServiceConnected when a bind succeeds. Each handle becomes a managed
			/// wrapper, or null for IntPtr.Zero, before the virtual OnServiceConnected runs.
			/// </summary>
			static void n_OnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arg0, IntPtr native_arg1)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess.MfiConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var arg0 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_arg0, JniHandleOwnership.DoNotTransfer);
				var arg1 = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (native_arg1, JniHandleOwnership.DoNotTransfer);
				__this.OnServiceConnected (arg0, arg1);
			}

			[global::Android.Runtime.Register ("onServiceConnected", "(Landroid/content/ComponentName;Landroid/os/IBinder;)V", "GetOnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_Handler")]
			public virtual unsafe void OnServiceConnected (global::Android.Content.ComponentName arg0, global::Android.OS.IBinder arg1)
			{
				const string __id = "onServiceConnected.(Landroid/content/ComponentName;Landroid/os/IBinder;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// Existing handles are passed as they are, without new references, so nothing
					// needs releasing afterwards.
					__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
					__args [1] = new JniArgumentValue ((arg1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg1).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			static Delegate cb_onServiceDisconnected_Landroid_content_ComponentName_;
			static Delegate GetOnServiceDisconnected_Landroid_content_ComponentName_Handler ()
			{
				if (cb_onServiceDisconnected_Landroid_content_ComponentName_ == null)
					cb_onServiceDisconnected_Landroid_content_ComponentName_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_OnServiceDisconnected_Landroid_content_ComponentName_));
				return cb_onServiceDisconnected_Landroid_content_ComponentName_;
			}

			/// <summary>
			/// Forwarded the same way as onServiceConnected, with only the component name to
			/// convert.
			/// </summary>
			static void n_OnServiceDisconnected_Landroid_content_ComponentName_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arg0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess.MfiConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var arg0 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_arg0, JniHandleOwnership.DoNotTransfer);
				__this.OnServiceDisconnected (arg0);
			}

			[global::Android.Runtime.Register ("onServiceDisconnected", "(Landroid/content/ComponentName;)V", "GetOnServiceDisconnected_Landroid_content_ComponentName_Handler")]
			public virtual unsafe void OnServiceDisconnected (global::Android.Content.ComponentName arg0)
			{
				const string __id = "onServiceDisconnected.(Landroid/content/ComponentName;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// If the weak reference still holds a live implementor, the handler is simply added to it.
		/// Otherwise __Create_FSCEventListenerImplementor builds one, which is stored weakly and
		/// passed to SetFSCEventListener before the handler is attached.
		/// </summary>
		public event EventHandler<ErrorOccurredEventArgs> ErrorOccurred {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Torvaria.Mfc._FSCEventListener, global::Com.Torvaria.Mfc._FSCEventListenerImplementor> (
						ref weak_implementor_SetFSCEventListener,
						__Create_FSCEventListenerImplementor,
						SetFSCEventListener,
						(v) => v.ErrorOccurredHandler += value);
			}
			// Does nothing when no implementor is alive. Otherwise the handler is detached, and if
			// __IsEmpty then holds for the implementor, the Java listener is set to null and the
			// weak reference is dropped.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Torvaria.Mfc._FSCEventListener, global::Com.Torvaria.Mfc._FSCEventListenerImplementor> (
						ref weak_implementor_SetFSCEventListener,
						_FSCEventListenerImplementor.__IsEmpty,
						(v) => SetFSCEventListener(null),
						(v) => v.ErrorOccurredHandler -= value);
			}
		}

		/// <summary>
		/// Uses the same weak reference as ErrorOccurred, so subscribing to both registers one Java
		/// listener that carries both handlers.
		/// </summary>
		public event EventHandler<FinishedEventArgs> Finished {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Torvaria.Mfc._FSCEventListener, global::Com.Torvaria.Mfc._FSCEventListenerImplementor> (
						ref weak_implementor_SetFSCEventListener,
						__Create_FSCEventListenerImplementor,
						SetFSCEventListener,
						(v) => v.FinishedHandler += value);
			}
			// The decision to clear the Java listener rests on the shared implementor as judged by
			// __IsEmpty, not on Finished handlers alone.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Torvaria.Mfc._FSCEventListener, global::Com.Torvaria.Mfc._FSCEventListenerImplementor> (
						ref weak_implementor_SetFSCEventListener,
						_FSCEventListenerImplementor.__IsEmpty,
						(v) => SetFSCEventListener(null),
						(v) => v.FinishedHandler -= value);
			}
		}

		/// <summary>
		/// OperationRequested shares its implementor with the events above, since Java holds one
		/// FSCEventListener.
		/// </summary>
		global::Com.Torvaria.Mfc._FSCEventListenerImplementor ImplOperationRequested
		{
			// Returns null when nothing was stored or the implementor was collected, since the
			// weak reference does not keep it alive.
			get {
				if (weak_implementor_SetFSCEventListener != null && weak_implementor_SetFSCEventListener.IsAlive)
					return (weak_implementor_SetFSCEventListener.Target as global::Com.Torvaria.Mfc._FSCEventListenerImplementor);
				return null;
			}
			set {
				// trackResurrection true makes a long weak reference, which still reaches the
				// target after finalization until the target is reclaimed.
				weak_implementor_SetFSCEventListener = new System.WeakReference (value, true);
			}
		}
		
		public global::Com.Torvaria.Mfc.FSCEventOperationRequestedHandler OperationRequested {
			get {
				global::Com.Torvaria.Mfc._FSCEventListenerImplementor impl = ImplOperationRequested;
				if (impl == null)
					return null;
				return impl.OperationRequestedHandler;
			}
			set {
				global::Com.Torvaria.Mfc._FSCEventListenerImplementor __v = ImplOperationRequested;
				// With no live implementor, a new one is stored in the weak reference and
				// registered with Java before the handler is set. Later calls and event
				// subscriptions then reuse it.
				if (__v is null) {
					__v = new global::Com.Torvaria.Mfc._FSCEventListenerImplementor (this);
					ImplOperationRequested = __v;
					SetFSCEventListener (__v);
				}
				// Assigning null only clears this handler; the Java listener stays registered.
				__v.OperationRequestedHandler = value;
			}
		}

		/// <summary>
		/// Factory passed to EventHelper; each implementor it makes is tied to this
		/// MfiClientAccess.
		/// </summary>
		global::Com.Torvaria.Mfc._FSCEventListenerImplementor __Create_FSCEventListenerImplementor () => new global::Com.Torvaria.Mfc._FSCEventListenerImplementor (this);
		WeakReference weak_implementor_SetFSCEventListener;
	}
}
