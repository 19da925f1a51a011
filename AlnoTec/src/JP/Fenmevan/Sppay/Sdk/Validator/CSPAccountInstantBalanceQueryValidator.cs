/*
 * Binds the Java validator jp/fenmevan/sppay/sdk/validator/CSPAccountInstantBalanceQueryValidator,
 * whose validate takes a CSPAccountInstantBalanceQueryDto and a
 * CSPAccountInstantBalanceQueryResultDto and returns a boolean. A managed call to Validate packs
 * both handles and invokes the Java method through JNI. When a managed subclass overrides
 * Validate, Java calls come back through the handler named in the Register attribute and the
 * static n_Validate bridge. Every class reference and method ID comes from the single static
 * _members table.
 */
using System;
using Android.Runtime;

namespace JP.Fenmevan.Sppay.Sdk.Validator {
	/// <summary>
	/// <para>口座即時残高参照データバリデータクラス
	/// @since 2022/04 Created</para>
	/// </summary>
	/// <java-name>jp/fenmevan/sppay/sdk/validator/CSPAccountInstantBalanceQueryValidator</java-name>
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/validator/CSPAccountInstantBalanceQueryValidator", DoNotGenerateAcw=true)]
	public class CSPAccountInstantBalanceQueryValidator : global::JP.Fenmevan.Sppay.Sdk.Validator.CSPValidatorBase {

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
			// Returning this table makes members invoked on an instance look up their methods on
			// the CSPAccountInstantBalanceQueryValidator Java class.
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell Java.Lang.Object which Java class and which
			// managed type this binding represents.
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
		/// JNI class reference and the method IDs.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("jp/fenmevan/sppay/sdk/validator/CSPAccountInstantBalanceQueryValidator", typeof (global::JP.Fenmevan.Sppay.Sdk.Validator.CSPAccountInstantBalanceQueryValidator));

		/// <summary>
		/// Wraps an existing Java reference; it is used when a Java object of this class must
		/// become a managed object, and by subclasses.
		/// </summary>
		protected CSPAccountInstantBalanceQueryValidator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountInstantBalanceQueryValidator']/constructor[@name='CSPAccountInstantBalanceQueryValidator' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CSPAccountInstantBalanceQueryValidator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle that is already set means the Java object exists and this peer is being
			// attached to it, so no second instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			try {
				// Allocates a Java object for the actual runtime type of this, so a managed
				// subclass is created as its own Java type.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Takes over the returned local reference so the peer keeps the object alive.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java "()V" constructor on the allocated object; it needs the handle set
				// just above.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the cached callback delegate. It stays null until the handler below first runs and
		/// is reused afterwards.
		/// </summary>
		static Delegate? cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantBalanceQueryDto_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantBalanceQueryResultDto_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this handler through the name in the Register attribute when it
		/// registers native methods for a managed subclass, so Java calls to validate go to
		/// n_Validate. CreateDelegate wraps that bridge with exception handling for the JNI
		/// boundary.
		/// </summary>
		static Delegate GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantBalanceQueryDto_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantBalanceQueryResultDto_Handler ()
		{
			if (cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantBalanceQueryDto_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantBalanceQueryResultDto_ == null)
				cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantBalanceQueryDto_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantBalanceQueryResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantBalanceQueryDto_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantBalanceQueryResultDto_);
			return cb_validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantBalanceQueryDto_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantBalanceQueryResultDto_;
		}

		/// <summary>
		/// Java enters through this bridge, passing the JNI environment, the receiver, and
		/// references to the query and result objects.
		/// </summary>
		static bool n_Validate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantBalanceQueryDto_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantBalanceQueryResultDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dto, IntPtr native_resultDto)
		{
			// DoNotTransfer leaves each reference owned by the caller, and GetObject finds or
			// creates the managed peer for it.
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Validator.CSPAccountInstantBalanceQueryValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero native_dto or native_resultDto yields null despite the !, so an override has
			// to handle null arguments.
			var dto = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant.CSPAccountInstantBalanceQueryDto> (native_dto, JniHandleOwnership.DoNotTransfer)!;
			var resultDto = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant.CSPAccountInstantBalanceQueryResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
			// The virtual call dispatches to the managed override of Validate.
			bool __ret = __this.Validate (dto, resultDto);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.validator']/class[@name='CSPAccountInstantBalanceQueryValidator']/method[@name='validate' and count(parameter)=2 and parameter[1][@type='jp.fenmevan.sppay.sdk.dto.account.instant.CSPAccountInstantBalanceQueryDto'] and parameter[2][@type='jp.fenmevan.sppay.sdk.dto.account.instant.CSPAccountInstantBalanceQueryResultDto']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that people will be using the designer when Building for AOT")]
		[Register ("validate", "(Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantBalanceQueryDto;Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantBalanceQueryResultDto;)Z", "GetValidate_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantBalanceQueryDto_Ljp_fenmevan_sppay_sdk_dto_account_instant_CSPAccountInstantBalanceQueryResultDto_Handler")]
		public virtual unsafe bool Validate (global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant.CSPAccountInstantBalanceQueryDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant.CSPAccountInstantBalanceQueryResultDto? resultDto)
		{
			try {
				// Allocates two stack slots in the order of the Java signature: the query object
				// first, then the result object.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null argument is passed as a zero handle, which Java receives as null.
				__args [0] = new global::Java.Interop.JniArgumentValue (dto == null ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (resultDto == null ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				// The key joins the method name and its JNI signature, and _members caches the
				// resolved method ID. For a managed subclass, the Java validate is invoked
				// non-virtually, so an override that calls base does not call itself again.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("validate.(Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantBalanceQueryDto;Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantBalanceQueryResultDto;)Z", this, __args);
				return __rm;
			} finally {
				// Only raw handles reached Java, so both objects are kept alive until the JNI call
				// returns.
				global::System.GC.KeepAlive (dto);
				global::System.GC.KeepAlive (resultDto);
			}
		}

	}
}
