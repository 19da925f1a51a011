/*
 * Wraps a Java object that holds eighteen string properties, AccountLabel through SessionInfo; the
 * managed class keeps none of their values itself. Reading or writing a property converts the
 * string across JNI and calls the matching Java getter or setter virtually. These calls go through
 * the static _members table, which finds each method by a key made of its name and signature.
 * Calls also run from Java to managed code: each accessor's Register attribute names a static
 * handler factory, which gives the runtime a cached delegate to an n_ method. That method finds
 * the managed peer for the Java this reference and forwards to the virtual property, so a managed
 * override can answer Java callers. Instances come either from the default constructor, which
 * creates the Java object, or from the protected constructor, which wraps an existing Java
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Account;

/// <summary>
/// Ties this managed type to the Java class of that name. DoNotGenerateAcw=true means no Java
/// callable wrapper is produced for this type, so the existing Java class is used as it is.
/// </summary>
[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto", DoNotGenerateAcw=true)]
public class CSPAccountRegisterResultDto : global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountResultDto {

	
	/// <summary>
	/// Static cache for the delegate to n_GetAccountLabel, shared by every instance. It stays null
	/// until the runtime first asks for the getter handler, and this class never clears it.
	/// </summary>
	static Delegate? cb_getAccountLabel;
#pragma warning disable 0169
	static Delegate GetGetAccountLabelHandler ()
	{
		// Builds the delegate once and returns the same object on later calls.
		// JNINativeWrapper.CreateDelegate wraps n_GetAccountLabel so that a managed exception goes
		// to the runtime instead of unwinding through the Java frame. The cast picks a delegate
		// type that matches the method's signature: two pointers in, one pointer out.
		if (cb_getAccountLabel is null)
			cb_getAccountLabel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccountLabel);
		return cb_getAccountLabel;
	}

	/// <summary>
	/// Entry point when Java calls getAccountLabel. jnienv is the JNI environment, and native__this
	/// is the Java object the call was made on.
	/// </summary>
	static IntPtr n_GetAccountLabel (IntPtr jnienv, IntPtr native__this)
	{
		// Maps the Java reference to its managed peer, reusing an existing peer or wrapping the
		// reference through the protected constructor near the end. DoNotTransfer leaves the
		// reference with the JNI call that owns it, so the lookup does not delete it.
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Reads the virtual property, so a managed override supplies the answer. Returns a newly
		// created Java string local reference as the method's result, for Java to own.
		return JNIEnv.NewString (__this.AccountLabel);
	}
#pragma warning restore 0169

	/// <summary>
	/// Same lazy cache as the getter's, here for the setter's delegate to
	/// n_SetAccountLabel_Ljava_lang_String_.
	/// </summary>
	static Delegate? cb_setAccountLabel_Ljava_lang_String_;
#pragma warning disable 0169
	/// <summary>
	/// Found by name through the Register attribute on the AccountLabel setter, the same way the
	/// getter handler is found.
	/// </summary>
	static Delegate GetSetAccountLabel_Ljava_lang_String_Handler ()
	{
		if (cb_setAccountLabel_Ljava_lang_String_ is null)
			cb_setAccountLabel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAccountLabel_Ljava_lang_String_);
		return cb_setAccountLabel_Ljava_lang_String_;
	}

	/// <summary>
	/// Entry point when Java calls setAccountLabel. native_accountLabel is the Java string argument
	/// and may be a null reference.
	/// </summary>
	static void n_SetAccountLabel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accountLabel)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Copies the Java string into a managed string. DoNotTransfer is used because the argument
		// reference belongs to the caller's frame. A null Java argument still yields null here,
		// despite the null-forgiving operator.
		var value = JNIEnv.GetString (native_accountLabel, JniHandleOwnership.DoNotTransfer)!;
		// Assigning through the virtual property sends the value to a managed override when one
		// exists.
		__this.AccountLabel = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Virtual, so a managed subclass can override it and, through the handlers above, serve Java
	/// callers too. It is unsafe only because the setter uses a stackalloc pointer. There is no
	/// backing field: every read and write goes to the Java object, so a value set from Java shows
	/// up on the next managed read.
	/// </summary>
	public virtual unsafe string? AccountLabel {
		// The attribute links this getter to Java's getAccountLabel with its signature and to the
		// handler factory above, all by string.
		[Register ("getAccountLabel", "()Ljava/lang/String;", "GetGetAccountLabelHandler")] get {
			// Lookup key for _members: the Java method name, a dot, then its JNI signature. Here
			// "()" means no parameters and "Ljava/lang/String;" means a String result.
			const string __id = "getAccountLabel.()Ljava/lang/String;";
			// Virtual invocation, so a Java subclass's override of getAccountLabel runs. The
			// argument pointer is null because the method takes no arguments. The result comes
			// back as a local reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Converts the Java string, then deletes the local reference because of
			// TransferLocalRef, so repeated reads do not fill the JNI local reference table. A
			// null Java result gives null and an empty one gives "".
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setAccountLabel", "(Ljava/lang/String;)V", "GetSetAccountLabel_Ljava_lang_String_Handler")] set {
			// This signature has one String parameter, "(Ljava/lang/String;)", and a void return,
			// "V".
			const string __id = "setAccountLabel.(Ljava/lang/String;)V";
			// Creates the Java string local reference before the try, so the finally only runs
			// once there is a reference to free. A null value reaches Java as a null reference.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				// One argument slot, matching the single parameter in the signature. The memory
				// belongs to this stack frame and is gone when the setter returns, and nothing
				// keeps the pointer.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// Void virtual call, so a Java override of setAccountLabel receives the value.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the string's local reference even if the Java call throws. The JNI local
				// reference table has limited room, and the calling frame may be long-lived.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Delegate cache for the AccountNum getter. The next method fills it on first request, and it
	/// is never cleared.
	/// </summary>
	static Delegate? cb_getAccountNum;
#pragma warning disable 0169
	static Delegate GetGetAccountNumHandler ()
	{
		if (cb_getAccountNum is null)
			cb_getAccountNum = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccountNum);
		return cb_getAccountNum;
	}

	/// <summary>
	/// Java-to-managed path for getAccountNum. It follows n_GetAccountLabel step for step and
	/// differs only in which property it reads.
	/// </summary>
	static IntPtr n_GetAccountNum (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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

	static void n_SetAccountNum_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accountNum)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The Java argument is copied and assigned as it is. No trimming, format check or null
		// check happens before the assignment.
		var value = JNIEnv.GetString (native_accountNum, JniHandleOwnership.DoNotTransfer)!;
		__this.AccountNum = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Same shape as AccountLabel: the getter reads from Java and the setter writes to Java, with
	/// no managed copy in between.
	/// </summary>
	public virtual unsafe string? AccountNum {
		[Register ("getAccountNum", "()Ljava/lang/String;", "GetGetAccountNumHandler")] get {
			const string __id = "getAccountNum.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setAccountNum", "(Ljava/lang/String;)V", "GetSetAccountNum_Ljava_lang_String_Handler")] set {
			const string __id = "setAccountNum.(Ljava/lang/String;)V";
			// The finally below releases the local reference made here, whether the call returns
			// normally or throws.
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

	static Delegate? cb_getAllianceCode;
#pragma warning disable 0169
	/// <summary>
	/// Always returns a non-null delegate: the first call creates it, and later calls reuse the
	/// cached one.
	/// </summary>
	static Delegate GetGetAllianceCodeHandler ()
	{
		if (cb_getAllianceCode is null)
			cb_getAllianceCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAllianceCode);
		return cb_getAllianceCode;
	}

	static IntPtr n_GetAllianceCode (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.AllianceCode);
	}
#pragma warning restore 0169

	static Delegate? cb_setAllianceCode_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetAllianceCode_Ljava_lang_String_Handler ()
	{
		if (cb_setAllianceCode_Ljava_lang_String_ is null)
			cb_setAllianceCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAllianceCode_Ljava_lang_String_);
		return cb_setAllianceCode_Ljava_lang_String_;
	}

	static void n_SetAllianceCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_allianceCode)
	{
		// GetObject's result is asserted non-null, on the assumption that the Java object has a
		// managed peer or can be wrapped.
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JNIEnv.GetString (native_allianceCode, JniHandleOwnership.DoNotTransfer)!;
		__this.AllianceCode = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Both accessors go through _members, which finds the Java method by the __id string each
	/// accessor declares.
	/// </summary>
	public virtual unsafe string? AllianceCode {
		[Register ("getAllianceCode", "()Ljava/lang/String;", "GetGetAllianceCodeHandler")] get {
			const string __id = "getAllianceCode.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Ownership of the returned local reference passes to GetString, which deletes it
			// after copying the characters.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setAllianceCode", "(Ljava/lang/String;)V", "GetSetAllianceCode_Ljava_lang_String_Handler")] set {
			const string __id = "setAllianceCode.(Ljava/lang/String;)V";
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

	static Delegate? cb_getBankCode;
#pragma warning disable 0169
	static Delegate GetGetBankCodeHandler ()
	{
		if (cb_getBankCode is null)
			cb_getBankCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBankCode);
		return cb_getBankCode;
	}

	static IntPtr n_GetBankCode (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// A new Java string is created on each call, so Java gets a distinct string object even
		// when the managed value has not changed.
		return JNIEnv.NewString (__this.BankCode);
	}
#pragma warning restore 0169

	static Delegate? cb_setBankCode_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetBankCode_Ljava_lang_String_Handler ()
	{
		if (cb_setBankCode_Ljava_lang_String_ is null)
			cb_setBankCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBankCode_Ljava_lang_String_);
		return cb_setBankCode_Ljava_lang_String_;
	}

	static void n_SetBankCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bankCode)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JNIEnv.GetString (native_bankCode, JniHandleOwnership.DoNotTransfer)!;
		__this.BankCode = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Typed string?, like every property here, and neither direction checks the format; whatever
	/// text Java stores comes back unchanged.
	/// </summary>
	public virtual unsafe string? BankCode {
		[Register ("getBankCode", "()Ljava/lang/String;", "GetGetBankCodeHandler")] get {
			const string __id = "getBankCode.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setBankCode", "(Ljava/lang/String;)V", "GetSetBankCode_Ljava_lang_String_Handler")] set {
			const string __id = "setBankCode.(Ljava/lang/String;)V";
			// For BankCode, as for the other setters, a null value reaches Java as a null
			// reference, and freeing it in the finally does nothing.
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

	static Delegate? cb_getBankProcessingDate;
#pragma warning disable 0169
	static Delegate GetGetBankProcessingDateHandler ()
	{
		if (cb_getBankProcessingDate is null)
			cb_getBankProcessingDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBankProcessingDate);
		return cb_getBankProcessingDate;
	}

	static IntPtr n_GetBankProcessingDate (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Whatever the managed property returns, an override included, is what Java receives from
		// getBankProcessingDate.
		return JNIEnv.NewString (__this.BankProcessingDate);
	}
#pragma warning restore 0169

	static Delegate? cb_setBankProcessingDate_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetBankProcessingDate_Ljava_lang_String_Handler ()
	{
		if (cb_setBankProcessingDate_Ljava_lang_String_ is null)
			cb_setBankProcessingDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBankProcessingDate_Ljava_lang_String_);
		return cb_setBankProcessingDate_Ljava_lang_String_;
	}

	static void n_SetBankProcessingDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bankProcessingDate)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JNIEnv.GetString (native_bankProcessingDate, JniHandleOwnership.DoNotTransfer)!;
		__this.BankProcessingDate = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Kept as a string. Nothing here parses it as a date, so its format is whatever the Java side
	/// stores.
	/// </summary>
	public virtual unsafe string? BankProcessingDate {
		[Register ("getBankProcessingDate", "()Ljava/lang/String;", "GetGetBankProcessingDateHandler")] get {
			const string __id = "getBankProcessingDate.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setBankProcessingDate", "(Ljava/lang/String;)V", "GetSetBankProcessingDate_Ljava_lang_String_Handler")] set {
			const string __id = "setBankProcessingDate.(Ljava/lang/String;)V";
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

	static Delegate? cb_getBankProcessingNumber;
#pragma warning disable 0169
	static Delegate GetGetBankProcessingNumberHandler ()
	{
		if (cb_getBankProcessingNumber is null)
			cb_getBankProcessingNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBankProcessingNumber);
		return cb_getBankProcessingNumber;
	}

	static IntPtr n_GetBankProcessingNumber (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.BankProcessingNumber);
	}
#pragma warning restore 0169

	static Delegate? cb_setBankProcessingNumber_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetBankProcessingNumber_Ljava_lang_String_Handler ()
	{
		if (cb_setBankProcessingNumber_Ljava_lang_String_ is null)
			cb_setBankProcessingNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBankProcessingNumber_Ljava_lang_String_);
		return cb_setBankProcessingNumber_Ljava_lang_String_;
	}

	static void n_SetBankProcessingNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bankProcessingNumber)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JNIEnv.GetString (native_bankProcessingNumber, JniHandleOwnership.DoNotTransfer)!;
		__this.BankProcessingNumber = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// The value is a Java String, and nothing converts it to a number, so leading zeros or
	/// non-digit characters pass through as they are.
	/// </summary>
	public virtual unsafe string? BankProcessingNumber {
		[Register ("getBankProcessingNumber", "()Ljava/lang/String;", "GetGetBankProcessingNumberHandler")] get {
			const string __id = "getBankProcessingNumber.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setBankProcessingNumber", "(Ljava/lang/String;)V", "GetSetBankProcessingNumber_Ljava_lang_String_Handler")] set {
			const string __id = "setBankProcessingNumber.(Ljava/lang/String;)V";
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

	static Delegate? cb_getBankProcessingTime;
#pragma warning disable 0169
	static Delegate GetGetBankProcessingTimeHandler ()
	{
		if (cb_getBankProcessingTime is null)
			cb_getBankProcessingTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBankProcessingTime);
		return cb_getBankProcessingTime;
	}

	static IntPtr n_GetBankProcessingTime (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.BankProcessingTime);
	}
#pragma warning restore 0169

	static Delegate? cb_setBankProcessingTime_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetBankProcessingTime_Ljava_lang_String_Handler ()
	{
		if (cb_setBankProcessingTime_Ljava_lang_String_ is null)
			cb_setBankProcessingTime_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBankProcessingTime_Ljava_lang_String_);
		return cb_setBankProcessingTime_Ljava_lang_String_;
	}

	static void n_SetBankProcessingTime_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bankProcessingTime)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JNIEnv.GetString (native_bankProcessingTime, JniHandleOwnership.DoNotTransfer)!;
		__this.BankProcessingTime = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Passed as raw text; neither accessor parses a time or adjusts for a time zone.
	/// </summary>
	public virtual unsafe string? BankProcessingTime {
		[Register ("getBankProcessingTime", "()Ljava/lang/String;", "GetGetBankProcessingTimeHandler")] get {
			const string __id = "getBankProcessingTime.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setBankProcessingTime", "(Ljava/lang/String;)V", "GetSetBankProcessingTime_Ljava_lang_String_Handler")] set {
			const string __id = "setBankProcessingTime.(Ljava/lang/String;)V";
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

	static Delegate? cb_getBranchCode;
#pragma warning disable 0169
	static Delegate GetGetBranchCodeHandler ()
	{
		if (cb_getBranchCode is null)
			cb_getBranchCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBranchCode);
		return cb_getBranchCode;
	}

	static IntPtr n_GetBranchCode (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Mirrors the other getter handlers; the only difference is that BranchCode is the
		// property read.
		return JNIEnv.NewString (__this.BranchCode);
	}
#pragma warning restore 0169

	static Delegate? cb_setBranchCode_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetBranchCode_Ljava_lang_String_Handler ()
	{
		if (cb_setBranchCode_Ljava_lang_String_ is null)
			cb_setBranchCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBranchCode_Ljava_lang_String_);
		return cb_setBranchCode_Ljava_lang_String_;
	}

	static void n_SetBranchCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_branchCode)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JNIEnv.GetString (native_branchCode, JniHandleOwnership.DoNotTransfer)!;
		__this.BranchCode = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Like its neighbours, each read is a JNI call, so reading it in a tight loop costs one Java
	/// call per access.
	/// </summary>
	public virtual unsafe string? BranchCode {
		[Register ("getBranchCode", "()Ljava/lang/String;", "GetGetBranchCodeHandler")] get {
			const string __id = "getBranchCode.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setBranchCode", "(Ljava/lang/String;)V", "GetSetBranchCode_Ljava_lang_String_Handler")] set {
			const string __id = "setBranchCode.(Ljava/lang/String;)V";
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

	static Delegate? cb_getCardAttributeCode;
#pragma warning disable 0169
	static Delegate GetGetCardAttributeCodeHandler ()
	{
		if (cb_getCardAttributeCode is null)
			cb_getCardAttributeCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardAttributeCode);
		return cb_getCardAttributeCode;
	}

	static IntPtr n_GetCardAttributeCode (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.CardAttributeCode);
	}
#pragma warning restore 0169

	static Delegate? cb_setCardAttributeCode_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetCardAttributeCode_Ljava_lang_String_Handler ()
	{
		if (cb_setCardAttributeCode_Ljava_lang_String_ is null)
			cb_setCardAttributeCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardAttributeCode_Ljava_lang_String_);
		return cb_setCardAttributeCode_Ljava_lang_String_;
	}

	static void n_SetCardAttributeCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardAttributeCode)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JNIEnv.GetString (native_cardAttributeCode, JniHandleOwnership.DoNotTransfer)!;
		// The assignment goes through the virtual setter, so without a managed override it ends in
		// a call to Java's setCardAttributeCode.
		__this.CardAttributeCode = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// A code held as plain text; the code here neither maps it to a label nor checks it against
	/// CardAttributeLabel.
	/// </summary>
	public virtual unsafe string? CardAttributeCode {
		[Register ("getCardAttributeCode", "()Ljava/lang/String;", "GetGetCardAttributeCodeHandler")] get {
			const string __id = "getCardAttributeCode.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setCardAttributeCode", "(Ljava/lang/String;)V", "GetSetCardAttributeCode_Ljava_lang_String_Handler")] set {
			const string __id = "setCardAttributeCode.(Ljava/lang/String;)V";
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

	static Delegate? cb_getCardAttributeLabel;
#pragma warning disable 0169
	static Delegate GetGetCardAttributeLabelHandler ()
	{
		if (cb_getCardAttributeLabel is null)
			cb_getCardAttributeLabel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardAttributeLabel);
		return cb_getCardAttributeLabel;
	}

	static IntPtr n_GetCardAttributeLabel (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.CardAttributeLabel);
	}
#pragma warning restore 0169

	static Delegate? cb_setCardAttributeLabel_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetCardAttributeLabel_Ljava_lang_String_Handler ()
	{
		if (cb_setCardAttributeLabel_Ljava_lang_String_ is null)
			cb_setCardAttributeLabel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardAttributeLabel_Ljava_lang_String_);
		return cb_setCardAttributeLabel_Ljava_lang_String_;
	}

	static void n_SetCardAttributeLabel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardAttributeLabel)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JNIEnv.GetString (native_cardAttributeLabel, JniHandleOwnership.DoNotTransfer)!;
		__this.CardAttributeLabel = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Read and written independently of CardAttributeCode; setting one does not change the other
	/// on the managed side.
	/// </summary>
	public virtual unsafe string? CardAttributeLabel {
		[Register ("getCardAttributeLabel", "()Ljava/lang/String;", "GetGetCardAttributeLabelHandler")] get {
			const string __id = "getCardAttributeLabel.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setCardAttributeLabel", "(Ljava/lang/String;)V", "GetSetCardAttributeLabel_Ljava_lang_String_Handler")] set {
			const string __id = "setCardAttributeLabel.(Ljava/lang/String;)V";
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

	static Delegate? cb_getCardCompanyId;
#pragma warning disable 0169
	static Delegate GetGetCardCompanyIdHandler ()
	{
		if (cb_getCardCompanyId is null)
			cb_getCardCompanyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardCompanyId);
		return cb_getCardCompanyId;
	}

	static IntPtr n_GetCardCompanyId (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.CardCompanyId);
	}
#pragma warning restore 0169

	static Delegate? cb_setCardCompanyId_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetCardCompanyId_Ljava_lang_String_Handler ()
	{
		if (cb_setCardCompanyId_Ljava_lang_String_ is null)
			cb_setCardCompanyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardCompanyId_Ljava_lang_String_);
		return cb_setCardCompanyId_Ljava_lang_String_;
	}

	static void n_SetCardCompanyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardCompanyId)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JNIEnv.GetString (native_cardCompanyId, JniHandleOwnership.DoNotTransfer)!;
		__this.CardCompanyId = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// The identifier is handled as text, so comparisons in managed code are ordinary string
	/// comparisons.
	/// </summary>
	public virtual unsafe string? CardCompanyId {
		[Register ("getCardCompanyId", "()Ljava/lang/String;", "GetGetCardCompanyIdHandler")] get {
			const string __id = "getCardCompanyId.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setCardCompanyId", "(Ljava/lang/String;)V", "GetSetCardCompanyId_Ljava_lang_String_Handler")] set {
			const string __id = "setCardCompanyId.(Ljava/lang/String;)V";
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

	static Delegate? cb_getCardCompanyName;
#pragma warning disable 0169
	static Delegate GetGetCardCompanyNameHandler ()
	{
		if (cb_getCardCompanyName is null)
			cb_getCardCompanyName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardCompanyName);
		return cb_getCardCompanyName;
	}

	static IntPtr n_GetCardCompanyName (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.CardCompanyName);
	}
#pragma warning restore 0169

	static Delegate? cb_setCardCompanyName_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetCardCompanyName_Ljava_lang_String_Handler ()
	{
		if (cb_setCardCompanyName_Ljava_lang_String_ is null)
			cb_setCardCompanyName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardCompanyName_Ljava_lang_String_);
		return cb_setCardCompanyName_Ljava_lang_String_;
	}

	static void n_SetCardCompanyName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardCompanyName)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JNIEnv.GetString (native_cardCompanyName, JniHandleOwnership.DoNotTransfer)!;
		__this.CardCompanyName = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Same string bridge as the other properties; the Java side alone decides what the stored name
	/// is.
	/// </summary>
	public virtual unsafe string? CardCompanyName {
		[Register ("getCardCompanyName", "()Ljava/lang/String;", "GetGetCardCompanyNameHandler")] get {
			const string __id = "getCardCompanyName.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setCardCompanyName", "(Ljava/lang/String;)V", "GetSetCardCompanyName_Ljava_lang_String_Handler")] set {
			const string __id = "setCardCompanyName.(Ljava/lang/String;)V";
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

	static Delegate? cb_getDepositType;
#pragma warning disable 0169
	static Delegate GetGetDepositTypeHandler ()
	{
		if (cb_getDepositType is null)
			cb_getDepositType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDepositType);
		return cb_getDepositType;
	}

	static IntPtr n_GetDepositType (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.DepositType);
	}
#pragma warning restore 0169

	static Delegate? cb_setDepositType_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetDepositType_Ljava_lang_String_Handler ()
	{
		if (cb_setDepositType_Ljava_lang_String_ is null)
			cb_setDepositType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDepositType_Ljava_lang_String_);
		return cb_setDepositType_Ljava_lang_String_;
	}

	static void n_SetDepositType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_depositType)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JNIEnv.GetString (native_depositType, JniHandleOwnership.DoNotTransfer)!;
		__this.DepositType = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// A string rather than an enumeration; any value the Java side holds is returned without being
	/// checked.
	/// </summary>
	public virtual unsafe string? DepositType {
		[Register ("getDepositType", "()Ljava/lang/String;", "GetGetDepositTypeHandler")] get {
			const string __id = "getDepositType.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setDepositType", "(Ljava/lang/String;)V", "GetSetDepositType_Ljava_lang_String_Handler")] set {
			const string __id = "setDepositType.(Ljava/lang/String;)V";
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

	static Delegate? cb_getExpiryDate;
#pragma warning disable 0169
	static Delegate GetGetExpiryDateHandler ()
	{
		if (cb_getExpiryDate is null)
			cb_getExpiryDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExpiryDate);
		return cb_getExpiryDate;
	}

	static IntPtr n_GetExpiryDate (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.ExpiryDate);
	}
#pragma warning restore 0169

	static Delegate? cb_setExpiryDate_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetExpiryDate_Ljava_lang_String_Handler ()
	{
		if (cb_setExpiryDate_Ljava_lang_String_ is null)
			cb_setExpiryDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetExpiryDate_Ljava_lang_String_);
		return cb_setExpiryDate_Ljava_lang_String_;
	}

	static void n_SetExpiryDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_expiryDate)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JNIEnv.GetString (native_expiryDate, JniHandleOwnership.DoNotTransfer)!;
		__this.ExpiryDate = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Nothing here parses this as a date; the text is moved between Java and managed code as it
	/// is.
	/// </summary>
	public virtual unsafe string? ExpiryDate {
		[Register ("getExpiryDate", "()Ljava/lang/String;", "GetGetExpiryDateHandler")] get {
			const string __id = "getExpiryDate.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setExpiryDate", "(Ljava/lang/String;)V", "GetSetExpiryDate_Ljava_lang_String_Handler")] set {
			const string __id = "setExpiryDate.(Ljava/lang/String;)V";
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

	static Delegate? cb_getFinanceURL;
#pragma warning disable 0169
	static Delegate GetGetFinanceURLHandler ()
	{
		if (cb_getFinanceURL is null)
			cb_getFinanceURL = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFinanceURL);
		return cb_getFinanceURL;
	}

	static IntPtr n_GetFinanceURL (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.FinanceURL);
	}
#pragma warning restore 0169

	static Delegate? cb_setFinanceURL_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetFinanceURL_Ljava_lang_String_Handler ()
	{
		if (cb_setFinanceURL_Ljava_lang_String_ is null)
			cb_setFinanceURL_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFinanceURL_Ljava_lang_String_);
		return cb_setFinanceURL_Ljava_lang_String_;
	}

	static void n_SetFinanceURL_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_financeURL)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JNIEnv.GetString (native_financeURL, JniHandleOwnership.DoNotTransfer)!;
		__this.FinanceURL = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Neither accessor parses or validates the text as a URL.
	/// </summary>
	public virtual unsafe string? FinanceURL {
		[Register ("getFinanceURL", "()Ljava/lang/String;", "GetGetFinanceURLHandler")] get {
			const string __id = "getFinanceURL.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setFinanceURL", "(Ljava/lang/String;)V", "GetSetFinanceURL_Ljava_lang_String_Handler")] set {
			const string __id = "setFinanceURL.(Ljava/lang/String;)V";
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

	static Delegate? cb_getMethod;
#pragma warning disable 0169
	static Delegate GetGetMethodHandler ()
	{
		if (cb_getMethod is null)
			cb_getMethod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMethod);
		return cb_getMethod;
	}

	static IntPtr n_GetMethod (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.Method);
	}
#pragma warning restore 0169

	static Delegate? cb_setMethod_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetMethod_Ljava_lang_String_Handler ()
	{
		if (cb_setMethod_Ljava_lang_String_ is null)
			cb_setMethod_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMethod_Ljava_lang_String_);
		return cb_setMethod_Ljava_lang_String_;
	}

	static void n_SetMethod_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_method)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JNIEnv.GetString (native_method, JniHandleOwnership.DoNotTransfer)!;
		__this.Method = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Holds text, not a reflection object; the getter returns the Java getMethod result as a
	/// string.
	/// </summary>
	public virtual unsafe string? Method {
		[Register ("getMethod", "()Ljava/lang/String;", "GetGetMethodHandler")] get {
			const string __id = "getMethod.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setMethod", "(Ljava/lang/String;)V", "GetSetMethod_Ljava_lang_String_Handler")] set {
			const string __id = "setMethod.(Ljava/lang/String;)V";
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

	static Delegate? cb_getPassingData;
#pragma warning disable 0169
	static Delegate GetGetPassingDataHandler ()
	{
		if (cb_getPassingData is null)
			cb_getPassingData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPassingData);
		return cb_getPassingData;
	}

	static IntPtr n_GetPassingData (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.PassingData);
	}
#pragma warning restore 0169

	static Delegate? cb_setPassingData_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetPassingData_Ljava_lang_String_Handler ()
	{
		if (cb_setPassingData_Ljava_lang_String_ is null)
			cb_setPassingData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPassingData_Ljava_lang_String_);
		return cb_setPassingData_Ljava_lang_String_;
	}

	static void n_SetPassingData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_passingData)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JNIEnv.GetString (native_passingData, JniHandleOwnership.DoNotTransfer)!;
		__this.PassingData = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Copied across JNI on every get and set, so large values cost a full string copy each time.
	/// </summary>
	public virtual unsafe string? PassingData {
		[Register ("getPassingData", "()Ljava/lang/String;", "GetGetPassingDataHandler")] get {
			const string __id = "getPassingData.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setPassingData", "(Ljava/lang/String;)V", "GetSetPassingData_Ljava_lang_String_Handler")] set {
			const string __id = "setPassingData.(Ljava/lang/String;)V";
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

	static Delegate? cb_getSessionInfo;
#pragma warning disable 0169
	static Delegate GetGetSessionInfoHandler ()
	{
		if (cb_getSessionInfo is null)
			cb_getSessionInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSessionInfo);
		return cb_getSessionInfo;
	}

	static IntPtr n_GetSessionInfo (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.SessionInfo);
	}
#pragma warning restore 0169

	static Delegate? cb_setSessionInfo_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetSessionInfo_Ljava_lang_String_Handler ()
	{
		if (cb_setSessionInfo_Ljava_lang_String_ is null)
			cb_setSessionInfo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSessionInfo_Ljava_lang_String_);
		return cb_setSessionInfo_Ljava_lang_String_;
	}

	static void n_SetSessionInfo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sessionInfo)
	{
		var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JNIEnv.GetString (native_sessionInfo, JniHandleOwnership.DoNotTransfer)!;
		__this.SessionInfo = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// The last of the eighteen properties and built the same way; each get and set goes to the
	/// Java object.
	/// </summary>
	public virtual unsafe string? SessionInfo {
		[Register ("getSessionInfo", "()Ljava/lang/String;", "GetGetSessionInfoHandler")] get {
			const string __id = "getSessionInfo.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setSessionInfo", "(Ljava/lang/String;)V", "GetSetSessionInfo_Ljava_lang_String_Handler")] set {
			const string __id = "setSessionInfo.(Ljava/lang/String;)V";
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
	/// new hides the base class's class_ref, so code in this class gets this Java class's handle,
	/// which it reads from _members.
	/// </summary>
	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Member table for this Java class. Every InstanceMethods call above looks up its method here
	/// by its __id key, and the table records the managed type that ThresholdType reports.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto", typeof (CSPAccountRegisterResultDto));

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		// Gives the base runtime the same Java class handle that class_ref returns.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		// The managed type recorded in _members, reported to the base runtime alongside
		// ThresholdClass.
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java object; transfer says whether this peer takes over the given
	/// reference. When no peer exists yet, GetObject in the n_ handlers reaches objects through
	/// this constructor.
	/// </summary>
	protected CSPAccountRegisterResultDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Binds Java's no-argument constructor "()V". The empty connector means Java has no handler to
	/// call back here.
	/// </summary>
	[Register (".ctor", "()V", "")]
	public unsafe CSPAccountRegisterResultDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Base construction may already have attached a Java object, for example when Java created
		// the object first and this peer is being made for it. In that case no second Java object
		// is created.
		if (Handle != IntPtr.Zero)
			return;

		const string __id = "()V";
		// Passing GetType() rather than this class lets a managed subclass have its own Java class
		// instantiated.
		var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
		// Takes ownership of the new local reference and attaches the Java object to this peer
		// before FinishCreateInstance runs.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		// Completes construction with the same "()V" constructor, after SetHandle has tied the
		// Java object to this peer.
		_members.InstanceMethods.FinishCreateInstance (__id, this, null);
	}

}
