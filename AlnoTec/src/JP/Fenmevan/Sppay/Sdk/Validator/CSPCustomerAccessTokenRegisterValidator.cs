/*
 * Wraps a Java validator for registering a customer access token so .NET code can create it and
 * check a register request against a result object through a boolean validate call.
 * Managed-to-Java calls pass through the static _members table, which locates the Java class and
 * method. Java-to-managed calls happen only for subclasses that override Validate: the runtime
 * fetches the handler delegate, and n_Validate then maps the incoming JNI handles back to managed
 * objects and calls the override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Validator;

/// <summary>
/// Connects this type to the named Java class; DoNotGenerateAcw means no Java wrapper class is
/// generated for it, since the Java side already defines the class.
/// </summary>
[global::Android.Runtime.RegisterAttribute("jp/fenmevan/sppay/sdk/validator/CSPCustomerAccessTokenRegisterValidator", DoNotGenerateAcw=true)]
public class CSPCustomerAccessTokenRegisterValidator : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase {
	/// <summary>
	/// The new modifier hides the base class_ref, so this type reports its own Java class handle
	/// rather than the base validator's.
	/// </summary>
	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// The shared Java.Lang.Object code reads this to find class and method IDs, so it must return
	/// this class's own table.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Together with ThresholdType, this tells the runtime which class this binding declares,
	/// letting it recognize instances whose actual type is a managed subclass.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override nint ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Returns the managed type registered with _members, used in the comparison against an
	/// instance's actual type.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Constructor the runtime calls to wrap a Java object that already exists; transfer states who
	/// owns the passed reference.
	/// </summary>
	protected CSPCustomerAccessTokenRegisterValidator (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
	public unsafe CSPCustomerAccessTokenRegisterValidator () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Nothing is created if a Java object is already attached, so one managed wrapper never
		// ends up with two Java objects.
		if (Handle != global::System.IntPtr.Zero)
			return;

		// Allocation uses GetType() so a managed subclass is instantiated as its own Java type;
		// the handle is stored next, then the no-argument Java constructor runs on that stored
		// object.
		global::Java.Interop.JniObjectReference r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		// TransferLocalRef lets the wrapper take over the local reference and release it itself.
		SetHandle (r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	/// <summary>
	/// Starts empty and holds the callback delegate for validate once the handler has built it.
	/// </summary>
	static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenRegisterDto_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenRegisterResultDto_;

#pragma warning disable 0169
	/// <summary>
	/// The runtime locates this method by the name given in Validate's Register attribute when a
	/// subclass overrides Validate; CreateDelegate wraps n_Validate for the JNI boundary, and the
	/// result is cached.
	/// </summary>
	static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenRegisterDto_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenRegisterResultDto_Handler ()
	{
		if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenRegisterDto_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenRegisterResultDto_ == null)
			cb_validate_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenRegisterDto_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenRegisterResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Validate_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenRegisterDto_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenRegisterResultDto_);
		return cb_validate_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenRegisterDto_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenRegisterResultDto_;
	}

	/// <summary>
	/// Called from Java when the receiver's managed class overrides validate; the peers are
	/// resolved with DoNotTransfer because the JNI references still belong to the calling frame,
	/// and the virtual call lets the override decide the result.
	/// </summary>
	static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenRegisterDto_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenRegisterResultDto_ (nint jnienv, nint native__this, nint native_dto, nint native_resultDto)
	{
		var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Validator.CSPCustomerAccessTokenRegisterValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var dto = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Customer.CSPCustomerAccessTokenRegisterDto> (native_dto, JniHandleOwnership.DoNotTransfer)!;
		var resultDto = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Customer.CSPCustomerAccessTokenRegisterResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.Validate (dto, resultDto);
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// Declares the Java name, the JNI signature with two object parameters and a boolean result,
	/// and the connector that supplies the callback.
	/// </summary>
	[global::Android.Runtime.Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/customer/CSPCustomerAccessTokenRegisterDto;Ljp/fenmevan/sppay/sdk/dto/customer/CSPCustomerAccessTokenRegisterResultDto;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenRegisterDto_Ljp_fenmevan_sppay_sdk_dto_customer_CSPCustomerAccessTokenRegisterResultDto_Handler")]
	public virtual unsafe bool Validate (JP.Fenmevan.Sppay.Sdk.Dto.Customer.CSPCustomerAccessTokenRegisterDto dto, JP.Fenmevan.Sppay.Sdk.Dto.Customer.CSPCustomerAccessTokenRegisterResultDto resultDto)
	{
		try {
			// Two stack-allocated JNI argument slots, released automatically when the method
			// returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null argument maps to a zero handle, which reaches Java as null.
			__args [0] = new JniArgumentValue ((dto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
			__args [1] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
			// When the instance's type is this class, Java resolves the call virtually; for a
			// subclass it is made non-virtually, so base.Validate from an override reaches Java
			// instead of recursing back through n_Validate.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("validate.(Ljp/fenmevan/sppay/sdk/dto/customer/CSPCustomerAccessTokenRegisterDto;Ljp/fenmevan/sppay/sdk/dto/customer/CSPCustomerAccessTokenRegisterResultDto;)Z", this, __args);
			return __rm;
		} finally {
			// Keeps both managed wrappers reachable through the Java call, so the handles passed
			// to Java stay valid.
			global::System.GC.KeepAlive (dto);
			global::System.GC.KeepAlive (resultDto);
		}
	}

	/// <summary>
	/// Built once at type initialization; the class handle, both constructors and Validate all rely
	/// on this table.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPCustomerAccessTokenRegisterValidator", typeof (CSPCustomerAccessTokenRegisterValidator));
}
