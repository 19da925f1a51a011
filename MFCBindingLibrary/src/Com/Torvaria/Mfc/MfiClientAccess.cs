/*
 * Binds the Java MfiClientAccess class so C# code can call its methods and can subclass it with
 * Java still reaching the overrides. Each Java method has three parts: a virtual C# member that
 * marshals arguments and invokes Java through the shared member table; a static n_ method that
 * Java calls on managed subclasses, which finds the managed peer and calls the virtual member; and
 * a Get...Handler that lazily builds and caches the delegate for that n_ method. Object arguments
 * cross as their existing JNI handles, or IntPtr.Zero for null. Returned Java objects are wrapped
 * so the wrapper owns the local reference. BindTimerHandler carries only peer plumbing.
 */
using Android.Runtime;
using Com.Torvaria.Mfc;
using Com.Torvaria.Mfc.Mfi;
using Java.Interop;
using System;

namespace Com.Torvaria.Mfc {
	[global::Android.Runtime.Register ("com/torvaria/mfc/MfiClientAccess", DoNotGenerateAcw=true)]
	public partial class MfiClientAccess : global::Java.Lang.Object {

		/// <summary>
		/// The Register attribute ties each constant to its Java field. As C# const values they are
		/// copied into the assemblies that use them, so a change only reaches those assemblies once
		/// they are rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("EXC_IO_ERROR")]
		public const string ExcIoError = "IO error.";

		[global::Android.Runtime.Register ("EXC_JSON_PARSE_ERROR")]
		public const string ExcJsonParseError = "Json parse error.";

		[global::Android.Runtime.Register ("EXC_UNKNOWN_ERROR")]
		public const string ExcUnknownError = "Unknown error.";

		[global::Android.Runtime.Register ("MFI_SERVICE_PACKAGE_NAME")]
		protected const string MfiServicePackageName = "com.torvaria.mfm.main";

		/// <summary>
		/// One lookup table per Java class. All method ids below are resolved against
		/// "com/torvaria/mfc/MfiClientAccess", so this string must match the Java class name exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/MfiClientAccess", typeof (MfiClientAccess));

		/// <summary>
		/// Same handle that ThresholdClass returns; both read the class reference held by the
		/// member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime reads this property to reach the lookup table for any instance of this
		/// class, including subclasses that do not override it.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, this lets the runtime see whether an instance is exactly
		/// MfiClientAccess or a managed subclass. That choice decides virtual versus non-virtual
		/// dispatch in every Invoke call below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap a Java MfiClientAccess that already exists; transfer says whether
		/// the wrapper takes over the passed reference.
		/// </summary>
		protected MfiClientAccess (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// One delegate per Java method, created on first use and kept for the life of the process.
		/// </summary>
		static Delegate cb_getIMfiFelica;
		/// <summary>
		/// Named in the Register attribute on the IMfiFelica getter, so the runtime can find it
		/// when it binds a managed subclass to Java.
		/// </summary>
		static Delegate GetGetIMfiFelicaHandler ()
		{
			if (cb_getIMfiFelica == null)
				cb_getIMfiFelica = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetIMfiFelica));
			return cb_getIMfiFelica;
		}

