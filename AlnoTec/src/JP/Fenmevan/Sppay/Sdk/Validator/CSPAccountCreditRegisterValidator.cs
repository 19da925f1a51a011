/*
 * Binds the Java validator jp/fenmevan/sppay/sdk/validator/CSPAccountCreditRegisterValidator,
 * whose validate takes a CSPAccountCreditDto and a CSPAccountRegisterResultDto and returns a
 * boolean. Managed callers use Validate, which forwards the two objects' handles to the Java
 * method. A managed subclass that overrides Validate is reached from Java through the handler
 * named in the Register attribute and the static n_Validate bridge. All JNI lookups go through the
 * static _members table.
 */
using System;
using Android.Runtime;

namespace JP.Fenmevan.Sppay.Sdk.Validator {
	/// <summary>
	/// <para>クレジットカード登録データバリデータクラス
	/// @since 2023/10 Created</para>
	/// </summary>
	/// <java-name>jp/fenmevan/sppay/sdk/validator/CSPAccountCreditRegisterValidator</java-name>
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/validator/CSPAccountCreditRegisterValidator", DoNotGenerateAcw=true)]
	public class CSPAccountCreditRegisterValidator : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase {

		/// <summary>
		/// Hides the base class_ref and returns the JNI class reference for this validator's Java
		/// class.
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
			// With this table, members invoked on an instance resolve against the
			// CSPAccountCreditRegisterValidator Java class.
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType give Java.Lang.Object the Java class and the
			// managed type that this binding stands for.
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
		/// Built once per type from the Java class name and the managed type, this table caches the
		/// class reference and the method IDs.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPAccountCreditRegisterValidator", typeof (global::JP.Fenmevan.Sppay.Sdk.Validator.CSPAccountCreditRegisterValidator));

		/// <summary>
		/// Attaches this peer to an existing Java reference, and transfer decides whether the peer
		/// takes that reference over.
		/// </summary>
		protected CSPAccountCreditRegisterValidator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountCreditRegisterValidator']/constructor[@name='CSPAccountCreditRegisterValidator' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CSPAccountCreditRegisterValidator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the managed peer is being attached to a Java object that already
			// exists, so no second Java instance is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			try {
				// Allocates a Java object for the real runtime type of this, which may be a
				// managed subclass.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Takes ownership of the returned local reference so the peer holds its own
				// reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java "()V" constructor on that object, which is only possible after
				// SetHandle has run.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the cached callback delegate, which stays null until the handler below first runs.
		/// </summary>
		static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_credit_CSPAccountCreditDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime looks this handler up by the name given in the Register attribute when it
		/// registers a managed subclass, so that Java calls to validate run n_Validate. The
		/// delegate is created once and then reused.
		/// </summary>
		static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_credit_CSPAccountCreditDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_Handler ()
		{
			if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_credit_CSPAccountCreditDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ == null)
				cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_credit_CSPAccountCreditDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_credit_CSPAccountCreditDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_);
			return cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_credit_CSPAccountCreditDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_;
		}

		/// <summary>
		/// Java calls into this bridge with the JNI environment, the receiver and the two argument
		/// references.
		/// </summary>
		static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_credit_CSPAccountCreditDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dto, IntPtr native_resultDto)
		{
			// Looks up or creates the managed peer for each handle. DoNotTransfer leaves the
			// references owned by the caller.
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Validator.CSPAccountCreditRegisterValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle gives null here despite the !, so an override must accept a null dto
			// or resultDto.
			var dto = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto> (native_dto, JniHandleOwnership.DoNotTransfer)!;
			var resultDto = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
			// The virtual call reaches the managed override of Validate.
			bool __ret = __this.Validate (dto, resultDto);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountCreditRegisterValidator']/method[@name='validate' and count(parameter)=2 and parameter[1][@type='jp.fenmevan.sppay.sdk.dto.account.credit.CSPAccountCreditDto'] and parameter[2][@type='jp.fenmevan.sppay.sdk.dto.account.CSPAccountRegisterResultDto']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/account/credit/CSPAccountCreditDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_credit_CSPAccountCreditDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_Handler")]
		public virtual unsafe bool Validate (global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto? resultDto)
		{
			try {
				// Allocates two argument slots on the stack, filled in the order of the Java
				// signature.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Maps null to a zero handle, which Java sees as null.
				__args [0] = new global::Java.Interop.JniArgumentValue (dto == null ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (resultDto == null ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				// The name-and-signature key selects the cached method ID. For a managed subclass,
				// the Java validate is called non-virtually, so calling base from an override does
				// not recurse.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("validate.(Ljp/fenmevan/sppay/sdk/dto/account/credit/CSPAccountCreditDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto;)Z", this, __args);
				return __rm;
			} finally {
				// Keeps dto and resultDto alive until the JNI call returns, since Java holds only
				// their raw handles.
				global::System.GC.KeepAlive (dto);
				global::System.GC.KeepAlive (resultDto);
			}
		}

	}
}
