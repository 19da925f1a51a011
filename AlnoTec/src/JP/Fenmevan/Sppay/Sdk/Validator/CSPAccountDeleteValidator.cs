/*
 * Binds the Java validator jp/fenmevan/sppay/sdk/validator/CSPAccountDeleteValidator, whose
 * validate takes a CSPAccountDto and a CSPAccountResultDto and returns a boolean. Managed code
 * calls Validate, which passes the two handles to the Java method through JNI. Java calls reach a
 * managed override of Validate through the handler named in the Register attribute and the static
 * n_Validate bridge. The shared static _members table supplies every class reference and method
 * ID.
 */
using System;
using Android.Runtime;

namespace JP.Fenmevan.Sppay.Sdk.Validator {
	/// <summary>
	/// <para>アカウント削除データバリデータクラス
	/// @since 2017/04 Created</para>
	/// </summary>
	/// <java-name>jp/fenmevan/sppay/sdk/validator/CSPAccountDeleteValidator</java-name>
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/validator/CSPAccountDeleteValidator", DoNotGenerateAcw=true)]
	public class CSPAccountDeleteValidator : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase {

		/// <summary>
		/// Hides the base class_ref and returns the JNI class reference for
		/// CSPAccountDeleteValidator.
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
			// Members invoked on an instance use this table, so they resolve on the
			// CSPAccountDeleteValidator Java class.
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		protected override IntPtr ThresholdClass {
			// Identifies the Java class behind this binding, and ThresholdType below identifies
			// the matching managed type.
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
		/// Created once per type; it caches the JNI class reference and the method IDs for this
		/// validator.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPAccountDeleteValidator", typeof (global::JP.Fenmevan.Sppay.Sdk.Validator.CSPAccountDeleteValidator));

		/// <summary>
		/// Wraps a Java reference that already exists instead of creating one, and transfer decides
		/// whether the peer takes that reference over.
		/// </summary>
		protected CSPAccountDeleteValidator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountDeleteValidator']/constructor[@name='CSPAccountDeleteValidator' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CSPAccountDeleteValidator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object already exists and this peer is only being
			// attached to it.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			try {
				// Allocates the Java object for the runtime type of this, so a managed subclass
				// gets its own Java type.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Adopts the local reference so the Java object outlives the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the no-argument Java constructor on that object once the handle is set.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the cached delegate for the Java-to-managed callback, which is null until first
		/// requested.
		/// </summary>
		static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountResultDto_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Validate names this handler. When a managed subclass is
		/// registered, the runtime binds Java's validate to n_Validate through the delegate built
		/// here, once.
		/// </summary>
		static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountResultDto_Handler ()
		{
			if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountResultDto_ == null)
				cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountResultDto_);
			return cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountResultDto_;
		}

		/// <summary>
		/// This bridge receives the JNI environment, the receiver and two argument references from
		/// Java.
		/// </summary>
		static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountResultDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dto, IntPtr native_resultDto)
		{
			// DoNotTransfer leaves the references with the caller, and GetObject returns the
			// managed peer for each handle.
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Validator.CSPAccountDeleteValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle gives null here, because the ! only quiets the compiler.
			var dto = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (native_dto, JniHandleOwnership.DoNotTransfer)!;
			var resultDto = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
			// The virtual dispatch runs the managed override of Validate.
			bool __ret = __this.Validate (dto, resultDto);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountDeleteValidator']/method[@name='validate' and count(parameter)=2 and parameter[1][@type='jp.fenmevan.sppay.sdk.dto.account.CSPAccountDto'] and parameter[2][@type='jp.fenmevan.sppay.sdk.dto.account.CSPAccountResultDto']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountResultDto;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountResultDto_Handler")]
		public virtual unsafe bool Validate (global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountResultDto? resultDto)
		{
			try {
				// Reserves two stack slots in signature order: the CSPAccountDto first, then the
				// CSPAccountResultDto.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null argument becomes a zero handle, which Java receives as null.
				__args [0] = new global::Java.Interop.JniArgumentValue (dto == null ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (resultDto == null ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				// The method ID is looked up and cached by name plus signature. For a managed
				// subclass, the call goes non-virtually to the Java validate, so calling base from
				// an override does not loop.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("validate.(Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountResultDto;)Z", this, __args);
				return __rm;
			} finally {
				// Java received only raw handles, so dto and resultDto must stay reachable until
				// the call has returned.
				global::System.GC.KeepAlive (dto);
				global::System.GC.KeepAlive (resultDto);
			}
		}

	}
}
