/*
 * Wraps a Java connector class as a managed peer of CSPConnectorBase, and every call goes through
 * the static _members table that names the Java class. Each bound Java method works in two
 * directions. The managed override marshals its arguments into a stack array and invokes the Java
 * method virtually, and a static n_ method paired with a lazily cached delegate lets Java call
 * back into a managed override. Exchange passes a key string, a request DTO and a result DTO and
 * returns a flag. PrepareAccountInstantIntent and PrepareThreeDSecureIntent each return an Android
 * Intent built from their DTO arguments. Instance reaches the Java singleton.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Connector {
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/connector/CSPConnectorTestSdkImpl", DoNotGenerateAcw=true)]
	public partial class CSPConnectorTestSdkImpl : global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase {
		/// <summary>
		/// Shadows the base class_ref so this type answers with its own JNI class handle taken from
		/// _members.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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

		protected CSPConnectorTestSdkImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/connector/CSPConnectorTestSdkImpl", typeof (CSPConnectorTestSdkImpl));
		public static unsafe global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorTestSdkImpl Instance {
			[global::Android.Runtime.Register ("getInstance", "()Ljp/fenmevan/sppay/sdk/connector/CSPConnectorTestSdkImpl;", "")]
			get {
				const string __id = "getInstance.()Ljp/fenmevan/sppay/sdk/connector/CSPConnectorTestSdkImpl;";
				// Returns the concrete CSPConnectorTestSdkImpl type rather than the interface.
				// TransferLocalRef gives the returned local reference to the wrapper.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorTestSdkImpl> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		static Delegate? cb_exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for n_Exchange once and caches it in the static field, so every
		/// registration gets the same instance and it is not collected while Java can still call
		/// it.
		/// </summary>
		static Delegate GetExchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Handler ()
		{
			if (cb_exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ == null)
				cb_exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_Exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_);
			return cb_exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_;
		}

		/// <summary>
		/// Called from Java. Each argument handle is borrowed with DoNotTransfer because the
		/// references belong to the JNI frame of the call. The key is copied into a managed string
		/// before the managed Exchange runs.
		/// </summary>
		static bool n_Exchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_dto, IntPtr native_resultDto)
		{
			global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorTestSdkImpl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorTestSdkImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			// The ! only silences the nullable check: a zero dto handle from Java still arrives
			// here as null.
			global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto? dto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto> (native_dto, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? resultDto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.Exchange (key, dto, resultDto);
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("exchange", "(Ljava/lang/String;Ljp/fenmevan/sppay/sdk/dto/CSPDto;Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)Z", "GetExchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Handler")]
		public override unsafe bool Exchange (string? key, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? resultDto)
		{
			// The key becomes a new Java string local reference before the try, so the finally can
			// always delete it. A null key gives a zero handle.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				// Three argument slots live on the stack for this call only, and their order must
				// match the Java signature: String, CSPDto, CSPResultDtoBase.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_key);
				// ICSPDto is an interface, so the dto is cast to Java.Lang.Object to reach its
				// handle. A null dto maps to a zero handle, which Java sees as null.
				__args [1] = new JniArgumentValue (dto == null ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
				__args [2] = new JniArgumentValue (resultDto == null ? IntPtr.Zero : resultDto.Handle);
				const string __id = "exchange.(Ljava/lang/String;Ljp/fenmevan/sppay/sdk/dto/CSPDto;Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)Z";
				// The __id must match the Java name and JNI signature exactly, since it is the
				// lookup key. The boolean comes straight back from the Java method.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Deletes the key string's local reference even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_key);
				// KeepAlive holds the dto and resultDto wrappers until the Java call has returned,
				// so their handles stay valid while Java uses them.
				global::System.GC.KeepAlive (dto);
				global::System.GC.KeepAlive (resultDto);
			}
		}

		static Delegate? cb_prepareAccountInstantIntent_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_;
#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for n_PrepareAccountInstantIntent on first use, in the same way as
		/// the Exchange handler.
		/// </summary>
		static Delegate GetPrepareAccountInstantIntent_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_Handler ()
		{
			if (cb_prepareAccountInstantIntent_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ == null)
				cb_prepareAccountInstantIntent_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_PrepareAccountInstantIntent_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_);
			return cb_prepareAccountInstantIntent_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_;
		}

		/// <summary>
		/// Java-to-managed path for prepareAccountInstantIntent. Both DTO handles are borrowed, and
		/// the managed Intent result is turned into a new local JNI reference that Java receives as
		/// the return value.
		/// </summary>
		static IntPtr n_PrepareAccountInstantIntent_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dto, IntPtr native_resultDto)
		{
			global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorTestSdkImpl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorTestSdkImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto? dto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto> (native_dto, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto? resultDto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives zero when the managed method returns null, so Java receives
			// null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.PrepareAccountInstantIntent (dto, resultDto));
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("prepareAccountInstantIntent", "(Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto;)Landroid/content/Intent;", "GetPrepareAccountInstantIntent_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_Handler")]
		protected override unsafe global::Android.Content.Intent? PrepareAccountInstantIntent (global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto? dto, global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto? resultDto)
		{
			// No Java string is created here, so the finally only has to keep the two DTO wrappers
			// alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null CSPAccountDto or result DTO is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue (dto == null ? IntPtr.Zero : ((global::Java.Lang.Object) dto).Handle);
				__args [1] = new JniArgumentValue (resultDto == null ? IntPtr.Zero : resultDto.Handle);
				const string __id = "prepareAccountInstantIntent.(Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto;)Landroid/content/Intent;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned Intent reference to the new wrapper, which
				// releases it. A null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (dto);
				global::System.GC.KeepAlive (resultDto);
			}
		}

		static Delegate? cb_prepareThreeDSecureIntent_Ljp_fenmevan_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_;
#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for n_PrepareThreeDSecureIntent so JNI always receives the same
		/// reachable instance.
		/// </summary>
		static Delegate GetPrepareThreeDSecureIntent_Ljp_fenmevan_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_Handler ()
		{
			if (cb_prepareThreeDSecureIntent_Ljp_fenmevan_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_ == null)
				cb_prepareThreeDSecureIntent_Ljp_fenmevan_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PrepareThreeDSecureIntent_Ljp_fenmevan_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_);
			return cb_prepareThreeDSecureIntent_Ljp_fenmevan_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_;
		}

		/// <summary>
		/// Java-to-managed path for prepareThreeDSecureIntent. It borrows the result DTO handle and
		/// returns the managed Intent as a new local reference, or zero for null.
		/// </summary>
		static IntPtr n_PrepareThreeDSecureIntent_Ljp_fenmevan_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resultDto)
		{
			global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorTestSdkImpl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorTestSdkImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto? resultDto = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto> (native_resultDto, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.PrepareThreeDSecureIntent (resultDto));
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("prepareThreeDSecureIntent", "(Ljp/fenmevan/sppay/sdk/dto/certification/CSPThreeDSecureResultDto;)Landroid/content/Intent;", "GetPrepareThreeDSecureIntent_Ljp_fenmevan_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_Handler")]
		protected override unsafe global::Android.Content.Intent? PrepareThreeDSecureIntent (global::JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto? resultDto)
		{
			try {
				// A single stack slot carries the result DTO handle, or zero for null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (resultDto == null ? IntPtr.Zero : resultDto.Handle);
				const string __id = "prepareThreeDSecureIntent.(Ljp/fenmevan/sppay/sdk/dto/certification/CSPThreeDSecureResultDto;)Landroid/content/Intent;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java Intent's local reference passes to the wrapper through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps resultDto reachable until Java has finished with its handle.
				global::System.GC.KeepAlive (resultDto);
			}
		}

	}
}
