using System;
using Android.Runtime;

namespace Com.Torvaria.Mfc.Mfi
{
	/// <summary>
	/// <para>MfiClientExceptionは、Mfi専用の例外クラスです。MFC アンドロイド API使用時に発生した例外を特定できます。 </para>
	/// <para>Mfi exception class.</para>
	/// <para>[Warning] MfiClientException extends [com.torvaria.mfc.FelicaException] .</para>
	/// </summary>
	/// <remarks>
	/// Can access the Mfi specific Exception. The occurrence of an error can be specified when using the MFC Android API.
	/// 
	/// [Warning] MfiClientException extends [com.torvaria.mfc.FelicaException] .
	/// </remarks>
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/MfiClientException", DoNotGenerateAcw=true)]
	public class MfiClientException : global::Com.Torvaria.Mfc.FelicaException {
		/// <summary>
		/// Handle of the bound Java class, shared by all instances.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the runtime which Java class marks the binding boundary for calls made through
		/// this type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java exception reference. The transfer value
		/// decides whether this instance takes ownership of that reference.
		/// </summary>
		protected MfiClientException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>Constructs a new <see cref="T:Com.Torvaria.Mfc.Mfi.MfiClientException" />.</summary>
		/// <remarks>
		/// <para>Generates MfiClientException by wrapping the super class.</para>
		/// <para>Constructs a new instance.</para>
		/// </remarks>
		[global::Android.Runtime.Register (".ctor", "(Lcom/torvaria/mfc/FelicaException;)V", "")]
		public unsafe MfiClientException (global::Com.Torvaria.Mfc.FelicaException exception) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer may already be bound to this instance before the constructor body runs.
			// In that case no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null exception becomes a null Java reference, and the Java constructor receives
			// null.
			__args [0] = new JniArgumentValue ((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) exception).Handle);
			// The runtime type is passed instead of typeof(MfiClientException). This lets a
			// managed subclass get an instance of its own Java type.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/torvaria/mfc/FelicaException;)V", ((object) this).GetType (), __args);
			// The handle must be set before FinishCreateInstance, because that call receives this
			// instance and works through its handle. TransferLocalRef hands the local reference
			// over to the instance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Uses the same JNI signature as StartCreateInstance. A mismatch would select a
			// different Java constructor or fail lookup.
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/torvaria/mfc/FelicaException;)V", this, __args);
		}

		/// <summary>
		/// <para>Constructs a new <see cref="T:Com.Torvaria.Mfc.Mfi.MfiClientException" />.</para>
		/// </summary>
		/// <remarks>
		/// <para>Create an instance. </para>
		/// </remarks>
		[global::Android.Runtime.Register (".ctor", "(IILjava/lang/String;)V", "")]
		public unsafe MfiClientException (int id, int type, string message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the wrapping constructor, so a bound instance never allocates a second
			// Java object or a Java string.
			if (Handle != IntPtr.Zero)
				return;

			// Creates a JNI local reference that this method owns and must release itself.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (type);
				__args [2] = new JniArgumentValue (native_message);
				var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IILjava/lang/String;)V", this, __args);
			} finally {
				// Runs even when construction throws, so the local string reference is never
				// leaked. Deleting it releases only this local reference.
				JNIEnv.DeleteLocalRef (native_message);
			}
		}
		/// <summary>
		/// The class name must match the Register attribute on the type. Every handle and peer-type
		/// property below reads from this one static instance.
		/// </summary>
		internal static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("com/torvaria/mfc/mfi/MfiClientException", typeof (MfiClientException));

		/// <summary>
		/// ID constants (100 to 103) and TYPE constants (150 to 166) are separate codes, matching
		/// the id and type arguments of the constructor. Each value must equal the Java field named
		/// in its Register attribute.
		/// </summary>
		[Android.Runtime.Register ("ID_CARD_ISSUE_ERROR")]
		public const int IdCardIssueError = 100;
		[Android.Runtime.Register ("ID_CARD_OPERATION_ERROR")]
		public const int IdCardOperationError = 102;
		/// <summary>
		/// <para>Failed to retrieve the account.</para>
		/// </summary>
		/// <remarks>
		/// <para>Failed to retrieve the account.</para>
		/// </remarks>
		[Android.Runtime.Register ("ID_GET_ACCOUNT_ERROR")]
		public const int IdGetAccountError = 101;
		/// <summary>
		/// <para>The chip non-corresponding problem.</para>
		/// </summary>
		/// <remarks>
		/// <para>The chip non-corresponding problem.</para>
		/// </remarks>
		[Android.Runtime.Register ("ID_NOT_SUPPORTED_CHIP_ERROR")]
		public const int IdNotSupportedChipError = 103;
		/// <summary>
		/// <para>Card is not cached error.</para>
		/// </summary>
		/// <remarks>
		/// <para>Card is not cached error.</para>
		/// </remarks>
		[Android.Runtime.Register ("TYPE_CARD_NOT_CACHED")]
		public const int TypeCardNotCached = 157;
		/// <summary>
		/// <para>Acquisition of the local CID list failed error.</para>
		/// </summary>
		/// <remarks>
		/// <para>Acquisition of the local CID list failed error.</para>
		/// </remarks>
		[Android.Runtime.Register ("TYPE_GET_LOCAL_CID_LIST_FAILED")]
		public const int TypeGetLocalCidListFailed = 166;
		/// <summary>
		/// <para>Failed to get secure element information error.</para>
		/// </summary>
		/// <remarks>
		/// <para>Failed to get secure element information error.</para>
		/// </remarks>
		[Android.Runtime.Register ("TYPE_GET_SE_INFORMATION_FAILED")]
		public const int TypeGetSeInformationFailed = 162;
		/// <summary>
		/// <para>Service identification failed error.</para>
		/// </summary>
		/// <remarks>
		/// <para>Service identification failed error.</para>
		/// </remarks>
		[Android.Runtime.Register ("TYPE_IDENTIFY_SERVICE_FAILED")]
		public const int TypeIdentifyServiceFailed = 165;
		/// <summary>
		/// <para>Illegal card operation error.</para>
		/// </summary>
		/// <remarks>
		/// <para>Illegal card operation error.</para>
		/// </remarks>
		[Android.Runtime.Register ("TYPE_ILLEGAL_CARD_OPERATION")]
		public const int TypeIllegalCardOperation = 158;
		/// <summary>
		/// <para>Linkage data is invalid error.</para>
		/// </summary>
		/// <remarks>
		/// <para>Linkage data is invalid error.</para>
		/// </remarks>
		[Android.Runtime.Register ("TYPE_ILLEGAL_LINKAGE_DATA")]
		public const int TypeIllegalLinkageData = 155;
		/// <summary>
		/// <para>MfiClient already started error.</para>
		/// </summary>
		/// <remarks>
		/// <para>MfiClient already started error.</para>
		/// </remarks>
		[Android.Runtime.Register ("TYPE_MFICLIENT_ALREADY_STARTED")]
		public const int TypeMficlientAlreadyStarted = 160;
		/// <summary>
		/// <para>MfiClient currently online error.</para>
		/// </summary>
		/// <remarks>
		/// <para>MfiClient currently online error.</para>
		/// </remarks>
		[Android.Runtime.Register ("TYPE_MFICLIENT_CURRENTLY_ONLINE")]
		public const int TypeMficlientCurrentlyOnline = 159;
		/// <summary>
		/// <para>MfiClient not activated error.</para>
		/// </summary>
		/// <remarks>
		/// <para>MfiClient not activated error.</para>
		/// </remarks>
		[Android.Runtime.Register ("TYPE_MFICLIENT_NOT_ACTIVATED")]
		public const int TypeMficlientNotActivated = 152;
		/// <summary>
		/// <para>Could not retrieve the MfiClient error.</para>
		/// </summary>
		/// <remarks>
		/// <para>Could not retrieve the MfiClient error.</para>
		/// </remarks>
		[Android.Runtime.Register ("TYPE_MFICLIENT_NOT_FOUND")]
		public const int TypeMficlientNotFound = 151;
		/// <summary>
		/// <para>MfiClient not started error.</para>
		/// </summary>
		/// <remarks>
		/// <para>MfiClient not started error.</para>
		/// </remarks>
		[Android.Runtime.Register ("TYPE_MFICLIENT_NOT_STARTED")]
		public const int TypeMficlientNotStarted = 154;
		/// <summary>
		/// <para>MfiClient error communicating to the remote application.</para>
		/// </summary>
		/// <remarks>
		/// <para>MfiClient error communicating to the remote application.</para>
		/// </remarks>
		[Android.Runtime.Register ("TYPE_MFICLIENT_REMOTE_ACCESS_FAILED")]
		public const int TypeMficlientRemoteAccessFailed = 150;
		/// <summary>
		/// <para>MfiClient started error.</para>
		/// </summary>
		/// <remarks>
		/// <para>MfiClient started error.</para>
		/// </remarks>
		[Android.Runtime.Register ("TYPE_MFICLIENT_STARTED")]
		public const int TypeMficlientStarted = 153;
		/// <summary>
		/// <para>Not supported error.</para>
		/// </summary>
		/// <remarks>
		/// <para>Not supported error.</para>
		/// </remarks>
		[Android.Runtime.Register ("TYPE_NOT_SUPPORTED")]
		public const int TypeNotSupported = 163;
		/// <summary>
		/// <para>Chip not supported error.</para>
		/// </summary>
		/// <remarks>
		/// <para>Chip not supported error.</para>
		/// </remarks>
		[Android.Runtime.Register ("TYPE_NOT_SUPPORTED_CHIP_ERROR")]
		public const int TypeNotSupportedChipError = 164;
		/// <summary>
		/// <para>No account information error.</para>
		/// </summary>
		/// <remarks>
		/// <para>No account information error.</para>
		/// </remarks>
		[Android.Runtime.Register ("TYPE_NO_ACCOUNT_INFO")]
		public const int TypeNoAccountInfo = 156;
		/// <summary>
		/// <para>Mobile terminal security elements access error.</para>
		/// </summary>
		/// <remarks>
		/// <para>Mobile terminal security elements access error.</para>
		/// </remarks>
		[Android.Runtime.Register ("TYPE_SE_ACCESS_ERROR")]
		public const int TypeSeAccessError = 161;
	}
}