		/// <summary>
		/// Java calls this on a managed subclass. ToLocalJniHandle hands back a new local reference
		/// to the value from the virtual getter, or IntPtr.Zero when that value is null.
		/// </summary>
		static IntPtr n_GetIMfiFelica (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IMfiFelica);
		}

		public virtual unsafe global::Com.Torvaria.Mfc.Mfi.IMfiFelica IMfiFelica {
			[global::Android.Runtime.Register ("getIMfiFelica", "()Lcom/torvaria/mfc/mfi/IMfiFelica;", "GetGetIMfiFelicaHandler")]
			get {
				// Name plus JNI signature, used as the key under which the member table caches the
				// resolved method id.
				const string __id = "getIMfiFelica.()Lcom/torvaria/mfc/mfi/IMfiFelica;";
				try {
					// TransferLocalRef gives the new wrapper ownership of the returned local
					// reference, so it is released with the wrapper; a Java null gives a null
					// result.
					return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IMfiFelica> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_isFSCStarted;
		static Delegate GetIsFSCStartedHandler ()
		{
			if (cb_isFSCStarted == null)
				cb_isFSCStarted = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsFSCStarted));
			return cb_isFSCStarted;
		}

		/// <summary>
		/// Returns the override's bool straight to Java, with no reference to manage.
		/// </summary>
		static bool n_IsFSCStarted (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFSCStarted;
		}

		public virtual unsafe bool IsFSCStarted {
			[global::Android.Runtime.Register ("isFSCStarted", "()Z", "GetIsFSCStartedHandler")]
			get {
				const string __id = "isFSCStarted.()Z";
				try {
					// The Java boolean is returned as is; the finally block has nothing to release
					// because no reference was created.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_isMfiClientStarted;
		static Delegate GetIsMfiClientStartedHandler ()
		{
			if (cb_isMfiClientStarted == null)
				cb_isMfiClientStarted = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsMfiClientStarted));
			return cb_isMfiClientStarted;
		}

		static bool n_IsMfiClientStarted (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsMfiClientStarted;
		}

		public virtual unsafe bool IsMfiClientStarted {
			[global::Android.Runtime.Register ("isMfiClientStarted", "()Z", "GetIsMfiClientStartedHandler")]
			get {
				// Same path as IsFSCStarted; only the method id differs.
				const string __id = "isMfiClientStarted.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_isStartRunning;
		static Delegate GetIsStartRunningHandler ()
		{
			if (cb_isStartRunning == null)
				cb_isStartRunning = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsStartRunning));
			return cb_isStartRunning;
		}

		static bool n_IsStartRunning (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsStartRunning;
		}

		public virtual unsafe bool IsStartRunning {
			[global::Android.Runtime.Register ("isStartRunning", "()Z", "GetIsStartRunningHandler")]
			get {
				// Same again for isStartRunning. Each boolean getter looks up its own id on first
				// use and reuses the cached id afterwards.
				const string __id = "isStartRunning.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_bindMfiClientService;
		static Delegate GetBindMfiClientServiceHandler ()
		{
			if (cb_bindMfiClientService == null)
				cb_bindMfiClientService = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_BindMfiClientService));
			return cb_bindMfiClientService;
		}

		/// <summary>
		/// Protected members also get an n_ callback, so when Java code calls bindMfiClientService
		/// on a managed subclass, that subclass's override of BindMfiClientService runs.
		/// </summary>
		static void n_BindMfiClientService (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BindMfiClientService ();
		}

		[global::Android.Runtime.Register ("bindMfiClientService", "()V", "GetBindMfiClientServiceHandler")]
		protected virtual unsafe void BindMfiClientService ()
		{
			const string __id = "bindMfiClientService.()V";
			try {
				// Passes a null argument pointer because the Java method takes no parameters.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_checkActivated;
		static Delegate GetCheckActivatedHandler ()
		{
			if (cb_checkActivated == null)
				cb_checkActivated = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_CheckActivated));
			return cb_checkActivated;
		}

		static void n_CheckActivated (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatching through the virtual member lets a subclass override CheckActivated. If
			// that override calls base, the call below goes to Java non-virtually and does not
			// re-enter here.
			__this.CheckActivated ();
		}

		[global::Android.Runtime.Register ("checkActivated", "()V", "GetCheckActivatedHandler")]
		public virtual unsafe void CheckActivated ()
		{
			const string __id = "checkActivated.()V";
			try {
				// With no arguments, the only work is resolving the cached id and making the call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_checkMfiAdminLoggedIn_Lcom_torvaria_mfc_mfi_MfiAdmin_;
		static Delegate GetCheckMfiAdminLoggedIn_Lcom_torvaria_mfc_mfi_MfiAdmin_Handler ()
		{
			if (cb_checkMfiAdminLoggedIn_Lcom_torvaria_mfc_mfi_MfiAdmin_ == null)
				cb_checkMfiAdminLoggedIn_Lcom_torvaria_mfc_mfi_MfiAdmin_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_CheckMfiAdminLoggedIn_Lcom_torvaria_mfc_mfi_MfiAdmin_));
			return cb_checkMfiAdminLoggedIn_Lcom_torvaria_mfc_mfi_MfiAdmin_;
		}

		static void n_CheckMfiAdminLoggedIn_Lcom_torvaria_mfc_mfi_MfiAdmin_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mfiAdmin)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The MfiAdmin handle is wrapped without taking ownership; Java keeps its local
			// reference.
			var mfiAdmin = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.MfiAdmin> (native_mfiAdmin, JniHandleOwnership.DoNotTransfer);
			__this.CheckMfiAdminLoggedIn (mfiAdmin);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='MfiClientAccess']/method[@name='checkMfiAdminLoggedIn' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.MfiAdmin']]"
		[global::Android.Runtime.Register ("checkMfiAdminLoggedIn", "(Lcom/torvaria/mfc/mfi/MfiAdmin;)V", "GetCheckMfiAdminLoggedIn_Lcom_torvaria_mfc_mfi_MfiAdmin_Handler")]
		public virtual unsafe void CheckMfiAdminLoggedIn (global::Com.Torvaria.Mfc.Mfi.MfiAdmin mfiAdmin)
		{
			const string __id = "checkMfiAdminLoggedIn.(Lcom/torvaria/mfc/mfi/MfiAdmin;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null mfiAdmin is sent as IntPtr.Zero, which Java sees as null; otherwise the
				// wrapper's existing handle is passed with no new reference.
				__args [0] = new JniArgumentValue ((mfiAdmin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mfiAdmin).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_checkUserLoggedIn_Lcom_torvaria_mfc_mfi_User_;
		static Delegate GetCheckUserLoggedIn_Lcom_torvaria_mfc_mfi_User_Handler ()
		{
			if (cb_checkUserLoggedIn_Lcom_torvaria_mfc_mfi_User_ == null)
				cb_checkUserLoggedIn_Lcom_torvaria_mfc_mfi_User_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_CheckUserLoggedIn_Lcom_torvaria_mfc_mfi_User_));
			return cb_checkUserLoggedIn_Lcom_torvaria_mfc_mfi_User_;
		}

		static void n_CheckUserLoggedIn_Lcom_torvaria_mfc_mfi_User_ (IntPtr jnienv, IntPtr native__this, IntPtr native_user)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as for MfiAdmin above; a null Java user becomes a null User.
			var user = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.User> (native_user, JniHandleOwnership.DoNotTransfer);
			__this.CheckUserLoggedIn (user);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='MfiClientAccess']/method[@name='checkUserLoggedIn' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.User']]"
		[global::Android.Runtime.Register ("checkUserLoggedIn", "(Lcom/torvaria/mfc/mfi/User;)V", "GetCheckUserLoggedIn_Lcom_torvaria_mfc_mfi_User_Handler")]
		public virtual unsafe void CheckUserLoggedIn (global::Com.Torvaria.Mfc.Mfi.User user)
		{
			const string __id = "checkUserLoggedIn.(Lcom/torvaria/mfc/mfi/User;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// One slot, filled the same way as in CheckMfiAdminLoggedIn.
				__args [0] = new JniArgumentValue ((user == null) ? IntPtr.Zero : ((global::Java.Lang.Object) user).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_cleanUp;
		static Delegate GetCleanUpHandler ()
		{
			if (cb_cleanUp == null)
				cb_cleanUp = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_CleanUp));
			return cb_cleanUp;
		}

		static void n_CleanUp (IntPtr jnienv, IntPtr native__this)
		{
			// Protected like BindMfiClientService and UnbindMfiClient, yet still reachable from
			// Java through this callback.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CleanUp ();
		}

		[global::Android.Runtime.Register ("cleanUp", "()V", "GetCleanUpHandler")]
		protected virtual unsafe void CleanUp ()
		{
			const string __id = "cleanUp.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_clearFSCEventListener;
		static Delegate GetClearFSCEventListenerHandler ()
		{
			if (cb_clearFSCEventListener == null)
				cb_clearFSCEventListener = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_ClearFSCEventListener));
			return cb_clearFSCEventListener;
		}

		static void n_ClearFSCEventListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearFSCEventListener ();
		}

		[global::Android.Runtime.Register ("clearFSCEventListener", "()V", "GetClearFSCEventListenerHandler")]
		public virtual unsafe void ClearFSCEventListener ()
		{
			const string __id = "clearFSCEventListener.()V";
			try {
				// Calls Java only and leaves weak_implementor_SetFSCEventListener untouched. A
				// later event subscription that finds that implementor alive adds its handler
				// without calling SetFSCEventListener again.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_clearLoginUser;
		static Delegate GetClearLoginUserHandler ()
		{
			if (cb_clearLoginUser == null)
				cb_clearLoginUser = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_ClearLoginUser));
			return cb_clearLoginUser;
		}

		static void n_ClearLoginUser (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearLoginUser ();
		}

		[global::Android.Runtime.Register ("clearLoginUser", "()V", "GetClearLoginUserHandler")]
		public virtual unsafe void ClearLoginUser ()
		{
			const string __id = "clearLoginUser.()V";
			try {
				// Takes no arguments and returns nothing, so no references are created or
				// released.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_onlineCheck;
		static Delegate GetOnlineCheckHandler ()
		{
			if (cb_onlineCheck == null)
				cb_onlineCheck = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_OnlineCheck));
			return cb_onlineCheck;
		}

		static void n_OnlineCheck (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnlineCheck ();
		}

		[global::Android.Runtime.Register ("onlineCheck", "()V", "GetOnlineCheckHandler")]
		public virtual unsafe void OnlineCheck ()
		{
			const string __id = "onlineCheck.()V";
			try {
				// Same no-argument pattern as ClearLoginUser, with its own cached method id.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_setFSCEventListener_Lcom_torvaria_mfc_FSCEventListener_;
		static Delegate GetSetFSCEventListener_Lcom_torvaria_mfc_FSCEventListener_Handler ()
		{
			if (cb_setFSCEventListener_Lcom_torvaria_mfc_FSCEventListener_ == null)
				cb_setFSCEventListener_Lcom_torvaria_mfc_FSCEventListener_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetFSCEventListener_Lcom_torvaria_mfc_FSCEventListener_));
			return cb_setFSCEventListener_Lcom_torvaria_mfc_FSCEventListener_;
		}

		static void n_SetFSCEventListener_Lcom_torvaria_mfc_FSCEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fscEventListener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's listener is wrapped without taking its reference; the virtual call then lets
			// a subclass see listeners that Java sets on it.
			var fscEventListener = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._FSCEventListener> (native_fscEventListener, JniHandleOwnership.DoNotTransfer);
			__this.SetFSCEventListener (fscEventListener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='MfiClientAccess']/method[@name='setFSCEventListener' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.FSCEventListener']]"
		[global::Android.Runtime.Register ("setFSCEventListener", "(Lcom/torvaria/mfc/FSCEventListener;)V", "GetSetFSCEventListener_Lcom_torvaria_mfc_FSCEventListener_Handler")]
		public virtual unsafe void SetFSCEventListener (global::Com.Torvaria.Mfc._FSCEventListener fscEventListener)
		{
			const string __id = "setFSCEventListener.(Lcom/torvaria/mfc/FSCEventListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Sending IntPtr.Zero for null is what lets the event remove accessors clear the
				// Java listener with SetFSCEventListener(null).
				__args [0] = new JniArgumentValue ((fscEventListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fscEventListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_setLoginUser_Lcom_torvaria_mfc_mfi_User_Lcom_torvaria_mfc_mfi_MfiAdmin_;
		static Delegate GetSetLoginUser_Lcom_torvaria_mfc_mfi_User_Lcom_torvaria_mfc_mfi_MfiAdmin_Handler ()
		{
			if (cb_setLoginUser_Lcom_torvaria_mfc_mfi_User_Lcom_torvaria_mfc_mfi_MfiAdmin_ == null)
				cb_setLoginUser_Lcom_torvaria_mfc_mfi_User_Lcom_torvaria_mfc_mfi_MfiAdmin_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_SetLoginUser_Lcom_torvaria_mfc_mfi_User_Lcom_torvaria_mfc_mfi_MfiAdmin_));
			return cb_setLoginUser_Lcom_torvaria_mfc_mfi_User_Lcom_torvaria_mfc_mfi_MfiAdmin_;
		}

		static void n_SetLoginUser_Lcom_torvaria_mfc_mfi_User_Lcom_torvaria_mfc_mfi_MfiAdmin_ (IntPtr jnienv, IntPtr native__this, IntPtr native_user, IntPtr native_mfiAdmin)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both objects are wrapped without taking ownership, in the order user then mfiAdmin
			// that the Java signature gives.
			var user = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.User> (native_user, JniHandleOwnership.DoNotTransfer);
			var mfiAdmin = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.MfiAdmin> (native_mfiAdmin, JniHandleOwnership.DoNotTransfer);
			__this.SetLoginUser (user, mfiAdmin);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='MfiClientAccess']/method[@name='setLoginUser' and count(parameter)=2 and parameter[1][@type='com.torvaria.mfc.mfi.User'] and parameter[2][@type='com.torvaria.mfc.mfi.MfiAdmin']]"
		[global::Android.Runtime.Register ("setLoginUser", "(Lcom/torvaria/mfc/mfi/User;Lcom/torvaria/mfc/mfi/MfiAdmin;)V", "GetSetLoginUser_Lcom_torvaria_mfc_mfi_User_Lcom_torvaria_mfc_mfi_MfiAdmin_Handler")]
		public virtual unsafe void SetLoginUser (global::Com.Torvaria.Mfc.Mfi.User user, global::Com.Torvaria.Mfc.Mfi.MfiAdmin mfiAdmin)
		{
			const string __id = "setLoginUser.(Lcom/torvaria/mfc/mfi/User;Lcom/torvaria/mfc/mfi/MfiAdmin;)V";
			try {
				// Two slots, User then MfiAdmin; either may be null and is then sent as
				// IntPtr.Zero.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((user == null) ? IntPtr.Zero : ((global::Java.Lang.Object) user).Handle);
				__args [1] = new JniArgumentValue ((mfiAdmin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mfiAdmin).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_startLoggingInOut_Lcom_torvaria_mfc_mfi_BaseMfiEventCallback_Z;
		static Delegate GetStartLoggingInOut_Lcom_torvaria_mfc_mfi_BaseMfiEventCallback_ZHandler ()
		{
			if (cb_startLoggingInOut_Lcom_torvaria_mfc_mfi_BaseMfiEventCallback_Z == null)
				cb_startLoggingInOut_Lcom_torvaria_mfc_mfi_BaseMfiEventCallback_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, bool> (n_StartLoggingInOut_Lcom_torvaria_mfc_mfi_BaseMfiEventCallback_Z));
			return cb_startLoggingInOut_Lcom_torvaria_mfc_mfi_BaseMfiEventCallback_Z;
		}

		/// <summary>
		/// checkOnline arrives as a plain bool; only the callback handle needs converting.
		/// </summary>
		static void n_StartLoggingInOut_Lcom_torvaria_mfc_mfi_BaseMfiEventCallback_Z (IntPtr jnienv, IntPtr native__this, IntPtr native__callback, bool checkOnline)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// For an interface type, GetObject returns the managed object behind the handle or an
			// invoker over the Java object.
			var callback = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.StartLoggingInOut (callback, checkOnline);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='MfiClientAccess']/method[@name='startLoggingInOut' and count(parameter)=2 and parameter[1][@type='com.torvaria.mfc.mfi.BaseMfiEventCallback'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("startLoggingInOut", "(Lcom/torvaria/mfc/mfi/BaseMfiEventCallback;Z)V", "GetStartLoggingInOut_Lcom_torvaria_mfc_mfi_BaseMfiEventCallback_ZHandler")]
		public virtual unsafe void StartLoggingInOut (global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback callback, bool checkOnline)
		{
			const string __id = "startLoggingInOut.(Lcom/torvaria/mfc/mfi/BaseMfiEventCallback;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The callback goes first and the bool second, matching the parameter order in
				// __id.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Stored as a JNI boolean value, so no reference is involved.
				__args [1] = new JniArgumentValue (checkOnline);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_startOnline_Lcom_torvaria_mfc_mfi_BaseMfiEventCallback_;
		static Delegate GetStartOnline_Lcom_torvaria_mfc_mfi_BaseMfiEventCallback_Handler ()
		{
			if (cb_startOnline_Lcom_torvaria_mfc_mfi_BaseMfiEventCallback_ == null)
				cb_startOnline_Lcom_torvaria_mfc_mfi_BaseMfiEventCallback_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_StartOnline_Lcom_torvaria_mfc_mfi_BaseMfiEventCallback_));
			return cb_startOnline_Lcom_torvaria_mfc_mfi_BaseMfiEventCallback_;
		}

		static void n_StartOnline_Lcom_torvaria_mfc_mfi_BaseMfiEventCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same callback conversion as in n_StartLoggingInOut.
			var callback = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.StartOnline (callback);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='MfiClientAccess']/method[@name='startOnline' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.BaseMfiEventCallback']]"
		[global::Android.Runtime.Register ("startOnline", "(Lcom/torvaria/mfc/mfi/BaseMfiEventCallback;)V", "GetStartOnline_Lcom_torvaria_mfc_mfi_BaseMfiEventCallback_Handler")]
		public virtual unsafe void StartOnline (global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback callback)
		{
			const string __id = "startOnline.(Lcom/torvaria/mfc/mfi/BaseMfiEventCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is passed to Java as null.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_stopLoggingInOut;
		static Delegate GetStopLoggingInOutHandler ()
		{
			if (cb_stopLoggingInOut == null)
				cb_stopLoggingInOut = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_StopLoggingInOut));
			return cb_stopLoggingInOut;
		}

		/// <summary>
		/// Returns to Java a new local reference to the callback the override gives back, or
		/// IntPtr.Zero when it returns null.
		/// </summary>
		static IntPtr n_StopLoggingInOut (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.StopLoggingInOut ());
		}

		[global::Android.Runtime.Register ("stopLoggingInOut", "()Lcom/torvaria/mfc/mfi/BaseMfiEventCallback;", "GetStopLoggingInOutHandler")]
		public virtual unsafe global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback StopLoggingInOut ()
		{
			const string __id = "stopLoggingInOut.()Lcom/torvaria/mfc/mfi/BaseMfiEventCallback;";
			try {
				// Wraps the returned callback and takes over its local reference; a Java null
				// comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_stopOnline;
		static Delegate GetStopOnlineHandler ()
		{
			if (cb_stopOnline == null)
				cb_stopOnline = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_StopOnline));
			return cb_stopOnline;
		}

		static IntPtr n_StopOnline (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same return path as n_StopLoggingInOut.
			return JNIEnv.ToLocalJniHandle (__this.StopOnline ());
		}

		[global::Android.Runtime.Register ("stopOnline", "()Lcom/torvaria/mfc/mfi/BaseMfiEventCallback;", "GetStopOnlineHandler")]
		public virtual unsafe global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback StopOnline ()
		{
			const string __id = "stopOnline.()Lcom/torvaria/mfc/mfi/BaseMfiEventCallback;";
			try {
				// Same wrapping and ownership rule as StopLoggingInOut.
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_unbindMfiClient;
		static Delegate GetUnbindMfiClientHandler ()
		{
			if (cb_unbindMfiClient == null)
				cb_unbindMfiClient = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_UnbindMfiClient));
			return cb_unbindMfiClient;
		}

		static void n_UnbindMfiClient (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.MfiClientAccess> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Protected, yet Java can still reach a subclass's override through this callback.
			__this.UnbindMfiClient ();
		}

		[global::Android.Runtime.Register ("unbindMfiClient", "()V", "GetUnbindMfiClientHandler")]
		protected virtual unsafe void UnbindMfiClient ()
		{
			const string __id = "unbindMfiClient.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='MfiClientAccess']/class[@name='BindTimerHandler']"
		[global::Android.Runtime.Register ("com/torvaria/mfc/MfiClientAccess$BindTimerHandler", DoNotGenerateAcw=true)]
		public class BindTimerHandler : global::Android.OS.Handler {

			/// <summary>
			/// Member table for the nested Handler subclass; only peer plumbing is bound here, so
			/// its Java methods are reached through the Android.OS.Handler members it inherits.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/MfiClientAccess$BindTimerHandler", typeof (BindTimerHandler));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Tells the runtime when an instance is exactly BindTimerHandler, so inherited Handler
			/// calls dispatch correctly on managed subclasses.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime when a Java BindTimerHandler reference crosses into managed code
			/// and needs a wrapper.
			/// </summary>
			protected BindTimerHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}
	}
}
