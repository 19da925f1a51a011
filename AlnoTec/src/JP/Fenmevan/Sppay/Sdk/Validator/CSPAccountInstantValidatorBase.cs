// Binding of the payment SDK's base of the bank-account (instant) validators, which the first commit's
// CSPAccountInstantModifyValidator and CSPAccountInstantRegisterValidator derive from and override, and which it
// does not hold. Written in the style of CSPValidatorBase beside it.
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Validator {
	/// <summary>
	/// Abstract base of the instant account validators. Its one Java method, validate, is bound as
	/// a managed virtual so that subclasses can override it.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/validator/CSPAccountInstantValidatorBase", DoNotGenerateAcw=true)]
	public abstract class CSPAccountInstantValidatorBase : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPAccountInstantValidatorBase", typeof (CSPAccountInstantValidatorBase));

		internal new static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java validator object.
		/// </summary>
		protected CSPAccountInstantValidatorBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Calls the Java validate with the request DTO and the result DTO and returns its boolean.
		/// </summary>
		[Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto;)Z", "")]
		public virtual unsafe bool Validate (global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant.CSPAccountInstantDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto? resultDto)
		{
			// The JNI id gives the method name, then its two object parameter types, then Z for a
			// boolean return.
			const string __id = "validate.(Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument reaches Java as a null reference; the cast to Java.Lang.Object
				// is there to reach Handle.
				__args [0] = new JniArgumentValue ((dto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
				__args [1] = new JniArgumentValue ((resultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// KeepAlive in finally keeps both peers, and so their handles, alive until the
				// Java call is done, even when it throws.
				global::System.GC.KeepAlive (dto);
				global::System.GC.KeepAlive (resultDto);
			}
		}
	}
}
