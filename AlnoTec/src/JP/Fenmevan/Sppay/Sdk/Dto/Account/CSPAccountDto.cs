/*
 * Exposes a Java account-data object to C# as a .NET class whose string and nullable Java Boolean
 * properties each map to a Java getter and setter pair. A getter calls the Java method through the
 * shared static _members table and turns the returned local reference into a .NET string or a
 * Java.Lang.Boolean wrapper. A setter turns the value into a one-slot JNI argument and calls the
 * Java setter. Each accessor also has a cached static delegate and a static n_ callback, so that
 * Java code calling the accessor on an instance of a managed subclass reaches the .NET override.
 * Instances come from the public constructor, which creates a new Java object, or from the
 * protected one, which wraps a Java reference that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Account {
	// Metadata.xml XPath class reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account']/class[@name='CSPAccountDto']"
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/dto/account/CSPAccountDto", DoNotGenerateAcw=true)]
	public class CSPAccountDto : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto {
		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account']/class[@name='CSPAccountDto']/method[@name='getAccountLabel' and count(parameter)=0]"
		public virtual unsafe string? AccountLabel {
			// The name and JNI signature bind this getter to the Java getAccountLabel method. The
			// third string names the handler factory below, which is used only when a managed
			// subclass overrides this property and Java must call back into .NET.
			[Register ("getAccountLabel", "()Ljava/lang/String;", "GetGetAccountLabelHandler")]
			get {
				// The id is the Java method name joined to its JNI signature. _members uses it as
				// the key to look up and cache the Java method ID, so it must match the Java
				// declaration exactly or the lookup fails at run time.
				const string __id = "getAccountLabel.()Ljava/lang/String;";
				// When the object's type is exactly this class, the Java method is called
				// virtually. For a managed subclass it is called nonvirtually, so an override that
				// calls base.AccountLabel reaches the Java code instead of looping back through
				// n_GetAccountLabel.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the conversion release the returned local reference once
				// it has been copied into a .NET string, so repeated reads do not fill the
				// thread's JNI local reference table.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAccountLabel", "(Ljava/lang/String;)V", "GetSetAccountLabel_Ljava_lang_String_Handler")] set {
				// NewString creates a Java copy of the value as a local reference that this setter
				// owns and must delete.
				IntPtr native_value = JNIEnv.NewString (value);
				// The single argument slot lives on the stack and is valid only until the setter
				// returns, which covers the Java call below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					const string __id = "setAccountLabel.(Ljava/lang/String;)V";
					// The same virtual or nonvirtual choice as in the getter applies, so
					// base.AccountLabel = x inside a subclass override does not recurse.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// The local reference is deleted even if the Java setter throws. Without this,
					// each assignment would leave a reference in the JNI local table until the
					// surrounding native frame ends.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the callback delegate after its first request, so every later registration reuses
		/// the same object.
		/// </summary>
		static Delegate? cb_getAccountLabel;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that the runtime binds to the Java native method when it registers
		/// natives for a managed subclass that overrides the getter.
		/// </summary>
		static Delegate GetGetAccountLabelHandler ()
		{
			// Created lazily on the first call. The cast fixes the delegate's native signature
			// before JNINativeWrapper wraps n_GetAccountLabel.
			if (cb_getAccountLabel is null)
				cb_getAccountLabel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccountLabel);
			return cb_getAccountLabel;
		}

		/// <summary>
		/// Entry point from Java: jnienv is the calling thread's JNI environment, and native__this
		/// is the Java object whose getter was called.
		/// </summary>
		static IntPtr n_GetAccountLabel (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the this reference belongs to the JNI call frame and must not
			// be released here. The ! only silences the nullable warning and adds no run-time
			// check.
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reading the property dispatches to the subclass override. The string is copied into
			// a new local reference that Java receives as the method result.
			return JNIEnv.NewString (__this.AccountLabel);
		}
#pragma warning restore 0169

		static Delegate? cb_setAccountLabel_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAccountLabel_Ljava_lang_String_Handler ()
		{
			if (cb_setAccountLabel_Ljava_lang_String_ is null)
				cb_setAccountLabel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAccountLabel_Ljava_lang_String_);
			return cb_setAccountLabel_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides the setter. native_accountLabel is
		/// the Java string argument.
		/// </summary>
		static void n_SetAccountLabel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accountLabel)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference stays owned by the Java caller, so it is only read and not
			// released.
			var accountLabel = JNIEnv.GetString (native_accountLabel, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property runs the subclass override, which usually
			// ends in the base setter above.
			__this.AccountLabel = accountLabel!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account']/class[@name='CSPAccountDto']/method[@name='getAccountMethod' and count(parameter)=0]"
		public virtual unsafe string? AccountMethod {
			// Binds to getAccountMethod. The handler name is used only for managed subclasses that
			// override the property.
			[Register ("getAccountMethod", "()Ljava/lang/String;", "GetGetAccountMethodHandler")]
			get {
				const string __id = "getAccountMethod.()Ljava/lang/String;";
				// Follows the same dispatch rule as AccountLabel: a virtual Java call for this
				// exact type, a nonvirtual call for managed subclasses.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is released after the copy into a .NET string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAccountMethod", "(Ljava/lang/String;)V", "GetSetAccountMethod_Ljava_lang_String_Handler")] set {
				// A new Java string owned by this setter, freed in the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					const string __id = "setAccountMethod.(Ljava/lang/String;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs even when the Java setter throws, so no local reference is left behind.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getAccountMethod overrides.
		/// </summary>
		static Delegate? cb_getAccountMethod;
#pragma warning disable 0169
		static Delegate GetGetAccountMethodHandler ()
		{
			// Creates the delegate on the first request only.
			if (cb_getAccountMethod is null)
				cb_getAccountMethod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccountMethod);
			return cb_getAccountMethod;
		}

		static IntPtr n_GetAccountMethod (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed peer of the Java this without taking ownership of the
			// reference.
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference holding the override's result.
			return JNIEnv.NewString (__this.AccountMethod);
		}
#pragma warning restore 0169

		static Delegate? cb_setAccountMethod_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAccountMethod_Ljava_lang_String_Handler ()
		{
			if (cb_setAccountMethod_Ljava_lang_String_ is null)
				cb_setAccountMethod_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAccountMethod_Ljava_lang_String_);
			return cb_setAccountMethod_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-.NET path for setAccountMethod on a managed subclass.
		/// </summary>
		static void n_SetAccountMethod_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accountMethod)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the Java string argument without releasing the caller's reference.
			var accountMethod = JNIEnv.GetString (native_accountMethod, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual setter, so the override is what runs.
			__this.AccountMethod = accountMethod!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account']/class[@name='CSPAccountDto']/method[@name='getAccountNum' and count(parameter)=0]"
		public virtual unsafe string? AccountNum {
			// Binds to getAccountNum with the same get and set layout as AccountLabel.
			[Register ("getAccountNum", "()Ljava/lang/String;", "GetGetAccountNumHandler")]
			get {
				const string __id = "getAccountNum.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned reference is consumed and released during the string copy.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAccountNum", "(Ljava/lang/String;)V", "GetSetAccountNum_Ljava_lang_String_Handler")] set {
				// A new local Java string that must be deleted after the call.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					const string __id = "setAccountNum.(Ljava/lang/String;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the argument reference whether or not the Java call succeeds.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getAccountNum callback.
		/// </summary>
		static Delegate? cb_getAccountNum;
#pragma warning disable 0169
		static Delegate GetGetAccountNumHandler ()
		{
			// Lazy creation means a subclass that never overrides this getter never builds the
			// delegate.
			if (cb_getAccountNum is null)
				cb_getAccountNum = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccountNum);
			return cb_getAccountNum;
		}

		static IntPtr n_GetAccountNum (IntPtr jnienv, IntPtr native__this)
		{
			// The Java this reference is borrowed from the call frame and not released.
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local reference holding the overridden value.
			return JNIEnv.NewString (__this.AccountNum);
		}
#pragma warning restore 0169

		static Delegate? cb_setAccountNum_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAccountNum_Ljava_lang_String_Handler ()
		{
			if (cb_setAccountNum_Ljava_lang_String_ is null)
				cb_setAccountNum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAccountNum_Ljava_lang_String_);
			return cb_setAccountNum_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calls to setAccountNum on a managed subclass instance.
		/// </summary>
		static void n_SetAccountNum_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accountNum)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference remains owned by the Java caller.
			var accountNum = JNIEnv.GetString (native_accountNum, JniHandleOwnership.DoNotTransfer);
			// Routes through the virtual setter so the override runs.
			__this.AccountNum = accountNum!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account']/class[@name='CSPAccountDto']/method[@name='getAccountType' and count(parameter)=0]"
		public virtual unsafe string? AccountType {
			// Binds to getAccountType with the same string marshalling as the other string
			// properties.
			[Register ("getAccountType", "()Ljava/lang/String;", "GetGetAccountTypeHandler")]
			get {
				const string __id = "getAccountType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the result and releases the returned local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAccountType", "(Ljava/lang/String;)V", "GetSetAccountType_Ljava_lang_String_Handler")] set {
				// The Java copy of the value is owned here until the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					const string __id = "setAccountType.(Ljava/lang/String;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted after the call on both the normal path and the exception path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Caches the getAccountType callback delegate.
		/// </summary>
		static Delegate? cb_getAccountType;
#pragma warning disable 0169
		static Delegate GetGetAccountTypeHandler ()
		{
			if (cb_getAccountType is null)
				cb_getAccountType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccountType);
			return cb_getAccountType;
		}

		static IntPtr n_GetAccountType (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer without taking over the caller's reference.
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The override's string becomes a new local reference returned to Java.
			return JNIEnv.NewString (__this.AccountType);
		}
#pragma warning restore 0169

		static Delegate? cb_setAccountType_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAccountType_Ljava_lang_String_Handler ()
		{
			if (cb_setAccountType_Ljava_lang_String_ is null)
				cb_setAccountType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAccountType_Ljava_lang_String_);
			return cb_setAccountType_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-.NET path for setAccountType overrides.
		/// </summary>
		static void n_SetAccountType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accountType)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Borrows the argument reference and does not release it.
			var accountType = JNIEnv.GetString (native_accountType, JniHandleOwnership.DoNotTransfer);
			// The virtual setter is used so the subclass override runs.
			__this.AccountType = accountType!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account']/class[@name='CSPAccountDto']/method[@name='getActivation' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Boolean? Activation {
			// Unlike the string properties, this value is a Java Boolean object, so it can be
			// true, false or null rather than a .NET bool.
			[Register ("getActivation", "()Ljava/lang/Boolean;", "GetGetActivationHandler")]
			get {
				const string __id = "getActivation.()Ljava/lang/Boolean;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Returns the .NET wrapper for the Java Boolean and takes ownership of the
				// returned local reference, so the wrapper releases it later instead of this
				// getter.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// No new Java object is created here, so there is nothing to delete afterwards.
			[Register ("setActivation", "(Ljava/lang/Boolean;)V", "GetSetActivation_Ljava_lang_Boolean_Handler")] set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the wrapper's existing handle directly. A null value becomes IntPtr.Zero,
				// which the Java setter receives as null.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					const string __id = "setActivation.(Ljava/lang/Boolean;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the wrapper reachable until the Java call returns, so its handle
					// cannot be released by garbage collection while Java is still reading the
					// argument.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Caches the getActivation callback delegate.
		/// </summary>
		static Delegate? cb_getActivation;
#pragma warning disable 0169
		static Delegate GetGetActivationHandler ()
		{
			if (cb_getActivation is null)
				cb_getActivation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetActivation);
			return cb_getActivation;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides the Activation getter.
		/// </summary>
		static IntPtr n_GetActivation (IntPtr jnienv, IntPtr native__this)
		{
			// The this reference is borrowed from the JNI frame.
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the Boolean returned by the
			// override, independent of the wrapper's own handle.
			return JNIEnv.ToLocalJniHandle (__this.Activation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setActivation callback.
		/// </summary>
		static Delegate? cb_setActivation_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetSetActivation_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setActivation_Ljava_lang_Boolean_ is null)
				cb_setActivation_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetActivation_Ljava_lang_Boolean_);
			return cb_setActivation_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// native_activation is the Java Boolean argument and may be null.
		/// </summary>
		static void n_SetActivation_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activation)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the argument without taking ownership, because the reference still belongs to
			// the Java caller.
			var activation = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_activation, JniHandleOwnership.DoNotTransfer);
			// Passes the wrapper to the virtual setter, so the override runs.
			__this.Activation = activation!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account']/class[@name='CSPAccountDto']/method[@name='getCardAttributeFlag' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Boolean? CardAttributeFlag {
			// A tri-state Java Boolean property, marshalled the same way as Activation.
			[Register ("getCardAttributeFlag", "()Ljava/lang/Boolean;", "GetGetCardAttributeFlagHandler")]
			get {
				const string __id = "getCardAttributeFlag.()Ljava/lang/Boolean;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Ownership of the returned local reference passes to the resulting wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCardAttributeFlag", "(Ljava/lang/Boolean;)V", "GetSetCardAttributeFlag_Ljava_lang_Boolean_Handler")] set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Sends the wrapper's own handle, or IntPtr.Zero for null, without creating a new
				// reference.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					const string __id = "setCardAttributeFlag.(Ljava/lang/Boolean;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value alive across the Java call so its handle stays valid.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getCardAttributeFlag callback.
		/// </summary>
		static Delegate? cb_getCardAttributeFlag;
#pragma warning disable 0169
		static Delegate GetGetCardAttributeFlagHandler ()
		{
			if (cb_getCardAttributeFlag is null)
				cb_getCardAttributeFlag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardAttributeFlag);
			return cb_getCardAttributeFlag;
		}

		/// <summary>
		/// Java-to-.NET getter path used only for managed subclasses.
		/// </summary>
		static IntPtr n_GetCardAttributeFlag (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference for the override's Boolean.
			return JNIEnv.ToLocalJniHandle (__this.CardAttributeFlag);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setCardAttributeFlag callback.
		/// </summary>
		static Delegate? cb_setCardAttributeFlag_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetSetCardAttributeFlag_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setCardAttributeFlag_Ljava_lang_Boolean_ is null)
				cb_setCardAttributeFlag_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardAttributeFlag_Ljava_lang_Boolean_);
			return cb_setCardAttributeFlag_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Receives the Java Boolean argument for an overridden setter.
		/// </summary>
		static void n_SetCardAttributeFlag_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardAttributeFlag)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Borrows the argument reference instead of taking it over.
			var cardAttributeFlag = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_cardAttributeFlag, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the subclass override through the virtual property.
			__this.CardAttributeFlag = cardAttributeFlag!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account']/class[@name='CSPAccountDto']/method[@name='getExpiryDateFlag' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Boolean? ExpiryDateFlag {
			// Another nullable Java Boolean property with the same marshalling as Activation.
			[Register ("getExpiryDateFlag", "()Ljava/lang/Boolean;", "GetGetExpiryDateFlagHandler")]
			get {
				const string __id = "getExpiryDateFlag.()Ljava/lang/Boolean;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setExpiryDateFlag", "(Ljava/lang/Boolean;)V", "GetSetExpiryDateFlag_Ljava_lang_Boolean_Handler")] set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the existing handle, so no reference needs deleting afterwards.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					const string __id = "setExpiryDateFlag.(Ljava/lang/Boolean;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Prevents the wrapper from being collected before Java has used its handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getExpiryDateFlag callback.
		/// </summary>
		static Delegate? cb_getExpiryDateFlag;
#pragma warning disable 0169
		static Delegate GetGetExpiryDateFlagHandler ()
		{
			if (cb_getExpiryDateFlag is null)
				cb_getExpiryDateFlag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExpiryDateFlag);
			return cb_getExpiryDateFlag;
		}

		/// <summary>
		/// Getter callback for managed subclasses.
		/// </summary>
		static IntPtr n_GetExpiryDateFlag (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The result is handed to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ExpiryDateFlag);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setExpiryDateFlag callback.
		/// </summary>
		static Delegate? cb_setExpiryDateFlag_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetSetExpiryDateFlag_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setExpiryDateFlag_Ljava_lang_Boolean_ is null)
				cb_setExpiryDateFlag_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetExpiryDateFlag_Ljava_lang_Boolean_);
			return cb_setExpiryDateFlag_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Setter callback for managed subclasses.
		/// </summary>
		static void n_SetExpiryDateFlag_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_expiryDateFlag)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java argument is wrapped without transferring ownership.
			var expiryDateFlag = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_expiryDateFlag, JniHandleOwnership.DoNotTransfer);
			// The override runs through the virtual setter.
			__this.ExpiryDateFlag = expiryDateFlag!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account']/class[@name='CSPAccountDto']/method[@name='getOptionalData1' and count(parameter)=0]"
		public virtual unsafe string? OptionalData1 {
			// The first of the OptionalData string properties. All of them share AccountLabel's
			// marshalling and ownership rules.
			[Register ("getOptionalData1", "()Ljava/lang/String;", "GetGetOptionalData1Handler")]
			get {
				const string __id = "getOptionalData1.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java string and releases the returned local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setOptionalData1", "(Ljava/lang/String;)V", "GetSetOptionalData1_Ljava_lang_String_Handler")] set {
				// A new local Java string owned until the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					const string __id = "setOptionalData1.(Ljava/lang/String;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the argument reference after the call, whether or not it throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getOptionalData1 callback.
		/// </summary>
		static Delegate? cb_getOptionalData1;
#pragma warning disable 0169
		static Delegate GetGetOptionalData1Handler ()
		{
			if (cb_getOptionalData1 is null)
				cb_getOptionalData1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOptionalData1);
			return cb_getOptionalData1;
		}

		/// <summary>
		/// Called from Java for a managed subclass that overrides OptionalData1.
		/// </summary>
		static IntPtr n_GetOptionalData1 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's value as a new local Java string.
			return JNIEnv.NewString (__this.OptionalData1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setOptionalData1 callback.
		/// </summary>
		static Delegate? cb_setOptionalData1_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOptionalData1_Ljava_lang_String_Handler ()
		{
			if (cb_setOptionalData1_Ljava_lang_String_ is null)
				cb_setOptionalData1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOptionalData1_Ljava_lang_String_);
			return cb_setOptionalData1_Ljava_lang_String_;
		}

		/// <summary>
		/// Setter callback that receives the Java string argument.
		/// </summary>
		static void n_SetOptionalData1_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_optionalData1)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the argument without releasing it.
			var optionalData1 = JNIEnv.GetString (native_optionalData1, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter so the override runs.
			__this.OptionalData1 = optionalData1!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account']/class[@name='CSPAccountDto']/method[@name='getOptionalData2' and count(parameter)=0]"
		public virtual unsafe string? OptionalData2 {
			// Same string binding pattern, bound to getOptionalData2 and setOptionalData2.
			[Register ("getOptionalData2", "()Ljava/lang/String;", "GetGetOptionalData2Handler")]
			get {
				const string __id = "getOptionalData2.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the result and releases the returned local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setOptionalData2", "(Ljava/lang/String;)V", "GetSetOptionalData2_Ljava_lang_String_Handler")] set {
				// The value is copied into a local Java string that this setter owns.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					const string __id = "setOptionalData2.(Ljava/lang/String;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees that reference on every exit path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getOptionalData2 callback.
		/// </summary>
		static Delegate? cb_getOptionalData2;
#pragma warning disable 0169
		static Delegate GetGetOptionalData2Handler ()
		{
			if (cb_getOptionalData2 is null)
				cb_getOptionalData2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOptionalData2);
			return cb_getOptionalData2;
		}

		/// <summary>
		/// Getter callback for managed subclasses.
		/// </summary>
		static IntPtr n_GetOptionalData2 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference to Java.
			return JNIEnv.NewString (__this.OptionalData2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setOptionalData2 callback.
		/// </summary>
		static Delegate? cb_setOptionalData2_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOptionalData2_Ljava_lang_String_Handler ()
		{
			if (cb_setOptionalData2_Ljava_lang_String_ is null)
				cb_setOptionalData2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOptionalData2_Ljava_lang_String_);
			return cb_setOptionalData2_Ljava_lang_String_;
		}

		/// <summary>
		/// Setter callback for managed subclasses.
		/// </summary>
		static void n_SetOptionalData2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_optionalData2)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference stays owned by Java.
			var optionalData2 = JNIEnv.GetString (native_optionalData2, JniHandleOwnership.DoNotTransfer);
			// Routes through the virtual setter.
			__this.OptionalData2 = optionalData2!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account']/class[@name='CSPAccountDto']/method[@name='getOptionalData3' and count(parameter)=0]"
		public virtual unsafe string? OptionalData3 {
			// String property bound to getOptionalData3 and setOptionalData3.
			[Register ("getOptionalData3", "()Ljava/lang/String;", "GetGetOptionalData3Handler")]
			get {
				const string __id = "getOptionalData3.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result reference is released after copying.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setOptionalData3", "(Ljava/lang/String;)V", "GetSetOptionalData3_Ljava_lang_String_Handler")] set {
				// Allocates the Java argument string that is deleted below.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					const string __id = "setOptionalData3.(Ljava/lang/String;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the argument reference even when the call throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getOptionalData3 callback.
		/// </summary>
		static Delegate? cb_getOptionalData3;
#pragma warning disable 0169
		static Delegate GetGetOptionalData3Handler ()
		{
			if (cb_getOptionalData3 is null)
				cb_getOptionalData3 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOptionalData3);
			return cb_getOptionalData3;
		}

		/// <summary>
		/// Getter callback for managed subclasses.
		/// </summary>
		static IntPtr n_GetOptionalData3 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The override's string goes back to Java as a new local reference.
			return JNIEnv.NewString (__this.OptionalData3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setOptionalData3 callback.
		/// </summary>
		static Delegate? cb_setOptionalData3_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOptionalData3_Ljava_lang_String_Handler ()
		{
			if (cb_setOptionalData3_Ljava_lang_String_ is null)
				cb_setOptionalData3_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOptionalData3_Ljava_lang_String_);
			return cb_setOptionalData3_Ljava_lang_String_;
		}

		/// <summary>
		/// Setter callback for managed subclasses.
		/// </summary>
		static void n_SetOptionalData3_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_optionalData3)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Borrows the Java argument reference.
			var optionalData3 = JNIEnv.GetString (native_optionalData3, JniHandleOwnership.DoNotTransfer);
			// Invokes the override through the virtual setter.
			__this.OptionalData3 = optionalData3!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account']/class[@name='CSPAccountDto']/method[@name='getOptionalData4' and count(parameter)=0]"
		public virtual unsafe string? OptionalData4 {
			// String property bound to getOptionalData4 and setOptionalData4.
			[Register ("getOptionalData4", "()Ljava/lang/String;", "GetGetOptionalData4Handler")]
			get {
				const string __id = "getOptionalData4.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java string and releases its local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setOptionalData4", "(Ljava/lang/String;)V", "GetSetOptionalData4_Ljava_lang_String_Handler")] set {
				// Creates the Java argument string owned by this setter.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					const string __id = "setOptionalData4.(Ljava/lang/String;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes it after the Java call on every path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getOptionalData4 callback.
		/// </summary>
		static Delegate? cb_getOptionalData4;
#pragma warning disable 0169
		static Delegate GetGetOptionalData4Handler ()
		{
			if (cb_getOptionalData4 is null)
				cb_getOptionalData4 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOptionalData4);
			return cb_getOptionalData4;
		}

		/// <summary>
		/// Getter callback for managed subclasses.
		/// </summary>
		static IntPtr n_GetOptionalData4 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference to Java.
			return JNIEnv.NewString (__this.OptionalData4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setOptionalData4 callback.
		/// </summary>
		static Delegate? cb_setOptionalData4_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOptionalData4_Ljava_lang_String_Handler ()
		{
			if (cb_setOptionalData4_Ljava_lang_String_ is null)
				cb_setOptionalData4_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOptionalData4_Ljava_lang_String_);
			return cb_setOptionalData4_Ljava_lang_String_;
		}

		/// <summary>
		/// Setter callback for managed subclasses.
		/// </summary>
		static void n_SetOptionalData4_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_optionalData4)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the argument without taking ownership.
			var optionalData4 = JNIEnv.GetString (native_optionalData4, JniHandleOwnership.DoNotTransfer);
			// The assignment reaches the override.
			__this.OptionalData4 = optionalData4!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account']/class[@name='CSPAccountDto']/method[@name='getOptionalData5' and count(parameter)=0]"
		public virtual unsafe string? OptionalData5 {
			// String property bound to getOptionalData5 and setOptionalData5.
			[Register ("getOptionalData5", "()Ljava/lang/String;", "GetGetOptionalData5Handler")]
			get {
				const string __id = "getOptionalData5.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned reference is consumed by the conversion.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setOptionalData5", "(Ljava/lang/String;)V", "GetSetOptionalData5_Ljava_lang_String_Handler")] set {
				// A new local Java string for the argument.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					const string __id = "setOptionalData5.(Ljava/lang/String;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Released after the call, whether or not the setter throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getOptionalData5 callback.
		/// </summary>
		static Delegate? cb_getOptionalData5;
#pragma warning disable 0169
		static Delegate GetGetOptionalData5Handler ()
		{
			if (cb_getOptionalData5 is null)
				cb_getOptionalData5 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOptionalData5);
			return cb_getOptionalData5;
		}

		/// <summary>
		/// Getter callback for managed subclasses.
		/// </summary>
		static IntPtr n_GetOptionalData5 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's value as a new local reference.
			return JNIEnv.NewString (__this.OptionalData5);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setOptionalData5 callback.
		/// </summary>
		static Delegate? cb_setOptionalData5_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOptionalData5_Ljava_lang_String_Handler ()
		{
			if (cb_setOptionalData5_Ljava_lang_String_ is null)
				cb_setOptionalData5_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOptionalData5_Ljava_lang_String_);
			return cb_setOptionalData5_Ljava_lang_String_;
		}

		/// <summary>
		/// Setter callback for managed subclasses.
		/// </summary>
		static void n_SetOptionalData5_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_optionalData5)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Borrows the caller's argument reference.
			var optionalData5 = JNIEnv.GetString (native_optionalData5, JniHandleOwnership.DoNotTransfer);
			// Runs the override through the virtual setter.
			__this.OptionalData5 = optionalData5!;
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java class reference cached in _members, exposed to other code in this assembly. The
		/// handle belongs to _members and must not be deleted by callers.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Wraps an existing Java object. transfer says whether this wrapper takes ownership of
		/// javaReference and releases it, or only borrows it.
		/// </summary>
		protected CSPAccountDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Binds this constructor to the Java no-argument constructor, whose JNI signature is ()V.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CSPAccountDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached once the base constructor returns, it is kept and
			// no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// GetType() is used rather than this class, so a managed subclass gets its own Java
			// class instantiated and its overrides become reachable from Java.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Attaches the new Java object to this wrapper and takes ownership of the local
			// reference. This happens before construction finishes, so callbacks made during the
			// Java constructor can already find this managed object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the Java construction that StartCreateInstance began, using the same
			// constructor id.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
		/// <summary>
		/// Shared by every accessor, callback and constructor in this class. The Java class name
		/// here must match the registered Java class, or the class and method lookups fail on first
		/// use.
		/// </summary>
		static readonly JniPeerMembers _members =
			 new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/account/CSPAccountDto", typeof (CSPAccountDto));
	}
}
