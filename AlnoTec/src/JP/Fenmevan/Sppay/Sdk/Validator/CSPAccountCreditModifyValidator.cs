/*
 * Binds the Java validator jp/fenmevan/sppay/sdk/validator/CSPAccountCreditModifyValidator, whose
 * validate takes a CSPAccountCreditDto and a CSPAccountRegisterResultDto and returns a boolean.
 * Calls cross the boundary in both directions. Managed code calls Validate, which forwards to the
 * Java validate through JNI. When a managed subclass overrides Validate, Java calls reach the
 * override through the handler named in the Register attribute and the static n_Validate bridge.
 * All JNI lookups go through the static _members table.
 */
using System;
using Android.Runtime;

namespace JP.Fenmevan.Sppay.Sdk.Validator {
	/// <summary>
	/// <para>クレジットカード変更登録データバリデータクラス
	/// @since 2023/10 Created</para>
	/// </summary>
	/// <java-name>jp/fenmevan/sppay/sdk/validator/CSPAccountCreditModifyValidator</java-name>
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/validator/CSPAccountCreditModifyValidator", DoNotGenerateAcw=true)]
	public class CSPAccountCreditModifyValidator : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase {

		/// <summary>
		/// Hides the base class_ref and returns the JNI class reference for this validator's own
		/// Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this table makes members invoked on this instance look up their methods on
			// the CSPAccountCreditModifyValidator Java class.
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this names the Java class and the managed type that
			// this binding represents.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Created once per type, this table caches the JNI class reference and the method IDs,
		/// keyed by name and signature.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPAccountCreditModifyValidator", typeof (global::JP.Fenmevan.Sppay.Sdk.Validator.CSPAccountCreditModifyValidator));

		/// <summary>
		/// Wraps a Java object that already exists; it is used when a Java reference has to become
		/// a managed object, and by subclasses.
		/// </summary>
		protected CSPAccountCreditModifyValidator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountCreditModifyValidator']/constructor[@name='CSPAccountCreditModifyValidator' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CSPAccountCreditModifyValidator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object came first and this managed peer is being
			// attached to it, so no new Java instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			try {
				// Passes the actual runtime type of this, so a managed subclass is created as its
				// own Java type rather than as the base class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Adopts the local reference so the peer keeps the Java object alive after the
				// local reference is gone.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the no-argument Java constructor on the object allocated above, which needs
				// the handle that SetHandle has just set.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Caches the Java-to-managed callback delegate. It stays null until the handler below
		/// first asks for it, and is reused after that.
		/// </summary>
		static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_credit_CSPAccountCreditDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_;
#pragma warning disable 0169
		/// <summary>
		/// This handler is named in the Register attribute on Validate. The runtime calls it when
		/// it registers native methods for a managed subclass, which routes Java calls to validate
		/// into n_Validate. CreateDelegate wraps the bridge with exception handling for the JNI
		/// boundary.
		/// </summary>
		static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_credit_CSPAccountCreditDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_Handler ()
		{
			if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_credit_CSPAccountCreditDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ == null)
				cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_credit_CSPAccountCreditDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_credit_CSPAccountCreditDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_);
			return cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_credit_CSPAccountCreditDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_;
		}

		/// <summary>
		/// Java reaches this entry point through JNI. jnienv and native__this identify the call,
		/// and native_dto and native_resultDto are the two Java arguments.
		/// </summary>
		static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_credit_CSPAccountCreditDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dto, IntPtr native_resultDto)
		{
			// DoNotTransfer leaves each JNI reference with the caller, and GetObject finds or
			// creates the managed peer for the handle.
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Validator.CSPAccountCreditModifyValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle yields null here. The ! only quiets the compiler, so an override must
			// cope with a null dto or resultDto.
			var dto = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (native_dto, JniHandleOwnership.DoNotTransfer)!;
			var resultDto = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
			// This is a virtual call, so the managed override of Validate handles the request.
			bool __ret = __this.Validate (dto, resultDto);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountCreditModifyValidator']/method[@name='validate' and count(parameter)=2 and parameter[1][@type='jp.fenmevan.sppay.sdk.dto.account.credit.CSPAccountCreditDto'] and parameter[2][@type='jp.fenmevan.sppay.sdk.dto.account.CSPAccountRegisterResultDto']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/account/credit/CSPAccountCreditDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_credit_CSPAccountCreditDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_Handler")]
		public virtual unsafe bool Validate (global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto? resultDto)
		{
			try {
				// Reserves two JNI argument slots on the stack, in the order of the Java
				// signature: dto first, then resultDto.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null argument is passed as a zero handle, which Java receives as null.
				__args [0] = new global::Java.Interop.JniArgumentValue (dto == null ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (resultDto == null ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				// The key joins the Java method name and its JNI signature, and _members resolves
				// and caches the method ID from it. For a managed subclass, the call goes
				// non-virtually to this Java class's validate, so an override that calls base does
				// not loop back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("validate.(Ljp/fenmevan/sppay/sdk/dto/account/credit/CSPAccountCreditDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto;)Z", this, __args);
				return __rm;
			} finally {
				// Only raw handles were passed to Java, so these calls keep dto and resultDto from
				// being collected before the JNI call returns.
				global::System.GC.KeepAlive (dto);
				global::System.GC.KeepAlive (resultDto);
			}
		}

	}
}
