/*
 * Wraps a Java validator class so that managed code can create it and call its two-argument
 * boolean validate method, and so that Java can call back into a managed override of Validate.
 * Outgoing calls go through Validate, which turns both arguments into JNI handles and invokes the
 * Java method by its signature string, using the shared _members table. Incoming calls from Java
 * reach n_Validate through the delegate that the handler getter caches; n_Validate rewraps the raw
 * handles and calls the virtual Validate. The public constructor attaches a Java instance first,
 * because both paths need this wrapper's handle.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant;

namespace JP.Fenmevan.Sppay.Sdk.Validator
{
    // Metadata.xml XPath class reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountInstantInputInformationQueryValidator']"
    [global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/validator/CSPAccountInstantInputInformationQueryValidator", DoNotGenerateAcw=true)]
    public class CSPAccountInstantInputInformationQueryValidator : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase {
    	/// <summary>
    	/// Per-class JNI lookup table keyed by the Java class path. Every member here resolves this
    	/// class's handle, its constructor and the validate method through it, so the path string
    	/// must name the Java class that declares them.
    	/// </summary>
    	static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPAccountInstantInputInformationQueryValidator", typeof (CSPAccountInstantInputInformationQueryValidator));

    	/// <summary>
    	/// Hides the base class's class_ref with this class's own Java class handle, read from the
    	/// same _members table.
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
    		// Returns this class's table rather than the base's, so lookups made by the base
    		// infrastructure on this object use this Java class.
    		get { return _members; }
    	}

    	/// <summary>A Java peer implementation. This is a low-level API and should generally not be used.</summary>
    	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    	protected override IntPtr ThresholdClass {
    		// Hands the Java class handle to the Java.Lang.Object base; it is paired with
    		// ThresholdType, which gives the managed type.
    		get { return _members.JniPeerType.PeerReference.Handle; }
    	}

    	/// <summary>A Java peer implementation. This is a low-level API and should generally not be used.</summary>
    	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    	protected override global::System.Type ThresholdType {
    		get { return _members.ManagedPeerType; }
    	}

    	/// <summary>
    	/// Used by the runtime to wrap an existing Java object. The transfer value tells the base
    	/// whether the wrapper takes over the given reference or leaves it with the caller.
    	/// </summary>
    	protected CSPAccountInstantInputInformationQueryValidator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

    	// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountInstantInputInformationQueryValidator']/constructor[@name='CSPAccountInstantInputInformationQueryValidator' and count(parameter)=0]"
    	[global::Android.Runtime.Register (".ctor", "()V", "")]
    	public unsafe CSPAccountInstantInputInformationQueryValidator () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
    	{
    		// A non-zero handle means a Java instance is already attached, so a second one is not
    		// created.
    		if (Handle != IntPtr.Zero)
    			return;

    		const string __id = "()V";
    		// GetType() is passed so that the runtime type, which may be a managed subclass,
    		// decides which Java class the no-argument constructor creates.
    		var __ptr = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);

    		// TransferLocalRef lets the wrapper take over the new local reference, so nothing else
    		// may delete it.
    		SetHandle (__ptr.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);

    		// Runs the Java constructor on the instance. It must come after SetHandle because it
    		// works on this wrapper's handle.
    		_members.InstanceMethods.FinishCreateInstance (__id, this, null);
    	}

    	/// <summary>
    	/// Holds the Java-to-managed delegate for validate. It stays null until the handler below
    	/// first runs and is then reused for the life of the process.
    	/// </summary>
    	static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantInputInformationQueryDto_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantInputInformationQueryResultDto_;

    	/// <summary>
    	/// Named in the Register attribute on Validate. On its first call it builds the delegate by
    	/// wrapping n_Validate with JNINativeWrapper, and later calls return the cached one.
    	/// </summary>
    	static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantInputInformationQueryDto_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantInputInformationQueryResultDto_Handler ()
    	{
    		if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantInputInformationQueryDto_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantInputInformationQueryResultDto_ is null)
    			cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantInputInformationQueryDto_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantInputInformationQueryResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantInputInformationQueryDto_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantInputInformationQueryResultDto_);
    		return cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantInputInformationQueryDto_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantInputInformationQueryResultDto_;
    	}

    	/// <summary>
    	/// Java enters here when validate is called on an instance of a managed subclass. It maps
    	/// the raw this, dto and resultDto handles to managed wrappers and returns the virtual
    	/// Validate's result as the JNI boolean.
    	/// </summary>
    	static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantInputInformationQueryDto_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantInputInformationQueryResultDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dto, IntPtr native_resultDto)
    	{
    		var __this = global::Java.Lang.Object.GetObject<CSPAccountInstantInputInformationQueryValidator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
    		// DoNotTransfer is used because these handles belong to the Java caller, so the
    		// wrappers must not release them.
    		var dto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant.CSPAccountInstantInputInformationQueryDto> (native_dto, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
    		var resultDto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant.CSPAccountInstantInputInformationQueryResultDto> (native_resultDto, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
    		bool __ret = __this.Validate (dto, resultDto);
    		return __ret;
    	}

    	// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountInstantInputInformationQueryValidator']/method[@name='validate' and count(parameter)=2 and parameter[1][@type='jp.fenmevan.sppay.sdk.dto.account.instant.CSPAccountInstantInputInformationQueryDto'] and parameter[2][@type='jp.fenmevan.sppay.sdk.dto.account.instant.CSPAccountInstantInputInformationQueryResultDto']]"
    	[global::Android.Runtime.Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantInputInformationQueryDto;Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantInputInformationQueryResultDto;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantInputInformationQueryDto_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantInputInformationQueryResultDto_Handler")]
    	public virtual unsafe bool Validate (global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant.CSPAccountInstantInputInformationQueryDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant.CSPAccountInstantInputInformationQueryResultDto? resultDto)
    	{
    		// Combines the method name with its JNI signature: two object parameters and a Z
    		// (boolean) return. It must match the Java method exactly for the lookup to succeed.
    		const string __id = "validate.(Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantInputInformationQueryDto;Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantInputInformationQueryResultDto;)Z";
    		try {
    			// Two stack slots, one per parameter, valid only for the duration of this call.
    			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
    			// A null argument is sent as a zero handle, which Java receives as null. Otherwise
    			// the wrapper's own handle is passed.
    			__args [0] = new JniArgumentValue ((dto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
    			__args [1] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
    			// Invokes the Java validate through JNI with virtual dispatch and returns its
    			// boolean unchanged.
    			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
    			return __rm;
    		} finally {
    			// Keeps both wrappers reachable until the JNI call has returned, so the garbage
    			// collector cannot finalize them and release handles that are still in __args.
    			global::System.GC.KeepAlive (dto);
    			global::System.GC.KeepAlive (resultDto);
    		}
    	}

    }
}
