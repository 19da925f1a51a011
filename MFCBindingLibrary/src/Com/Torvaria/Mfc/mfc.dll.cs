/*
 * Lets managed code create, throw and inspect the Java exception class
 * com/torvaria/mfc/FelicaException, whose int codes and messages are carried as constants. Managed
 * reads of ID, Type, StatusFlag1, StatusFlag2 and OtherAppInfo go to Java through the static
 * _members table, which keys each Java method by "name.signature". Calls from Java into a managed
 * peer arrive through the n_ callbacks, whose delegates are built once by the handler methods
 * named in the Register attributes. Each public constructor first checks whether a Java instance
 * is already attached, then calls StartCreateInstance, SetHandle and FinishCreateInstance in that
 * order. The ID_ and TYPE_ constant sets overlap numerically, e.g. IdIoError and TypeNotSelected
 * are both 3, so a code only means something against its own set.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']"
	[global::Android.Runtime.Register ("com/torvaria/mfc/FelicaException", DoNotGenerateAcw=true)]
	public class FelicaException : global::Java.Lang.Exception {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_GET_APP_IDENTIFICATION_CODE_ERROR']"
		[Register ("ID_GET_APP_IDENTIFICATION_CODE_ERROR")]
		[Obsolete ("deprecated")]
		public const int IdGetAppIdentificationCodeError = (int) 25;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_GET_BLOCK_COUNT_INFORMATION_ERROR']"
		[Register ("ID_GET_BLOCK_COUNT_INFORMATION_ERROR")]
		public const int IdGetBlockCountInformationError = (int) 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_GET_CONTAINER_ID_ERROR']"
		[Register ("ID_GET_CONTAINER_ID_ERROR")]
		[Obsolete ("deprecated")]
		public const int IdGetContainerIdError = (int) 20;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_GET_KEY_VERSION_ERROR']"
		[Register ("ID_GET_KEY_VERSION_ERROR")]
		public const int IdGetKeyVersionError = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_GET_KEY_VERSION_V2_ERROR']"
		[Register ("ID_GET_KEY_VERSION_V2_ERROR")]
		public const int IdGetKeyVersionV2Error = (int) 28;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_GET_NODE_INFORMATION_ERROR']"
		[Register ("ID_GET_NODE_INFORMATION_ERROR")]
		public const int IdGetNodeInformationError = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_GET_PRIVACY_NODE_INFORMATION_ERROR']"
		[Register ("ID_GET_PRIVACY_NODE_INFORMATION_ERROR")]
		public const int IdGetPrivacyNodeInformationError = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_GET_PUSH_NOTIFICATION_LISTENER_ERROR']"
		[Register ("ID_GET_PUSH_NOTIFICATION_LISTENER_ERROR")]
		[Obsolete ("deprecated")]
		public const int IdGetPushNotificationListenerError = (int) 24;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_GET_RFS_STATE_ERROR']"
		[Register ("ID_GET_RFS_STATE_ERROR")]
		[Obsolete ("deprecated")]
		public const int IdGetRfsStateError = (int) 17;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_GET_SYSTEM_CODE_LIST_ERROR']"
		[Register ("ID_GET_SYSTEM_CODE_LIST_ERROR")]
		[Obsolete ("deprecated")]
		public const int IdGetSystemCodeListError = (int) 26;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_ILLEGAL_STATE_ERROR']"
		[Register ("ID_ILLEGAL_STATE_ERROR")]
		public const int IdIllegalStateError = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_IO_ERROR']"
		[Register ("ID_IO_ERROR")]
		public const int IdIoError = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_OPEN_ERROR']"
		[Register ("ID_OPEN_ERROR")]
		public const int IdOpenError = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_PERMISSION_ERROR']"
		[Register ("ID_PERMISSION_ERROR")]
		public const int IdPermissionError = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_PUSH_ERROR']"
		[Register ("ID_PUSH_ERROR")]
		[Obsolete ("deprecated")]
		public const int IdPushError = (int) 21;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_READ_ERROR']"
		[Register ("ID_READ_ERROR")]
		public const int IdReadError = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_SET_NODECODESIZE_ERROR']"
		[Register ("ID_SET_NODECODESIZE_ERROR")]
		public const int IdSetNodecodesizeError = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_SET_PRIVACY_ERROR']"
		[Register ("ID_SET_PRIVACY_ERROR")]
		public const int IdSetPrivacyError = (int) 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_SET_PUSH_NOTIFICATION_LISTENER_ERROR']"
		[Register ("ID_SET_PUSH_NOTIFICATION_LISTENER_ERROR")]
		[Obsolete ("deprecated")]
		public const int IdSetPushNotificationListenerError = (int) 22;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_START_ADHOC_ERROR']"
		[Register ("ID_START_ADHOC_ERROR")]
		[Obsolete ("deprecated")]
		public const int IdStartAdhocError = (int) 23;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_UNKNOWN_ERROR']"
		[Register ("ID_UNKNOWN_ERROR")]
		public const int IdUnknownError = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='ID_WRITE_ERROR']"
		[Register ("ID_WRITE_ERROR")]
		public const int IdWriteError = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='LA_ERROR_MESSAGE']"
		[Register ("LA_ERROR_MESSAGE")]
		public const string LaErrorMessage = (string) "Cannot change discovery-state.";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='NFC_RW_USED_MESSAGE']"
		[Register ("NFC_RW_USED_MESSAGE")]
		public const string NfcRwUsedMessage = (string) "NFC R/W function is being used.";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='RW_STOP_MESSAGE']"
		[Register ("RW_STOP_MESSAGE")]
		public const string RwStopMessage = (string) "Reader/Writer Function Stopped.";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_ACTIVATE_FAILED']"
		[Register ("TYPE_ACTIVATE_FAILED")]
		public const int TypeActivateFailed = (int) 56;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_ACTIVATING_BY_OTHER_APP']"
		[Register ("TYPE_ACTIVATING_BY_OTHER_APP")]
		[Obsolete ("deprecated")]
		public const int TypeActivatingByOtherApp = (int) 48;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_ALREADY_ACTIVATED']"
		[Register ("TYPE_ALREADY_ACTIVATED")]
		public const int TypeAlreadyActivated = (int) 42;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_AUTHENTICATE_FAILED']"
		[Register ("TYPE_AUTHENTICATE_FAILED")]
		public const int TypeAuthenticateFailed = (int) 30;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_BLOCK_NOT_FOUND']"
		[Register ("TYPE_BLOCK_NOT_FOUND")]
		public const int TypeBlockNotFound = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_CASH_BACK_FAILED']"
		[Register ("TYPE_CASH_BACK_FAILED")]
		public const int TypeCashBackFailed = (int) 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_CHECK_PIN_LIMIT']"
		[Register ("TYPE_CHECK_PIN_LIMIT")]
		public const int TypeCheckPinLimit = (int) 18;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_CHECK_PIN_OVERRUN']"
		[Register ("TYPE_CHECK_PIN_OVERRUN")]
		public const int TypeCheckPinOverrun = (int) 19;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_COMMUNICATION_START_FAILED']"
		[Register ("TYPE_COMMUNICATION_START_FAILED")]
		public const int TypeCommunicationStartFailed = (int) 27;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_CURRENTLY_ACTIVATING']"
		[Register ("TYPE_CURRENTLY_ACTIVATING")]
		public const int TypeCurrentlyActivating = (int) 49;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_CURRENTLY_ONLINE']"
		[Register ("TYPE_CURRENTLY_ONLINE")]
		public const int TypeCurrentlyOnline = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_DEVICELIST_NOT_SET']"
		[Register ("TYPE_DEVICELIST_NOT_SET")]
		public const int TypeDevicelistNotSet = (int) 25;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_ENABLE_PIN_FAILED']"
		[Register ("TYPE_ENABLE_PIN_FAILED")]
		public const int TypeEnablePinFailed = (int) 21;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_EXECUTE_FELICA_COMMAND_FAILED']"
		[Register ("TYPE_EXECUTE_FELICA_COMMAND_FAILED")]
		public const int TypeExecuteFelicaCommandFailed = (int) 63;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_FELICA_NOT_AVAILABLE']"
		[Register ("TYPE_FELICA_NOT_AVAILABLE")]
		public const int TypeFelicaNotAvailable = (int) 55;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_FELICA_NOT_SET']"
		[Register ("TYPE_FELICA_NOT_SET")]
		public const int TypeFelicaNotSet = (int) 24;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_GET_BLOCK_COUNT_INFORMATION_FAILED']"
		[Register ("TYPE_GET_BLOCK_COUNT_INFORMATION_FAILED")]
		public const int TypeGetBlockCountInformationFailed = (int) 43;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_GET_CONTAINER_ID_FAILED']"
		[Register ("TYPE_GET_CONTAINER_ID_FAILED")]
		public const int TypeGetContainerIdFailed = (int) 46;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_GET_CONTAINER_ISSUE_INFORMATION_FAILED']"
		[Register ("TYPE_GET_CONTAINER_ISSUE_INFORMATION_FAILED")]
		public const int TypeGetContainerIssueInformationFailed = (int) 29;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_GET_KEY_VERSION_FAILED']"
		[Register ("TYPE_GET_KEY_VERSION_FAILED")]
		public const int TypeGetKeyVersionFailed = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_GET_KEY_VERSION_V2_FAILED']"
		[Register ("TYPE_GET_KEY_VERSION_V2_FAILED")]
		public const int TypeGetKeyVersionV2Failed = (int) 64;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_GET_NODE_INFORMATION_FAILED']"
		[Register ("TYPE_GET_NODE_INFORMATION_FAILED")]
		public const int TypeGetNodeInformationFailed = (int) 34;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_GET_PRIVACY_NODE_INFORMATION_FAILED']"
		[Register ("TYPE_GET_PRIVACY_NODE_INFORMATION_FAILED")]
		public const int TypeGetPrivacyNodeInformationFailed = (int) 35;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_GET_RFS_STATE_FAILED']"
		[Register ("TYPE_GET_RFS_STATE_FAILED")]
		public const int TypeGetRfsStateFailed = (int) 51;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_GET_SYSTEM_CODE_LIST_FAILED']"
		[Register ("TYPE_GET_SYSTEM_CODE_LIST_FAILED")]
		public const int TypeGetSystemCodeListFailed = (int) 45;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_ILLEGAL_METHOD_CALL']"
		[Register ("TYPE_ILLEGAL_METHOD_CALL")]
		public const int TypeIllegalMethodCall = (int) 38;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_ILLEGAL_NODECODE']"
		[Register ("TYPE_ILLEGAL_NODECODE")]
		public const int TypeIllegalNodecode = (int) 32;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_ILLEGAL_PACKET_INDEX']"
		[Register ("TYPE_ILLEGAL_PACKET_INDEX")]
		public const int TypeIllegalPacketIndex = (int) 33;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_ILLEGAL_SYSTEMCODE']"
		[Register ("TYPE_ILLEGAL_SYSTEMCODE")]
		public const int TypeIllegalSystemcode = (int) 50;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_INITIATE_ADHOC_ERROR']"
		[Register ("TYPE_INITIATE_ADHOC_ERROR")]
		public const int TypeInitiateAdhocError = (int) 61;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_INVALID_PIN']"
		[Register ("TYPE_INVALID_PIN")]
		public const int TypeInvalidPin = (int) 17;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_INVALID_RESPONSE']"
		[Register ("TYPE_INVALID_RESPONSE")]
		public const int TypeInvalidResponse = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_INVALID_SELECTED_INTERFACE']"
		[Register ("TYPE_INVALID_SELECTED_INTERFACE")]
		public const int TypeInvalidSelectedInterface = (int) 54;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_LISTENER_NOT_SET']"
		[Register ("TYPE_LISTENER_NOT_SET")]
		public const int TypeListenerNotSet = (int) 26;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_MFC_NOT_FOUND']"
		[Register ("TYPE_MFC_NOT_FOUND")]
		public const int TypeMfcNotFound = (int) 60;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_NOT_ACTIVATED']"
		[Register ("TYPE_NOT_ACTIVATED")]
		public const int TypeNotActivated = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_NOT_CLOSED']"
		[Register ("TYPE_NOT_CLOSED")]
		public const int TypeNotClosed = (int) 37;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_NOT_IC_CHIP_FORMATTING']"
		[Register ("TYPE_NOT_IC_CHIP_FORMATTING")]
		public const int TypeNotIcChipFormatting = (int) 31;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_NOT_OPENED']"
		[Register ("TYPE_NOT_OPENED")]
		public const int TypeNotOpened = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_NOT_SELECTED']"
		[Register ("TYPE_NOT_SELECTED")]
		public const int TypeNotSelected = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_NOW_EXECUTING_FALP']"
		[Register ("TYPE_NOW_EXECUTING_FALP")]
		public const int TypeNowExecutingFalp = (int) 59;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_OFFLINE_CANCELED']"
		[Register ("TYPE_OFFLINE_CANCELED")]
		public const int TypeOfflineCanceled = (int) 58;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_OPEN_FAILED']"
		[Register ("TYPE_OPEN_FAILED")]
		public const int TypeOpenFailed = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_PIN_NOT_CHECKED']"
		[Register ("TYPE_PIN_NOT_CHECKED")]
		public const int TypePinNotChecked = (int) 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_PURSE_FAILED']"
		[Register ("TYPE_PURSE_FAILED")]
		public const int TypePurseFailed = (int) 15;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_PUSH_FAILED']"
		[Register ("TYPE_PUSH_FAILED")]
		public const int TypePushFailed = (int) 40;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_READ_FAILED']"
		[Register ("TYPE_READ_FAILED")]
		public const int TypeReadFailed = (int) 14;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_REMOTE_ACCESS_FAILED']"
		[Register ("TYPE_REMOTE_ACCESS_FAILED")]
		public const int TypeRemoteAccessFailed = (int) 47;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_RESET_FAILED']"
		[Register ("TYPE_RESET_FAILED")]
		public const int TypeResetFailed = (int) 44;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_SELECT_FAILED']"
		[Register ("TYPE_SELECT_FAILED")]
		public const int TypeSelectFailed = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_SERVICE_NOT_FOUND']"
		[Register ("TYPE_SERVICE_NOT_FOUND")]
		public const int TypeServiceNotFound = (int) 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_SET_NODECODESIZE_FAILED']"
		[Register ("TYPE_SET_NODECODESIZE_FAILED")]
		public const int TypeSetNodecodesizeFailed = (int) 28;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_SET_PRIVACY_FAILED']"
		[Register ("TYPE_SET_PRIVACY_FAILED")]
		public const int TypeSetPrivacyFailed = (int) 36;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_START_ADHOC_FAILED']"
		[Register ("TYPE_START_ADHOC_FAILED")]
		public const int TypeStartAdhocFailed = (int) 53;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_TIMEOUT_OCCURRED']"
		[Register ("TYPE_TIMEOUT_OCCURRED")]
		public const int TypeTimeoutOccurred = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_USED_BY_OTHER_APP']"
		[Register ("TYPE_USED_BY_OTHER_APP")]
		public const int TypeUsedByOtherApp = (int) 39;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/field[@name='TYPE_WRITE_FAILED']"
		[Register ("TYPE_WRITE_FAILED")]
		public const int TypeWriteFailed = (int) 20;

		/// <summary>
		/// Raw JNI class handle for com/torvaria/mfc/FelicaException, read from the shared _members
		/// cache rather than looked up again on each access.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the static _members table to the base class, so inherited exception members
		/// resolve their Java methods through the same cache as this class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members answer from _members, so they name this level of the hierarchy
		/// (com/torvaria/mfc/FelicaException and FelicaException) whatever the object's runtime
		/// type is, a managed subclass included.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One static table shared by every instance: it ties the Java class name to the managed
		/// type and caches the method and constructor IDs found through the "name.signature" keys
		/// below. The name must match the Register attribute on the class, or every lookup targets
		/// the wrong Java class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/FelicaException", typeof (FelicaException));

		/// <summary>
		/// Wraps a Java object that already exists, taking or leaving ownership of its reference as
		/// transfer says; the GetObject calls in this class rely on it when Java hands over an
		/// instance with no managed wrapper yet.
		/// </summary>
		protected FelicaException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached callback delegate; it stays null until the runtime first asks for the getID
		/// handler.
		/// </summary>
		static Delegate cb_getID;
#pragma warning disable 0169
		static Delegate GetGetIDHandler ()
		{
			// Builds the delegate once and reuses it afterwards, so every request for the getID
			// handler gets the same wrapped n_GetID.
			if (cb_getID == null)
				cb_getID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetID);
			return cb_getID;
		}

		/// <summary>
		/// Entry point when Java calls getID on an object with a managed peer: jnienv is the
		/// calling thread's JNI environment and native__this the Java object.
		/// </summary>
		static int n_GetID (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the Java caller still owns native__this; taking ownership here
			// would release a reference Java expects to keep using.
			global::Com.Torvaria.Mfc.FelicaException __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual managed property, so a managed override of ID supplies the
			// value handed back to Java.
			return __this.ID;
		}
#pragma warning restore 0169

		/// <summary>
		/// Nothing is cached on the managed side; every read crosses into Java, so the value is
		/// whatever the Java getter reports at that moment.
		/// </summary>
		public virtual unsafe int ID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/method[@name='getID' and count(parameter)=0]"
			[Register ("getID", "()I", "GetGetIDHandler")]
			get {
				// Joins the Java method name and its JNI signature (no arguments, int result);
				// _members uses this key to find and cache the method ID, so it must match the
				// Java method exactly.
				const string __id = "getID.()I";
				// Virtual invocation with no arguments (null), so an override of getID in a Java
				// subclass answers instead of the base getter.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the getOtherAppInfo callback, filled on first request like cb_getID.
		/// </summary>
		static Delegate cb_getOtherAppInfo;
#pragma warning disable 0169
		/// <summary>
		/// Found through the handler name in the Register attribute on OtherAppInfo, so both names
		/// must stay in step.
		/// </summary>
		static Delegate GetGetOtherAppInfoHandler ()
		{
			if (cb_getOtherAppInfo == null)
				cb_getOtherAppInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOtherAppInfo);
			return cb_getOtherAppInfo;
		}

		/// <summary>
		/// Java-to-managed entry for getOtherAppInfo; the returned IntPtr is a JNI reference to the
		/// AppInfo object.
		/// </summary>
		static IntPtr n_GetOtherAppInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.FelicaException __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a fresh local reference, which Java releases when the
			// native call returns, leaving the managed wrapper's own reference untouched.
			return JNIEnv.ToLocalJniHandle (__this.OtherAppInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Marked obsolete together with the deprecated Java getter, but it still reads the AppInfo
		/// from Java on every access.
		/// </summary>
		[Obsolete ("deprecated")]
		public virtual unsafe global::Com.Torvaria.Mfc.AppInfo OtherAppInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/method[@name='getOtherAppInfo' and count(parameter)=0]"
			[Register ("getOtherAppInfo", "()Lcom/torvaria/mfc/AppInfo;", "GetGetOtherAppInfoHandler")]
			get {
				// The signature says no arguments and an AppInfo result; the key must match the
				// Java method character for character.
				const string __id = "getOtherAppInfo.()Lcom/torvaria/mfc/AppInfo;";
				// Returns a JniObjectReference holding a new local reference to the result.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands that local reference to GetObject, which reuses or
				// creates the managed wrapper and then releases the local reference, so repeated
				// reads do not pile up local references.
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.AppInfo>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getStatusFlag1 callback, built on first request.
		/// </summary>
		static Delegate cb_getStatusFlag1;
#pragma warning disable 0169
		/// <summary>
		/// Reached only by name from the Register attribute on StatusFlag1, so this method must
		/// keep that exact name.
		/// </summary>
		static Delegate GetGetStatusFlag1Handler ()
		{
			if (cb_getStatusFlag1 == null)
				cb_getStatusFlag1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatusFlag1);
			return cb_getStatusFlag1;
		}

		/// <summary>
		/// Java-to-managed path for getStatusFlag1, same shape as n_GetID: borrow the Java object,
		/// read the managed property, return the int.
		/// </summary>
		static int n_GetStatusFlag1 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.FelicaException __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StatusFlag1;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read from Java on each access; only the constructors with a statusFlag1 parameter pass a
		/// value for it, and what the others leave there is decided in Java.
		/// </summary>
		public virtual unsafe int StatusFlag1 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/method[@name='getStatusFlag1' and count(parameter)=0]"
			[Register ("getStatusFlag1", "()I", "GetGetStatusFlag1Handler")]
			get {
				const string __id = "getStatusFlag1.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getStatusFlag2, built on first request by GetGetStatusFlag2Handler.
		/// </summary>
		static Delegate cb_getStatusFlag2;
#pragma warning disable 0169
		static Delegate GetGetStatusFlag2Handler ()
		{
			if (cb_getStatusFlag2 == null)
				cb_getStatusFlag2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatusFlag2);
			return cb_getStatusFlag2;
		}

		/// <summary>
		/// Borrows native__this without taking ownership and returns the managed StatusFlag2 value
		/// to Java.
		/// </summary>
		static int n_GetStatusFlag2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.FelicaException __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StatusFlag2;
		}
#pragma warning restore 0169

		/// <summary>
		/// Second status flag, read fresh from Java each time; the constructors place statusFlag2
		/// in the slot right after statusFlag1.
		/// </summary>
		public virtual unsafe int StatusFlag2 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/method[@name='getStatusFlag2' and count(parameter)=0]"
			[Register ("getStatusFlag2", "()I", "GetGetStatusFlag2Handler")]
			get {
				const string __id = "getStatusFlag2.()I";
				// Same lookup and virtual call as StatusFlag1, with its own cache key.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getType; n_GetType and the Type property deal with an int code and
		/// have nothing to do with System.Object.GetType.
		/// </summary>
		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// Java-to-managed entry for getType; it returns the managed Type property, an int, not a
		/// System.Type.
		/// </summary>
		static int n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.FelicaException __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Type;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int code read from Java on each access; the GetType() calls in the constructors still
		/// reach the managed System.Type, not this property.
		/// </summary>
		public virtual unsafe int Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()I", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/constructor[@name='FelicaException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FelicaException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already attached to this managed object,
			// so creating another one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() passes the runtime type, so a managed subclass gets an instance of its
				// own Java class rather than plain FelicaException; null means no arguments for
				// the ()V signature.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// SetHandle takes over the local reference and keeps its own, binding the Java
				// object to this wrapper before its constructor has run.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor if StartCreateInstance did not already do
				// so; it needs the handle set just above, so these three calls must stay in this
				// order.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/constructor[@name='FelicaException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register (".ctor", "(II)V", "")]
		public unsafe FelicaException (int id, int type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the other constructors: an attached Java instance leaves nothing more
			// to do.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two argument slots on the stack; stackalloc keeps them valid through both
				// StartCreateInstance and FinishCreateInstance, which each read them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// id then type, matching the two I's of (II)V; swapping them would swap what the
				// Java object later reports as ID and Type.
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (type);
				// The signature string chooses which Java constructor runs, so it must describe
				// exactly the slots filled above.
				var __o = _members.InstanceMethods.StartCreateInstance ("(II)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/constructor[@name='FelicaException' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='com.torvaria.mfc.AppInfo']]"
		[Register (".ctor", "(IILcom/torvaria/mfc/AppInfo;)V", "")]
		public unsafe FelicaException (int id, int type, global::Com.Torvaria.Mfc.AppInfo otherAppInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (type);
				// A null otherAppInfo becomes IntPtr.Zero, which Java receives as null; otherwise
				// the wrapper's existing handle is passed without creating a new reference.
				__args [2] = new JniArgumentValue ((otherAppInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) otherAppInfo).Handle);
				// The third slot is typed Lcom/torvaria/mfc/AppInfo; in the signature, so only an
				// AppInfo-compatible Java object may go there.
				var __o = _members.InstanceMethods.StartCreateInstance ("(IILcom/torvaria/mfc/AppInfo;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Reads the same __args as StartCreateInstance, which stay live on the stack until
				// this constructor returns.
				_members.InstanceMethods.FinishCreateInstance ("(IILcom/torvaria/mfc/AppInfo;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/constructor[@name='FelicaException' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='com.torvaria.mfc.AppInfo'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register (".ctor", "(IILcom/torvaria/mfc/AppInfo;II)V", "")]
		public unsafe FelicaException (int id, int type, global::Com.Torvaria.Mfc.AppInfo otherAppInfo, int statusFlag1, int statusFlag2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java instance is already attached, as in the other
			// constructors.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The five slots follow the "(IILcom/torvaria/mfc/AppInfo;II)V" signature, so
				// reordering them would pass the status flags into the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// Here the AppInfo slot sits between type and the flags, unlike the (IIII)V
				// constructor where the flags follow type directly.
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (type);
				// A null otherAppInfo is sent as a JNI null reference, the same way as in the
				// three-argument AppInfo constructor.
				__args [2] = new JniArgumentValue ((otherAppInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) otherAppInfo).Handle);
				__args [3] = new JniArgumentValue (statusFlag1);
				__args [4] = new JniArgumentValue (statusFlag2);
				var __o = _members.InstanceMethods.StartCreateInstance ("(IILcom/torvaria/mfc/AppInfo;II)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes with the same five values and signature; a different signature here
				// than in StartCreateInstance would aim at another Java constructor.
				_members.InstanceMethods.FinishCreateInstance ("(IILcom/torvaria/mfc/AppInfo;II)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/constructor[@name='FelicaException' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='com.torvaria.mfc.AppInfo'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='java.lang.String']]"
		[Register (".ctor", "(IILcom/torvaria/mfc/AppInfo;IILjava/lang/String;)V", "")]
		public unsafe FelicaException (int id, int type, global::Com.Torvaria.Mfc.AppInfo otherAppInfo, int statusFlag1, int statusFlag2, string msg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return when a Java instance is already attached.
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a Java string local reference before the try, so if this call
			// fails there is nothing yet for finally to delete.
			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				// The six slots must match "(IILcom/torvaria/mfc/AppInfo;IILjava/lang/String;)V" in
				// order, and the message comes last.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (type);
				__args [2] = new JniArgumentValue ((otherAppInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) otherAppInfo).Handle);
				__args [3] = new JniArgumentValue (statusFlag1);
				__args [4] = new JniArgumentValue (statusFlag2);
				// The last slot holds the Java string reference, not the managed string.
				__args [5] = new JniArgumentValue (native_msg);
				var __o = _members.InstanceMethods.StartCreateInstance ("(IILcom/torvaria/mfc/AppInfo;IILjava/lang/String;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IILcom/torvaria/mfc/AppInfo;IILjava/lang/String;)V", this, __args);
			} finally {
				// Frees the local string reference whether construction succeeded or threw; the
				// Java object holds its own reference if it keeps the string, so deleting this one
				// does not affect its message.
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/constructor[@name='FelicaException' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register (".ctor", "(IIII)V", "")]
		public unsafe FelicaException (int id, int type, int statusFlag1, int statusFlag2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return when a Java instance is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Four int slots in the order id, type, statusFlag1, statusFlag2, with no
				// reference slot between them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (type);
				__args [2] = new JniArgumentValue (statusFlag1);
				__args [3] = new JniArgumentValue (statusFlag2);
				// (IIII)V differs from (IILcom/torvaria/mfc/AppInfo;II)V only by the missing
				// reference slot, so this overload and the five-argument one called with a null
				// AppInfo reach different Java constructors.
				var __o = _members.InstanceMethods.StartCreateInstance ("(IIII)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IIII)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc']/class[@name='FelicaException']/constructor[@name='FelicaException' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(IILjava/lang/String;)V", "")]
		public unsafe FelicaException (int id, int type, string message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return when a Java instance is already attached.
			if (Handle != IntPtr.Zero)
				return;

			// Converted outside the try for the same reason as in the six-argument constructor;
			// the matching delete is in finally below.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (type);
				// Third slot is the Java string reference from JNIEnv.NewString, matching
				// Ljava/lang/String; in the signature.
				__args [2] = new JniArgumentValue (native_message);
				var __o = _members.InstanceMethods.StartCreateInstance ("(IILjava/lang/String;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IILjava/lang/String;)V", this, __args);
			} finally {
				// Releases the local string reference after both creation steps have used it, also
				// when either of them throws.
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

	}
}
