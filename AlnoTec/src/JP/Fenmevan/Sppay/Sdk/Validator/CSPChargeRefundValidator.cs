/*
 * Binds a Java validator class to .NET so managed code can create one and call its validate method
 * with a refund request and a result object, getting a boolean back. Calls from .NET go through
 * the static _members table to the Java method. Calls from Java into a managed subclass come back
 * through the cached handler delegate and n_Validate, which wrap the JNI handles and call the
 * virtual Validate.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Validator;

/// <summary>
/// Maps this type to the named Java class; DoNotGenerateAcw is set because that Java class already
/// exists, so no Java wrapper class is produced for this binding itself.
/// </summary>
[global::Android.Runtime.RegisterAttribute("jp/fenmevan/sppay/sdk/validator/CSPChargeRefundValidator", DoNotGenerateAcw=true)]
public class CSPChargeRefundValidator : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase {
	/// <summary>
	/// Hides the base class's class_ref so code here gets the JNI class handle of this Java class
	/// rather than that of the base validator.
	/// </summary>
	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Returning this type's _members makes the inherited Java.Lang.Object machinery resolve
	/// methods against this Java class.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// ThresholdClass and ThresholdType tell the base runtime which Java class and managed type
	/// this binding declares, so it can tell a plain instance from a managed subclass.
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
	/// Used by the runtime to wrap a Java object that already exists; transfer says whether this
	/// wrapper takes over the given reference.
	/// </summary>
	protected CSPChargeRefundValidator (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
	public unsafe CSPChargeRefundValidator () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The base call passes a zero handle, so a non-zero Handle here means a Java object is
		// already attached and creating another would leave one without a peer.
		if (Handle != global::System.IntPtr.Zero)
			return;

		// Creation runs in three ordered steps: allocate a Java object for GetType(), so a managed
		// subclass gets its own Java counterpart; store the reference as this peer's handle; then
		// run the no-argument Java constructor, which needs that handle already set.
		global::Java.Interop.JniObjectReference r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	/// <summary>
	/// Cached delegate for Java-to-managed calls of validate; built on first request and reused
	/// afterwards.
	/// </summary>
	static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeRefundDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeRefundResultDto_;

#pragma warning disable 0169
	/// <summary>
	/// Named as the connector in Validate's Register attribute; the runtime calls it when
	/// registering native methods for a managed subclass that overrides Validate, and
	/// CreateDelegate wraps n_Validate for the JNI boundary.
	/// </summary>
	static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeRefundDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeRefundResultDto_Handler ()
	{
		if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeRefundDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeRefundResultDto_ == null)
			cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeRefundDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeRefundResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeRefundDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeRefundResultDto_);
		return cb_validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeRefundDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeRefundResultDto_;
	}

	/// <summary>
	/// Runs when Java calls validate on an object whose managed class overrides it: it resolves
	/// peers for the receiver and both arguments without taking ownership, since the JNI references
	/// belong to the caller, then dispatches through the virtual Validate so the override runs.
	/// </summary>
	static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeRefundDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeRefundResultDto_ (nint jnienv, nint native__this, nint native_dto, nint native_resultDto)
	{
		var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Validator.CSPChargeRefundValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var dto = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundDto> (native_dto, JniHandleOwnership.DoNotTransfer)!;
		var resultDto = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.Validate (dto, resultDto);
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// The signature declares two object parameters and a boolean result; it must match the Java
	/// method exactly or the method lookup fails when the call is made.
	/// </summary>
	[global::Android.Runtime.Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeRefundDto;Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeRefundResultDto;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeRefundDto_Ljp_fenmevan_sppay_sdk_dto_charge_CSPChargeRefundResultDto_Handler")]
	public virtual unsafe bool Validate (JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundDto dto, JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeRefundResultDto resultDto)
	{
		try {
			// A null argument is sent as a zero handle, which Java receives as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((dto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
			__args [1] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
			// The method is found by name plus signature; when this instance's type is a subclass,
			// the call is made non-virtually, so a managed override that calls base reaches the
			// Java code instead of looping back into itself.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("validate.(Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeRefundDto;Ljp/fenmevan/sppay/sdk/dto/charge/CSPChargeRefundResultDto;)Z", this, __args);
			return __rm;
		} finally {
			// Keeps the argument wrappers reachable until the Java call has returned, so
			// finalization cannot release the handles that were passed.
			global::System.GC.KeepAlive (dto);
			global::System.GC.KeepAlive (resultDto);
		}
	}

	/// <summary>
	/// Created during type initialization; every handle, lookup and call in this class goes through
	/// it, keyed by the Java class name and this managed type.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPChargeRefundValidator", typeof (CSPChargeRefundValidator));
}
