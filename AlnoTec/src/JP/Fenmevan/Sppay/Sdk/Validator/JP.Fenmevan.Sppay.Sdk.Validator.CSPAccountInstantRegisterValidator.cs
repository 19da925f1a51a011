/*
 * Proxies a Java validator whose validate accepts a CSPAccountInstantDto and a
 * CSPAccountRegisterResultDto and yields a boolean, overriding Validate from
 * CSPAccountInstantValidatorBase. It mirrors CSPAccountInstantModifyValidator member for member,
 * and differs only in the Java class path and the managed type used for lookups and callbacks.
 * Outgoing calls pass through Validate into JNI. Incoming Java calls reach n_Validate through the
 * cached handler delegate. The constructor attaches the Java instance that both paths depend on.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using JP.Fenmevan.Sppay.Sdk.Dto.Account;
using JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant;

namespace JP.Fenmevan.Sppay.Sdk.Validator
{
    // Metadata.xml XPath class reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountInstantRegisterValidator']"
    [global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/validator/CSPAccountInstantRegisterValidator", DoNotGenerateAcw=true)]
    public class CSPAccountInstantRegisterValidator : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPAccountInstantValidatorBase {
    	/// <summary>
    	/// Binds this wrapper to its Java class path. All handles and method lookups in this class
    	/// come from here, separately from the base class.
    	/// </summary>
    	static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPAccountInstantRegisterValidator", typeof (CSPAccountInstantRegisterValidator));

    	/// <summary>
    	/// Hides the inherited class_ref with this class's handle from _members.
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
    		// Lets the base infrastructure resolve members against this class's Java class.
    		get { return _members; }
    	}

    	/// <summary>A Java peer implementation. This is a low-level API and should generally not be used.</summary>
    	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    	protected override IntPtr ThresholdClass {
    		// Supplies the Java class handle that pairs with ThresholdType for the base's binding
    		// logic.
    		get { return _members.JniPeerType.PeerReference.Handle; }
    	}

    	/// <summary>A Java peer implementation. This is a low-level API and should generally not be used.</summary>
    	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    	protected override global::System.Type ThresholdType {
    		get { return _members.ManagedPeerType; }
    	}

    	/// <summary>
    	/// Wraps an existing Java reference; transfer decides whether this wrapper becomes its
    	/// owner.
    	/// </summary>
    	protected CSPAccountInstantRegisterValidator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

    	// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountInstantRegisterValidator']/constructor[@name='CSPAccountInstantRegisterValidator' and count(parameter)=0]"
    	[global::Android.Runtime.Register (".ctor", "()V", "")]
    	public unsafe CSPAccountInstantRegisterValidator () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
    	{
    		// A non-zero Handle means a Java object is already attached, so construction stops
    		// here.
    		if (Handle != IntPtr.Zero)
    			return;

    		const string __id = "()V";
    		// Begins creating the Java object with its no-argument constructor; passing GetType()
    		// lets a subclass map to its own Java class.
    		var __ptr = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);

    		// Stores the new reference and takes ownership of the local reference.
    		SetHandle (__ptr.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);

    		// Finishes creation, which requires the handle stored just above.
    		_members.InstanceMethods.FinishCreateInstance (__id, this, null);
    	}

    	/// <summary>
    	/// Caches the delegate Java uses to call back into Validate. It starts as null and is set
    	/// once by the handler method.
    	/// </summary>
    	static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_;

    	/// <summary>
    	/// Named from the Register attribute on Validate. It lazily wraps n_Validate in a
    	/// JNINativeWrapper delegate and returns the cached copy afterwards.
    	/// </summary>
    	static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_Handler ()
    	{
    		if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ is null)
    			cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_);
    		return cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_;
    	}

    	/// <summary>
    	/// Called from Java when validate runs on a managed subclass instance. It resolves managed
    	/// wrappers for this object and both DTOs, then delegates to Validate.
    	/// </summary>
    	static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dto, IntPtr native_resultDto)
    	{
    		var __this = global::Java.Lang.Object.GetObject<CSPAccountInstantRegisterValidator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
    		// Wrappers are fetched with DoNotTransfer because the Java caller still owns these
    		// references.
    		var dto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant.CSPAccountInstantDto> (native_dto, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
    		var resultDto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (native_resultDto, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
    		bool __ret = __this.Validate (dto, resultDto);
    		return __ret;
    	}

    	// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountInstantRegisterValidator']/method[@name='validate' and count(parameter)=2 and parameter[1][@type='jp.fenmevan.sppay.sdk.dto.account.instant.CSPAccountInstantDto'] and parameter[2][@type='jp.fenmevan.sppay.sdk.dto.account.CSPAccountRegisterResultDto']]"
    	[global::Android.Runtime.Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_Handler")]
    	public override unsafe bool Validate (global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant.CSPAccountInstantDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto? resultDto)
    	{
    		// Name and JNI signature for the lookup: a CSPAccountInstantDto and a
    		// CSPAccountRegisterResultDto in, and a boolean (Z) out.
    		const string __id = "validate.(Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto;)Z";
    		try {
    			// Stack storage for the two JNI arguments, released when the method returns.
    			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
    			// A zero handle stands for a null DTO on the Java side.
    			__args [0] = new JniArgumentValue ((dto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
    			__args [1] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
    			// Virtual JNI call; the Java result is returned as is.
    			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
    			return __rm;
    		} finally {
    			// Holds both DTO wrappers alive across the JNI call so that their handles stay
    			// valid until Java returns.
    			global::System.GC.KeepAlive (dto);
    			global::System.GC.KeepAlive (resultDto);
    		}
    	}

    }
}
