/*
 * Wraps a Java credit-card account object so C# code can read and write its fields. Every property
 * getter and setter forwards through JNI to the Java method named in its Register attribute, and
 * the method IDs are looked up in the static _members table that all instances share. For calls
 * coming the other way, each accessor has a cached delegate built by a Get...Handler method and a
 * static n_ callback. These route a Java-side call on a managed subclass to the C# property. The
 * public constructor creates a new Java object, while the protected one adopts an existing Java
 * reference.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;


namespace JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit {
	/// <summary>
	/// <para>クレジットカード口座オブジェクト。</para>
	/// </summary>
	/// <remarks>
	///  <para>クレジットカード口座。</para>
	/// </remarks>
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/dto/account/credit/CSPAccountCreditDto", DoNotGenerateAcw=true)]
	public class CSPAccountCreditDto : global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto {
		/// <summary>
		/// Hides the inherited class_ref, so callers asking this type for its Java class get the
		/// credit DTO class handle held by _members instead of the parent account class. The handle
		/// belongs to _members, so a caller must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's _members makes base-class code that invokes methods through
		/// JniPeerMembers resolve them against this Java class. The two attributes only keep the
		/// member out of debugger views and editor completion; they do not change behavior.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where the Java binding for this type begins. The
		/// runtime compares them with an instance's actual managed type to choose between Java
		/// virtual dispatch and a direct call to this class's Java method. This keeps a managed
		/// subclass that overrides a property and calls base from being routed back into its own
		/// override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered in _members, which is CSPAccountCreditDto itself and
		/// not whatever subclass a given instance has.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object of this class that has no
		/// managed wrapper yet. The transfer value says whether the wrapper takes ownership of
		/// javaReference or leaves the caller's reference alone. Passing the wrong ownership either
		/// leaks the reference or releases one that the caller still uses.
		/// </summary>
		protected CSPAccountCreditDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through the Java no-argument constructor, whose JNI signature
		/// ()V means no parameters and a void return. The base call receives IntPtr.Zero with
		/// DoNotTransfer, so no Java object is bound before this body runs.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CSPAccountCreditDto ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this instance, as when
			// construction started on the Java side. Creating another one would leave two Java
			// objects for one wrapper, so the constructor returns early.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() instead of this class lets a managed subclass get an instance
				// of its own Java-side type, so that Java calls on it can reach overridden
				// members. For such a subclass, the object may only be allocated here, and its
				// Java constructor then runs in FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the returned local reference to this wrapper, which keeps
				// its own longer-lived reference in its place. The handle has to be set before
				// FinishCreateInstance so that a Java callback made during construction can find
				// this managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same ()V signature. It must come after
				// SetHandle, because the Java constructor may call methods that need this object
				// to be registered already.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of getCardAttributeJudgeType. It stays null
		/// until the runtime first asks for the handler.
		/// </summary>
		static Delegate? cb_getCardAttributeJudgeType;
#pragma warning disable 0169
		/// <summary>
		/// This method is named in the third argument of the getter's Register attribute. When Java
		/// calls getCardAttributeJudgeType on an instance of a managed subclass, the runtime calls
		/// this method to get the function to bind. It wraps n_GetCardAttributeJudgeType with
		/// JNINativeWrapper, so a managed exception is handled at the JNI boundary instead of
		/// unwinding into Java frames.
		/// </summary>
		static Delegate GetGetCardAttributeJudgeTypeHandler ()
		{
			// The delegate is built on the first request and reused afterward, and keeping it in a
			// static field keeps the callback reachable for as long as Java may call it. The
			// delegate type in the cast must match the callback's two pointer parameters and its
			// pointer result.
			if (cb_getCardAttributeJudgeType == null)
				cb_getCardAttributeJudgeType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardAttributeJudgeType);
			return cb_getCardAttributeJudgeType;
		}

		/// <summary>
		/// Entry point when Java invokes getCardAttributeJudgeType. jnienv is the calling thread's
		/// JNI environment and native__this is the Java object. The returned pointer is a JNI
		/// reference that Java receives as the method's String result.
		/// </summary>
		static IntPtr n_GetCardAttributeJudgeType (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the JNI caller. The lookup
			// finds the managed peer already registered for that Java object, and the
			// null-forgiving ! relies on such a peer existing.
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the managed property, which may be an override on a subclass. It then turns
			// the C# string into a new Java string, whose local reference goes back to Java as the
			// return value.
			return JNIEnv.NewString (__this.CardAttributeJudgeType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setter callback; GetSetCardAttributeJudgeType_Ljava_lang_String_Handler
		/// fills it in.
		/// </summary>
		static Delegate? cb_setCardAttributeJudgeType_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The setter's Register attribute names this handler. The _Ljava_lang_String_ suffix on
		/// these names mirrors the single java.lang.String parameter in the signature
		/// (Ljava/lang/String;)V.
		/// </summary>
		static Delegate GetSetCardAttributeJudgeType_Ljava_lang_String_Handler ()
		{
			// The cast must match n_SetCardAttributeJudgeType_Ljava_lang_String_, which takes
			// three pointers and returns nothing, or the delegate cannot be created.
			if (cb_setCardAttributeJudgeType_Ljava_lang_String_ == null)
				cb_setCardAttributeJudgeType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardAttributeJudgeType_Ljava_lang_String_);
			return cb_setCardAttributeJudgeType_Ljava_lang_String_;
		}

		/// <summary>
		/// Called when Java invokes setCardAttributeJudgeType on an instance of a managed subclass.
		/// native_cardAttributeJudgeType refers to the Java String argument.
		/// </summary>
		static void n_SetCardAttributeJudgeType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardAttributeJudgeType)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a C# string. DoNotTransfer leaves the argument reference
			// to the JNI caller, because deleting it here would free a reference that this method
			// does not own.
			string? cardAttributeJudgeType = JNIEnv.GetString (native_cardAttributeJudgeType, JniHandleOwnership.DoNotTransfer);
			// Assigning through the C# property lets a subclass override handle the value. Without
			// an override, the setter below passes the value on to this class's Java
			// implementation.
			__this.CardAttributeJudgeType = cardAttributeJudgeType;
		}
#pragma warning restore 0169

		/// <summary>
		/// The property is virtual so subclasses can override it, and Java callers reach such an
		/// override through the n_ callbacks above. Because it is a string?, the property carries
		/// null in both directions.
		/// </summary>
		public virtual unsafe string? CardAttributeJudgeType {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='getCardAttributeJudgeType' and count(parameter)=0]"
			[Register ("getCardAttributeJudgeType", "()Ljava/lang/String;", "GetGetCardAttributeJudgeTypeHandler")]
			get {
				// The id is a member key. The part before the dot is the Java method name, and the
				// rest is its JNI signature: here ()Ljava/lang/String;, meaning no parameters and
				// a String result. _members caches the resolved method ID under this key, so the
				// lookup cost is paid once per type.
				const string __id = "getCardAttributeJudgeType.()Ljava/lang/String;";
				// Calls the Java getter with no arguments, which is why the argument pointer is
				// null. Whether dispatch is virtual or goes straight to this class depends on the
				// instance's managed type, as with ThresholdType.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes GetString delete the returned local reference after
				// copying its characters, so repeated reads do not fill the JNI local reference
				// table. A Java null comes back as a C# null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='setCardAttributeJudgeType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCardAttributeJudgeType", "(Ljava/lang/String;)V", "GetSetCardAttributeJudgeType_Ljava_lang_String_Handler")]
			set {
				// Key for setCardAttributeJudgeType. Its signature (Ljava/lang/String;)V means one
				// String parameter and a void result.
				const string __id = "setCardAttributeJudgeType.(Ljava/lang/String;)V";
				// Creates a Java copy of value. This setter owns the resulting local reference and
				// must free it in the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One JniArgumentValue slot on the stack matches the single parameter in the
					// signature. This stackalloc is the reason the property is declared unsafe.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// If the Java method throws, the exception comes out here as a managed
					// exception, and the finally block still runs.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the argument's local reference whether or not the call succeeded.
					// Without this, each assignment would leave one more local reference until the
					// thread returns to Java.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the delegate for Java calls to getCardholderBillingAddressCity. It is created on
		/// the first request and, being static, is shared by all instances.
		/// </summary>
		static Delegate? cb_getCardholderBillingAddressCity;
#pragma warning disable 0169
		static Delegate GetGetCardholderBillingAddressCityHandler ()
		{
			// The same lazy check as for the other accessors. The method named in the Register
			// attribute must keep exactly this name, or the runtime cannot find the handler.
			if (cb_getCardholderBillingAddressCity == null)
				cb_getCardholderBillingAddressCity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardholderBillingAddressCity);
			return cb_getCardholderBillingAddressCity;
		}

		/// <summary>
		/// Gives a Java caller the managed CardholderBillingAddressCity as a new String reference,
		/// which Java receives as the getter's result.
		/// </summary>
		static IntPtr n_GetCardholderBillingAddressCity (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reading __this.CardholderBillingAddressCity goes through the virtual property, so an
			// override supplies the value when one exists.
			return JNIEnv.NewString (__this.CardholderBillingAddressCity);
		}
#pragma warning restore 0169

		static Delegate? cb_setCardholderBillingAddressCity_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCardholderBillingAddressCity_Ljava_lang_String_Handler ()
		{
			// Created once and then reused, like the getter's cache above it.
			if (cb_setCardholderBillingAddressCity_Ljava_lang_String_ == null)
				cb_setCardholderBillingAddressCity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardholderBillingAddressCity_Ljava_lang_String_);
			return cb_setCardholderBillingAddressCity_Ljava_lang_String_;
		}

		static void n_SetCardholderBillingAddressCity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardholderBillingAddressCity)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the incoming Java String into a C# string; a null Java argument becomes
			// null.
			string? cardholderBillingAddressCity = JNIEnv.GetString (native_cardholderBillingAddressCity, JniHandleOwnership.DoNotTransfer);
			// The assignment runs the virtual setter, so a subclass override sees the value before
			// anything reaches Java.
			__this.CardholderBillingAddressCity = cardholderBillingAddressCity;
		}
#pragma warning restore 0169

		public virtual unsafe string? CardholderBillingAddressCity {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='getCardholderBillingAddressCity' and count(parameter)=0]"
			[Register ("getCardholderBillingAddressCity", "()Ljava/lang/String;", "GetGetCardholderBillingAddressCityHandler")]
			get {
				// For example, the key getCardholderBillingAddressCity.()Ljava/lang/String;
				// resolves to the method getCardholderBillingAddressCity on this Java class, which
				// takes no arguments and returns String.
				const string __id = "getCardholderBillingAddressCity.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='setCardholderBillingAddressCity' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCardholderBillingAddressCity", "(Ljava/lang/String;)V", "GetSetCardholderBillingAddressCity_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCardholderBillingAddressCity.(Ljava/lang/String;)V";
				// NewString allocates a new java.lang.String for each assignment, so setting the
				// same text twice sends two separate Java strings.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Freeing the reference in finally keeps the local reference count flat even
					// when setters run many times in a loop on one thread.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Java-to-managed cache for getCardholderBillingAddressCountryCode, empty until first
		/// requested.
		/// </summary>
		static Delegate? cb_getCardholderBillingAddressCountryCode;
#pragma warning disable 0169
		static Delegate GetGetCardholderBillingAddressCountryCodeHandler ()
		{
			if (cb_getCardholderBillingAddressCountryCode == null)
				cb_getCardholderBillingAddressCountryCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardholderBillingAddressCountryCode);
			return cb_getCardholderBillingAddressCountryCode;
		}

		static IntPtr n_GetCardholderBillingAddressCountryCode (IntPtr jnienv, IntPtr native__this)
		{
			// native__this is only looked up and not adopted, so the JNI caller keeps its
			// reference and the managed peer stays registered.
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed value is sent back to Java as it is; the code applies no case change or
			// validation.
			return JNIEnv.NewString (__this.CardholderBillingAddressCountryCode);
		}
#pragma warning restore 0169

		static Delegate? cb_setCardholderBillingAddressCountryCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCardholderBillingAddressCountryCode_Ljava_lang_String_Handler ()
		{
			if (cb_setCardholderBillingAddressCountryCode_Ljava_lang_String_ == null)
				cb_setCardholderBillingAddressCountryCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardholderBillingAddressCountryCode_Ljava_lang_String_);
			return cb_setCardholderBillingAddressCountryCode_Ljava_lang_String_;
		}

		static void n_SetCardholderBillingAddressCountryCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardholderBillingAddressCountryCode)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java argument is read without taking ownership, and the managed copy is what
			// gets assigned.
			string? cardholderBillingAddressCountryCode = JNIEnv.GetString (native_cardholderBillingAddressCountryCode, JniHandleOwnership.DoNotTransfer);
			__this.CardholderBillingAddressCountryCode = cardholderBillingAddressCountryCode;
		}
#pragma warning restore 0169

		public virtual unsafe string? CardholderBillingAddressCountryCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='getCardholderBillingAddressCountryCode' and count(parameter)=0]"
			[Register ("getCardholderBillingAddressCountryCode", "()Ljava/lang/String;", "GetGetCardholderBillingAddressCountryCodeHandler")]
			get {
				// The key pairs getCardholderBillingAddressCountryCode with a no-argument,
				// String-returning signature. A mismatch with the Java class would make the method
				// lookup fail at first use.
				const string __id = "getCardholderBillingAddressCountryCode.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned reference is consumed and released by GetString, and its text is
				// returned unchanged.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='setCardholderBillingAddressCountryCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCardholderBillingAddressCountryCode", "(Ljava/lang/String;)V", "GetSetCardholderBillingAddressCountryCode_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCardholderBillingAddressCountryCode.(Ljava/lang/String;)V";
				// The string is copied to Java before the try block, so the reference it produces
				// exists only while the finally block can still release it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Uses the same single-argument call shape as the other String setters: one
					// slot holding the local reference created just above.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getCardholderBillingAddressLine.
		/// </summary>
		static Delegate? cb_getCardholderBillingAddressLine;
#pragma warning disable 0169
		static Delegate GetGetCardholderBillingAddressLineHandler ()
		{
			// Wraps n_GetCardholderBillingAddressLine for registration and keeps the wrapper so
			// that repeated registrations get the same delegate.
			if (cb_getCardholderBillingAddressLine == null)
				cb_getCardholderBillingAddressLine = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardholderBillingAddressLine);
			return cb_getCardholderBillingAddressLine;
		}

		static IntPtr n_GetCardholderBillingAddressLine (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The string read from the managed property becomes a new Java String owned by the
			// Java caller once it is returned.
			return JNIEnv.NewString (__this.CardholderBillingAddressLine);
		}
#pragma warning restore 0169

		static Delegate? cb_setCardholderBillingAddressLine_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCardholderBillingAddressLine_Ljava_lang_String_Handler ()
		{
			if (cb_setCardholderBillingAddressLine_Ljava_lang_String_ == null)
				cb_setCardholderBillingAddressLine_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardholderBillingAddressLine_Ljava_lang_String_);
			return cb_setCardholderBillingAddressLine_Ljava_lang_String_;
		}

		static void n_SetCardholderBillingAddressLine_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardholderBillingAddressLine)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer means the caller's argument reference stays valid after this method
			// returns.
			string? cardholderBillingAddressLine = JNIEnv.GetString (native_cardholderBillingAddressLine, JniHandleOwnership.DoNotTransfer);
			__this.CardholderBillingAddressLine = cardholderBillingAddressLine;
		}
#pragma warning restore 0169

		public virtual unsafe string? CardholderBillingAddressLine {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='getCardholderBillingAddressLine' and count(parameter)=0]"
			[Register ("getCardholderBillingAddressLine", "()Ljava/lang/String;", "GetGetCardholderBillingAddressLineHandler")]
			get {
				// The method name and the signature ()Ljava/lang/String; together form the lookup
				// key for getCardholderBillingAddressLine.
				const string __id = "getCardholderBillingAddressLine.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='setCardholderBillingAddressLine' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCardholderBillingAddressLine", "(Ljava/lang/String;)V", "GetSetCardholderBillingAddressLine_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCardholderBillingAddressLine.(Ljava/lang/String;)V";
				// Converts value into a Java String local reference that only this setter call
				// uses.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases that reference even when InvokeVirtualVoidMethod throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getCardholderBillingAddressPostNum callback.
		/// </summary>
		static Delegate? cb_getCardholderBillingAddressPostNum;
#pragma warning disable 0169
		static Delegate GetGetCardholderBillingAddressPostNumHandler ()
		{
			if (cb_getCardholderBillingAddressPostNum == null)
				cb_getCardholderBillingAddressPostNum = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardholderBillingAddressPostNum);
			return cb_getCardholderBillingAddressPostNum;
		}

		static IntPtr n_GetCardholderBillingAddressPostNum (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The value is a string in both languages, so any leading zeros or separators pass
			// through unchanged.
			return JNIEnv.NewString (__this.CardholderBillingAddressPostNum);
		}
#pragma warning restore 0169

		static Delegate? cb_setCardholderBillingAddressPostNum_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCardholderBillingAddressPostNum_Ljava_lang_String_Handler ()
		{
			if (cb_setCardholderBillingAddressPostNum_Ljava_lang_String_ == null)
				cb_setCardholderBillingAddressPostNum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardholderBillingAddressPostNum_Ljava_lang_String_);
			return cb_setCardholderBillingAddressPostNum_Ljava_lang_String_;
		}

		static void n_SetCardholderBillingAddressPostNum_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardholderBillingAddressPostNum)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java argument; nothing is parsed or checked before it is assigned.
			string? cardholderBillingAddressPostNum = JNIEnv.GetString (native_cardholderBillingAddressPostNum, JniHandleOwnership.DoNotTransfer);
			__this.CardholderBillingAddressPostNum = cardholderBillingAddressPostNum;
		}
#pragma warning restore 0169

		public virtual unsafe string? CardholderBillingAddressPostNum {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='getCardholderBillingAddressPostNum' and count(parameter)=0]"
			[Register ("getCardholderBillingAddressPostNum", "()Ljava/lang/String;", "GetGetCardholderBillingAddressPostNumHandler")]
			get {
				// Lookup key for getCardholderBillingAddressPostNum, a no-argument getter
				// returning String.
				const string __id = "getCardholderBillingAddressPostNum.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='setCardholderBillingAddressPostNum' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCardholderBillingAddressPostNum", "(Ljava/lang/String;)V", "GetSetCardholderBillingAddressPostNum_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCardholderBillingAddressPostNum.(Ljava/lang/String;)V";
				// Builds the Java argument from value, including a null value.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Matching cleanup for the reference created by NewString.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getCardholderBillingAddressPrefecture callback, filled lazily.
		/// </summary>
		static Delegate? cb_getCardholderBillingAddressPrefecture;
#pragma warning disable 0169
		static Delegate GetGetCardholderBillingAddressPrefectureHandler ()
		{
			if (cb_getCardholderBillingAddressPrefecture == null)
				cb_getCardholderBillingAddressPrefecture = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardholderBillingAddressPrefecture);
			return cb_getCardholderBillingAddressPrefecture;
		}

		static IntPtr n_GetCardholderBillingAddressPrefecture (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed property's text to Java as a new local String reference.
			return JNIEnv.NewString (__this.CardholderBillingAddressPrefecture);
		}
#pragma warning restore 0169

		static Delegate? cb_setCardholderBillingAddressPrefecture_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCardholderBillingAddressPrefecture_Ljava_lang_String_Handler ()
		{
			if (cb_setCardholderBillingAddressPrefecture_Ljava_lang_String_ == null)
				cb_setCardholderBillingAddressPrefecture_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardholderBillingAddressPrefecture_Ljava_lang_String_);
			return cb_setCardholderBillingAddressPrefecture_Ljava_lang_String_;
		}

		static void n_SetCardholderBillingAddressPrefecture_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardholderBillingAddressPrefecture)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the Java String argument without taking ownership of its reference.
			string? cardholderBillingAddressPrefecture = JNIEnv.GetString (native_cardholderBillingAddressPrefecture, JniHandleOwnership.DoNotTransfer);
			__this.CardholderBillingAddressPrefecture = cardholderBillingAddressPrefecture;
		}
#pragma warning restore 0169

		public virtual unsafe string? CardholderBillingAddressPrefecture {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='getCardholderBillingAddressPrefecture' and count(parameter)=0]"
			[Register ("getCardholderBillingAddressPrefecture", "()Ljava/lang/String;", "GetGetCardholderBillingAddressPrefectureHandler")]
			get {
				// The getCardholderBillingAddressPrefecture key uses the same name.signature form
				// as every other accessor in this class.
				const string __id = "getCardholderBillingAddressPrefecture.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='setCardholderBillingAddressPrefecture' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCardholderBillingAddressPrefecture", "(Ljava/lang/String;)V", "GetSetCardholderBillingAddressPrefecture_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCardholderBillingAddressPrefecture.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Invokes setCardholderBillingAddressPrefecture with the one prepared
					// argument; Java receives it as its String parameter.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getCardholderCellNum callback.
		/// </summary>
		static Delegate? cb_getCardholderCellNum;
#pragma warning disable 0169
		static Delegate GetGetCardholderCellNumHandler ()
		{
			if (cb_getCardholderCellNum == null)
				cb_getCardholderCellNum = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardholderCellNum);
			return cb_getCardholderCellNum;
		}

		static IntPtr n_GetCardholderCellNum (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed CardholderCellNum value, possibly from an override, goes to Java as a
			// new String reference.
			return JNIEnv.NewString (__this.CardholderCellNum);
		}
#pragma warning restore 0169

		static Delegate? cb_setCardholderCellNum_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCardholderCellNum_Ljava_lang_String_Handler ()
		{
			if (cb_setCardholderCellNum_Ljava_lang_String_ == null)
				cb_setCardholderCellNum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardholderCellNum_Ljava_lang_String_);
			return cb_setCardholderCellNum_Ljava_lang_String_;
		}

		static void n_SetCardholderCellNum_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardholderCellNum)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java argument is converted to a managed string before the setter runs.
			string? cardholderCellNum = JNIEnv.GetString (native_cardholderCellNum, JniHandleOwnership.DoNotTransfer);
			__this.CardholderCellNum = cardholderCellNum;
		}
#pragma warning restore 0169

		public virtual unsafe string? CardholderCellNum {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='getCardholderCellNum' and count(parameter)=0]"
			[Register ("getCardholderCellNum", "()Ljava/lang/String;", "GetGetCardholderCellNumHandler")]
			get {
				const string __id = "getCardholderCellNum.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java result and deletes its local reference in one step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='setCardholderCellNum' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCardholderCellNum", "(Ljava/lang/String;)V", "GetSetCardholderCellNum_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCardholderCellNum.(Ljava/lang/String;)V";
				// One Java String per assignment, released again in the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getCardholderEmailAddress callback.
		/// </summary>
		static Delegate? cb_getCardholderEmailAddress;
#pragma warning disable 0169
		static Delegate GetGetCardholderEmailAddressHandler ()
		{
			if (cb_getCardholderEmailAddress == null)
				cb_getCardholderEmailAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardholderEmailAddress);
			return cb_getCardholderEmailAddress;
		}

		static IntPtr n_GetCardholderEmailAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// No format check happens on this path; the managed text goes to Java as it is.
			return JNIEnv.NewString (__this.CardholderEmailAddress);
		}
#pragma warning restore 0169

		static Delegate? cb_setCardholderEmailAddress_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCardholderEmailAddress_Ljava_lang_String_Handler ()
		{
			if (cb_setCardholderEmailAddress_Ljava_lang_String_ == null)
				cb_setCardholderEmailAddress_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardholderEmailAddress_Ljava_lang_String_);
			return cb_setCardholderEmailAddress_Ljava_lang_String_;
		}

		static void n_SetCardholderEmailAddress_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardholderEmailAddress)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java String argument, leaving the caller's reference in place.
			string? cardholderEmailAddress = JNIEnv.GetString (native_cardholderEmailAddress, JniHandleOwnership.DoNotTransfer);
			__this.CardholderEmailAddress = cardholderEmailAddress;
		}
#pragma warning restore 0169

		public virtual unsafe string? CardholderEmailAddress {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='getCardholderEmailAddress' and count(parameter)=0]"
			[Register ("getCardholderEmailAddress", "()Ljava/lang/String;", "GetGetCardholderEmailAddressHandler")]
			get {
				// Key for getCardholderEmailAddress: no parameters, String result.
				const string __id = "getCardholderEmailAddress.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='setCardholderEmailAddress' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCardholderEmailAddress", "(Ljava/lang/String;)V", "GetSetCardholderEmailAddress_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCardholderEmailAddress.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the argument reference created for setCardholderEmailAddress.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getCardholderHomeTelNum callback.
		/// </summary>
		static Delegate? cb_getCardholderHomeTelNum;
#pragma warning disable 0169
		static Delegate GetGetCardholderHomeTelNumHandler ()
		{
			if (cb_getCardholderHomeTelNum == null)
				cb_getCardholderHomeTelNum = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardholderHomeTelNum);
			return cb_getCardholderHomeTelNum;
		}

		static IntPtr n_GetCardholderHomeTelNum (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new String built from the managed CardholderHomeTelNum.
			return JNIEnv.NewString (__this.CardholderHomeTelNum);
		}
#pragma warning restore 0169

		static Delegate? cb_setCardholderHomeTelNum_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCardholderHomeTelNum_Ljava_lang_String_Handler ()
		{
			if (cb_setCardholderHomeTelNum_Ljava_lang_String_ == null)
				cb_setCardholderHomeTelNum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardholderHomeTelNum_Ljava_lang_String_);
			return cb_setCardholderHomeTelNum_Ljava_lang_String_;
		}

		static void n_SetCardholderHomeTelNum_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardholderHomeTelNum)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming reference stays with the JNI caller; only its text is copied.
			string? cardholderHomeTelNum = JNIEnv.GetString (native_cardholderHomeTelNum, JniHandleOwnership.DoNotTransfer);
			__this.CardholderHomeTelNum = cardholderHomeTelNum;
		}
#pragma warning restore 0169

		public virtual unsafe string? CardholderHomeTelNum {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='getCardholderHomeTelNum' and count(parameter)=0]"
			[Register ("getCardholderHomeTelNum", "()Ljava/lang/String;", "GetGetCardholderHomeTelNumHandler")]
			get {
				// Key for getCardholderHomeTelNum: no parameters, String result.
				const string __id = "getCardholderHomeTelNum.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='setCardholderHomeTelNum' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCardholderHomeTelNum", "(Ljava/lang/String;)V", "GetSetCardholderHomeTelNum_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCardholderHomeTelNum.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// One String argument, matching the (Ljava/lang/String;)V signature of
					// setCardholderHomeTelNum.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getCardholderName callback.
		/// </summary>
		static Delegate? cb_getCardholderName;
#pragma warning disable 0169
		static Delegate GetGetCardholderNameHandler ()
		{
			if (cb_getCardholderName == null)
				cb_getCardholderName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardholderName);
			return cb_getCardholderName;
		}

		static IntPtr n_GetCardholderName (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed name is copied into a new Java String, which becomes the getter's return
			// value on the Java side.
			return JNIEnv.NewString (__this.CardholderName);
		}
#pragma warning restore 0169

		static Delegate? cb_setCardholderName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCardholderName_Ljava_lang_String_Handler ()
		{
			if (cb_setCardholderName_Ljava_lang_String_ == null)
				cb_setCardholderName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardholderName_Ljava_lang_String_);
			return cb_setCardholderName_Ljava_lang_String_;
		}

		static void n_SetCardholderName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardholderName)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the incoming Java String; the managed setter then decides what to do with it.
			string? cardholderName = JNIEnv.GetString (native_cardholderName, JniHandleOwnership.DoNotTransfer);
			__this.CardholderName = cardholderName;
		}
#pragma warning restore 0169

		public virtual unsafe string? CardholderName {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='getCardholderName' and count(parameter)=0]"
			[Register ("getCardholderName", "()Ljava/lang/String;", "GetGetCardholderNameHandler")]
			get {
				// For example, getCardholderName.()Ljava/lang/String; splits at the dot into the
				// name getCardholderName and the signature ()Ljava/lang/String;.
				const string __id = "getCardholderName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='setCardholderName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCardholderName", "(Ljava/lang/String;)V", "GetSetCardholderName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCardholderName.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the local reference created for this assignment.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getCardholderWorkTelNum callback.
		/// </summary>
		static Delegate? cb_getCardholderWorkTelNum;
#pragma warning disable 0169
		static Delegate GetGetCardholderWorkTelNumHandler ()
		{
			if (cb_getCardholderWorkTelNum == null)
				cb_getCardholderWorkTelNum = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardholderWorkTelNum);
			return cb_getCardholderWorkTelNum;
		}

		static IntPtr n_GetCardholderWorkTelNum (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed value to Java as a new local String reference.
			return JNIEnv.NewString (__this.CardholderWorkTelNum);
		}
#pragma warning restore 0169

		static Delegate? cb_setCardholderWorkTelNum_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCardholderWorkTelNum_Ljava_lang_String_Handler ()
		{
			if (cb_setCardholderWorkTelNum_Ljava_lang_String_ == null)
				cb_setCardholderWorkTelNum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardholderWorkTelNum_Ljava_lang_String_);
			return cb_setCardholderWorkTelNum_Ljava_lang_String_;
		}

		static void n_SetCardholderWorkTelNum_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardholderWorkTelNum)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the Java String argument without taking over its reference.
			string? cardholderWorkTelNum = JNIEnv.GetString (native_cardholderWorkTelNum, JniHandleOwnership.DoNotTransfer);
			__this.CardholderWorkTelNum = cardholderWorkTelNum;
		}
#pragma warning restore 0169

		public virtual unsafe string? CardholderWorkTelNum {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='getCardholderWorkTelNum' and count(parameter)=0]"
			[Register ("getCardholderWorkTelNum", "()Ljava/lang/String;", "GetGetCardholderWorkTelNumHandler")]
			get {
				// Key for getCardholderWorkTelNum: no parameters, String result.
				const string __id = "getCardholderWorkTelNum.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='setCardholderWorkTelNum' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCardholderWorkTelNum", "(Ljava/lang/String;)V", "GetSetCardholderWorkTelNum_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCardholderWorkTelNum.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Calls setCardholderWorkTelNum with the single String argument.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getCvv callback.
		/// </summary>
		static Delegate? cb_getCvv;
#pragma warning disable 0169
		static Delegate GetGetCvvHandler ()
		{
			if (cb_getCvv == null)
				cb_getCvv = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCvv);
			return cb_getCvv;
		}

		static IntPtr n_GetCvv (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed Cvv text is copied into a new Java String for the caller.
			return JNIEnv.NewString (__this.Cvv);
		}
#pragma warning restore 0169

		static Delegate? cb_setCvv_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCvv_Ljava_lang_String_Handler ()
		{
			if (cb_setCvv_Ljava_lang_String_ == null)
				cb_setCvv_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCvv_Ljava_lang_String_);
			return cb_setCvv_Ljava_lang_String_;
		}

		static void n_SetCvv_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cvv)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Java argument to a managed string before the virtual setter receives
			// it.
			string? cvv = JNIEnv.GetString (native_cvv, JniHandleOwnership.DoNotTransfer);
			__this.Cvv = cvv;
		}
#pragma warning restore 0169

		public virtual unsafe string? Cvv {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='getCvv' and count(parameter)=0]"
			[Register ("getCvv", "()Ljava/lang/String;", "GetGetCvvHandler")]
			get {
				// Key for getCvv, a no-argument method returning String.
				const string __id = "getCvv.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='setCvv' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCvv", "(Ljava/lang/String;)V", "GetSetCvv_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCvv.(Ljava/lang/String;)V";
				// The value is held as a Java String local reference only until the finally block
				// deletes it. The C# string is a separate copy.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getDelegate callback. Unlike the string accessors, this pair passes a Java
		/// interface object.
		/// </summary>
		static Delegate? cb_getDelegate;
#pragma warning disable 0169
		static Delegate GetGetDelegateHandler ()
		{
			if (cb_getDelegate == null)
				cb_getDelegate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDelegate);
			return cb_getDelegate;
		}

		static IntPtr n_GetDelegate (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the object behind the managed
			// Delegate value, separate from the wrapper's own reference.
			return JNIEnv.ToLocalJniHandle (__this.Delegate);
		}
#pragma warning restore 0169

		static Delegate? cb_setDelegate_Ljp_fenmevan_sppay_sdk_api_account_credit_CSPAccountCreditDelegate_;
#pragma warning disable 0169
		static Delegate GetSetDelegate_Ljp_fenmevan_sppay_sdk_api_account_credit_CSPAccountCreditDelegate_Handler ()
		{
			if (cb_setDelegate_Ljp_fenmevan_sppay_sdk_api_account_credit_CSPAccountCreditDelegate_ == null)
				cb_setDelegate_Ljp_fenmevan_sppay_sdk_api_account_credit_CSPAccountCreditDelegate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDelegate_Ljp_fenmevan_sppay_sdk_api_account_credit_CSPAccountCreditDelegate_);
			return cb_setDelegate_Ljp_fenmevan_sppay_sdk_api_account_credit_CSPAccountCreditDelegate_;
		}

		static void n_SetDelegate_Ljp_fenmevan_sppay_sdk_api_account_credit_CSPAccountCreditDelegate_ (IntPtr jnienv, IntPtr native__this, IntPtr native__delegate)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming reference as ICSPAccountCreditDelegate. DoNotTransfer leaves
			// native__delegate with the JNI caller, and the result may be an existing managed
			// object or a new interface wrapper.
			var @delegate = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.Credit.ICSPAccountCreditDelegate> (native__delegate, JniHandleOwnership.DoNotTransfer);
			__this.Delegate = @delegate;
		}
#pragma warning restore 0169

		public virtual unsafe global::JP.Fenmevan.Sppay.Sdk.Api.Account.Credit.ICSPAccountCreditDelegate? Delegate {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='getDelegate' and count(parameter)=0]"
			[Register ("getDelegate", "()Ljp/fenmevan/sppay/sdk/api/account/credit/CSPAccountCreditDelegate;", "GetGetDelegateHandler")]
			get {
				// The signature
				// ()Ljp/fenmevan/sppay/sdk/api/account/credit/CSPAccountCreditDelegate; means no
				// parameters and a result of that interface type.
				const string __id = "getDelegate.()Ljp/fenmevan/sppay/sdk/api/account/credit/CSPAccountCreditDelegate;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetObject take over and release the returned local
				// reference while it produces the managed object for that Java object.
				return global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.Credit.ICSPAccountCreditDelegate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='setDelegate' and count(parameter)=1 and parameter[1][@type='jp.fenmevan.sppay.sdk.api.account.credit.CSPAccountCreditDelegate']]"
			[Register ("setDelegate", "(Ljp/fenmevan/sppay/sdk/api/account/credit/CSPAccountCreditDelegate;)V", "GetSetDelegate_Ljp_fenmevan_sppay_sdk_api_account_credit_CSPAccountCreditDelegate_Handler")]
			set {
				const string __id = "setDelegate.(Ljp/fenmevan/sppay/sdk/api/account/credit/CSPAccountCreditDelegate;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a zero handle, which Java receives as null and which
					// clears the delegate. Otherwise value is cast to Java.Lang.Object to get its
					// handle, so an implementation that is not a Java.Lang.Object throws
					// InvalidCastException before any Java call.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// No local reference is created here, so there is nothing to delete. Instead,
					// the finally block keeps value reachable until the call returns, so that
					// collection cannot release its handle while Java still uses it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cache for the getExpiryDate callback.
		/// </summary>
		static Delegate? cb_getExpiryDate;
#pragma warning disable 0169
		static Delegate GetGetExpiryDateHandler ()
		{
			if (cb_getExpiryDate == null)
				cb_getExpiryDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExpiryDate);
			return cb_getExpiryDate;
		}

		static IntPtr n_GetExpiryDate (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The date goes to Java as the same string the managed property holds; the code does
			// no date parsing.
			return JNIEnv.NewString (__this.ExpiryDate);
		}
#pragma warning restore 0169

		static Delegate? cb_setExpiryDate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetExpiryDate_Ljava_lang_String_Handler ()
		{
			if (cb_setExpiryDate_Ljava_lang_String_ == null)
				cb_setExpiryDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetExpiryDate_Ljava_lang_String_);
			return cb_setExpiryDate_Ljava_lang_String_;
		}

		static void n_SetExpiryDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_expiryDate)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java argument is copied as text only.
			string? expiryDate = JNIEnv.GetString (native_expiryDate, JniHandleOwnership.DoNotTransfer);
			__this.ExpiryDate = expiryDate;
		}
#pragma warning restore 0169

		public virtual unsafe string? ExpiryDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='getExpiryDate' and count(parameter)=0]"
			[Register ("getExpiryDate", "()Ljava/lang/String;", "GetGetExpiryDateHandler")]
			get {
				// Key for getExpiryDate: no parameters, String result.
				const string __id = "getExpiryDate.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='setExpiryDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setExpiryDate", "(Ljava/lang/String;)V", "GetSetExpiryDate_Ljava_lang_String_Handler")]
			set {
				const string __id = "setExpiryDate.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the setExpiryDate argument reference on every path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getIsRequiredAuth. Its value is a boxed java.lang.Boolean, not a
		/// primitive, so it can be null as well as true or false.
		/// </summary>
		static Delegate? cb_getIsRequiredAuth;
#pragma warning disable 0169
		static Delegate GetGetIsRequiredAuthHandler ()
		{
			if (cb_getIsRequiredAuth == null)
				cb_getIsRequiredAuth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIsRequiredAuth);
			return cb_getIsRequiredAuth;
		}

		static IntPtr n_GetIsRequiredAuth (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Boolean wrapper goes back to Java as a new local reference through
			// ToLocalJniHandle, the same path that object values such as Delegate use.
			return JNIEnv.ToLocalJniHandle (__this.IsRequiredAuth);
		}
#pragma warning restore 0169

		static Delegate? cb_setIsRequiredAuth_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetSetIsRequiredAuth_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setIsRequiredAuth_Ljava_lang_Boolean_ == null)
				cb_setIsRequiredAuth_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIsRequiredAuth_Ljava_lang_Boolean_);
			return cb_setIsRequiredAuth_Ljava_lang_Boolean_;
		}

		static void n_SetIsRequiredAuth_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_isRequiredAuth)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Gets the managed Java.Lang.Boolean wrapper for the incoming reference; DoNotTransfer
			// because the caller owns that reference.
			var isRequiredAuth = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_isRequiredAuth, JniHandleOwnership.DoNotTransfer);
			__this.IsRequiredAuth = isRequiredAuth;
		}
#pragma warning restore 0169

		/// <summary>
		/// The nullable Java.Lang.Boolean keeps three states: null, true and false. Callers that
		/// need a C# bool must decide for themselves how to treat null.
		/// </summary>
		public virtual unsafe global::Java.Lang.Boolean? IsRequiredAuth {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='getIsRequiredAuth' and count(parameter)=0]"
			[Register ("getIsRequiredAuth", "()Ljava/lang/Boolean;", "GetGetIsRequiredAuthHandler")]
			get {
				// The signature ()Ljava/lang/Boolean; returns the object type Boolean, not the
				// primitive Z, which is why an object invoke is used here.
				const string __id = "getIsRequiredAuth.()Ljava/lang/Boolean;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the returned local reference; a Java null gives a C#
				// null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='setIsRequiredAuth' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("setIsRequiredAuth", "(Ljava/lang/Boolean;)V", "GetSetIsRequiredAuth_Ljava_lang_Boolean_Handler")]
			set {
				const string __id = "setIsRequiredAuth.(Ljava/lang/Boolean;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// As with Delegate, null becomes a zero handle and any other value passes the
					// Boolean object's own handle, so there is no new reference to delete
					// afterward.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Boolean wrapper alive until setIsRequiredAuth has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getIsThreeDSecure, another boxed Boolean value that can be null.
		/// </summary>
		static Delegate? cb_getIsThreeDSecure;
#pragma warning disable 0169
		static Delegate GetGetIsThreeDSecureHandler ()
		{
			if (cb_getIsThreeDSecure == null)
				cb_getIsThreeDSecure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIsThreeDSecure);
			return cb_getIsThreeDSecure;
		}

		static IntPtr n_GetIsThreeDSecure (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference to the Java Boolean behind IsThreeDSecure.
			return JNIEnv.ToLocalJniHandle (__this.IsThreeDSecure);
		}
#pragma warning restore 0169

		static Delegate? cb_setIsThreeDSecure_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetSetIsThreeDSecure_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setIsThreeDSecure_Ljava_lang_Boolean_ == null)
				cb_setIsThreeDSecure_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIsThreeDSecure_Ljava_lang_Boolean_);
			return cb_setIsThreeDSecure_Ljava_lang_Boolean_;
		}

		static void n_SetIsThreeDSecure_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_threeDSecure)
		{
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed wrapper for the Boolean argument is obtained without taking ownership of
			// the caller's reference.
			var threeDSecure = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_threeDSecure, JniHandleOwnership.DoNotTransfer);
			__this.IsThreeDSecure = threeDSecure;
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Boolean? IsThreeDSecure {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='getIsThreeDSecure' and count(parameter)=0]"
			[Register ("getIsThreeDSecure", "()Ljava/lang/Boolean;", "GetGetIsThreeDSecureHandler")]
			get {
				// Key for getIsThreeDSecure: no parameters, java.lang.Boolean result.
				const string __id = "getIsThreeDSecure.()Ljava/lang/Boolean;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditDto']/method[@name='setIsThreeDSecure' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("setIsThreeDSecure", "(Ljava/lang/Boolean;)V", "GetSetIsThreeDSecure_Ljava_lang_Boolean_Handler")]
			set {
				const string __id = "setIsThreeDSecure.(Ljava/lang/Boolean;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value clears the Java field with a zero handle; otherwise the
					// existing Boolean object is passed as it is.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java call has finished, since its handle is
					// passed without a reference of its own.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Built once per type from the JNI class name and this managed type. All accessors and
		/// both constructors read it, as do the class_ref, ThresholdClass and JniPeerMembers
		/// overrides. It caches method IDs under their name.signature keys, and its initializer
		/// runs before any of these members can read the field.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/account/credit/CSPAccountCreditDto", typeof (CSPAccountCreditDto));
	}
}
