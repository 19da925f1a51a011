/*
 * Exposes the Java Android service com/torvaria/mfc/FSC and its inner classes to C# through JNI,
 * in two directions. Managed calls reach Java by passing a "name.signature" key and packed
 * arguments to _members.InstanceMethods. Java calls land in the static n_ methods, whose delegates
 * each Get...Handler builds lazily and whose names the Register attributes point to. Each n_
 * method looks up the managed peer for the Java this and calls the C# virtual, so a managed
 * override runs in place of the Java body. The ErrorOccurred and Finished events and
 * OperationRequested share one listener implementor, held only through a weak reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc {

	/// <summary>
	/// Managed peer for the Java class com/torvaria/mfc/FSC, an Android Service; DoNotGenerateAcw
	/// means the Java class already exists and no Java callable wrapper is generated, so every
	/// member here forwards to Java or receives calls from it.
	/// </summary>
	[global::Android.Runtime.Register ("com/torvaria/mfc/FSC", DoNotGenerateAcw=true)]
	public class FSC : global::Android.App.Service {

		/// <summary>
		/// Ties the JNI class name to this managed type. Every Invoke call below finds its Java
		/// method by the "name.signature" string, so a key that differs from the Java declaration
		/// fails only when that call is made.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/FSC", typeof (FSC));

		/// <summary>
		/// Cached JNI callback delegates, null until the matching Get...Handler first runs and
		/// reused after that. Each Java overload needs its own field, which is why
		/// convExceptionToListenerParameter has three.
		/// </summary>
		static Delegate cb_bindMfc;
		static Delegate cb_convExceptionToListenerParameter_Lcom_torvaria_mfc_FelicaException_;
		static Delegate cb_convExceptionToListenerParameter_Ljava_lang_Exception_;
		static Delegate cb_convExceptionToListenerParameter_Ljava_lang_IllegalArgumentException_;
		static Delegate cb_onBind_Landroid_content_Intent_;
		static Delegate cb_setDeviceList_Lcom_torvaria_mfc_DeviceList_;
		static Delegate cb_setFSCEventListener_Lcom_torvaria_mfc_FSCEventListener_;
		static Delegate cb_setFelica_Lcom_torvaria_mfc_Felica_;
		static Delegate cb_start_Ljava_lang_String_;
		static Delegate cb_stop;
		static Delegate cb_unbindMfc;
		/// <summary>
		/// Shared by the ErrorOccurred and Finished events and OperationRequested: all use the same
		/// implementor, which is the single listener passed to SetFSCEventListener.
		/// </summary>
		WeakReference weak_implementor_SetFSCEventListener;
		/// <summary>
		/// JNI class handle for com/torvaria/mfc/FSC, read through _members each time rather than
		/// stored.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report FSC's own Java class and managed type,
		/// overriding the Service values, so base-class code that consults them works against FSC
		/// rather than Service.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The n_ callbacks and GetObject&lt;FSC&gt; use it when
		/// Java hands over an FSC that has no managed peer yet, and transfer says whether that
		/// reference is adopted or left with its owner.
		/// </summary>
		protected FSC (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		[Obsolete ("deprecated")]
		public unsafe FSC () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, so one managed peer does not
			// create a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance allocates a Java object of GetType()'s class, so a managed
			// subclass gets its own Java type. The handle is attached before FinishCreateInstance
			// runs the ()V constructor, so calls Java makes back into this object during
			// construction find this peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Named in BindMfc's Register attribute; builds the callback once and returns the cached
		/// copy after that. CreateDelegate wraps n_BindMfc so a managed exception thrown inside it
		/// is passed to Java rather than crossing JNI unhandled.
		/// </summary>
		static Delegate GetBindMfcHandler ()
		{
			if (cb_bindMfc == null)
				cb_bindMfc = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_BindMfc);
			return cb_bindMfc;
		}

		/// <summary>
		/// Runs when Java calls bindMfc on an object with a managed peer. DoNotTransfer leaves the
		/// reference owned by Java, and the virtual call lets a subclass override of BindMfc
		/// replace the Java body.
		/// </summary>
		static void n_BindMfc (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.FSC __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BindMfc ();
		}

		[global::Android.Runtime.Register ("bindMfc", "()V", "GetBindMfcHandler")]
		protected virtual unsafe void BindMfc ()
		{
			// Calls Java's bindMfc with no arguments, hence the null argument block. The method is
			// protected, so only FSC subclasses reach it from C#.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("bindMfc.()V", this, null);
		}

		/// <summary>
		/// The three ConvExceptionToListenerParameter overloads share one Java name and differ only
		/// in the parameter type inside each signature string. Each pair of Get...Handler and n_
		/// method serves exactly one of them.
		/// </summary>
		static Delegate GetConvExceptionToListenerParameter_Lcom_torvaria_mfc_FelicaException_Handler ()
		{
			if (cb_convExceptionToListenerParameter_Lcom_torvaria_mfc_FelicaException_ == null)
				cb_convExceptionToListenerParameter_Lcom_torvaria_mfc_FelicaException_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ConvExceptionToListenerParameter_Lcom_torvaria_mfc_FelicaException_);
			return cb_convExceptionToListenerParameter_Lcom_torvaria_mfc_FelicaException_;
		}

		static IntPtr n_ConvExceptionToListenerParameter_Lcom_torvaria_mfc_FelicaException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			global::Com.Torvaria.Mfc.FSC __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The exception arrives as a borrowed reference and is wrapped as FelicaException. The
			// ListenerParameter result goes back as a fresh local reference, which Java then owns.
			global::Com.Torvaria.Mfc.FelicaException e = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaException> (native_e, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ConvExceptionToListenerParameter (e));
			return __ret;
		}

		[global::Android.Runtime.Register ("convExceptionToListenerParameter", "(Lcom/torvaria/mfc/FelicaException;)Lcom/torvaria/mfc/FSC$ListenerParameter;", "GetConvExceptionToListenerParameter_Lcom_torvaria_mfc_FelicaException_Handler")]
		protected virtual unsafe global::Com.Torvaria.Mfc.FSC.ListenerParameter ConvExceptionToListenerParameter (global::Com.Torvaria.Mfc.FelicaException e)
		{
			// C# picks among these overloads by the argument's declared type, and each one sends
			// its own fixed signature. The Java overload that runs therefore follows the
			// variable's static type, not the exception's runtime class.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null exception becomes IntPtr.Zero, a null Java reference, instead of throwing.
			__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) e).Handle);
			// TransferLocalRef makes the wrapper own and release the local reference Java returns;
			// a null Java result gives a null ListenerParameter.
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC.ListenerParameter> (_members.InstanceMethods.InvokeVirtualObjectMethod ("convExceptionToListenerParameter.(Lcom/torvaria/mfc/FelicaException;)Lcom/torvaria/mfc/FSC$ListenerParameter;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetConvExceptionToListenerParameter_Ljava_lang_Exception_Handler ()
		{
			if (cb_convExceptionToListenerParameter_Ljava_lang_Exception_ == null)
				cb_convExceptionToListenerParameter_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ConvExceptionToListenerParameter_Ljava_lang_Exception_);
			return cb_convExceptionToListenerParameter_Ljava_lang_Exception_;
		}

		static IntPtr n_ConvExceptionToListenerParameter_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			global::Com.Torvaria.Mfc.FSC __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same path as the FelicaException callback, except that the exception is wrapped as
			// Java.Lang.Exception.
			global::Java.Lang.Exception e = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_e, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ConvExceptionToListenerParameter (e));
			return __ret;
		}

		[global::Android.Runtime.Register ("convExceptionToListenerParameter", "(Ljava/lang/Exception;)Lcom/torvaria/mfc/FSC$ListenerParameter;", "GetConvExceptionToListenerParameter_Ljava_lang_Exception_Handler")]
		protected virtual unsafe global::Com.Torvaria.Mfc.FSC.ListenerParameter ConvExceptionToListenerParameter (global::Java.Lang.Exception e)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) e).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC.ListenerParameter> (_members.InstanceMethods.InvokeVirtualObjectMethod ("convExceptionToListenerParameter.(Ljava/lang/Exception;)Lcom/torvaria/mfc/FSC$ListenerParameter;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetConvExceptionToListenerParameter_Ljava_lang_IllegalArgumentException_Handler ()
		{
			if (cb_convExceptionToListenerParameter_Ljava_lang_IllegalArgumentException_ == null)
				cb_convExceptionToListenerParameter_Ljava_lang_IllegalArgumentException_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ConvExceptionToListenerParameter_Ljava_lang_IllegalArgumentException_);
			return cb_convExceptionToListenerParameter_Ljava_lang_IllegalArgumentException_;
		}

		static IntPtr n_ConvExceptionToListenerParameter_Ljava_lang_IllegalArgumentException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			global::Com.Torvaria.Mfc.FSC __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wrapped as IllegalArgumentException, so the matching C# overload runs. An override
			// of that overload alone handles every Java call made with this signature.
			global::Java.Lang.IllegalArgumentException e = global::Java.Lang.Object.GetObject<global::Java.Lang.IllegalArgumentException> (native_e, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ConvExceptionToListenerParameter (e));
			return __ret;
		}

		[global::Android.Runtime.Register ("convExceptionToListenerParameter", "(Ljava/lang/IllegalArgumentException;)Lcom/torvaria/mfc/FSC$ListenerParameter;", "GetConvExceptionToListenerParameter_Ljava_lang_IllegalArgumentException_Handler")]
		protected virtual unsafe global::Com.Torvaria.Mfc.FSC.ListenerParameter ConvExceptionToListenerParameter (global::Java.Lang.IllegalArgumentException e)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) e).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC.ListenerParameter> (_members.InstanceMethods.InvokeVirtualObjectMethod ("convExceptionToListenerParameter.(Ljava/lang/IllegalArgumentException;)Lcom/torvaria/mfc/FSC$ListenerParameter;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetOnBind_Landroid_content_Intent_Handler ()
		{
			if (cb_onBind_Landroid_content_Intent_ == null)
				cb_onBind_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnBind_Landroid_content_Intent_);
			return cb_onBind_Landroid_content_Intent_;
		}

		/// <summary>
		/// Android invokes onBind on the Java service when a client binds. If a managed subclass
		/// overrides OnBind, this callback routes the Intent there and returns the IBinder as a new
		/// local reference.
		/// </summary>
		static IntPtr n_OnBind_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
		{
			global::Com.Torvaria.Mfc.FSC __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnBind (intent));
			return __ret;
		}

		[Android.Runtime.Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "GetOnBind_Landroid_content_Intent_Handler")]
		[Obsolete ("deprecated")]
		public unsafe override global::Android.OS.IBinder OnBind (global::Android.Content.Intent intent)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			// Forwards to Java's onBind and wraps whatever IBinder it returns, or null.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("onBind.(Landroid/content/Intent;)Landroid/os/IBinder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetSetDeviceList_Lcom_torvaria_mfc_DeviceList_Handler ()
		{
			if (cb_setDeviceList_Lcom_torvaria_mfc_DeviceList_ == null)
				cb_setDeviceList_Lcom_torvaria_mfc_DeviceList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeviceList_Lcom_torvaria_mfc_DeviceList_);
			return cb_setDeviceList_Lcom_torvaria_mfc_DeviceList_;
		}

		static void n_SetDeviceList_Lcom_torvaria_mfc_DeviceList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_deviceList)
		{
			global::Com.Torvaria.Mfc.FSC __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// deviceList arrives as a borrowed reference, so Java keeps ownership of it.
			global::Com.Torvaria.Mfc.DeviceList deviceList = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.DeviceList> (native_deviceList, JniHandleOwnership.DoNotTransfer);
			__this.SetDeviceList (deviceList);
		}

		[global::Android.Runtime.Register ("setDeviceList", "(Lcom/torvaria/mfc/DeviceList;)V", "GetSetDeviceList_Lcom_torvaria_mfc_DeviceList_Handler")]
		public virtual unsafe void SetDeviceList (global::Com.Torvaria.Mfc.DeviceList deviceList)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((deviceList == null) ? IntPtr.Zero : ((global::Java.Lang.Object) deviceList).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDeviceList.(Lcom/torvaria/mfc/DeviceList;)V", this, __args);
		}

		static Delegate GetSetFSCEventListener_Lcom_torvaria_mfc_FSCEventListener_Handler ()
		{
			if (cb_setFSCEventListener_Lcom_torvaria_mfc_FSCEventListener_ == null)
				cb_setFSCEventListener_Lcom_torvaria_mfc_FSCEventListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFSCEventListener_Lcom_torvaria_mfc_FSCEventListener_);
			return cb_setFSCEventListener_Lcom_torvaria_mfc_FSCEventListener_;
		}

		static void n_SetFSCEventListener_Lcom_torvaria_mfc_FSCEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fscEventListener)
		{
			global::Com.Torvaria.Mfc.FSC __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject<IFSCEventListener> returns the managed peer when the listener came from
			// C#, or an interface wrapper around a listener that exists only in Java.
			global::Com.Torvaria.Mfc.IFSCEventListener fscEventListener = (global::Com.Torvaria.Mfc.IFSCEventListener)global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.IFSCEventListener> (native_fscEventListener, JniHandleOwnership.DoNotTransfer);
			__this.SetFSCEventListener (fscEventListener);
		}

		/// <summary>
		/// Java holds a single FSCEventListener, so each call replaces the previous one. A direct
		/// call does not update weak_implementor_SetFSCEventListener, so later event subscriptions
		/// still attach to that stored implementor while it is alive, not to the listener passed
		/// here.
		/// </summary>
		[global::Android.Runtime.Register ("setFSCEventListener", "(Lcom/torvaria/mfc/FSCEventListener;)V", "GetSetFSCEventListener_Lcom_torvaria_mfc_FSCEventListener_Handler")]
		public virtual unsafe void SetFSCEventListener (global::Com.Torvaria.Mfc.IFSCEventListener fscEventListener)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The listener must be a Java.Lang.Object at run time for this cast. Null is passed as
			// IntPtr.Zero, which is what the events' remove paths send to detach.
			__args [0] = new JniArgumentValue ((fscEventListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fscEventListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setFSCEventListener.(Lcom/torvaria/mfc/FSCEventListener;)V", this, __args);
		}

		static Delegate GetSetFelica_Lcom_torvaria_mfc_Felica_Handler ()
		{
			if (cb_setFelica_Lcom_torvaria_mfc_Felica_ == null)
				cb_setFelica_Lcom_torvaria_mfc_Felica_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFelica_Lcom_torvaria_mfc_Felica_);
			return cb_setFelica_Lcom_torvaria_mfc_Felica_;
		}

		static void n_SetFelica_Lcom_torvaria_mfc_Felica_ (IntPtr jnienv, IntPtr native__this, IntPtr native_felica)
		{
			global::Com.Torvaria.Mfc.FSC __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Torvaria.Mfc.Felica felica = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (native_felica, JniHandleOwnership.DoNotTransfer);
			__this.SetFelica (felica);
		}

		[global::Android.Runtime.Register ("setFelica", "(Lcom/torvaria/mfc/Felica;)V", "GetSetFelica_Lcom_torvaria_mfc_Felica_Handler")]
		public virtual unsafe void SetFelica (global::Com.Torvaria.Mfc.Felica felica)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((felica == null) ? IntPtr.Zero : ((global::Java.Lang.Object) felica).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setFelica.(Lcom/torvaria/mfc/Felica;)V", this, __args);
		}

		static Delegate GetStart_Ljava_lang_String_Handler ()
		{
			if (cb_start_Ljava_lang_String_ == null)
				cb_start_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Start_Ljava_lang_String_);
			return cb_start_Ljava_lang_String_;
		}

		static void n_Start_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			global::Com.Torvaria.Mfc.FSC __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is read into a managed string without taking ownership, so an
			// override of Start receives ordinary C# text.
			string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			__this.Start (url);
		}

		[global::Android.Runtime.Register ("start", "(Ljava/lang/String;)V", "GetStart_Ljava_lang_String_Handler")]
		public virtual unsafe void Start (string url)
		{
			// NewString creates a local reference that must be freed. The finally deletes it even
			// when the Java call throws, so repeated Start calls on one thread do not pile up
			// local references.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("start.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_stop;
		}

		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.FSC __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}

		/// <summary>
		/// Public, unlike BindMfc and UnbindMfc, so any C# caller can invoke Java's stop().
		/// </summary>
		[global::Android.Runtime.Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stop.()V", this, null);
		}

		static Delegate GetUnbindMfcHandler ()
		{
			if (cb_unbindMfc == null)
				cb_unbindMfc = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnbindMfc);
			return cb_unbindMfc;
		}

		/// <summary>
		/// Entry point when Java calls unbindMfc; it follows the same steps as n_BindMfc.
		/// </summary>
		static void n_UnbindMfc (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.FSC __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UnbindMfc ();
		}

		[global::Android.Runtime.Register ("unbindMfc", "()V", "GetUnbindMfcHandler")]
		protected virtual unsafe void UnbindMfc ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("unbindMfc.()V", this, null);
		}

		public event EventHandler<global::Com.Torvaria.Mfc.ErrorOccurredEventArgs> ErrorOccurred {
			add {
				// AddEventHandler reuses the implementor in weak_implementor_SetFSCEventListener
				// while it is alive. Otherwise it builds one with
				// __Create_FSCEventListenerImplementor, stores it weakly and hands it to
				// SetFSCEventListener, and only then appends value to ErrorOccurredHandler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Torvaria.Mfc.IFSCEventListener, global::Com.Torvaria.Mfc.IFSCEventListenerImplementor>(
						ref weak_implementor_SetFSCEventListener,
						__Create_FSCEventListenerImplementor,
						SetFSCEventListener,
						(__h) => __h.ErrorOccurredHandler += value);
			}
			remove {
				// Takes value off ErrorOccurredHandler. Once __IsEmpty reports that the
				// implementor has no handlers left, SetFSCEventListener(null) detaches it from
				// Java; the lambda ignores its argument v.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Torvaria.Mfc.IFSCEventListener, global::Com.Torvaria.Mfc.IFSCEventListenerImplementor>(
						ref weak_implementor_SetFSCEventListener,
						global::Com.Torvaria.Mfc.IFSCEventListenerImplementor.__IsEmpty,
						v => SetFSCEventListener (null),
						(__h) => __h.ErrorOccurredHandler -= value);
			}
		}

		public event EventHandler<global::Com.Torvaria.Mfc.FinishedEventArgs> Finished {
			add {
				// Shares the implementor with ErrorOccurred, so subscribing to both makes only one
				// SetFSCEventListener call while the implementor stays alive. The Java listener is
				// dropped only when __IsEmpty finds the whole implementor empty.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Torvaria.Mfc.IFSCEventListener, global::Com.Torvaria.Mfc.IFSCEventListenerImplementor>(
						ref weak_implementor_SetFSCEventListener,
						__Create_FSCEventListenerImplementor,
						SetFSCEventListener,
						(__h) => __h.FinishedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Torvaria.Mfc.IFSCEventListener, global::Com.Torvaria.Mfc.IFSCEventListenerImplementor>(
						ref weak_implementor_SetFSCEventListener,
						global::Com.Torvaria.Mfc.IFSCEventListenerImplementor.__IsEmpty,
						v => SetFSCEventListener (null),
						(__h) => __h.FinishedHandler -= value);
			}
		}

		global::Com.Torvaria.Mfc.IFSCEventListenerImplementor ImplOperationRequested {
			get {
				// Returns null both before any implementor exists and after the garbage collector
				// has reclaimed it, so callers create a fresh one in either case.
				if (weak_implementor_SetFSCEventListener == null || !weak_implementor_SetFSCEventListener.IsAlive)
					return null;
				return weak_implementor_SetFSCEventListener.Target as global::Com.Torvaria.Mfc.IFSCEventListenerImplementor;
			}
			set {
				// trackResurrection is true, so the reference keeps tracking the implementor
				// through finalization. Setting replaces the reference the events read as well.
				weak_implementor_SetFSCEventListener = new WeakReference (value, true);
			}
		}

		/// <summary>
		/// Shares its implementor with the events above, since Java holds one FSCEventListener.
		/// </summary>
		public global::Com.Torvaria.Mfc.FSCEventOperationRequestedHandler OperationRequested {
			get {
				// Reads null whenever no live implementor exists, even if a handler was set before
				// the implementor was collected.
				var impl = ImplOperationRequested;
				return impl == null ? null : impl.OperationRequestedHandler;
			}
			set {
				var impl = ImplOperationRequested;
				// Only a missing or collected implementor triggers a new one and a
				// SetFSCEventListener call; with a live one the handler is swapped in place with
				// no Java call. Setting null does not detach the Java listener, unlike removing
				// the last event handler.
				if (impl == null) {
					impl = new global::Com.Torvaria.Mfc.IFSCEventListenerImplementor(this);
					ImplOperationRequested = impl;
					SetFSCEventListener (impl);
				}
				impl.OperationRequestedHandler = value;
			}
		}

		global::Com.Torvaria.Mfc.IFSCEventListenerImplementor __Create_FSCEventListenerImplementor ()
		{
			// Factory that AddEventHandler calls only when no live implementor is stored; each
			// call makes a new implementor bound to this FSC.
			return new global::Com.Torvaria.Mfc.IFSCEventListenerImplementor (this);
		}

		/// <summary>
		/// Peer for the Java inner class FSC$BindTimerHandler, an Android Handler. With only the
		/// (IntPtr, JniHandleOwnership) constructor, C# can wrap instances Java creates but cannot
		/// create one.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvaria/mfc/FSC$BindTimerHandler", DoNotGenerateAcw=true)]
		public class BindTimerHandler : global::Android.OS.Handler {
			internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/FSC$BindTimerHandler", typeof (BindTimerHandler));

			/// <summary>
			/// Declared new to hide the inherited class_ref, so it returns the FSC$BindTimerHandler
			/// class instead.
			/// </summary>
			internal new static IntPtr class_ref {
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

			protected BindTimerHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		}

		/// <summary>
		/// Peer for FSC$ListenerParameter, which the convExceptionToListenerParameter overloads
		/// return. Its Java constructor takes an FSC, an int type and a String message.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvaria/mfc/FSC$ListenerParameter", DoNotGenerateAcw=true)]
		public class ListenerParameter : global::Java.Lang.Object {
			internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/FSC$ListenerParameter", typeof (ListenerParameter));

			static Delegate cb_getMsg;
			static Delegate cb_getType;
			internal new static IntPtr class_ref {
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

			protected ListenerParameter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "(Lcom/torvaria/mfc/FSC;ILjava/lang/String;)V", "")]
			public unsafe ListenerParameter (global::Com.Torvaria.Mfc.FSC __self, int type, string msg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The signature is built from the declaring type's JNI name, so for FSC it reads
				// "(Lcom/torvaria/mfc/FSC;ILjava/lang/String;)V".
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";ILjava/lang/String;)V";
				if (Handle != IntPtr.Zero)
					return;

				// msg becomes a local Java string, and the finally frees it after the constructor
				// call whether or not that call throws.
				IntPtr native_msg = JNIEnv.NewString (msg);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					// type travels as a plain JNI int; only __self and msg need references.
					__args [1] = new JniArgumentValue (type);
					__args [2] = new JniArgumentValue (native_msg);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_msg);
				}
			}

			static Delegate GetGetMsgHandler ()
			{
				if (cb_getMsg == null)
					cb_getMsg = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMsg);
				return cb_getMsg;
			}

			/// <summary>
			/// Returns a new local Java string for the Msg value, so a subclass override of Msg
			/// supplies the text Java reads.
			/// </summary>
			static IntPtr n_GetMsg (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Torvaria.Mfc.FSC.ListenerParameter __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC.ListenerParameter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Msg);
			}

			public virtual unsafe string Msg {
				[global::Android.Runtime.Register ("getMsg", "()Ljava/lang/String;", "GetGetMsgHandler")]
				get {
					// TransferLocalRef lets GetString read the returned string and release the
					// local reference; a null Java string gives null.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMsg.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate GetGetTypeHandler ()
			{
				if (cb_getType == null)
					cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetType);
				return cb_getType;
			}

			/// <summary>
			/// Int values cross JNI directly, so neither this callback nor the Type getter
			/// allocates references.
			/// </summary>
			static int n_GetType (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Torvaria.Mfc.FSC.ListenerParameter __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC.ListenerParameter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Type;
			}

			public virtual unsafe int Type {
				[global::Android.Runtime.Register ("getType", "()I", "GetGetTypeHandler")]
				get {
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getType.()I", this, null);
				}
			}

		}

		/// <summary>
		/// Peer for FSC$LocalBinder, a Binder whose getInstance returns an FSC; its public
		/// constructor takes that outer FSC.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvaria/mfc/FSC$LocalBinder", DoNotGenerateAcw=true)]
		public class LocalBinder : global::Android.OS.Binder {
			internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/FSC$LocalBinder", typeof (LocalBinder));

			static Delegate cb_getInstance;
			internal new static IntPtr class_ref {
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

			protected LocalBinder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "(Lcom/torvaria/mfc/FSC;)V", "")]
			public unsafe LocalBinder (global::Com.Torvaria.Mfc.FSC __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// As with ListenerParameter, the outer FSC is the first constructor argument of
				// this inner class, giving "(Lcom/torvaria/mfc/FSC;)V".
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;

				// A null FSC is passed as IntPtr.Zero. No local reference is created here, so
				// unlike ListenerParameter nothing needs a finally.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}

			static Delegate GetGetInstanceHandler ()
			{
				if (cb_getInstance == null)
					cb_getInstance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInstance);
				return cb_getInstance;
			}

			static IntPtr n_GetInstance (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Torvaria.Mfc.FSC.LocalBinder __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC.LocalBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Hands Java a new local reference to the FSC that Instance returns, so an
				// override can choose which service Java sees.
				return JNIEnv.ToLocalJniHandle (__this.Instance);
			}

			public virtual unsafe global::Com.Torvaria.Mfc.FSC Instance {
				[global::Android.Runtime.Register ("getInstance", "()Lcom/torvaria/mfc/FSC;", "GetGetInstanceHandler")]
				get {
					// GetObject returns the managed peer already registered for that FSC, so a
					// service created from C# comes back as the same object.
					return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getInstance.()Lcom/torvaria/mfc/FSC;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

		}

		/// <summary>
		/// Peer for FSC$MfcConnection, an IServiceConnection. Like BindTimerHandler it has only the
		/// wrapping constructor, so C# can receive one from Java but not create it.
		/// </summary>
		[Obsolete ("This class is obsoleted in this android platform")]
		[global::Android.Runtime.Register ("com/torvaria/mfc/FSC$MfcConnection", DoNotGenerateAcw=true)]
		public class MfcConnection : global::Java.Lang.Object, global::Android.Content.IServiceConnection {
			internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/FSC$MfcConnection", typeof (MfcConnection));

			static Delegate cb_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_;
			static Delegate cb_onServiceDisconnected_Landroid_content_ComponentName_;
			internal new static IntPtr class_ref {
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

			protected MfcConnection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate GetOnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_Handler ()
			{
				if (cb_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_ == null)
					cb_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_);
				return cb_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_;
			}

			/// <summary>
			/// Android's connect callback enters here with both arguments borrowed. The virtual
			/// call lets a managed override replace the Java body, or wrap it by calling base.
			/// </summary>
			static void n_OnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arg0, IntPtr native_arg1)
			{
				global::Com.Torvaria.Mfc.FSC.MfcConnection __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC.MfcConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Content.ComponentName arg0 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_arg0, JniHandleOwnership.DoNotTransfer);
				global::Android.OS.IBinder arg1 = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (native_arg1, JniHandleOwnership.DoNotTransfer);
				__this.OnServiceConnected (arg0, arg1);
			}

			[global::Android.Runtime.Register ("onServiceConnected", "(Landroid/content/ComponentName;Landroid/os/IBinder;)V", "GetOnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_Handler")]
			public virtual unsafe void OnServiceConnected (global::Android.Content.ComponentName arg0, global::Android.OS.IBinder arg1)
			{
				// Packs two arguments; either may be null, in which case it is passed as
				// IntPtr.Zero.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				__args [1] = new JniArgumentValue ((arg1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onServiceConnected.(Landroid/content/ComponentName;Landroid/os/IBinder;)V", this, __args);
			}

			static Delegate GetOnServiceDisconnected_Landroid_content_ComponentName_Handler ()
			{
				if (cb_onServiceDisconnected_Landroid_content_ComponentName_ == null)
					cb_onServiceDisconnected_Landroid_content_ComponentName_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnServiceDisconnected_Landroid_content_ComponentName_);
				return cb_onServiceDisconnected_Landroid_content_ComponentName_;
			}

			/// <summary>
			/// Runs when Android reports that the service connection was lost, with a single
			/// borrowed ComponentName.
			/// </summary>
			static void n_OnServiceDisconnected_Landroid_content_ComponentName_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arg0)
			{
				global::Com.Torvaria.Mfc.FSC.MfcConnection __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FSC.MfcConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Content.ComponentName arg0 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_arg0, JniHandleOwnership.DoNotTransfer);
				__this.OnServiceDisconnected (arg0);
			}

			[global::Android.Runtime.Register ("onServiceDisconnected", "(Landroid/content/ComponentName;)V", "GetOnServiceDisconnected_Landroid_content_ComponentName_Handler")]
			public virtual unsafe void OnServiceDisconnected (global::Android.Content.ComponentName arg0)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				// Forwards to Java's onServiceDisconnected with the component name, or with a null
				// reference when arg0 is null.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onServiceDisconnected.(Landroid/content/ComponentName;)V", this, __args);
			}

		}
	}
}
