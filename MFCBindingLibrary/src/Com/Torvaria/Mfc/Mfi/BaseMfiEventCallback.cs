/*
 * Exposes a Java callback class's error-type codes and its unknown-error message to C# as
 * constants. It also supplies an invoker that lets managed code treat a Java object of that class
 * as IBaseMfiEventCallback. The invoker checks the Java handle before wrapping it and holds a
 * global reference to the object's runtime class for its lifetime. It resolves onError on that
 * class the first time it is called. Calls coming from Java enter through the static
 * n_OnError_ILjava_lang_String_ handler, which turns the raw handles into a managed peer and
 * string and then dispatches to OnError.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Torvaria.Mfc.Mfi {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='BaseMfiEventCallback']"
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/BaseMfiEventCallback", DoNotGenerateAcw=true)]
	public abstract class BaseMfiEventCallback : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='BaseMfiEventCallback']/field[@name='MSG_UNKNOWN_ERROR']"
		[Register ("MSG_UNKNOWN_ERROR")]
		public const string MsgUnknownError = "Unknown error.";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='BaseMfiEventCallback']/field[@name='TYPE_ACCESS_FAILED']"
		[Register ("TYPE_ACCESS_FAILED")]
		public const int TypeAccessFailed = (int) 228;
		/// <summary>
		/// These are C# consts, so their values are copied into every assembly that uses them at
		/// compile time, and a changed value only takes effect once those callers are rebuilt. Most
		/// codes lie between 200 and 239, but 6, 8, 31 and 55 sit well below that range, so the
		/// codes do not form one contiguous block.
		/// </summary>
		[Register ("TYPE_AGREEMENT_NOT_ACCEPT")]
		public const int TypeAgreementNotAccept = (int) 218;
		[Register ("TYPE_CARD_NOT_EXIST")]
		public const int TypeCardNotExist = (int) 208;
		[Register ("TYPE_CARD_NOT_UNIQUE")]
		public const int TypeCardNotUnique = (int) 214;
		[Register ("TYPE_EXIST_UNKNOWN_CARD")]
		public const int TypeExistUnknownCard = (int) 212;
		[Register ("TYPE_EXPIRED_MFI")]
		public const int TypeExpiredMfi = (int) 207;
		[Register ("TYPE_FELICA_NOT_AVAILABLE")]
		public const int TypeFelicaNotAvailable = (int) 55;
		[Register ("TYPE_GET_DEVICE_IDENTIFICATION_DATA_ERROR")]
		public const int TypeGetDeviceIdentificationDataError = (int) 238;
		[Register ("TYPE_HTTP_COMMUNICATION_ERROR")]
		public const int TypeHttpCommunicationError = (int) 205;
		[Register ("TYPE_HTTP_ERROR")]
		public const int TypeHttpError = (int) 203;
		[Register ("TYPE_ILLEGAL_LINKAGE_DATA")]
		public const int TypeIllegalLinkageData = (int) 209;
		[Register ("TYPE_INITIALIZED_ERROR")]
		public const int TypeInitializedError = (int) 224;
		[Register ("TYPE_INITIALIZE_UNAVAILABLE")]
		public const int TypeInitializeUnavailable = (int) 239;
		[Register ("TYPE_INSTANCE_NOT_VACANT")]
		public const int TypeInstanceNotVacant = (int) 237;
		[Register ("TYPE_INSUFFICIENT_CHIP_SPACE")]
		public const int TypeInsufficientChipSpace = (int) 227;
		[Register ("TYPE_INTERRUPTED_ERROR")]
		public const int TypeInterruptedError = (int) 215;
		[Register ("TYPE_INVALID_CODE_ERROR")]
		public const int TypeInvalidCodeError = (int) 221;
		[Register ("TYPE_INVALID_ISSUE_INFORMATION")]
		public const int TypeInvalidIssueInformation = (int) 231;
		[Register ("TYPE_INVALID_KEY_VERSION")]
		public const int TypeInvalidKeyVersion = (int) 230;
		[Register ("TYPE_INVALID_LINKAGE_DATA")]
		public const int TypeInvalidLinkageData = (int) 210;
		[Register ("TYPE_INVALID_OTP")]
		public const int TypeInvalidOtp = (int) 232;
		[Register ("TYPE_INVALID_REQUEST_TOKEN")]
		public const int TypeInvalidRequestToken = (int) 226;
		[Register ("TYPE_INVALID_RESPONSE")]
		public const int TypeInvalidResponse = (int) 6;
		[Register ("TYPE_ISSUE_LIMIT_EXCEEDED")]
		public const int TypeIssueLimitExceeded = (int) 213;
		[Register ("TYPE_ISSUE_LIMIT_PER_ACCOUNT_EXCEEDED")]
		public const int TypeIssueLimitPerAccountExceeded = (int) 234;
		[Register ("TYPE_ISSUE_LIMIT_PER_DEVICE_EXCEEDED")]
		public const int TypeIssueLimitPerDeviceExceeded = (int) 235;
		[Register ("TYPE_NOT_IC_CHIP_FORMATTING")]
		public const int TypeNotIcChipFormatting = (int) 31;
		[Register ("TYPE_NOT_REISSUABLE")]
		public const int TypeNotReissuable = (int) 233;
		[Register ("TYPE_NOT_SUPPORTED_CHIP_ERROR")]
		public const int TypeNotSupportedChipError = (int) 223;
		[Register ("TYPE_OPEN_FAILED")]
		public const int TypeOpenFailed = (int) 8;
		[Register ("TYPE_OPSRV_ACCOUNT_ERROR")]
		public const int TypeOpsrvAccountError = (int) 216;
		[Register ("TYPE_OPSRV_REQUIRED_LIB_UNAVAILABLE")]
		public const int TypeOpsrvRequiredLibUnavailable = (int) 219;
		[Register ("TYPE_OPSRV_RESULT_ERROR")]
		public const int TypeOpsrvResultError = (int) 217;
		[Register ("TYPE_OTHER_SP_CARD_EXIST")]
		public const int TypeOtherSpCardExist = (int) 236;
		[Register ("TYPE_PROTOCOL_ERROR")]
		public const int TypeProtocolError = (int) 202;
		[Register ("TYPE_READ_CONDITION_ERROR")]
		public const int TypeReadConditionError = (int) 229;
		[Register ("TYPE_SERVER_CANNOT_RESPOND_ERROR")]
		public const int TypeServerCannotRespondError = (int) 204;
		[Register ("TYPE_SERVER_GENERAL_ERROR")]
		public const int TypeServerGeneralError = (int) 206;
		[Register ("TYPE_SE_ACCESS_ERROR")]
		public const int TypeSeAccessError = (int) 225;
		[Register ("TYPE_UNACCEPTABLE_CARD_STATUS")]
		public const int TypeUnacceptableCardStatus = (int) 211;
		[Register ("TYPE_UNKNOWN_ERROR")]
		public const int TypeUnknownError = (int) 200;
		/// <summary>
		/// The internal constructor stops code outside this assembly from deriving from or creating
		/// the type, so from outside it serves only as a holder for the constants.
		/// </summary>
		internal BaseMfiEventCallback () {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='BaseMfiEventCallback']"
	[Obsolete ("Use the 'BaseMfiEventCallback' type. This type will be removed in a future release.")]
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/BaseMfiEventCallback", DoNotGenerateAcw=true)]
	public abstract class BaseMfiEventCallbackConsts : global::Com.Torvaria.Mfc.Mfi.BaseMfiEventCallback {
		/// <summary>
		/// The private constructor means this obsolete alias can be neither derived from nor
		/// instantiated; it only keeps the inherited constants reachable under the older type name.
		/// </summary>
		private BaseMfiEventCallbackConsts () {}
	}

	[Register ("com/torvaria/mfc/mfi/BaseMfiEventCallback", DoNotGenerateAcw=true)]
	internal class IBaseMfiEventCallbackInvoker : global::Java.Lang.Object, IBaseMfiEventCallback {
		/// <summary>
		/// Global reference to the wrapped object's actual Java class. It is created in the
		/// constructor, released in Dispose, and used for the onError method lookup.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new IBaseMfiEventCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBaseMfiEventCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs as the argument to the base constructor, so a handle of the wrong Java
			// class is rejected with an InvalidCastException naming its real class before any
			// wrapper is built around it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.torvaria.mfc.mfi.BaseMfiEventCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting and then zeroing the reference makes a second Dispose call skip the delete
			// instead of freeing the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBaseMfiEventCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame. It is promoted to a global reference for later calls, and the local one is
			// freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onError_ILjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the JNI-callable delegate on the first request and caches it in a static field,
		/// so every later request gets the same delegate.
		/// </summary>
		static Delegate GetOnError_ILjava_lang_String_Handler ()
		{
			if (cb_onError_ILjava_lang_String_ == null)
				cb_onError_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnError_ILjava_lang_String_);
			return cb_onError_ILjava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calls to onError. Both the Java this handle and the string handle
		/// are borrowed (DoNotTransfer), so neither is freed here. The string is copied into a
		/// managed string, and the call is forwarded to the managed peer's OnError.
		/// </summary>
		static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.IBaseMfiEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onError_ILjava_lang_String_;
		public unsafe void OnError (int p0, string p1)
		{
			// The method ID is looked up once per invoker against the object's runtime class and
			// then cached. The descriptor (ILjava/lang/String;)V means an int and a String go in
			// and nothing is returned.
			if (id_onError_ILjava_lang_String_ == IntPtr.Zero)
				id_onError_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(ILjava/lang/String;)V");
			// The managed string is copied into a new Java local reference, which is deleted right
			// after the call so repeated calls do not build up local references.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Two stack slots are filled in descriptor order: the int code first, then the string.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_ILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}
		/// <summary>
		/// Shared peer metadata for the declared Java class; java_class_ref, JniPeerMembers and
		/// ThresholdType all read from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/torvaria/mfc/mfi/BaseMfiEventCallback", typeof (IBaseMfiEventCallbackInvoker));
	}
}
