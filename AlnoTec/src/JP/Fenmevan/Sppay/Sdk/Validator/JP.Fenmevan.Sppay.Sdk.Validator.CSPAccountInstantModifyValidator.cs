/*
 * Proxies a Java validator whose validate takes a CSPAccountInstantDto and a
 * CSPAccountRegisterResultDto and returns a boolean. The class extends
 * CSPAccountInstantValidatorBase and overrides its Validate. Managed calls go out through
 * Validate, which resolves the Java method in this class's own _members table and invokes it
 * through JNI. Java calls come back in through n_Validate, which is bound through the delegate
 * that the handler method caches. A Java instance must be attached by the constructor before
 * either direction can work, since both use this wrapper's handle.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using JP.Fenmevan.Sppay.Sdk.Dto.Account;
using JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant;

namespace JP.Fenmevan.Sppay.Sdk.Validator
{
    // Metadata.xml XPath class reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountInstantModifyValidator']"
    [global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/validator/CSPAccountInstantModifyValidator", DoNotGenerateAcw=true)]
    public class CSPAccountInstantModifyValidator : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPAccountInstantValidatorBase {
    	/// <summary>
    	/// Lookup table tied to this Java class path. Because Validate is overridden here, its
    	/// method lookup uses this table and not the one in CSPAccountInstantValidatorBase.
    	/// </summary>
    	static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPAccountInstantModifyValidator", typeof (CSPAccountInstantModifyValidator));

    	/// <summary>
    	/// The new modifier hides the base class_ref, so code in this class sees this Java class's
    	/// handle.
    	/// </summary>
    	internal new static IntPtr class_ref {
    		get {
    			return _members.JniPeerType.PeerReference.Handle;
    		}
    	}

    	/// <summary>A Java peer implementation. This is a low-level API and should generally not be used.</summary>
    	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
    		// Exposes this class's own table to the base infrastructure in place of the base's
    		// table.
    		get { return _members; }
    	}

    	/// <summary>A Java peer implementation. This is a low-level API and should generally not be used.</summary>
    	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    	protected override IntPtr ThresholdClass {
    		// Together with ThresholdType, tells the base which Java class and which managed type
    		// this wrapper binds.
    		get { return _members.JniPeerType.PeerReference.Handle; }
    	}

    	/// <summary>A Java peer implementation. This is a low-level API and should generally not be used.</summary>
    	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    	protected override global::System.Type ThresholdType {
    		get { return _members.ManagedPeerType; }
    	}

    	/// <summary>
    	/// Wrapping constructor for an existing Java object. Whether the wrapper owns the passed
    	/// reference depends on transfer.
    	/// </summary>
    	protected CSPAccountInstantModifyValidator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

    	// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountInstantModifyValidator']/constructor[@name='CSPAccountInstantModifyValidator' and count(parameter)=0]"
    	[global::Android.Runtime.Register (".ctor", "()V", "")]
    	public unsafe CSPAccountInstantModifyValidator () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
    	{
    		// If a handle was already set during base construction, the object is bound and no new
    		// Java instance is made.
    		if (Handle != IntPtr.Zero)
    			return;

    		const string __id = "()V";
    		// Passing the runtime type means a managed subclass is created as its own Java class,
    		// not as this one, using the "()V" constructor.
    		var __ptr = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);

    		// The wrapper now owns the local reference returned by StartCreateInstance.
    		SetHandle (__ptr.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);

    		// Must follow SetHandle: it runs the Java constructor against the handle just stored.
    		_members.InstanceMethods.FinishCreateInstance (__id, this, null);
    	}

    	/// <summary>
    	/// Per-class cache for the incoming-call delegate. It is separate from any cache in the
    	/// base class, and stays null until first requested.
    	/// </summary>
    	static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_;

    	/// <summary>
    	/// Referenced by name from the Register attribute on Validate. It creates the
    	/// JNINativeWrapper delegate around n_Validate once and then returns the same instance.
    	/// </summary>
    	static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_Handler ()
    	{
    		if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ is null)
    			cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_);
    		return cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_;
    	}

    	/// <summary>
    	/// Receives a Java call to validate on a managed subclass instance. It rewraps the three
    	/// handles and returns whatever the virtual Validate decides.
    	/// </summary>
    	static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dto, IntPtr native_resultDto)
    	{
    		var __this = global::Java.Lang.Object.GetObject<CSPAccountInstantModifyValidator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
    		// The handles are borrowed from the Java caller, so DoNotTransfer leaves their release
    		// to Java.
    		var dto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant.CSPAccountInstantDto> (native_dto, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
    		var resultDto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (native_resultDto, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
    		bool __ret = __this.Validate (dto, resultDto);
    		return __ret;
    	}

    	// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountInstantModifyValidator']/method[@name='validate' and count(parameter)=2 and parameter[1][@type='jp.fenmevan.sppay.sdk.dto.account.instant.CSPAccountInstantDto'] and parameter[2][@type='jp.fenmevan.sppay.sdk.dto.account.CSPAccountRegisterResultDto']]"
    	[global::Android.Runtime.Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_Handler")]
    	public override unsafe bool Validate (global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant.CSPAccountInstantDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto? resultDto)
    	{
    		// The JNI signature encodes the parameter types CSPAccountInstantDto and
    		// CSPAccountRegisterResultDto and the boolean return (Z). If it does not match, the
    		// method cannot be found.
    		const string __id = "validate.(Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto;)Z";
    		try {
    			// The argument block is stack-allocated and sized for exactly two parameters.
    			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
    			// Null maps to IntPtr.Zero, so Java sees a null argument, while a non-null DTO
    			// contributes its JNI handle.
    			__args [0] = new JniArgumentValue ((dto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
    			__args [1] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
    			// The Java method's boolean is returned unchanged.
    			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
    			return __rm;
    		} finally {
    			// Keeping dto and resultDto alive until this point stops them from being
    			// finalized, and their handles freed, while Java is still reading them.
    			global::System.GC.KeepAlive (dto);
    			global::System.GC.KeepAlive (resultDto);
    		}
    	}

    }
}
