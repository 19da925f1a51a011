/*
 * Wraps a Java charge-result object as a C# peer. Each property forwards to a Java getter or
 * setter through JNI. The static _members is shared by all instances; it holds this Java class and
 * caches the method IDs every accessor looks up. Reading a property calls the Java getter
 * virtually and turns the returned local reference into a C# string or Integer wrapper. Writing
 * converts the value to a Java reference, calls the setter, and releases any local reference it
 * made. When a managed subclass overrides a property, the handler named in each Register attribute
 * gives Java a cached delegate that calls back into the matching n_ method, which then runs the
 * override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Charge {

	// Metadata.xml XPath class reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeResultDtoBase']"
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeResultDtoBase", DoNotGenerateAcw=true)]
	public partial class CSPChargeResultDtoBase : global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase {

		/// <summary>
		/// Hides the inherited class_ref, so code in this class gets the JNI handle of this Java
		/// class rather than the parent's. The handle is read from _members on each access.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own _members makes member lookups done through JniPeerMembers
		/// resolve against this Java class, not the base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the runtime the Java class handle that matches this binding level, for comparison
		/// against the class of the actual object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass. Both come from the same _members, so they
		/// always describe the same class pair.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists without creating a new one. transfer says
		/// whether the peer takes over the reference (TransferLocalRef) or leaves it with the
		/// caller (DoNotTransfer).
		/// </summary>
		protected CSPChargeResultDtoBase (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared by every instance and accessor in this class. It names the Java class by its JNI
		/// path and pairs it with this managed type. The __id keys used below are looked up and
		/// cached through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeResultDtoBase", typeof (CSPChargeResultDtoBase));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeResultDtoBase']/constructor[@name='CSPChargeResultDtoBase' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CSPChargeResultDtoBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor may already have bound a handle. In that case a Java object is
			// attached, and creating another would orphan one of them.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// Starts creating the Java instance for the runtime type of this. A managed subclass
			// therefore gets its own Java counterpart class rather than this base class.
			o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The handle must be bound before FinishCreateInstance runs the Java constructor, so
			// that callbacks made during construction can find this peer. TransferLocalRef makes
			// the peer own the new reference.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the instance bound above. Until this
			// returns, the Java object is allocated but not initialized.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the delegate Java calls for getAccountMethod. It is kept in a static field so it
		/// is built only once and stays reachable for as long as Java may call it.
		/// </summary>
		static Delegate? cb_getAccountMethod;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the AccountMethod getter. The runtime calls it when a
		/// managed subclass overrides the property and needs the native callback.
		/// </summary>
		static Delegate GetGetAccountMethodHandler ()
		{
			// Lazy creation. Two threads racing here can each build a delegate, and the last one
			// written is kept. Either delegate wraps the same method.
			if (cb_getAccountMethod == null)
				cb_getAccountMethod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccountMethod);
			return cb_getAccountMethod;
		}

		/// <summary>
		/// Entry point when Java calls getAccountMethod on an object whose managed class overrides
		/// AccountMethod. jnienv and native__this arrive from the JNI call.
		/// </summary>
		static IntPtr n_GetAccountMethod (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because native__this belongs to the calling JNI frame and must not be
			// released here. The lookup finds the existing managed peer for that Java object.
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the property through virtual dispatch, so a C# override runs. The string is
			// returned to Java as a new local reference, which the JNI caller then owns.
			return JNIEnv.NewString (__this.AccountMethod);
		}
#pragma warning restore 0169

		static Delegate? cb_setAccountMethod_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAccountMethod_Ljava_lang_String_Handler ()
		{
			if (cb_setAccountMethod_Ljava_lang_String_ == null)
				cb_setAccountMethod_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAccountMethod_Ljava_lang_String_);
			return cb_setAccountMethod_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-C# path for setAccountMethod on an overriding subclass. It mirrors
		/// n_GetAccountMethod in the other direction.
		/// </summary>
		static void n_SetAccountMethod_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accountMethod)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference belongs to the caller, so it is read as a string without
			// being released. The ! only affects nullable analysis and performs no check.
			var accountMethod = JNIEnv.GetString (native_accountMethod, JniHandleOwnership.DoNotTransfer)!;
			__this.AccountMethod = accountMethod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual, so subclasses can override it. The connector handlers above then route Java
		/// calls to the override.
		/// </summary>
		public virtual unsafe string? AccountMethod {
			[Register ("getAccountMethod", "()Ljava/lang/String;", "GetGetAccountMethodHandler")]
			get {
				// The key joins the Java method name and its JNI signature. _members uses it to
				// find and cache the method ID, so it must match the Java declaration exactly.
				const string __id = "getAccountMethod.()Ljava/lang/String;";
				// Invoked virtually, so an override in a Java subclass runs instead of the base
				// getter.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString release the returned local reference after
				// copying its characters. Without it, each read would leak a local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAccountMethod", "(Ljava/lang/String;)V", "GetSetAccountMethod_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAccountMethod.(Ljava/lang/String;)V";
				// Creates a Java string as a local reference that this setter owns and must
				// release.
				var native_value = JNIEnv.NewString (value);
				// The finally block releases the local reference even if the Java setter throws.
				try {
					// One JNI argument slot on the stack, matching the single parameter in the
					// signature. This pointer use is why the property is marked unsafe.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the string made above. Local references are limited per JNI frame, so
					// repeated sets without this would eventually exhaust them.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same caching role as cb_getAccountMethod, for getAccountType.
		/// </summary>
		static Delegate? cb_getAccountType;
#pragma warning disable 0169
		/// <summary>
		/// Connector handler named by the Register attribute on the AccountType getter. It is used
		/// only when a subclass overrides the property.
		/// </summary>
		static Delegate GetGetAccountTypeHandler ()
		{
			if (cb_getAccountType == null)
				cb_getAccountType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccountType);
			return cb_getAccountType;
		}

		/// <summary>
		/// Java-side entry for getAccountType on an overriding managed subclass. It returns the
		/// property value as a new Java string.
		/// </summary>
		static IntPtr n_GetAccountType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.AccountType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setAccountType callback, created on the first request.
		/// </summary>
		static Delegate? cb_setAccountType_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAccountType_Ljava_lang_String_Handler ()
		{
			if (cb_setAccountType_Ljava_lang_String_ == null)
				cb_setAccountType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAccountType_Ljava_lang_String_);
			return cb_setAccountType_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming Java string without taking ownership, then assigns it through the
		/// virtual property so any override runs.
		/// </summary>
		static void n_SetAccountType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accountType)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var accountType = JNIEnv.GetString (native_accountType, JniHandleOwnership.DoNotTransfer)!;
			__this.AccountType = accountType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same getter and setter pattern as AccountMethod, bound to getAccountType and
		/// setAccountType.
		/// </summary>
		public virtual unsafe string? AccountType {
			[Register ("getAccountType", "()Ljava/lang/String;", "GetGetAccountTypeHandler")]
			get {
				const string __id = "getAccountType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local reference returned by the getter is released after it is copied to a
				// C# string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAccountType", "(Ljava/lang/String;)V", "GetSetAccountType_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAccountType.(Ljava/lang/String;)V";
				// The string reference created here is owned by this setter and released in the
				// finally block below.
				var native_value = JNIEnv.NewString (value);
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
		/// Cached delegate for the getAcqCode callback.
		/// </summary>
		static Delegate? cb_getAcqCode;
#pragma warning disable 0169
		static Delegate GetGetAcqCodeHandler ()
		{
			if (cb_getAcqCode == null)
				cb_getAcqCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAcqCode);
			return cb_getAcqCode;
		}

		/// <summary>
		/// Routes a Java getAcqCode call to the managed AcqCode property of the peer found for
		/// native__this.
		/// </summary>
		static IntPtr n_GetAcqCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.AcqCode);
		}
#pragma warning restore 0169

		static Delegate? cb_setAcqCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAcqCode_Ljava_lang_String_Handler ()
		{
			if (cb_setAcqCode_Ljava_lang_String_ == null)
				cb_setAcqCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAcqCode_Ljava_lang_String_);
			return cb_setAcqCode_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-C# path for setAcqCode. The argument reference stays owned by the caller.
		/// </summary>
		static void n_SetAcqCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_acqCode)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var acqCode = JNIEnv.GetString (native_acqCode, JniHandleOwnership.DoNotTransfer)!;
			__this.AcqCode = acqCode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to getAcqCode and setAcqCode, with the same string marshalling as AccountMethod.
		/// </summary>
		public virtual unsafe string? AcqCode {
			[Register ("getAcqCode", "()Ljava/lang/String;", "GetGetAcqCodeHandler")]
			get {
				const string __id = "getAcqCode.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAcqCode", "(Ljava/lang/String;)V", "GetSetAcqCode_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAcqCode.(Ljava/lang/String;)V";
				// Local reference owned by this setter and released in the finally block.
				var native_value = JNIEnv.NewString (value);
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
		/// Cached delegate for the getAmount callback. Unlike the string properties, this one
		/// carries a java.lang.Integer object.
		/// </summary>
		static Delegate? cb_getAmount;
#pragma warning disable 0169
		static Delegate GetGetAmountHandler ()
		{
			if (cb_getAmount == null)
				cb_getAmount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAmount);
			return cb_getAmount;
		}

		/// <summary>
		/// Returns the managed Amount wrapper to Java as a local reference to the Java Integer
		/// behind it.
		/// </summary>
		static IntPtr n_GetAmount (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the wrapper's handle into a new local JNI handle for the caller, rather than
			// handing back the peer's own reference.
			return JNIEnv.ToLocalJniHandle (__this.Amount);
		}
#pragma warning restore 0169

		static Delegate? cb_setAmount_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetSetAmount_Ljava_lang_Integer_Handler ()
		{
			if (cb_setAmount_Ljava_lang_Integer_ == null)
				cb_setAmount_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAmount_Ljava_lang_Integer_);
			return cb_setAmount_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Java-to-C# path for setAmount on an overriding subclass.
		/// </summary>
		static void n_SetAmount_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_amount)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Finds or creates a managed Integer wrapper for the argument without taking ownership
			// of the caller's reference.
			var amount = global::Java.Lang.Object.GetObject<Java.Lang.Integer> (native_amount, JniHandleOwnership.DoNotTransfer);
			__this.Amount = amount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses java.lang.Integer rather than int, so the value can be null.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer? Amount {
			[Register ("getAmount", "()Ljava/lang/Integer;", "GetGetAmountHandler")]
			get {
				const string __id = "getAmount.()Ljava/lang/Integer;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned object as a Java.Lang.Integer and takes over the local
				// reference, so no separate release is needed.
				return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAmount", "(Ljava/lang/Integer;)V", "GetSetAmount_Ljava_lang_Integer_Handler")]
			set {
				// Unlike the string setters, no new local reference is created here, so there is
				// nothing to delete afterwards.
				const string __id = "setAmount.(Ljava/lang/Integer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as a zero handle, which Java receives as null.
					// Otherwise the wrapper's existing handle is passed as it is.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the wrapper alive until the Java call returns. Otherwise it could be
					// collected while its handle is still being used as the argument.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getApprovalNum callback.
		/// </summary>
		static Delegate? cb_getApprovalNum;
#pragma warning disable 0169
		static Delegate GetGetApprovalNumHandler ()
		{
			if (cb_getApprovalNum == null)
				cb_getApprovalNum = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApprovalNum);
			return cb_getApprovalNum;
		}

		/// <summary>
		/// Routes a Java getApprovalNum call to the managed ApprovalNum property.
		/// </summary>
		static IntPtr n_GetApprovalNum (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ApprovalNum);
		}
#pragma warning restore 0169

		static Delegate? cb_setApprovalNum_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetApprovalNum_Ljava_lang_String_Handler ()
		{
			if (cb_setApprovalNum_Ljava_lang_String_ == null)
				cb_setApprovalNum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetApprovalNum_Ljava_lang_String_);
			return cb_setApprovalNum_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-C# path for setApprovalNum. It reads the argument without releasing it.
		/// </summary>
		static void n_SetApprovalNum_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_approvalNum)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var approvalNum = JNIEnv.GetString (native_approvalNum, JniHandleOwnership.DoNotTransfer)!;
			__this.ApprovalNum = approvalNum;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to getApprovalNum and setApprovalNum with the same string marshalling as
		/// AccountMethod.
		/// </summary>
		public virtual unsafe string? ApprovalNum {
			[Register ("getApprovalNum", "()Ljava/lang/String;", "GetGetApprovalNumHandler")]
			get {
				const string __id = "getApprovalNum.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setApprovalNum", "(Ljava/lang/String;)V", "GetSetApprovalNum_Ljava_lang_String_Handler")]
			set {
				const string __id = "setApprovalNum.(Ljava/lang/String;)V";
				// Local string reference for the argument, released in the finally block below.
				var native_value = JNIEnv.NewString (value);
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
		/// Cached delegate for the getFacedSystemProcessingDate callback.
		/// </summary>
		static Delegate? cb_getFacedSystemProcessingDate;
#pragma warning disable 0169
		static Delegate GetGetFacedSystemProcessingDateHandler ()
		{
			if (cb_getFacedSystemProcessingDate == null)
				cb_getFacedSystemProcessingDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFacedSystemProcessingDate);
			return cb_getFacedSystemProcessingDate;
		}

		/// <summary>
		/// Returns the managed FacedSystemProcessingDate value to Java as a new local string
		/// reference.
		/// </summary>
		static IntPtr n_GetFacedSystemProcessingDate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.FacedSystemProcessingDate);
		}
#pragma warning restore 0169

		static Delegate? cb_setFacedSystemProcessingDate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFacedSystemProcessingDate_Ljava_lang_String_Handler ()
		{
			if (cb_setFacedSystemProcessingDate_Ljava_lang_String_ == null)
				cb_setFacedSystemProcessingDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFacedSystemProcessingDate_Ljava_lang_String_);
			return cb_setFacedSystemProcessingDate_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-C# path for setFacedSystemProcessingDate on an overriding subclass.
		/// </summary>
		static void n_SetFacedSystemProcessingDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_facedSystemProcessingDate)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var facedSystemProcessingDate = JNIEnv.GetString (native_facedSystemProcessingDate, JniHandleOwnership.DoNotTransfer)!;
			__this.FacedSystemProcessingDate = facedSystemProcessingDate;
		}
#pragma warning restore 0169

		/// <summary>
		/// Typed as a plain string. Its contents pass between C# and Java unchanged, with no date
		/// parsing in either direction.
		/// </summary>
		public virtual unsafe string? FacedSystemProcessingDate {
			[Register ("getFacedSystemProcessingDate", "()Ljava/lang/String;", "GetGetFacedSystemProcessingDateHandler")]
			get {
				const string __id = "getFacedSystemProcessingDate.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setFacedSystemProcessingDate", "(Ljava/lang/String;)V", "GetSetFacedSystemProcessingDate_Ljava_lang_String_Handler")]
			set {
				const string __id = "setFacedSystemProcessingDate.(Ljava/lang/String;)V";
				// Local reference owned by this setter. It is deleted even when the Java call
				// throws.
				var native_value = JNIEnv.NewString (value);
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
		/// Cached delegate for the getMerchantId callback.
		/// </summary>
		static Delegate? cb_getMerchantId;
#pragma warning disable 0169
		static Delegate GetGetMerchantIdHandler ()
		{
			if (cb_getMerchantId == null)
				cb_getMerchantId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMerchantId);
			return cb_getMerchantId;
		}

		/// <summary>
		/// Routes a Java getMerchantId call to the managed MerchantId property.
		/// </summary>
		static IntPtr n_GetMerchantId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.MerchantId);
		}
#pragma warning restore 0169

		static Delegate? cb_setMerchantId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMerchantId_Ljava_lang_String_Handler ()
		{
			if (cb_setMerchantId_Ljava_lang_String_ == null)
				cb_setMerchantId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMerchantId_Ljava_lang_String_);
			return cb_setMerchantId_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-C# path for setMerchantId. The argument reference stays with the JNI caller.
		/// </summary>
		static void n_SetMerchantId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_merchantId)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var merchantId = JNIEnv.GetString (native_merchantId, JniHandleOwnership.DoNotTransfer)!;
			__this.MerchantId = merchantId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to getMerchantId and setMerchantId with the same string marshalling as
		/// AccountMethod.
		/// </summary>
		public virtual unsafe string? MerchantId {
			[Register ("getMerchantId", "()Ljava/lang/String;", "GetGetMerchantIdHandler")]
			get {
				const string __id = "getMerchantId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMerchantId", "(Ljava/lang/String;)V", "GetSetMerchantId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setMerchantId.(Ljava/lang/String;)V";
				// Local reference for the argument, released in the finally block.
				var native_value = JNIEnv.NewString (value);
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
		/// Cached delegate for the getMerchantTransactionId callback.
		/// </summary>
		static Delegate? cb_getMerchantTransactionId;
#pragma warning disable 0169
		static Delegate GetGetMerchantTransactionIdHandler ()
		{
			if (cb_getMerchantTransactionId == null)
				cb_getMerchantTransactionId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMerchantTransactionId);
			return cb_getMerchantTransactionId;
		}

		/// <summary>
		/// Returns the managed MerchantTransactionId value to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetMerchantTransactionId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.MerchantTransactionId);
		}
#pragma warning restore 0169

		static Delegate? cb_setMerchantTransactionId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMerchantTransactionId_Ljava_lang_String_Handler ()
		{
			if (cb_setMerchantTransactionId_Ljava_lang_String_ == null)
				cb_setMerchantTransactionId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMerchantTransactionId_Ljava_lang_String_);
			return cb_setMerchantTransactionId_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-C# path for setMerchantTransactionId on an overriding subclass.
		/// </summary>
		static void n_SetMerchantTransactionId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_merchantTransactionId)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var merchantTransactionId = JNIEnv.GetString (native_merchantTransactionId, JniHandleOwnership.DoNotTransfer)!;
			__this.MerchantTransactionId = merchantTransactionId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to getMerchantTransactionId and setMerchantTransactionId. The __id strings must
		/// match those Java signatures exactly.
		/// </summary>
		public virtual unsafe string? MerchantTransactionId {
			[Register ("getMerchantTransactionId", "()Ljava/lang/String;", "GetGetMerchantTransactionIdHandler")]
			get {
				const string __id = "getMerchantTransactionId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMerchantTransactionId", "(Ljava/lang/String;)V", "GetSetMerchantTransactionId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setMerchantTransactionId.(Ljava/lang/String;)V";
				// Local reference owned by this setter, deleted in the finally block.
				var native_value = JNIEnv.NewString (value);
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
		/// Cached delegate for the getMerchantUserId callback.
		/// </summary>
		static Delegate? cb_getMerchantUserId;
#pragma warning disable 0169
		static Delegate GetGetMerchantUserIdHandler ()
		{
			if (cb_getMerchantUserId == null)
				cb_getMerchantUserId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMerchantUserId);
			return cb_getMerchantUserId;
		}

		/// <summary>
		/// Routes a Java getMerchantUserId call to the managed MerchantUserId property.
		/// </summary>
		static IntPtr n_GetMerchantUserId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.MerchantUserId);
		}
#pragma warning restore 0169

		static Delegate? cb_setMerchantUserId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMerchantUserId_Ljava_lang_String_Handler ()
		{
			if (cb_setMerchantUserId_Ljava_lang_String_ == null)
				cb_setMerchantUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMerchantUserId_Ljava_lang_String_);
			return cb_setMerchantUserId_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-C# path for setMerchantUserId. It reads the argument without releasing it.
		/// </summary>
		static void n_SetMerchantUserId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_merchantUserId)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var merchantUserId = JNIEnv.GetString (native_merchantUserId, JniHandleOwnership.DoNotTransfer)!;
			__this.MerchantUserId = merchantUserId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to getMerchantUserId and setMerchantUserId with the same string marshalling as
		/// AccountMethod.
		/// </summary>
		public virtual unsafe string? MerchantUserId {
			[Register ("getMerchantUserId", "()Ljava/lang/String;", "GetGetMerchantUserIdHandler")]
			get {
				const string __id = "getMerchantUserId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMerchantUserId", "(Ljava/lang/String;)V", "GetSetMerchantUserId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setMerchantUserId.(Ljava/lang/String;)V";
				// Local reference for the argument, released in the finally block.
				var native_value = JNIEnv.NewString (value);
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
		/// Cached delegate for the getTerminalId callback.
		/// </summary>
		static Delegate? cb_getTerminalId;
#pragma warning disable 0169
		static Delegate GetGetTerminalIdHandler ()
		{
			if (cb_getTerminalId == null)
				cb_getTerminalId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTerminalId);
			return cb_getTerminalId;
		}

		/// <summary>
		/// Returns the managed TerminalId value to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetTerminalId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.TerminalId);
		}
#pragma warning restore 0169

		static Delegate? cb_setTerminalId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTerminalId_Ljava_lang_String_Handler ()
		{
			if (cb_setTerminalId_Ljava_lang_String_ == null)
				cb_setTerminalId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTerminalId_Ljava_lang_String_);
			return cb_setTerminalId_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-C# path for setTerminalId on an overriding subclass.
		/// </summary>
		static void n_SetTerminalId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_terminalId)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDtoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var terminalId = JNIEnv.GetString (native_terminalId, JniHandleOwnership.DoNotTransfer)!;
			__this.TerminalId = terminalId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to getTerminalId and setTerminalId with the same string marshalling as
		/// AccountMethod.
		/// </summary>
		public virtual unsafe string? TerminalId {
			[Register ("getTerminalId", "()Ljava/lang/String;", "GetGetTerminalIdHandler")]
			get {
				const string __id = "getTerminalId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTerminalId", "(Ljava/lang/String;)V", "GetSetTerminalId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTerminalId.(Ljava/lang/String;)V";
				// Local string reference for the setter argument, owned here.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the string made for this call, as every string setter in this class
					// does.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
