/*
 * Gives managed code a view of the abstract Java REST connector class, working in both directions.
 * Managed callers reach Java through Exchange, the two Prepare…Intent methods and the UriIdSuffix
 * field accessors. The static n_ methods are the entry points Java uses to call back into managed
 * overrides. Each Get…Handler lazily builds and caches a delegate over its n_ method, and each
 * Register attribute names that handler so the runtime can bind the Java method to it. The invoker
 * at the end stands in for Java objects with no managed subclass and forwards the abstract
 * SetUriIdSuffix to Java. Managed subclasses must implement SetUriIdSuffix.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Connector {
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/connector/CSPConnectorRestBase", DoNotGenerateAcw=true)]
	public abstract partial class CSPConnectorRestBase : global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase {

		/// <summary>
		/// Abstract on the managed side: the invoker forwards it to Java, and the concrete wrappers
		/// call the Java implementation of their class.
		/// </summary>
		[global::Android.Runtime.Register ("setUriIdSuffix", "()V", "GetSetUriIdSuffixHandler")]
		protected abstract void SetUriIdSuffix ();

		/// <summary>
		/// Reads and writes the Java instance field directly, without calling any Java accessor
		/// method.
		/// </summary>
		[global::Android.Runtime.Register ("uriIdSuffix")]
		protected string UriIdSuffix {
			get {
				const string __id = "uriIdSuffix.Ljava/lang/String;";
				// The field is found by its name plus the JNI type descriptor held in __id; the
				// result is a local reference that the next line takes over and frees.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "uriIdSuffix.Ljava/lang/String;";
				// SetValue stores its own reference in the Java field, so this local reference can
				// be deleted right after, even if the store throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Peer-members table for this Java class; class_ref exposes the raw handle of the Java
		/// class it resolved.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/connector/CSPConnectorRestBase", typeof (CSPConnectorRestBase));
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The Java class handle, used when a call must target this class's implementation
			// rather than dispatch on the object's runtime class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; used by the runtime and by subclasses that already hold a
		/// reference.
		/// </summary>
		protected CSPConnectorRestBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CSPConnectorRestBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type lets a managed subclass get its own Java counterpart
				// class; the handle is set before FinishCreateInstance because that step runs the
				// Java no-argument constructor on this instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate; it stays null until the runtime first asks for the handler.
		/// </summary>
		static Delegate? cb_exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_;
#pragma warning disable 0169
		/// <summary>
		/// Called by the runtime when binding the Java method; the cache ensures the same delegate
		/// is returned on every request.
		/// </summary>
		static Delegate GetExchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Handler ()
		{
			if (cb_exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ == null)
				cb_exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_Exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_);
			return cb_exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_;
		}

		/// <summary>
		/// Java-to-managed entry: resolves the managed peer for the Java this, converts each
		/// argument without taking ownership (Java still owns those references), and calls the
		/// managed Exchange, which may be a subclass override.
		/// </summary>
		static bool n_Exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_dto, IntPtr native_resultDto)
		{
			var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorRestBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			var dto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto> (native_dto, JniHandleOwnership.DoNotTransfer);
			var resultDto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase> (native_resultDto, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operators only silence warnings; a null Java argument reaches
			// Exchange as null.
			bool __result = __this.Exchange (key!, dto!, resultDto!);
			return __result;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("exchange", "(Ljava/lang/String;Ljp/fenmevan/sppay/sdk/dto/CSPDto;Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)Z", "GetExchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Handler")]
		public override unsafe bool Exchange (string? key, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? resultDto)
		{
			// Local Java string for the key, released in finally whether or not the call throws.
			var native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (dto == null ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
				__args [2] = new JniArgumentValue (resultDto == null ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				// InvokeVirtualBooleanMethod compares the instance's type with the declaring peer
				// type: a plain wrapper dispatches virtually, while a managed subclass gets this
				// class's Java body non-virtually, so the call does not loop back into its own
				// override.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("exchange.(Ljava/lang/String;Ljp/fenmevan/sppay/sdk/dto/CSPDto;Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)Z", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				GC.KeepAlive (dto);
				GC.KeepAlive (resultDto);
			}
		}

		/// <summary>
		/// Same lazy caching pattern as the exchange callback above, for
		/// prepareAccountInstantIntent.
		/// </summary>
		static Delegate? cb_prepareAccountInstantIntent_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_;
#pragma warning disable 0169
		static Delegate GetPrepareAccountInstantIntent_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_Handler ()
		{
			if (cb_prepareAccountInstantIntent_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ == null)
				cb_prepareAccountInstantIntent_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_PrepareAccountInstantIntent_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_);
			return cb_prepareAccountInstantIntent_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_;
		}

		/// <summary>
		/// Java-to-managed entry for prepareAccountInstantIntent; the two DTOs are borrowed, not
		/// owned.
		/// </summary>
		static IntPtr n_PrepareAccountInstantIntent_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dto, IntPtr native_resultDto)
		{
			var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorRestBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var dto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (native_dto, JniHandleOwnership.DoNotTransfer);
			var resultDto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent __result = __this.PrepareAccountInstantIntent (dto!, resultDto!);
			// Hands Java a new local reference to the managed result; a null Intent becomes a zero
			// handle.
			return JNIEnv.ToLocalJniHandle (__result);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("prepareAccountInstantIntent", "(Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto;)Landroid/content/Intent;", "GetPrepareAccountInstantIntent_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_Handler")]
		protected override unsafe global::Android.Content.Intent? PrepareAccountInstantIntent (global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto? resultDto)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (dto == null ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
				__args [1] = new JniArgumentValue (resultDto == null ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				// Virtual or non-virtual dispatch is chosen the same way as in Exchange above.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("prepareAccountInstantIntent.(Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto;)Landroid/content/Intent;", this, __args);
				// The wrapper owns the returned local reference; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (dto);
				GC.KeepAlive (resultDto);
			}
		}

		/// <summary>
		/// Cached delegate for the prepareThreeDSecureIntent callback, filled on first request.
		/// </summary>
		static Delegate? cb_prepareThreeDSecureIntent_Ljp_fenmevan_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_;
#pragma warning disable 0169
		static Delegate GetPrepareThreeDSecureIntent_Ljp_fenmevan_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_Handler ()
		{
			if (cb_prepareThreeDSecureIntent_Ljp_fenmevan_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_ == null)
				cb_prepareThreeDSecureIntent_Ljp_fenmevan_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PrepareThreeDSecureIntent_Ljp_fenmevan_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_);
			return cb_prepareThreeDSecureIntent_Ljp_fenmevan_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_;
		}

		/// <summary>
		/// Java-to-managed entry: borrows the result DTO, runs the managed override and returns its
		/// Intent as a local reference.
		/// </summary>
		static IntPtr n_PrepareThreeDSecureIntent_Ljp_fenmevan_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resultDto)
		{
			var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorRestBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var resultDto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent __result = __this.PrepareThreeDSecureIntent (resultDto!);
			return JNIEnv.ToLocalJniHandle (__result);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("prepareThreeDSecureIntent", "(Ljp/fenmevan/sppay/sdk/dto/certification/CSPThreeDSecureResultDto;)Landroid/content/Intent;", "GetPrepareThreeDSecureIntent_Ljp_fenmevan_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_Handler")]
		protected override unsafe global::Android.Content.Intent? PrepareThreeDSecureIntent (global::JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto? resultDto)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (resultDto == null ? IntPtr.Zero : ((global::Java.Lang.Object) resultDto).Handle);
				// Dispatch rule as in Exchange; a managed subclass reaches this class's Java body
				// rather than its own override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("prepareThreeDSecureIntent.(Ljp/fenmevan/sppay/sdk/dto/certification/CSPThreeDSecureResultDto;)Landroid/content/Intent;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (resultDto);
			}
		}

		/// <summary>
		/// Cached delegate for setUriIdSuffix; the concrete wrapper classes keep separate caches of
		/// their own.
		/// </summary>
		static Delegate? cb_setUriIdSuffix;
#pragma warning disable 0169
		static Delegate GetSetUriIdSuffixHandler ()
		{
			if (cb_setUriIdSuffix == null)
				cb_setUriIdSuffix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetUriIdSuffix);
			return cb_setUriIdSuffix;
		}

		/// <summary>
		/// Java-to-managed entry with no arguments beyond the instance; it only resolves the peer
		/// and calls the managed override.
		/// </summary>
		static void n_SetUriIdSuffix (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorRestBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetUriIdSuffix ();
		}
#pragma warning restore 0169

	}

	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/connector/CSPConnectorRestBase", DoNotGenerateAcw=true)]
	internal partial class CSPConnectorRestBaseInvoker : global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorRestBase {
		/// <summary>
		/// Used by the runtime to wrap a Java object whose concrete class has no managed wrapper.
		/// </summary>
		public CSPConnectorRestBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Same Java class as the base table, but with the invoker as the managed peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/connector/CSPConnectorRestBase", typeof (CSPConnectorRestBaseInvoker));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("setUriIdSuffix", "()V", "GetSetUriIdSuffixHandler")]
		protected override unsafe void SetUriIdSuffix ()
		{
			// The Java method takes no arguments, so null is passed instead of an argument array;
			// the abstract call dispatches on the Java object's actual class.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setUriIdSuffix.()V", this, null);
		}

	}
}
