/*
 * Lets managed code use the Java class com/torvaria/mfc/mfi/Card and its nested callback classes.
 * Managed calls to CardInfo, Access, both Delete overloads, Disable and Enable look up the Java
 * method through the static _members table, using a name-plus-JNI-descriptor id, and invoke it
 * virtually on the Java peer. Calls in the other direction go through static n_ methods. Java
 * reaches these when it calls a method that a managed subclass overrides. Each n_ method resolves
 * the managed peer, converts the JNI arguments and calls the virtual member; its delegate is built
 * lazily by the Get...Handler method named in that member's Register attribute. The nested
 * Local... classes repeat this two-way pattern for OnError and OnSuccess on their stub base types.
 * Every Java string made for a call is a local reference freed in a finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc.Mfi {

	/// <summary>
	/// No Java wrapper is generated for this class. It binds the existing Java class
	/// com/torvaria/mfc/mfi/Card, which must be present in the app at run time.
	/// </summary>
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/Card", DoNotGenerateAcw=true)]
	public class Card : global::Java.Lang.Object {


		/// <summary>
		/// Register maps this constant to the Java static field EXC_INVALID_CALLBACK. As a C#
		/// const, its text is copied into any assembly that reads it when that assembly is built,
		/// so a changed value reaches such callers only after they are rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("EXC_INVALID_CALLBACK")]
		public const string ExcInvalidCallback = (string) "The specified Callback is null.";


		/// <summary>
		/// Same const mapping as above, here for the Java field EXC_INVALID_LINKAGE_DATA. Its text
		/// refers to the linkage-data string that Access and both Delete overloads take as their
		/// first argument.
		/// </summary>
		[global::Android.Runtime.Register ("EXC_INVALID_LINKAGE_DATA")]
		public const string ExcInvalidLinkageData = (string) "The specified LinkageData is null or invalid.";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card']/field[@name='mCardInfo']"
		[Register ("mCardInfo")]
		protected CardInfo MCardInfo {
			// Reads the Java instance field through the shared _members table. The returned local
			// reference is handed to the new wrapper with TransferLocalRef, so this getter must
			// not delete it itself.
			get {
				// The id is the Java field name, a dot, then the field's JNI type descriptor. Both
				// parts must match the Java class exactly, or the field lookup fails only when
				// this property is first used.
				const string __id = "mCardInfo.Lcom/torvaria/mfc/mfi/CardInfo;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<CardInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The setter stores a reference to the Java object behind value into the Java field.
			// Afterwards the managed wrapper passed in and the field point at the same Java
			// object.
			set {
				const string __id = "mCardInfo.Lcom/torvaria/mfc/mfi/CardInfo;";
				// ToLocalJniHandle makes a fresh local reference just for this call, leaving the
				// caller's wrapper and its handle as they were.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Freed in finally so a failed SetValue still releases it. Local references
					// left behind by a caller that sets this field in a loop would pile up in the
					// thread's JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card']/field[@name='mMfiClientAccess']"
		[Register ("mMfiClientAccess")]
		protected Com.Torvaria.Mfc.MfiClientAccess MMfiClientAccess {
			// Same read and write pattern as MCardInfo, for a field of type MfiClientAccess. The
			// descriptor names the package com/torvaria/mfc rather than com/torvaria/mfc/mfi,
			// matching the namespace of the property type.
			get {
				const string __id = "mMfiClientAccess.Lcom/torvaria/mfc/MfiClientAccess;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef again gives the wrapper ownership of the reference returned by
				// the field read.
				return global::Java.Lang.Object.GetObject<Com.Torvaria.Mfc.MfiClientAccess> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mMfiClientAccess.Lcom/torvaria/mfc/MfiClientAccess;";
				// A local reference for the new value, which lives only until the finally below.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Released whether or not the field write succeeds, as in the MCardInfo
					// setter.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// JNI handle of the Java class com/torvaria/mfc/mfi/Card, taken from _members. It is
		/// internal so other wrappers in this assembly can use the class without a separate lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this type's member table, so members inherited from the
		/// base resolve against the Card class and not a more general one.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, names the Java class and the managed type that this level
		/// of the binding stands for. Both come from the same _members table, so they always
		/// describe the same class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Card reference. The transfer value tells the base whether this
		/// wrapper takes over the handle or must make its own reference. This is the only
		/// constructor and it is protected, so outside code gets Card wrappers from Java or builds
		/// them through subclasses.
		/// </summary>
		protected Card (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the Java-to-managed getCardInfo path. It stays null until
		/// GetGetCardInfoHandler first runs and is reused after that.
		/// </summary>
		static Delegate cb_getCardInfo;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on the CardInfo getter. The runtime
		/// asks it for the native callback when a managed subclass that overrides CardInfo is tied
		/// to Java. It builds the delegate on first call and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetCardInfoHandler ()
		{
			// The Func cast fixes the native shape: the JNIEnv pointer, the Java this reference,
			// and an object handle returned to Java.
			if (cb_getCardInfo == null)
				cb_getCardInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardInfo);
			return cb_getCardInfo;
		}

		/// <summary>
		/// Runs when Java calls getCardInfo on an object whose managed peer overrides CardInfo. It
		/// resolves that peer and reads the virtual property, so the value Java gets is the one the
		/// override returns.
		/// </summary>
		static IntPtr n_GetCardInfo (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this reference belongs to the calling JNI frame and is
			// released there, not by the wrapper.
			global::Com.Torvaria.Mfc.Mfi.Card __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.Card> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back as a new local reference, which becomes the Java
			// method's return value.
			return JNIEnv.ToLocalJniHandle (__this.CardInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reading this property calls Java getCardInfo with virtual dispatch, so an override in a
		/// Java subclass also runs. The returned local reference becomes owned by the new wrapper
		/// through TransferLocalRef.
		/// </summary>
		public unsafe virtual global::Com.Torvaria.Mfc.Mfi.CardInfo CardInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card']/method[@name='getCardInfo' and count(parameter)=0]"
			[Register ("getCardInfo", "()Lcom/torvaria/mfc/mfi/CardInfo;", "GetGetCardInfoHandler")]
			get {
				const string __id = "getCardInfo.()Lcom/torvaria/mfc/mfi/CardInfo;";
				// The argument pointer is null because getCardInfo takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<Com.Torvaria.Mfc.Mfi.CardInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls into an overridden Access. It is static, so all Card
		/// instances and subclasses share one.
		/// </summary>
		static Delegate cb_access_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardAccessEventCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in Access's Register attribute. It creates the four-parameter native
		/// delegate on first use.
		/// </summary>
		static Delegate GetAccess_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardAccessEventCallback_Handler ()
		{
			if (cb_access_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardAccessEventCallback_ == null)
				cb_access_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardAccessEventCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Access_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardAccessEventCallback_);
			return cb_access_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardAccessEventCallback_;
		}

		/// <summary>
		/// Java-to-managed entry for access. Each JNI argument is turned into its managed form
		/// before the virtual Access runs, so a managed override receives a plain string and a
		/// callback wrapper rather than raw handles.
		/// </summary>
		static void n_Access_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardAccessEventCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_linkageData, IntPtr native__callback)
		{
			global::Com.Torvaria.Mfc.Mfi.Card __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.Card> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string. DoNotTransfer leaves the
			// argument reference to the calling JNI frame.
			string __p0 = JNIEnv.GetString (native_linkageData, JniHandleOwnership.DoNotTransfer);
			// The callback handle is wrapped as _CardAccessEventCallback, the managed type paired
			// with CardAccessEventCallback in the descriptor.
			global::Com.Torvaria.Mfc.Mfi._CardAccessEventCallback __p1 = global::Java.Lang.Object.GetObject<Com.Torvaria.Mfc.Mfi._CardAccessEventCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.Access (__p0, __p1);
		}
#pragma warning restore 0169


		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card']/method[@name='access' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.torvaria.mfc.mfi.CardAccessEventCallback']]"
		[Register ("access", "(Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardAccessEventCallback;)V", "GetAccess_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardAccessEventCallback_Handler")]
		public virtual unsafe void Access (string linkageData, global::Com.Torvaria.Mfc.Mfi._CardAccessEventCallback callback)
		{
			// The descriptor in this id selects access(String, CardAccessEventCallback) with a
			// void result. A mismatch with the Java class would only show up when the call is
			// made.
			const string __id = "access.(Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardAccessEventCallback;)V";
			// Creates a Java string from linkageData as a local reference. This method owns that
			// reference and frees it in finally.
			IntPtr native_linkageData = JNIEnv.NewString (linkageData);
			try {
				// Arguments are laid out on the stack in Java parameter order. stackalloc memory
				// goes away when the method returns, so the array itself needs no cleanup.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_linkageData);
				// A null callback is sent as a null Java reference. A non-null one passes the
				// wrapper's existing handle, which remains owned by the wrapper and so is not
				// deleted here.
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Virtual dispatch, so a Java subclass's access override runs if this peer is an
				// instance of one.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the string reference needs deleting. Doing it in finally covers the case
				// where the Java call throws.
				JNIEnv.DeleteLocalRef (native_linkageData);
			}
		}

		/// <summary>
		/// Delete has two overloads. This cache and its connector serve the one that takes a
		/// CardDeleteEventCallback, and they must stay separate from the other overload's because
		/// each wraps a different n_ method.
		/// </summary>
		static Delegate cb_delete_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardDeleteEventCallback_;
#pragma warning disable 0169
		static Delegate GetDelete_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardDeleteEventCallback_Handler ()
		{
			if (cb_delete_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardDeleteEventCallback_ == null)
				cb_delete_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardDeleteEventCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Delete_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardDeleteEventCallback_);
			return cb_delete_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardDeleteEventCallback_;
		}

		/// <summary>
		/// Entry point for Java calls to delete(String, CardDeleteEventCallback) on an object whose
		/// managed peer overrides this overload.
		/// </summary>
		static void n_Delete_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardDeleteEventCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_linkageData, IntPtr native__callback)
		{
			global::Com.Torvaria.Mfc.Mfi.Card __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.Card> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __p0 = JNIEnv.GetString (native_linkageData, JniHandleOwnership.DoNotTransfer);
			// Wrapping the handle as _CardDeleteEventCallback gives __p1 a static type that
			// matches only this overload.
			global::Com.Torvaria.Mfc.Mfi._CardDeleteEventCallback __p1 = global::Java.Lang.Object.GetObject<Com.Torvaria.Mfc.Mfi._CardDeleteEventCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			// C# overload resolution uses the static type of __p1, so this call always reaches the
			// CardDeleteEventCallback Delete and never the reissuable one.
			__this.Delete (__p0, __p1);
		}
#pragma warning restore 0169


		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card']/method[@name='delete' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.torvaria.mfc.mfi.CardDeleteEventCallback']]"
		[Register ("delete", "(Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardDeleteEventCallback;)V", "GetDelete_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardDeleteEventCallback_Handler")]
		public virtual unsafe void Delete (string linkageData, global::Com.Torvaria.Mfc.Mfi._CardDeleteEventCallback callback)
		{
			// The JNI descriptor, not the C# parameter type, decides which Java delete overload
			// runs; this one names CardDeleteEventCallback.
			const string __id = "delete.(Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardDeleteEventCallback;)V";
			// Local string reference owned by this call, released in the finally below.
			IntPtr native_linkageData = JNIEnv.NewString (linkageData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_linkageData);
				// Null handling for the callback is the same as in Access: null becomes a null
				// Java reference, and otherwise the wrapper's own handle is used.
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Freed even if the Java delete throws.
				JNIEnv.DeleteLocalRef (native_linkageData);
			}
		}

		/// <summary>
		/// Cache for the second Delete overload, whose native signature ends in
		/// CardReissuableDeleteEventCallback.
		/// </summary>
		static Delegate cb_delete_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardReissuableDeleteEventCallback_;
#pragma warning disable 0169
		static Delegate GetDelete_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardReissuableDeleteEventCallback_Handler ()
		{
			if (cb_delete_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardReissuableDeleteEventCallback_ == null)
				cb_delete_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardReissuableDeleteEventCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Delete_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardReissuableDeleteEventCallback_);
			return cb_delete_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardReissuableDeleteEventCallback_;
		}

		/// <summary>
		/// Java-to-managed entry for the reissuable delete. Its shape matches the other delete
		/// entry point except for the callback wrapper type.
		/// </summary>
		static void n_Delete_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardReissuableDeleteEventCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_linkageData, IntPtr native__callback)
		{
			global::Com.Torvaria.Mfc.Mfi.Card __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.Card> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __p0 = JNIEnv.GetString (native_linkageData, JniHandleOwnership.DoNotTransfer);
			// Wrapped as _CardReissuableDeleteEventCallback, which steers the call below to the
			// matching managed overload.
			global::Com.Torvaria.Mfc.Mfi._CardReissuableDeleteEventCallback __p1 = global::Java.Lang.Object.GetObject<Com.Torvaria.Mfc.Mfi._CardReissuableDeleteEventCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.Delete (__p0, __p1);
		}
#pragma warning restore 0169


		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card']/method[@name='delete' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.torvaria.mfc.mfi.CardReissuableDeleteEventCallback']]"
		[Register ("delete", "(Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardReissuableDeleteEventCallback;)V", "GetDelete_Ljava_lang_String_Lcom_torvaria_mfc_mfi_CardReissuableDeleteEventCallback_Handler")]
		public virtual unsafe void Delete (string linkageData, global::Com.Torvaria.Mfc.Mfi._CardReissuableDeleteEventCallback callback)
		{
			// Differs from the other Delete only in the callback type inside the descriptor. Both
			// call a Java method named delete, and the descriptor alone keeps them apart.
			const string __id = "delete.(Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardReissuableDeleteEventCallback;)V";
			IntPtr native_linkageData = JNIEnv.NewString (linkageData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_linkageData);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Virtual call on the Java peer with the two prepared arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Same cleanup as the other Delete, done in finally.
				JNIEnv.DeleteLocalRef (native_linkageData);
			}
		}

		/// <summary>
		/// Disable and Enable take only a callback, so their native delegates have three
		/// parameters: environment, this and the callback.
		/// </summary>
		static Delegate cb_disable_Lcom_torvaria_mfc_mfi_CardDisableEventCallback_;
#pragma warning disable 0169
		static Delegate GetDisable_Lcom_torvaria_mfc_mfi_CardDisableEventCallback_Handler ()
		{
			if (cb_disable_Lcom_torvaria_mfc_mfi_CardDisableEventCallback_ == null)
				cb_disable_Lcom_torvaria_mfc_mfi_CardDisableEventCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Disable_Lcom_torvaria_mfc_mfi_CardDisableEventCallback_);
			return cb_disable_Lcom_torvaria_mfc_mfi_CardDisableEventCallback_;
		}

		/// <summary>
		/// Java-to-managed entry for disable. Only the callback needs wrapping, because there is no
		/// string argument.
		/// </summary>
		static void n_Disable_Lcom_torvaria_mfc_mfi_CardDisableEventCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Com.Torvaria.Mfc.Mfi.Card __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.Card> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Torvaria.Mfc.Mfi._CardDisableEventCallback __p0 = global::Java.Lang.Object.GetObject<Com.Torvaria.Mfc.Mfi._CardDisableEventCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual Disable so a managed override handles the Java call.
			__this.Disable (__p0);
		}
#pragma warning restore 0169


		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card']/method[@name='disable' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.CardDisableEventCallback']]"
		[Register ("disable", "(Lcom/torvaria/mfc/mfi/CardDisableEventCallback;)V", "GetDisable_Lcom_torvaria_mfc_mfi_CardDisableEventCallback_Handler")]
		public virtual unsafe void Disable (global::Com.Torvaria.Mfc.Mfi._CardDisableEventCallback callback)
		{
			// Descriptor for disable with a single CardDisableEventCallback parameter and a void
			// result.
			const string __id = "disable.(Lcom/torvaria/mfc/mfi/CardDisableEventCallback;)V";
			// The finally is empty because the only argument is a handle borrowed from the
			// callback wrapper. No local reference is created here, so nothing has to be released.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback becomes a null Java reference; what the Java method then does is
				// up to the Java side.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Enable mirrors Disable: one callback argument, no string conversion, and its own cached
		/// delegate.
		/// </summary>
		static Delegate cb_enable_Lcom_torvaria_mfc_mfi_CardEnableEventCallback_;
#pragma warning disable 0169
		static Delegate GetEnable_Lcom_torvaria_mfc_mfi_CardEnableEventCallback_Handler ()
		{
			if (cb_enable_Lcom_torvaria_mfc_mfi_CardEnableEventCallback_ == null)
				cb_enable_Lcom_torvaria_mfc_mfi_CardEnableEventCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Enable_Lcom_torvaria_mfc_mfi_CardEnableEventCallback_);
			return cb_enable_Lcom_torvaria_mfc_mfi_CardEnableEventCallback_;
		}

		/// <summary>
		/// Java-to-managed entry for enable, resolving the peer and the callback wrapper before
		/// calling the override.
		/// </summary>
		static void n_Enable_Lcom_torvaria_mfc_mfi_CardEnableEventCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Com.Torvaria.Mfc.Mfi.Card __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.Card> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Torvaria.Mfc.Mfi._CardEnableEventCallback __p0 = global::Java.Lang.Object.GetObject<Com.Torvaria.Mfc.Mfi._CardEnableEventCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.Enable (__p0);
		}
#pragma warning restore 0169


		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card']/method[@name='enable' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.CardEnableEventCallback']]"
		[Register ("enable", "(Lcom/torvaria/mfc/mfi/CardEnableEventCallback;)V", "GetEnable_Lcom_torvaria_mfc_mfi_CardEnableEventCallback_Handler")]
		public virtual unsafe void Enable (global::Com.Torvaria.Mfc.Mfi._CardEnableEventCallback callback)
		{
			// Descriptor for enable with a single CardEnableEventCallback parameter.
			const string __id = "enable.(Lcom/torvaria/mfc/mfi/CardEnableEventCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same borrowed-handle treatment as Disable, so the empty finally below is enough.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// A single member table for Card, created when the type is initialized. It resolves the
		/// Java class com/torvaria/mfc/mfi/Card and keeps the method and field IDs looked up
		/// through the id strings above. Every Card instance and every call in this class shares
		/// it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/torvaria/mfc/mfi/Card", typeof (Card));

		/// <summary>
		/// Binds the Java nested class Card$LocalICardAccessEventCallback (Java names nested
		/// classes with $) as a subclass of the access callback stub. Its overrides send managed
		/// calls on to the Java implementation, and its n_ methods carry Java calls into managed
		/// subclasses.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/Card$LocalICardAccessEventCallback", DoNotGenerateAcw=true)]
		public class LocalICardAccessEventCallback : global::Com.Torvaria.Mfc.Mfi.CardAccessEventCallbackStub {

			/// <summary>
			/// Each nested class has its own static delegate caches, so a handler built for one
			/// callback class is never handed out for another.
			/// </summary>
			static Delegate cb_onError_ILjava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnError_ILjava_lang_String_Handler ()
			{
				// Built on first request, then returned unchanged on every later request.
				if (cb_onError_ILjava_lang_String_ == null)
					cb_onError_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnError_ILjava_lang_String_);
				return cb_onError_ILjava_lang_String_;
			}

			/// <summary>
			/// Java delivers onError as an int and a string. The int arrives as a plain value, and
			/// only the message needs converting.
			/// </summary>
			static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_msg)
			{
				global::Com.Torvaria.Mfc.Mfi.Card.LocalICardAccessEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.Card.LocalICardAccessEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the message into a managed string; the JNI reference stays with the
				// calling frame.
				string __p1 = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
				__this.OnError (id, __p1);
			}
#pragma warning restore 0169


			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card.LocalICardAccessEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
			[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler")]
			public override unsafe void OnError (int id, string msg)
			{
				// The same onError id appears in every nested class. It is resolved through this
				// class's own _members, so it finds this class's method.
				const string __id = "onError.(ILjava/lang/String;)V";
				// Local reference for the message, owned here and freed in finally.
				IntPtr native_msg = JNIEnv.NewString (msg);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// The int goes into the argument array directly. JNI passes primitives by
					// value, so no reference is involved.
					__args [0] = new JniArgumentValue (id);
					__args [1] = new JniArgumentValue (native_msg);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted after the call, even if onError throws on the Java side.
					JNIEnv.DeleteLocalRef (native_msg);
				}
			}

			/// <summary>
			/// Cache for the no-argument onSuccess path.
			/// </summary>
			static Delegate cb_onSuccess;
#pragma warning disable 0169
			static Delegate GetOnSuccessHandler ()
			{
				if (cb_onSuccess == null)
					cb_onSuccess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSuccess);
				return cb_onSuccess;
			}

			/// <summary>
			/// This onSuccess carries no data, so only the this reference is resolved before
			/// forwarding.
			/// </summary>
			static void n_OnSuccess (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Torvaria.Mfc.Mfi.Card.LocalICardAccessEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.Card.LocalICardAccessEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSuccess ();
			}
#pragma warning restore 0169


			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card.LocalICardAccessEventCallback']/method[@name='onSuccess' and count(parameter)=0]"
			[Register ("onSuccess", "()V", "GetOnSuccessHandler")]
			public override unsafe void OnSuccess ()
			{
				const string __id = "onSuccess.()V";
				try {
					// The arguments are null because this onSuccess has none, and the empty
					// finally has nothing to release.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// new hides the base stub's class_ref, so code reaching it through this nested type
			/// gets the handle for Card$LocalICardAccessEventCallback instead of the stub's class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Without this override, inherited members would use the base stub's table and resolve
			/// methods on the stub's Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports this nested class's Java handle, matching JniPeerMembers above.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java instance of this nested class, with the same ownership rule
			/// as Card's constructor.
			/// </summary>
			protected LocalICardAccessEventCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// new hides the base stub's table. Every call in this class goes through this one,
			/// tied to the nested Java class name.
			/// </summary>
			internal static readonly new global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/Card$LocalICardAccessEventCallback", typeof (LocalICardAccessEventCallback));
		}

		/// <summary>
		/// Binds Card$LocalICardDeleteV2EventCallback on top of CardDeleteV2EventCallbackStub. Its
		/// onError and onSuccess have the same shapes as in the access callback above.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/Card$LocalICardDeleteV2EventCallback", DoNotGenerateAcw=true)]
		public class LocalICardDeleteV2EventCallback : global::Com.Torvaria.Mfc.Mfi.CardDeleteV2EventCallbackStub {

			/// <summary>
			/// Separate from the caches in the other nested classes, even though the signature text
			/// is identical.
			/// </summary>
			static Delegate cb_onError_ILjava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnError_ILjava_lang_String_Handler ()
			{
				if (cb_onError_ILjava_lang_String_ == null)
					cb_onError_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnError_ILjava_lang_String_);
				return cb_onError_ILjava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed onError entry for this class: it resolves the peer, copies the
			/// message and forwards the int unchanged.
			/// </summary>
			static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_msg)
			{
				global::Com.Torvaria.Mfc.Mfi.Card.LocalICardDeleteV2EventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.Card.LocalICardDeleteV2EventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string __p1 = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
				__this.OnError (id, __p1);
			}
#pragma warning restore 0169


			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card.LocalICardDeleteV2EventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
			[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler")]
			public override unsafe void OnError (int id, string msg)
			{
				// Looked up against this class's _members, so the call lands on
				// Card$LocalICardDeleteV2EventCallback.onError.
				const string __id = "onError.(ILjava/lang/String;)V";
				// Local string reference freed in finally.
				IntPtr native_msg = JNIEnv.NewString (msg);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (id);
					__args [1] = new JniArgumentValue (native_msg);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Released even if the Java call throws.
					JNIEnv.DeleteLocalRef (native_msg);
				}
			}

			/// <summary>
			/// Cache for the no-argument onSuccess of this class.
			/// </summary>
			static Delegate cb_onSuccess;
#pragma warning disable 0169
			static Delegate GetOnSuccessHandler ()
			{
				if (cb_onSuccess == null)
					cb_onSuccess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSuccess);
				return cb_onSuccess;
			}

			/// <summary>
			/// Java-to-managed onSuccess entry; there are no arguments to convert.
			/// </summary>
			static void n_OnSuccess (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Torvaria.Mfc.Mfi.Card.LocalICardDeleteV2EventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.Card.LocalICardDeleteV2EventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSuccess ();
			}
#pragma warning restore 0169


			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card.LocalICardDeleteV2EventCallback']/method[@name='onSuccess' and count(parameter)=0]"
			[Register ("onSuccess", "()V", "GetOnSuccessHandler")]
			public override unsafe void OnSuccess ()
			{
				const string __id = "onSuccess.()V";
				try {
					// No arguments and nothing to release, so null is passed and the finally stays
					// empty.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Hides the base stub's class_ref with this nested class's handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points inherited members at this class's table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Protected wrap-an-existing-reference constructor, same ownership rule as the others.
			/// </summary>
			protected LocalICardDeleteV2EventCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for the Java class Card$LocalICardDeleteV2EventCallback, hiding the
			/// base stub's table.
			/// </summary>
			internal static readonly new global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/Card$LocalICardDeleteV2EventCallback", typeof (LocalICardDeleteV2EventCallback));
		}

		/// <summary>
		/// Binds Card$LocalICardDisableV2EventCallback. Unlike the access and delete callbacks, its
		/// onSuccess carries one string argument, named cardInfoJson.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/Card$LocalICardDisableV2EventCallback", DoNotGenerateAcw=true)]
		public class LocalICardDisableV2EventCallback : global::Com.Torvaria.Mfc.Mfi.CardDisableV2EventCallbackStub {

			/// <summary>
			/// This class's own onError delegate cache.
			/// </summary>
			static Delegate cb_onError_ILjava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnError_ILjava_lang_String_Handler ()
			{
				if (cb_onError_ILjava_lang_String_ == null)
					cb_onError_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnError_ILjava_lang_String_);
				return cb_onError_ILjava_lang_String_;
			}

			/// <summary>
			/// Same onError forwarding as the other nested classes, through this class's peer type.
			/// </summary>
			static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_msg)
			{
				global::Com.Torvaria.Mfc.Mfi.Card.LocalICardDisableV2EventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.Card.LocalICardDisableV2EventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string __p1 = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
				__this.OnError (id, __p1);
			}
#pragma warning restore 0169


			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card.LocalICardDisableV2EventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
			[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler")]
			public override unsafe void OnError (int id, string msg)
			{
				// Resolved on Card$LocalICardDisableV2EventCallback through this class's _members.
				const string __id = "onError.(ILjava/lang/String;)V";
				IntPtr native_msg = JNIEnv.NewString (msg);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (id);
					__args [1] = new JniArgumentValue (native_msg);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the message reference after the call.
					JNIEnv.DeleteLocalRef (native_msg);
				}
			}

			/// <summary>
			/// Cache keyed by the one-string onSuccess signature; the descriptor differs from the
			/// no-argument onSuccess in the classes above.
			/// </summary>
			static Delegate cb_onSuccess_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnSuccess_Ljava_lang_String_Handler ()
			{
				if (cb_onSuccess_Ljava_lang_String_ == null)
					cb_onSuccess_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_Ljava_lang_String_);
				return cb_onSuccess_Ljava_lang_String_;
			}

			/// <summary>
			/// The string from Java is copied before the override runs, so the override does not
			/// depend on the JNI reference outliving this call.
			/// </summary>
			static void n_OnSuccess_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardInfoJson)
			{
				global::Com.Torvaria.Mfc.Mfi.Card.LocalICardDisableV2EventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.Card.LocalICardDisableV2EventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string __p0 = JNIEnv.GetString (native_cardInfoJson, JniHandleOwnership.DoNotTransfer);
				__this.OnSuccess (__p0);
			}
#pragma warning restore 0169


			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card.LocalICardDisableV2EventCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onSuccess", "(Ljava/lang/String;)V", "GetOnSuccess_Ljava_lang_String_Handler")]
			public override unsafe void OnSuccess (string cardInfoJson)
			{
				// Descriptor for onSuccess taking one String.
				const string __id = "onSuccess.(Ljava/lang/String;)V";
				// Local reference for cardInfoJson, owned by this method.
				IntPtr native_cardInfoJson = JNIEnv.NewString (cardInfoJson);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_cardInfoJson);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted in finally, one delete for the one NewString.
					JNIEnv.DeleteLocalRef (native_cardInfoJson);
				}
			}

			/// <summary>
			/// This nested class's own Java class handle, hiding the stub's.
			/// </summary>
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

			/// <summary>
			/// Protected constructor for wrapping an existing Java instance.
			/// </summary>
			protected LocalICardDisableV2EventCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table tied to Card$LocalICardDisableV2EventCallback.
			/// </summary>
			internal static readonly new global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/Card$LocalICardDisableV2EventCallback", typeof (LocalICardDisableV2EventCallback));
		}

		/// <summary>
		/// Binds Card$LocalICardEnableV2EventCallback. Its onSuccess takes two strings,
		/// enableCardInfoJson then disableCardInfoJson, and that order must be kept in both
		/// directions across the bridge.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/Card$LocalICardEnableV2EventCallback", DoNotGenerateAcw=true)]
		public class LocalICardEnableV2EventCallback : global::Com.Torvaria.Mfc.Mfi.CardEnableV2EventCallbackStub {

			/// <summary>
			/// onError cache for this class, separate from the others.
			/// </summary>
			static Delegate cb_onError_ILjava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnError_ILjava_lang_String_Handler ()
			{
				if (cb_onError_ILjava_lang_String_ == null)
					cb_onError_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnError_ILjava_lang_String_);
				return cb_onError_ILjava_lang_String_;
			}

			/// <summary>
			/// Forwards Java onError calls to a managed override on this class.
			/// </summary>
			static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_msg)
			{
				global::Com.Torvaria.Mfc.Mfi.Card.LocalICardEnableV2EventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.Card.LocalICardEnableV2EventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string __p1 = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
				__this.OnError (id, __p1);
			}
#pragma warning restore 0169


			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card.LocalICardEnableV2EventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
			[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler")]
			public override unsafe void OnError (int id, string msg)
			{
				// Resolved on this nested class through its own _members.
				const string __id = "onError.(ILjava/lang/String;)V";
				IntPtr native_msg = JNIEnv.NewString (msg);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (id);
					__args [1] = new JniArgumentValue (native_msg);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Message reference freed after the call.
					JNIEnv.DeleteLocalRef (native_msg);
				}
			}

			/// <summary>
			/// Cache for the two-string onSuccess; the native delegate has four parameters.
			/// </summary>
			static Delegate cb_onSuccess_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnSuccess_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_onSuccess_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_onSuccess_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSuccess_Ljava_lang_String_Ljava_lang_String_);
				return cb_onSuccess_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Both strings are converted in parameter order. Swapping __p0 and __p1 would give the
			/// override the values under the wrong names with no error raised.
			/// </summary>
			static void n_OnSuccess_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_enableCardInfoJson, IntPtr native_disableCardInfoJson)
			{
				global::Com.Torvaria.Mfc.Mfi.Card.LocalICardEnableV2EventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.Card.LocalICardEnableV2EventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string __p0 = JNIEnv.GetString (native_enableCardInfoJson, JniHandleOwnership.DoNotTransfer);
				string __p1 = JNIEnv.GetString (native_disableCardInfoJson, JniHandleOwnership.DoNotTransfer);
				__this.OnSuccess (__p0, __p1);
			}
#pragma warning restore 0169


			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card.LocalICardEnableV2EventCallback']/method[@name='onSuccess' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("onSuccess", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnSuccess_Ljava_lang_String_Ljava_lang_String_Handler")]
			public override unsafe void OnSuccess (string enableCardInfoJson, string disableCardInfoJson)
			{
				// Descriptor for onSuccess taking two Strings, in the same order as the C#
				// parameters.
				const string __id = "onSuccess.(Ljava/lang/String;Ljava/lang/String;)V";
				// Both Java strings are created before the try, and each is a local reference this
				// method owns.
				IntPtr native_enableCardInfoJson = JNIEnv.NewString (enableCardInfoJson);
				IntPtr native_disableCardInfoJson = JNIEnv.NewString (disableCardInfoJson);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// Argument slots follow the Java parameter order: the enable string first, the
					// disable string second.
					__args [0] = new JniArgumentValue (native_enableCardInfoJson);
					__args [1] = new JniArgumentValue (native_disableCardInfoJson);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// One delete per NewString; both references are released in finally, after the
					// call returns or throws.
					JNIEnv.DeleteLocalRef (native_enableCardInfoJson);
					JNIEnv.DeleteLocalRef (native_disableCardInfoJson);
				}
			}

			/// <summary>
			/// Class handle for Card$LocalICardEnableV2EventCallback, hiding the stub's.
			/// </summary>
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

			/// <summary>
			/// Wraps an existing Java reference, same ownership rule as the other constructors.
			/// </summary>
			protected LocalICardEnableV2EventCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// This nested class's member table, used by every call above.
			/// </summary>
			internal static readonly new global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/Card$LocalICardEnableV2EventCallback", typeof (LocalICardEnableV2EventCallback));
		}

		/// <summary>
		/// Binds Card$LocalICardReissuableDeleteEventCallback. Its stub base has the same name stem
		/// as the callback type taken by the second Delete overload, and its onSuccess has the same
		/// single-string shape as LocalICardDisableV2EventCallback.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/Card$LocalICardReissuableDeleteEventCallback", DoNotGenerateAcw=true)]
		public class LocalICardReissuableDeleteEventCallback : global::Com.Torvaria.Mfc.Mfi.CardReissuableDeleteEventCallbackStub {

			/// <summary>
			/// onError cache belonging to this class only.
			/// </summary>
			static Delegate cb_onError_ILjava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnError_ILjava_lang_String_Handler ()
			{
				if (cb_onError_ILjava_lang_String_ == null)
					cb_onError_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnError_ILjava_lang_String_);
				return cb_onError_ILjava_lang_String_;
			}

			/// <summary>
			/// Same onError forwarding as before, resolved to this nested class's peer.
			/// </summary>
			static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_msg)
			{
				global::Com.Torvaria.Mfc.Mfi.Card.LocalICardReissuableDeleteEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.Card.LocalICardReissuableDeleteEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string __p1 = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
				__this.OnError (id, __p1);
			}
#pragma warning restore 0169


			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card.LocalICardReissuableDeleteEventCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
			[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler")]
			public override unsafe void OnError (int id, string msg)
			{
				// Resolved on Card$LocalICardReissuableDeleteEventCallback through its _members.
				const string __id = "onError.(ILjava/lang/String;)V";
				IntPtr native_msg = JNIEnv.NewString (msg);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (id);
					__args [1] = new JniArgumentValue (native_msg);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the message reference.
					JNIEnv.DeleteLocalRef (native_msg);
				}
			}

			/// <summary>
			/// Cache for the one-string onSuccess of this class.
			/// </summary>
			static Delegate cb_onSuccess_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnSuccess_Ljava_lang_String_Handler ()
			{
				if (cb_onSuccess_Ljava_lang_String_ == null)
					cb_onSuccess_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_Ljava_lang_String_);
				return cb_onSuccess_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies cardInfoJson into a managed string and forwards it to the override.
			/// </summary>
			static void n_OnSuccess_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardInfoJson)
			{
				global::Com.Torvaria.Mfc.Mfi.Card.LocalICardReissuableDeleteEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.Card.LocalICardReissuableDeleteEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string __p0 = JNIEnv.GetString (native_cardInfoJson, JniHandleOwnership.DoNotTransfer);
				__this.OnSuccess (__p0);
			}
#pragma warning restore 0169


			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='Card.LocalICardReissuableDeleteEventCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onSuccess", "(Ljava/lang/String;)V", "GetOnSuccess_Ljava_lang_String_Handler")]
			public override unsafe void OnSuccess (string cardInfoJson)
			{
				// Descriptor for onSuccess with one String parameter.
				const string __id = "onSuccess.(Ljava/lang/String;)V";
				// Local reference owned by this call.
				IntPtr native_cardInfoJson = JNIEnv.NewString (cardInfoJson);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_cardInfoJson);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Released in finally whether or not the Java call succeeds.
					JNIEnv.DeleteLocalRef (native_cardInfoJson);
				}
			}

			/// <summary>
			/// Java class handle for this nested class, hiding the base stub's.
			/// </summary>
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

			/// <summary>
			/// Protected constructor wrapping an existing Java instance.
			/// </summary>
			protected LocalICardReissuableDeleteEventCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for Card$LocalICardReissuableDeleteEventCallback, used by the calls in
			/// this class and hiding the stub's table.
			/// </summary>
			internal static readonly new global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/Card$LocalICardReissuableDeleteEventCallback", typeof (LocalICardReissuableDeleteEventCallback));
		}
	}
}
