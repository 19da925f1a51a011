/*
 * Lets .NET code create and call a Java validator for charge requests, whose validate method takes
 * a charge object and a result object and returns a boolean. Outbound calls from Validate go
 * through the shared _members table to Java. The reverse path is used when a managed subclass
 * overrides Validate: the runtime obtains the handler delegate, and Java calls then reach
 * n_Validate, which turns JNI handles back into managed objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Validator;

/// <summary>
/// Binds this type to an existing Java class, so the build emits no Java wrapper class for it.
/// </summary>
[global::Android.Runtime.RegisterAttribute("jp/fenmevan/sppay/sdk/validator/CSPChargeValidator", DoNotGenerateAcw=true)]
public class CSPChargeValidator : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase {
	/// <summary>
	/// Declared with new so lookups through this type yield this Java class's handle, not the one
	/// inherited from the base validator.
	/// </summary>
	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// The inherited invocation code reads this property, so it must return this class's own member
	/// table for calls to target the right Java class.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Used by the base Java.Lang.Object to compare an instance's real type with the type this
	/// binding declares.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override nint ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java object; the runtime uses it when a Java reference must be given a
	/// managed peer.
	/// </summary>
	protected CSPChargeValidator (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
	public unsafe CSPChargeValidator () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Returns early when a Java object is already attached, keeping a second one from being
		// created for the same wrapper.
		if (Handle != global::System.IntPtr.Zero)
			return;

		// Passing GetType() rather than this class means a managed subclass is created as its own
		// Java type; the handle must be stored before FinishCreateInstance, which runs the Java
		// constructor on it.
		global::Java.Interop.JniObjectReference r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		// With TransferLocalRef the wrapper takes over the local reference and becomes responsible
		// for releasing it.
		SetHandle (r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	/// <summary>
	/// Holds the marshaling delegate once it has been built, so repeated native registrations share
	/// one instance.
	/// </summary>
	static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeResultDto_;

#pragma warning disable 0169
	/// <summary>
	/// Supplies the delegate the runtime binds to the Java native method when a subclass overrides
	/// Validate; the delegate is only built the first time it is asked for.
	/// </summary>
	static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeResultDto_Handler ()
	{
		if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeResultDto_ == null)
			cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeResultDto_);
		return cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeResultDto_;
	}

	/// <summary>
	/// Native callback target: looks up or creates managed peers for the receiver, the charge
	/// object and the result object without owning the JNI references, then calls the virtual
	/// Validate and returns its answer to Java.
	/// </summary>
	static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeResultDto_ (nint jnienv, nint native__this, nint native_dto, nint native_resultDto)
	{
		var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Validator.CSPChargeValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var dto = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeDto> (native_dto, JniHandleOwnership.DoNotTransfer)!;
		var resultDto = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.Validate (dto, resultDto);
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// Links Validate to the Java method validate, its JNI signature and the connector method that
	/// supplies the callback delegate.
	/// </summary>
	[global::Android.Runtime.Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeDto;Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeResultDto;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeResultDto_Handler")]
	public virtual unsafe bool Validate (JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeDto dto, JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeResultDto resultDto)
	{
		try {
			// Room for exactly two JNI arguments on the stack, in the order of the Java
			// parameters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((dto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
			__args [1] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
			// For a subclass instance this call is made non-virtually against this class, so
			// base.Validate from an override does not re-enter the override.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("validate.(Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeDto;Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeResultDto;)Z", this, __args);
			return __rm;
		} finally {
			// Without these, the GC could collect the wrappers, and finalization could free their
			// handles while Java is still using them.
			global::System.GC.KeepAlive (dto);
			global::System.GC.KeepAlive (resultDto);
		}
	}

	/// <summary>
	/// One member table per class; the class handle, method lookups and both constructors depend on
	/// it being initialized first.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPChargeValidator", typeof (CSPChargeValidator));
}
