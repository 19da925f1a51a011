/*
 * Exposes a Java validator for deleting a customer access token to .NET: managed code constructs
 * it and calls Validate with a delete request and a result object, receiving a boolean. Each
 * outbound call packs JNI handles and invokes the Java method through the static _members table.
 * For managed subclasses the direction reverses: the runtime asks for the handler delegate, and
 * Java then calls n_Validate, which rebuilds managed wrappers and dispatches to the overriding
 * Validate.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Validator;

/// <summary>
/// Associates the managed type with the Java class of that name; no Java wrapper class is emitted
/// for this type since the Java class is already provided.
/// </summary>
[global::Android.Runtime.RegisterAttribute("jp/fenmevan/sppay/sdk/validator/CSPCustomerAccessTokenDeleteValidator", DoNotGenerateAcw=true)]
public class CSPCustomerAccessTokenDeleteValidator : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase {
	/// <summary>
	/// Shadows the inherited class_ref so references through this type resolve to this Java class
	/// rather than the base validator's class.
	/// </summary>
	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// The base class routes its method lookups through this property, so returning this class's
	/// table is what makes them target the right Java class.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// ThresholdClass gives the JNI class and ThresholdType the managed type this binding stands
	/// for; the runtime compares an instance against them to detect managed subclasses.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override nint ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Declared type used in that comparison; it comes from the same table, so the class handle and
	/// the managed type always describe one binding.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Invoked by the runtime when a Java object already exists and needs a managed wrapper;
	/// transfer decides whether this wrapper takes over the reference.
	/// </summary>
	protected CSPCustomerAccessTokenDeleteValidator (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
	public unsafe CSPCustomerAccessTokenDeleteValidator () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The base constructor receives a zero handle, so a non-zero Handle at this point means
		// another path already attached a Java object, and this one is kept.
		if (Handle != global::System.IntPtr.Zero)
			return;

		// GetType() is passed so a subclass instance gets a Java object of its own type; SetHandle
		// must come before FinishCreateInstance because the Java constructor runs against the
		// stored handle.
		global::Java.Interop.JniObjectReference r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		// TransferLocalRef hands the local reference to the wrapper, which then manages its
		// release.
		SetHandle (r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	/// <summary>
	/// Lazily filled cache of the delegate Java uses to call back into managed code for validate.
	/// </summary>
	static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenDeleteDto_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenDeleteResultDto_;

#pragma warning disable 0169
	/// <summary>
	/// Referenced by name in the Register attribute on Validate; it is needed only when a managed
	/// class overrides Validate and its native method is registered. The wrapped delegate is built
	/// once and stored in the cache field.
	/// </summary>
	static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenDeleteDto_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenDeleteResultDto_Handler ()
	{
		if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenDeleteDto_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenDeleteResultDto_ == null)
			cb_validate_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenDeleteDto_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenDeleteResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Validate_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenDeleteDto_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenDeleteResultDto_);
		return cb_validate_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenDeleteDto_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenDeleteResultDto_;
	}

	/// <summary>
	/// Bridges a Java call back to managed code: the receiver and the two request and result
	/// objects are resolved from JNI handles without taking ownership, and the virtual Validate is
	/// called, so any override supplies the boolean returned to Java.
	/// </summary>
	static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenDeleteDto_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenDeleteResultDto_ (nint jnienv, nint native__this, nint native_dto, nint native_resultDto)
	{
		var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Validator.CSPCustomerAccessTokenDeleteValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var dto = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Customer.CSPCustomerAccessTokenDeleteDto> (native_dto, JniHandleOwnership.DoNotTransfer)!;
		var resultDto = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Customer.CSPCustomerAccessTokenDeleteResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.Validate (dto, resultDto);
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// Name and JNI signature of the Java method; the signature must match the Java declaration
	/// exactly, since it is used to look up the method.
	/// </summary>
	[global::Android.Runtime.Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/customer/CSPCustomerAccessTokenDeleteDto;Ljp/fenmevan/sppay/sdk/dto/customer/CSPCustomerAccessTokenDeleteResultDto;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenDeleteDto_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenDeleteResultDto_Handler")]
	public virtual unsafe bool Validate (JP.Fenmevan.Sppay.Sdk.Dto.Customer.CSPCustomerAccessTokenDeleteDto dto, JP.Fenmevan.Sppay.Sdk.Dto.Customer.CSPCustomerAccessTokenDeleteResultDto resultDto)
	{
		try {
			// Two-slot argument array on the stack, filled in parameter order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Null arguments become zero handles, which Java sees as null.
			__args [0] = new JniArgumentValue ((dto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
			__args [1] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
			// When this instance is a managed subclass, the Java method is invoked non-virtually,
			// so an override calling base runs the Java logic instead of recursing through the
			// callback.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("validate.(Ljp/fenmevan/sppay/sdk/dto/customer/CSPCustomerAccessTokenDeleteDto;Ljp/fenmevan/sppay/sdk/dto/customer/CSPCustomerAccessTokenDeleteResultDto;)Z", this, __args);
			return __rm;
		} finally {
			// Holds both wrappers alive until the call returns, so their handles remain valid for
			// Java throughout the call.
			global::System.GC.KeepAlive (dto);
			global::System.GC.KeepAlive (resultDto);
		}
	}

	/// <summary>
	/// Ties the Java class name to this managed type; it must be initialized before any handle,
	/// constructor or Validate call in this class can be used.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPCustomerAccessTokenDeleteValidator", typeof (CSPCustomerAccessTokenDeleteValidator));
}
