/*
 * Wraps an Android Felica and MFI client SDK behind IMFIUtil. Each SDK call, whether synchronous
 * or callback based, becomes an IObservable that emits one value and completes, or ends with
 * OnError. Connect binds the Felica service and stores the instance taken from its local binder in
 * the shared Felica property; the device and client methods all read that property, so they fail
 * until the bind has delivered it. SilentStart stores the signed-in User that IssueCard,
 * GetCardList and GetCardInfoListWithSpStatus call through, and a successful Stop clears it.
 * Private adapter classes forward SDK callback interfaces to delegates, and the static formatters
 * turn numeric SDK error codes into named text for MfiException messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Reactive;
using System.Reactive.Disposables;
using Android.Content;
using Android.OS;
using Android.Util;
using Com.Torvaria.Mfc;
using Com.Torvaria.Mfc.Mfi;
using static System.Reactive.Linq.Observable;
using MFCBindingLibrary.Models;
using MFCBindingLibrary.Exceptions;

namespace MFCBindingLibrary.Services
{
    /// <summary>
    /// One instance keeps a single service connection, a single Felica reference and a single User
    /// at a time. A second Connect or SilentStart overwrites what the first one stored rather than
    /// adding to it.
    /// </summary>
    public class MFIUtil : IMFIUtil
    {
        /// <summary>
        /// Log tag passed to Log.Debug by Connect and Disconnect when they succeed.
        /// </summary>
        private const string TAG = "MFIUtil";
        /// <summary>
        /// System code passed by Select(string cid).
        /// </summary>
        private const int SYSTEM_CODE_0003 = 3;

        /// <summary>
        /// Passed unchanged as the permit list to Felica.ActivateFelica in Activate and read
        /// nowhere else in this class. Its one entry is an encoded string that this class does not
        /// decode or change.
        /// </summary>
        private string[] PERMITS = new string[] { "Y29tLmZlbGljYW5ldHdvcmtzLm1mYy5tZmkuTWZpQ2xpZW50" };

        /// <summary>
        /// エラーメッセージ取得
        /// </summary>
        /// <param name="ex">取得した例外Exception</param>
        /// <returns>エラーメッセージ文字列</returns>
        public static string ErrorMessage(System.Exception ex)
        {
            // A null ex falls through to the last branch, which then throws when reading Message.
            if (ex is MfiClientException)
            {
                // The type tests run in this order, so an exception that matches both
                // MfiClientException and FelicaException gets the MfiClientException text.
                return MfiClientExceptionMessage(ex as MfiClientException);
            }
            else if (ex is FelicaException)
            {
                // Both branches use 'as' right after a successful 'is' test, so neither formatter
                // receives null from this method.
                return FelicaExceptionMessage(ex as FelicaException);
            }
            else
            {
                // Any other exception keeps only its Message. For example, an
                // InvalidOperationException with message "x" gives "UnknownException (detail:x)".
                return "UnknownException (detail:" + ex.Message + ")";
            }
        }

        /// <summary>
        /// エラーメッセージ取得（FelicaException専用）
        /// </summary>
        /// <param name="ex">取得した例外のFelicaException</param>
        /// <returns>エラーメッセージ文字列</returns>
        public static string FelicaExceptionMessage(FelicaException ex)
        {
            // An id or type with no case below keeps its numeric text, for example an unlisted ID
            // 99 prints as "99".
            var id = ex.ID.ToString();
            // Both codes are turned into their numeric text first, so the switches below only need
            // to overwrite the values they recognise and can leave the rest alone.
            var type = ex.Type.ToString();
            // The SDK message goes into the detail field unchanged. A null Message prints as
            // nothing, because string concatenation treats null as empty.
            var message = ex.Message;

            // Each case label is the numeric value of the FelicaException constant named in its
            // comment. The ID and Type switches run independently, so a known ID can pair with an
            // unknown Type: ID 5 with Type 99 gives "id:ID_READ_ERROR, type:99".
            switch (ex.ID)
            {
                // FelicaException#ID_GET_BLOCK_COUNT_INFORMATION_ERROR
                case 13:
                    id = "ID_GET_BLOCK_COUNT_INFORMATION_ERROR";
                    break;
                // FelicaException#ID_GET_KEY_VERSION_ERROR
                case 4:
                    id = "ID_GET_KEY_VERSION_ERROR";
                    break;
                // FelicaException#ID_GET_KEY_VERSION_V2_ERROR
                case 28:
                    id = "ID_GET_KEY_VERSION_V2_ERROR";
                    break;
                // FelicaException#ID_GET_NODE_INFORMATION_ERROR
                case 9:
                    id = "ID_GET_NODE_INFORMATION_ERROR";
                    break;
                // FelicaException#ID_GET_PRIVACY_NODE_INFORMATION_ERROR
                case 10:
                    id = "ID_GET_PRIVACY_NODE_INFORMATION_ERROR";
                    break;
                // FelicaException#ID_ILLEGAL_STATE_ERROR
                case 2:
                    id = "ID_ILLEGAL_STATE_ERROR";
                    break;
                // FelicaException#ID_IO_ERROR
                case 3:
                    id = "ID_IO_ERROR";
                    break;
                // FelicaException#ID_OPEN_ERROR
                case 8:
                    id = "ID_OPEN_ERROR";
                    break;
                // FelicaException#ID_PERMISSION_ERROR
                case 12:
                    id = "ID_PERMISSION_ERROR";
                    break;
                // FelicaException#ID_READ_ERROR
                case 5:
                    id = "ID_READ_ERROR";
                    break;
                // FelicaException#ID_SET_NODECODESIZE_ERROR
                case 7:
                    id = "ID_SET_NODECODESIZE_ERROR";
                    break;
                // FelicaException#ID_SET_PRIVACY_ERROR
                case 11:
                    id = "ID_SET_PRIVACY_ERROR";
                    break;
                // FelicaException#ID_UNKNOWN_ERROR
                case 1:
                    id = "ID_UNKNOWN_ERROR";
                    break;
                // FelicaException#ID_WRITE_ERROR
                case 6:
                    id = "ID_WRITE_ERROR";
                    break;
            }

            // Types use a separate table from IDs, and the same number can mean different things
            // in each. For example, 3 is ID_IO_ERROR as an ID but TYPE_NOT_SELECTED as a Type.
            switch (ex.Type)
            {
                // FelicaException#TYPE_ACTIVATE_FAILED
                case 56:
                    type = "TYPE_ACTIVATE_FAILED";
                    break;
                // FelicaException#TYPE_ALREADY_ACTIVATED
                case 42:
                    type = "TYPE_ALREADY_ACTIVATED";
                    break;
                // FelicaException#TYPE_AUTHENTICATE_FAILED
                case 30:
                    type = "TYPE_AUTHENTICATE_FAILED";
                    break;
                // FelicaException#TYPE_BLOCK_NOT_FOUND
                case 12:
                    type = "TYPE_BLOCK_NOT_FOUND";
                    break;
                // FelicaException#TYPE_CASH_BACK_FAILED
                case 16:
                    type = "TYPE_CASH_BACK_FAILED";
                    break;
                // FelicaException#TYPE_CHECK_PIN_LIMIT
                case 18:
                    type = "TYPE_CHECK_PIN_LIMIT";
                    break;
                // FelicaException#TYPE_CHECK_PIN_OVERRUN
                case 19:
                    type = "TYPE_CHECK_PIN_OVERRUN";
                    break;
                // FelicaException#TYPE_COMMUNICATION_START_FAILED
                case 27:
                    type = "TYPE_COMMUNICATION_START_FAILED";
                    break;
                // FelicaException#TYPE_CURRENTLY_ACTIVATING
                case 49:
                    type = "TYPE_CURRENTLY_ACTIVATING";
                    break;
                // FelicaException#TYPE_CURRENTLY_ONLINE
                case 2:
                    type = "TYPE_CURRENTLY_ONLINE";
                    break;
                // FelicaException#TYPE_DEVICELIST_NOT_SET
                case 25:
                    type = "TYPE_DEVICELIST_NOT_SET";
                    break;
                // FelicaException#TYPE_ENABLE_PIN_FAILED
                case 21:
                    type = "TYPE_ENABLE_PIN_FAILED";
                    break;
                // FelicaException#TYPE_EXECUTE_FELICA_COMMAND_FAILED
                case 63:
                    type = "TYPE_EXECUTE_FELICA_COMMAND_FAILED";
                    break;
                // FelicaException#TYPE_FELICA_NOT_AVAILABLE
                case 55:
                    type = "TYPE_FELICA_NOT_AVAILABLE";
                    break;
                // FelicaException#TYPE_FELICA_NOT_SET
                case 24:
                    type = "TYPE_FELICA_NOT_SET";
                    break;
                // FelicaException#TYPE_GET_BLOCK_COUNT_INFORMATION_FAILED
                case 43:
                    type = "TYPE_GET_BLOCK_COUNT_INFORMATION_FAILED";
                    break;
                // FelicaException#TYPE_GET_CONTAINER_ID_FAILED
                case 46:
                    type = "TYPE_GET_CONTAINER_ID_FAILED";
                    break;
                // FelicaException#TYPE_GET_CONTAINER_ISSUE_INFORMATION_FAILED
                case 29:
                    type = "TYPE_GET_CONTAINER_ISSUE_INFORMATION_FAILED";
                    break;
                // FelicaException#TYPE_GET_KEY_VERSION_FAILED
                case 10:
                    type = "TYPE_GET_KEY_VERSION_FAILED";
                    break;
                // FelicaException#TYPE_GET_KEY_VERSION_V2_FAILED
                case 64:
                    type = "TYPE_GET_KEY_VERSION_V2_FAILED";
                    break;
                // FelicaException#TYPE_GET_NODE_INFORMATION_FAILED
                case 34:
                    type = "TYPE_GET_NODE_INFORMATION_FAILED";
                    break;
                // FelicaException#TYPE_GET_PRIVACY_NODE_INFORMATION_FAILED
                case 35:
                    type = "TYPE_GET_PRIVACY_NODE_INFORMATION_FAILED";
                    break;
                // FelicaException#TYPE_GET_RFS_STATE_FAILED
                case 51:
                    type = "TYPE_GET_RFS_STATE_FAILED";
                    break;
                // FelicaException#TYPE_GET_SYSTEM_CODE_LIST_FAILED
                case 45:
                    type = "TYPE_GET_SYSTEM_CODE_LIST_FAILED";
                    break;
                // FelicaException#TYPE_ILLEGAL_METHOD_CALL
                case 38:
                    type = "TYPE_ILLEGAL_METHOD_CALL";
                    break;
                // FelicaException#TYPE_ILLEGAL_NODECODE
                case 32:
                    type = "TYPE_ILLEGAL_NODECODE";
                    break;
                // FelicaException#TYPE_ILLEGAL_PACKET_INDEX
                case 33:
                    type = "TYPE_ILLEGAL_PACKET_INDEX";
                    break;
                // FelicaException#TYPE_ILLEGAL_SYSTEMCODE
                case 50:
                    type = "TYPE_ILLEGAL_SYSTEMCODE";
                    break;
                // FelicaException#TYPE_INITIATE_ADHOC_ERROR
                case 61:
                    type = "TYPE_INITIATE_ADHOC_ERROR";
                    break;
                // FelicaException#TYPE_INVALID_PIN
                case 17:
                    type = "TYPE_INVALID_PIN";
                    break;
                // FelicaException#TYPE_INVALID_RESPONSE
                case 6:
                    type = "TYPE_INVALID_RESPONSE";
                    break;
                // FelicaException#TYPE_INVALID_SELECTED_INTERFACE
                case 54:
                    type = "TYPE_INVALID_SELECTED_INTERFACE";
                    break;
                // FelicaException#TYPE_LISTENER_NOT_SET
                case 26:
                    type = "TYPE_LISTENER_NOT_SET";
                    break;
                // FelicaException#TYPE_MFC_NOT_FOUND
                case 60:
                    type = "TYPE_MFC_NOT_FOUND";
                    break;
                // FelicaException#TYPE_NOT_ACTIVATED
                case 5:
                    type = "TYPE_NOT_ACTIVATED";
                    break;
                // FelicaException#TYPE_NOT_CLOSED
                case 37:
                    type = "TYPE_NOT_CLOSED";
                    break;
                // FelicaException#TYPE_NOT_IC_CHIP_FORMATTING
                case 31:
                    type = "TYPE_NOT_IC_CHIP_FORMATTING";
                    break;
                // FelicaException#TYPE_NOT_OPENED
                case 1:
                    type = "TYPE_NOT_OPENED";
                    break;
                // FelicaException#TYPE_NOT_SELECTED
                case 3:
                    type = "TYPE_NOT_SELECTED";
                    break;
                // FelicaException#TYPE_NOW_EXECUTING_FALP
                case 59:
                    type = "TYPE_NOW_EXECUTING_FALP";
                    break;
                // FelicaException#TYPE_OFFLINE_CANCELED
                case 58:
                    type = "TYPE_OFFLINE_CANCELED";
                    break;
                // FelicaException#TYPE_OPEN_FAILED
                case 8:
                    type = "TYPE_OPEN_FAILED";
                    break;
                // FelicaException#TYPE_PIN_NOT_CHECKED
                case 13:
                    type = "TYPE_PIN_NOT_CHECKED";
                    break;
                // FelicaException#TYPE_PURSE_FAILED
                case 15:
                    type = "TYPE_PURSE_FAILED";
                    break;
                // FelicaException#TYPE_PUSH_FAILED
                case 40:
                    type = "TYPE_PUSH_FAILED";
                    break;
                // FelicaException#TYPE_READ_FAILED
                case 14:
                    type = "TYPE_READ_FAILED";
                    break;
                // FelicaException#TYPE_REMOTE_ACCESS_FAILED
                case 47:
                    type = "TYPE_REMOTE_ACCESS_FAILED";
                    break;
                // FelicaException#TYPE_RESET_FAILED
                case 44:
                    type = "TYPE_RESET_FAILED";
                    break;
                // FelicaException#TYPE_SELECT_FAILED
                case 9:
                    type = "TYPE_SELECT_FAILED";
                    break;
                // FelicaException#TYPE_SERVICE_NOT_FOUND
                case 11:
                    type = "TYPE_SERVICE_NOT_FOUND";
                    break;
                // FelicaException#TYPE_SET_NODECODESIZE_FAILED
                case 28:
                    type = "TYPE_SET_NODECODESIZE_FAILED";
                    break;
                // FelicaException#TYPE_SET_PRIVACY_FAILED
                case 36:
                    type = "TYPE_SET_PRIVACY_FAILED";
                    break;
                // FelicaException#TYPE_START_ADHOC_FAILED
                case 53:
                    type = "TYPE_START_ADHOC_FAILED";
                    break;
                // FelicaException#TYPE_TIMEOUT_OCCURRED
                case 7:
                    type = "TYPE_TIMEOUT_OCCURRED";
                    break;
                // FelicaException#TYPE_USED_BY_OTHER_APP
                case 39:
                    type = "TYPE_USED_BY_OTHER_APP";
                    break;
                // FelicaException#TYPE_WRITE_FAILED
                case 20:
                    type = "TYPE_WRITE_FAILED";
                    break;
            }

            // Example: ID 3 and Type 7 give "FelicaException(id:ID_IO_ERROR,
            // type:TYPE_TIMEOUT_OCCURRED, detail:<message>)".
            return "FelicaException(id:" + id +
                   ", type:" + type +
                   ", detail:" + message + ")";
        }

        /// <summary>
        /// エラーメッセージ取得（MfiClientException専用）
        /// </summary>
        /// <param name="ex">取得した例外のMfiClientException</param>
        /// <returns>エラーメッセージ文字列</returns>
        public static string MfiClientExceptionMessage(MfiClientException ex)
        {
            // Codes with no case below keep their numeric text in the message.
            var id = ex.ID.ToString();
            // Uses the same approach as FelicaExceptionMessage: numeric text first, with names
            // substituted only for the codes listed in the switches.
            var type = ex.Type.ToString();
            var message = ex.Message;

            // IDs in this table run from 100 to 103. They do not overlap the FelicaException IDs 1
            // to 13 and 28 handled in FelicaExceptionMessage.
            switch (ex.ID)
            {
                // MfiClientException#ID_CARD_ISSUE_ERROR
                case 100:
                    id = "ID_CARD_ISSUE_ERROR";
                    break;
                // MfiClientException#ID_CARD_OPERATION_ERROR
                case 102:
                    id = "ID_CARD_OPERATION_ERROR";
                    break;
                // MfiClientException#ID_GET_ACCOUNT_ERROR
                case 101:
                    id = "ID_GET_ACCOUNT_ERROR";
                    break;
                // MfiClientException#ID_NOT_SUPPORTED_CHIP_ERROR
                case 103:
                    id = "ID_NOT_SUPPORTED_CHIP_ERROR";
                    break;
            }

            // Every Type value from 150 to 166 has a name here. A value outside that range keeps
            // its numeric text, so 170 prints as "type:170".
            switch (ex.Type)
            {
                // MfiClientException#TYPE_CARD_NOT_CACHED
                case 157:
                    type = "TYPE_CARD_NOT_CACHED";
                    break;
                // MfiClientException#TYPE_GET_LOCAL_CID_LIST_FAILED
                case 166:
                    type = "TYPE_GET_LOCAL_CID_LIST_FAILED";
                    break;
                // MfiClientException#TYPE_GET_SE_INFORMATION_FAILED
                case 162:
                    type = "TYPE_GET_SE_INFORMATION_FAILED";
                    break;
                // MfiClientException#TYPE_IDENTIFY_SERVICE_FAILED
                case 165:
                    type = "TYPE_IDENTIFY_SERVICE_FAILED";
                    break;
                // MfiClientException#TYPE_ILLEGAL_CARD_OPERATION
                case 158:
                    type = "TYPE_ILLEGAL_CARD_OPERATION";
                    break;
                // MfiClientException#TYPE_ILLEGAL_LINKAGE_DATA
                case 155:
                    type = "TYPE_ILLEGAL_LINKAGE_DATA";
                    break;
                // MfiClientException#TYPE_MFICLIENT_ALREADY_STARTED
                case 160:
                    type = "TYPE_MFICLIENT_ALREADY_STARTED";
                    break;
                // MfiClientException#TYPE_MFICLIENT_CURRENTLY_ONLINE
                case 159:
                    type = "TYPE_MFICLIENT_CURRENTLY_ONLINE";
                    break;
                // MfiClientException#TYPE_MFICLIENT_NOT_ACTIVATED
                case 152:
                    type = "TYPE_MFICLIENT_NOT_ACTIVATED";
                    break;
                // MfiClientException#TYPE_MFICLIENT_NOT_FOUND
                case 151:
                    type = "TYPE_MFICLIENT_NOT_FOUND";
                    break;
                // MfiClientException#TYPE_MFICLIENT_NOT_STARTED
                case 154:
                    type = "TYPE_MFICLIENT_NOT_STARTED";
                    break;
                // MfiClientException#TYPE_MFICLIENT_REMOTE_ACCESS_FAILED
                case 150:
                    type = "TYPE_MFICLIENT_REMOTE_ACCESS_FAILED";
                    break;
                // MfiClientException#TYPE_MFICLIENT_STARTED
                case 153:
                    type = "TYPE_MFICLIENT_STARTED";
                    break;
                // MfiClientException#TYPE_NOT_SUPPORTED
                case 163:
                    type = "TYPE_NOT_SUPPORTED";
                    break;
                // MfiClientException#TYPE_NOT_SUPPORTED_CHIP_ERROR
                case 164:
                    type = "TYPE_NOT_SUPPORTED_CHIP_ERROR";
                    break;
                // MfiClientException#TYPE_NO_ACCOUNT_INFO
                case 156:
                    type = "TYPE_NO_ACCOUNT_INFO";
                    break;
                // MfiClientException#TYPE_SE_ACCESS_ERROR
                case 161:
                    type = "TYPE_SE_ACCESS_ERROR";
                    break;
            }

            // Example: ID 100 and Type 156 give "MfiClientException(id:ID_CARD_ISSUE_ERROR,
            // type:TYPE_NO_ACCOUNT_INFO, detail:<message>)".
            return "MfiClientException(id:" + id +
                   ", type:" + type +
                   ", detail:" + message + ")";
        }

        /// <summary>
        /// FelicaEventListenerErrorMessage
        /// </summary>
        public static string FelicaEventListenerErrorMessage(int id, string msg, AppInfo appInfo)
        {
            // Unlike the exception formatters, an unlisted id leaves this field empty rather than
            // numeric.
            string _id = "";
            // _detail stays empty for every id except 7. For id 7 it holds the process id taken
            // from appInfo.
            string _detail = "";

            // Example: id 7 with msg "busy" and an AppInfo whose Pid is 1234 gives
            // "FelicaEventListener#OnError(id:TYPE_USED_BY_OTHER_APP, msg:busy,
            // detail:(pid:1234))".
            switch (id)
            {
                // _FelicaEventListener#ERROR_TYPE_HTTP_ERROR
                case 3:
                    _id = "TYPE_HTTP_ERROR";
                    break;
                // _FelicaEventListener#ERROR_TYPE_MFC_VERSION_ERROR
                case 8:
                    _id = "TYPE_MFC_VERSION_ERROR";
                    break;
                // _FelicaEventListener#ERROR_TYPE_MFICLIENT_NOT_PEERMIT
                case 101:
                    _id = "TYPE_MFICLIENT_NOT_PERMIT";
                    break;
                // _FelicaEventListener#ERROR_TYPE_MFICLIENT_VERSION_ERROR
                case 100:
                    _id = "TYPE_MFICLIENT_VERSION_ERROR";
                    break;
                // _FelicaEventListener#ERROR_TYPE_NOT_FOUND_ERROR
                case 4:
                    _id = "TYPE_NOT_FOUND_ERROR";
                    break;
                // _FelicaEventListener#ERROR_TYPE_UNKNOWN_ERROR
                case 1:
                    _id = "TYPE_UNKNOWN_ERROR";
                    break;
                // _FelicaEventListener#ERROR_TYPE_USED_BY_OTHER_APP
                case 7:
                    _id = "TYPE_USED_BY_OTHER_APP";
                    // Only this error carries a pid. A null appInfo gives "(pid:)".
                    _detail = String.Format("(pid:{0})", appInfo?.Pid);
                    break;
                // _FelicaEventListener#ERROR_TYPE_UTILITY_VERSION_ERROR
                case 9:
                    _id = "TYPE_UTILITY_VERSION_ERROR";
                    break;
            }

            // The result always carries three fields, id, msg and detail, even when id or detail
            // is empty. BaseMfiEventCallbackErrorMessage builds the same shape but has no detail
            // field.
            return "FelicaEventListener#OnError(" +
                "id:" + _id + ", " +
                "msg:" + msg + ", " +
                "detail:" + _detail + ")";
        }

        /// <summary>
        /// BaseMfiEventCallbackErrorMessage
        /// </summary>
        public static string BaseMfiEventCallbackErrorMessage(int id, string msg)
        {
            // An unlisted id leaves the id field empty in the message.
            string _id = "";

            // Most ids in this table lie in the 200 range. However, 6, 8, 31 and 55 carry the same
            // numbers and names as entries in the FelicaException Type table above.
            switch (id)
            {
                // IBaseMfiEventCallback#ERROR_TYPE_ACCESS_FAILED
                case 228:
                    _id = "TYPE_ACCESS_FAILED";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_AGREEMENT_NOT_ACCEPT
                case 218:
                    _id = "TYPE_AGREEMENT_NOT_ACCEPT";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_CARD_NOT_EXIST
                case 208:
                    _id = "TYPE_CARD_NOT_EXIST";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_CARD_NOT_UNIQUE
                case 214:
                    _id = "TYPE_CARD_NOT_UNIQUE";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_EXIST_UNKNOWN_CARD
                case 212:
                    _id = "TYPE_EXIST_UNKNOWN_CARD";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_EXPIRED_MFI
                case 207:
                    _id = "TYPE_EXPIRED_MFI";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_FELICA_NOT_AVAILABLE
                case 55:
                    _id = "TYPE_FELICA_NOT_AVAILABLE";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_HTTP_COMMUNICATION_ERROR
                case 205:
                    _id = "TYPE_HTTP_COMMUNICATION_ERROR";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_HTTP_ERROR
                case 203:
                    _id = "TYPE_HTTP_ERROR";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_ILLEGAL_LINKAGE_DATA
                case 209:
                    _id = "TYPE_ILLEGAL_LINKAGE_DATA";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_INITIALIZED_ERROR
                case 224:
                    _id = "TYPE_INITIALIZED_ERROR";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_INSTANCE_NOT_VACANT
                case 237:
                    _id = "TYPE_INSTANCE_NOT_VACANT";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_INSUFFICIENT_CHIP_SPACE
                case 227:
                    _id = "TYPE_INSUFFICIENT_CHIP_SPACE";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_INTERRUPTED_ERROR
                case 215:
                    _id = "TYPE_INTERRUPTED_ERROR";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_INVALID_CODE_ERROR
                case 221:
                    _id = "TYPE_INVALID_CODE_ERROR";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_INVALID_ISSUE_INFORMATION
                case 231:
                    _id = "TYPE_INVALID_ISSUE_INFORMATION";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_INVALID_KEY_VERSION
                case 230:
                    _id = "TYPE_INVALID_KEY_VERSION";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_INVALID_LINKAGE_DATA
                case 210:
                    _id = "TYPE_INVALID_LINKAGE_DATA";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_INVALID_OTP
                case 232:
                    _id = "TYPE_INVALID_OTP";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_INVALID_REQUEST_TOKEN
                case 226:
                    _id = "TYPE_INVALID_REQUEST_TOKEN";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_INVALID_RESPONSE
                case 6:
                    _id = "TYPE_INVALID_RESPONSE";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_ISSUE_LIMIT_EXCEEDED
                case 213:
                    _id = "TYPE_ISSUE_LIMIT_EXCEEDED";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_ISSUE_LIMIT_PER_ACCOUNT_EXCEEDED
                case 234:
                    _id = "TYPE_ISSUE_LIMIT_PER_ACCOUNT_EXCEEDED";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_ISSUE_LIMIT_PER_DEVICE_EXCEEDED
                case 235:
                    _id = "TYPE_ISSUE_LIMIT_PER_DEVICE_EXCEEDED";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_NOT_IC_CHIP_FORMATTING
                case 31:
                    _id = "TYPE_NOT_IC_CHIP_FORMATTING";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_NOT_REISSUABLE
                case 233:
                    _id = "TYPE_NOT_REISSUABLE";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_NOT_SUPPORTED_CHIP_ERROR
                case 223:
                    _id = "TYPE_NOT_SUPPORTED_CHIP_ERROR";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_OPEN_FAILED
                case 8:
                    _id = "TYPE_OPEN_FAILED";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_OPSRV_ACCOUNT_ERROR
                case 216:
                    _id = "TYPE_OPSRV_ACCOUNT_ERROR";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_OPSRV_REQUIRED_LIB_UNAVAILABLE
                case 219:
                    _id = "TYPE_OPSRV_REQUIRED_LIB_UNAVAILABLE";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_OPSRV_RESULT_ERROR
                case 217:
                    _id = "TYPE_OPSRV_RESULT_ERROR";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_OTHER_SP_CARD_EXIST
                case 236:
                    _id = "TYPE_OTHER_SP_CARD_EXIST";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_PROTOCOL_ERROR
                case 202:
                    _id = "TYPE_PROTOCOL_ERROR";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_READ_CONDITION_ERROR
                case 229:
                    _id = "TYPE_READ_CONDITION_ERROR";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_SERVER_CANNOT_RESPOND_ERROR
                case 204:
                    _id = "TYPE_SERVER_CANNOT_RESPOND_ERROR";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_SERVER_GENERAL_ERROR
                case 206:
                    _id = "TYPE_SERVER_GENERAL_ERROR";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_SE_ACCESS_ERROR
                case 225:
                    _id = "TYPE_SE_ACCESS_ERROR";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_UNACCEPTABLE_CARD_STATUS
                case 211:
                    _id = "TYPE_UNACCEPTABLE_CARD_STATUS";
                    break;
                // IBaseMfiEventCallback#ERROR_TYPE_UNKNOWN_ERROR
                case 200:
                    _id = "TYPE_UNKNOWN_ERROR";
                    break;
            }

            // Example: id 208 with msg "x" gives
            // "BaseMfiEventCallback#OnError(id:TYPE_CARD_NOT_EXIST, msg:x)".
            return "BaseMfiEventCallback#OnError(" +
                "id:" + _id + ", " +
                "msg:" + msg + ")";
        }

        /// <summary>
        /// Felica object for internal
        /// </summary>
        private Felica Felica { get; set; }

        /// <summary>
        /// Only the success callbacks of SilentStart and Stop write this property. Its value is
        /// whatever User the SDK handed to the last successful sign-in.
        /// </summary>
        private User User { get; set; }

        /// <summary>
        /// Written by each Connect subscription before it binds, and read by Disconnect. Because
        /// every Connect replaces it, only the most recent connection can be unbound through this
        /// class.
        /// </summary>
        private IServiceConnection FelicaServiceConnection { get; set; }

        /* --------------------------------------
         * Inner classes
         * -------------------------------------- */
        #region class ServiceConnectionImpl

        private class ServiceConnectionImpl : Java.Lang.Object, IServiceConnection
        {
            private Action<ComponentName, IBinder> OnServiceConnectedAction { get; }

            private Action<ComponentName> OnServiceDisconnectedAction { get; }

            /// <summary>
            /// The delegates are stored as given and later called without a null check, so both
            /// must be non-null by the time Android delivers the matching event.
            /// </summary>
            public ServiceConnectionImpl(Action<ComponentName, IBinder> onServiceConnectedAction, Action<ComponentName> onServiceDisconnectedAction)
            {
                OnServiceConnectedAction = onServiceConnectedAction;
                OnServiceDisconnectedAction = onServiceDisconnectedAction;
            }

            public void OnServiceConnected(ComponentName name, IBinder service)
            {
                // Android calls this on the main thread once the bind has completed. Connect's
                // delegate takes the Felica instance from the binder at this point.
                OnServiceConnectedAction(name, service);
            }

            public void OnServiceDisconnected(ComponentName name)
            {
                // Android calls this when the bound service is lost, not when UnbindService is
                // called. For that reason Disconnect clears Felica itself instead of relying on
                // this callback.
                OnServiceDisconnectedAction(name);
            }
        }

        #endregion

        #region class FelicaEventListenerImpl

        /// <summary>
        /// Forwards Finished and ErrorOccurred from the activation listener to delegates supplied
        /// by Activate.
        /// </summary>
        private class FelicaEventListenerImpl : Java.Lang.Object, _FelicaEventListener
        {
            private Action FinishedAction { get; }

            private Action<int, string, AppInfo> ErrorOccurredAction { get; }

            /// <summary>
            /// Activate supplies both delegates and hands this listener to ActivateFelica, so the
            /// activation result reaches Activate's observer through these two actions.
            /// </summary>
            public FelicaEventListenerImpl(Action finishedAction, Action<int, string, AppInfo> errorOccurredAction)
            {
                FinishedAction = finishedAction;
                ErrorOccurredAction = errorOccurredAction;
            }

            public void Finished()
            {
                FinishedAction();
            }

            /// <summary>
            /// appInfo is forwarded untouched. The message formatter reads only its Pid, and only
            /// for error id 7.
            /// </summary>
            public void ErrorOccurred(int id, string message, AppInfo appInfo)
            {
                ErrorOccurredAction(id, message, appInfo);
            }
        }

        #endregion

        #region class SilentStartCallbackImpl

        /// <summary>
        /// Forwards the three possible SilentStart outcomes: success with a User, a request to show
        /// an activity, and an error.
        /// </summary>
        private class SilentStartCallbackImpl : Java.Lang.Object, _SilentStartEventCallback
        {
            private Action<User> OnSuccessAction { get; }

            private Action<Intent> OnRequestActivityAction { get; }

            private Action<int, string> OnErrorAction { get; }

            /// <summary>
            /// SilentStart builds one of these per subscription. The delegate it passes for
            /// activity requests is an async lambda, so from the SDK's side that call behaves as
            /// fire and forget.
            /// </summary>
            public SilentStartCallbackImpl(Action<User> onSuccessAction, Action<Intent> onRequestActivityAction, Action<int, string> onErrorAction)
            {
                OnSuccessAction = onSuccessAction;
                OnRequestActivityAction = onRequestActivityAction;
                OnErrorAction = onErrorAction;
            }

            public void OnSuccess(User user)
            {
                OnSuccessAction(user);
            }

            /// <summary>
            /// The delegate is async, so this call returns to the SDK at its first await. That
            /// happens before the activity, the reactivation and the retried sign-in have finished.
            /// </summary>
            public void OnRequestActivity(Intent intent)
            {
                OnRequestActivityAction(intent);
            }

            /// <summary>
            /// id is an IBaseMfiEventCallback error number, which SilentStart formats with
            /// BaseMfiEventCallbackErrorMessage before wrapping it in an MfiException.
            /// </summary>
            public void OnError(int id, string message)
            {
                OnErrorAction(id, message);
            }
        }

        #endregion

        #region class StopEventCallbackImpl

        /// <summary>
        /// Adapter for the SDK stop callback, built only by Stop. A successful stop carries no
        /// data.
        /// </summary>
        private class StopEventCallbackImpl : Java.Lang.Object, IStopEventCallback
        {
            private Action OnSuccessAction { get; }

            private Action<int, string> OnErrorAction { get; }

            public StopEventCallbackImpl(Action onSuccessAction, Action<int, string> onErrorAction)
            {
                OnSuccessAction = onSuccessAction;
                OnErrorAction = onErrorAction;
            }

            public void OnSuccess()
            {
                OnSuccessAction();
            }

            public void OnError(int id, string message)
            {
                OnErrorAction(id, message);
            }
        }

        #endregion

        #region class CardIssueEventCallbackImpl

        /// <summary>
        /// Built only by IssueCard. The Card received on success is wrapped in _Card before
        /// subscribers see it.
        /// </summary>
        private class CardIssueEventCallbackImpl : Java.Lang.Object, _CardIssueEventCallback
        {
            private Action<Card> OnSuccessAction { get; }

            private Action<int, string> OnErrorAction { get; }

            public CardIssueEventCallbackImpl(Action<Card> onSuccessAction, Action<int, string> onErrorAction)
            {
                OnSuccessAction = onSuccessAction;
                OnErrorAction = onErrorAction;
            }

            public void OnSuccess(Card card)
            {
                OnSuccessAction(card);
            }

            public void OnError(int id, string message)
            {
                OnErrorAction(id, message);
            }
        }

        #endregion

        #region class CardListEventCallbackImpl

        /// <summary>
        /// Built only by GetCardList, which converts the delivered array into a list of _Card
        /// wrappers.
        /// </summary>
        private class CardListEventCallbackImpl : Java.Lang.Object, _CardListEventCallback
        {
            private Action<Card[]> OnSuccessAction { get; }

            private Action<int, string> OnErrorAction { get; }

            public CardListEventCallbackImpl(Action<Card[]> onSuccessAction, Action<int, string> onErrorAction)
            {
                OnSuccessAction = onSuccessAction;
                OnErrorAction = onErrorAction;
            }

            public void OnSuccess(Card[] cardList)
            {
                OnSuccessAction(cardList);
            }

            public void OnError(int id, string message)
            {
                OnErrorAction(id, message);
            }
        }

        #endregion

        #region class CardInfoListWithSpStatusEventCallback

        /// <summary>
        /// Built only by GetCardInfoListWithSpStatus, which wraps each delivered entry in
        /// _CardInfoWithSpStatus.
        /// </summary>
        private class CardInfoListWithSpStatusEventCallback : Java.Lang.Object, ICardInfoListWithSpStatusEventCallback
        {
            private Action<CardInfoWithSpStatus[]> OnSuccessAction { get; }

            private Action<int, string> OnErrorAction { get; }

            public CardInfoListWithSpStatusEventCallback(Action<CardInfoWithSpStatus[]> onSuccessAction, Action<int, string> onErrorAction)
            {
                OnSuccessAction = onSuccessAction;
                OnErrorAction = onErrorAction;
            }

            public void OnSuccess(CardInfoWithSpStatus[] cardInfoWithSpStatus)
            {
                OnSuccessAction(cardInfoWithSpStatus);
            }

            public void OnError(int id, string message)
            {
                OnErrorAction(id, message);
            }
        }

        #endregion

        #region class ServerOperationEventCallbackImpl

        /// <summary>
        /// Built only by ProvisionServerOperation. Besides the success and error methods, it also
        /// implements AsBinder.
        /// </summary>
        private class ServerOperationEventCallbackImpl : Java.Lang.Object, IServerOperationEventCallback
        {
            private Action OnSuccessAction { get; }

            private Action<int, string> OnErrorAction { get; }

            public ServerOperationEventCallbackImpl(Action onSuccessAction, Action<int, string> onErrorAction)
            {
                OnSuccessAction = onSuccessAction;
                OnErrorAction = onErrorAction;
            }

            public void OnSuccess()
            {
                OnSuccessAction();
            }

            public void OnError(int id, string message)
            {
                OnErrorAction(id, message);
            }

            /// <summary>
            /// Returns null, so no IBinder is supplied for this callback object.
            /// </summary>
            public IBinder AsBinder()
            {
                return null;
            }
        }

        #endregion

        #region class CardAccessEventCallbackImpl

        /// <summary>
        /// Built only by _Card.Access. Success carries no data and becomes a single Unit.
        /// </summary>
        private class CardAccessEventCallbackImpl : Java.Lang.Object, _CardAccessEventCallback
        {
            private Action OnSuccessAction { get; }

            private Action<int, string> OnErrorAction { get; }

            public CardAccessEventCallbackImpl(Action onSuccessAction, Action<int, string> onErrorAction)
            {
                OnSuccessAction = onSuccessAction;
                OnErrorAction = onErrorAction;
            }

            public void OnSuccess()
            {
                OnSuccessAction();
            }

            public void OnError(int id, string message)
            {
                OnErrorAction(id, message);
            }
        }

        #endregion

        #region class CardDeleteEventCallbackImpl

        /// <summary>
        /// Implements the reissuable-delete callback interface and is built only by _Card.Delete,
        /// which ignores the Card passed on success.
        /// </summary>
        private class CardDeleteEventCallbackImpl : Java.Lang.Object, _CardReissuableDeleteEventCallback
        {
            private Action<Card> OnSuccessAction { get; }

            private Action<int, string> OnErrorAction { get; }

            public CardDeleteEventCallbackImpl(Action<Card> onSuccessAction, Action<int, string> onErrorAction)
            {
                OnSuccessAction = onSuccessAction;
                OnErrorAction = onErrorAction;
            }

            public void OnSuccess(Card card)
            {
                OnSuccessAction(card);
            }

            public void OnError(int id, string message)
            {
                OnErrorAction(id, message);
            }
        }

        #endregion

        #region class _SeInfo

        /// <summary>
        /// Settable holder filled by GetSeInformation. Each field is null when the SDK returned no
        /// SE information.
        /// </summary>
        private class _SeInfo : ISeInfo
        {
            public string PlatformType { get; set; }

            public string SeId { get; set; }

            public string SepId { get; set; }

            public string SeType { get; set; }
        }

        #endregion

        #region class _CardInfo

        /// <summary>
        /// Copy target for _Card.CardInfo. It holds the seven ICardInfo values and keeps no link
        /// back to the SDK object they came from.
        /// </summary>
        private class _CardInfo : ICardInfo
        {
            public int CardPosition { get; set; }

            public int CardStatus { get; set; }

            public string Cid { get; set; }

            public bool ReissuePossibility { get; set; }

            public string ServiceId { get; set; }

            public int Task { get; set; }

            public string WalletAppId { get; set; }
        }

        #endregion

        #region class _CardInfoWithSpStatus

        /// <summary>
        /// Read-only view that forwards each property to the wrapped SDK object, which must not be
        /// null.
        /// </summary>
        private class _CardInfoWithSpStatus : ICardInfoWithSpStatus, ICardInfo
        {
            /// <summary>
            /// The wrapped SDK object, read on every property access. Nothing is copied when the
            /// wrapper is built, so the values seen can differ between two reads.
            /// </summary>
            private CardInfoWithSpStatus cardInfoWithSpStatus;

            public int CardPosition { get { return cardInfoWithSpStatus.CardPosition; } }

            public int CardStatus { get { return cardInfoWithSpStatus.CardStatus; } }

            public string Cid { get { return cardInfoWithSpStatus.Cid; } }

            public bool ReissuePossibility { get { return cardInfoWithSpStatus.ReissuePossibility; } }

            public string ServiceId { get { return cardInfoWithSpStatus.ServiceId; } }

            public int Task { get { return cardInfoWithSpStatus.Task; } }

            public string WalletAppId { get { return cardInfoWithSpStatus.WalletAppId; } }

            /// <summary>
            /// SpStatus is the one property beyond ICardInfo. It is read from the same wrapped SDK
            /// object as the rest.
            /// </summary>
            public int SpStatus { get { return cardInfoWithSpStatus.SpStatus; } }

            public _CardInfoWithSpStatus(CardInfoWithSpStatus cardInfoWithSpStatus)
            {
                this.cardInfoWithSpStatus = cardInfoWithSpStatus;
            }
        }

        #endregion

        #region class _Card

        /// <summary>
        /// Wraps an SDK card and exposes Access and Delete as observables that emit one Unit and
        /// complete.
        /// </summary>
        private class _Card : ICard
        {
            /// <summary>
            /// The SDK card that CardInfo, Access and Delete all act on. It is assigned only in the
            /// constructor.
            /// </summary>
            private Com.Torvaria.Mfc.Mfi.Card card;

            public _Card(Com.Torvaria.Mfc.Mfi.Card card)
            {
                this.card = card;
            }

            public ICardInfo CardInfo
            {
                get
                {
                    // A new _CardInfo snapshot is built on every access. Later changes to the SDK
                    // card are not reflected in a snapshot already taken.
                    var cardInfo = card.CardInfo;

                    return new _CardInfo()
                    {
                        CardPosition = cardInfo.CardPosition,
                        CardStatus = cardInfo.CardStatus,
                        Cid = cardInfo.Cid,
                        ReissuePossibility = cardInfo.ReissuePossibility,
                        ServiceId = cardInfo.ServiceId,
                        Task = cardInfo.Task,
                        WalletAppId = cardInfo.WalletAppId
                    };
                }
            }

            /// <summary>
            /// linkageData is passed to the SDK unchanged. Each subscription calls card.Access
            /// again, so subscribing twice performs two accesses on the same card.
            /// </summary>
            public IObservable<Unit> Access(string linkageData)
            {
                return Create<Unit>(observer =>
                {
                    try
                    {
                        var callback = new CardAccessEventCallbackImpl(
                            () =>
                            {
                                // OnNext comes before OnCompleted, so a caller that awaits this
                                // observable receives Unit.Default as its last element instead of
                                // an empty-sequence error.
                                observer.OnNext(Unit.Default);
                                observer.OnCompleted();
                            },
                            (id, message) =>
                            {
                                // Card access errors use BaseMfiEventCallback ids, for example 208
                                // becomes TYPE_CARD_NOT_EXIST.
                                observer.OnError(new MfiException(id, BaseMfiEventCallbackErrorMessage(id, message)));
                            });
                        // The result arrives later through the callback. This try only catches
                        // exceptions thrown while the call is being started.
                        card.Access(linkageData, callback);
                    }
                    catch (Exception ex)
                    {
                        observer.OnError(ex);
                    }
                    return Disposable.Create(() => { });
                });
            }

            /// <summary>
            /// Follows the same pattern as Access: one SDK request per subscription, the result
            /// delivered through the callback, and errors formatted from BaseMfiEventCallback ids.
            /// </summary>
            public IObservable<Unit> Delete(string linkageData)
            {
                return Create<Unit>(observer =>
                {
                    try
                    {
                        var callback = new CardDeleteEventCallbackImpl(
                            (card) =>
                            {
                                // The card passed to this callback is ignored. Only completion is
                                // reported.
                                observer.OnNext(Unit.Default);
                                observer.OnCompleted();
                            },
                            (id, message) =>
                            {
                                observer.OnError(new MfiException(id, BaseMfiEventCallbackErrorMessage(id, message)));
                            });
                        // The explicit this refers to the field. Inside the success lambda above,
                        // card names the callback parameter instead.
                        this.card.Delete(linkageData, callback);
                    }
                    catch (Exception ex)
                    {
                        observer.OnError(ex);
                    }
                    return Disposable.Create(() => { });
                });
            }
        }

        #endregion

        /// <summary>
        /// Formats bytes as upper-case hex with two digits each, for example {0x01, 0xAB} becomes
        /// "01AB". A null array gives "".
        /// </summary>
        private static string FormatByteArray(byte[] array)
        {
            // Null is checked first, so the LINQ call below never receives a null source.
            if (array != null)
            {
                // Example: {0x00, 0x0F} gives "000F", because X2 keeps the leading zero. An empty
                // array also gives "", the same result as null.
                return string.Concat(array.Select(x => x.ToString("X2")));
            }
            return "";
        }

        /*
         * IMFIUtil
         */
        public IObservable<bool> IsFelicaSupported()
        {
            // Create runs this body again for every subscription, so each subscriber triggers its
            // own SDK call.
            return Create<bool>(observer =>
            {
                try
                {
                    // Reads the property on the bound Felica. If Connect has not yet delivered an
                    // instance, the null access throws and the catch below reports it.
                    observer.OnNext(Felica.IsFelicaSupported);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                // The returned disposable does nothing, so unsubscribing does not cancel a pending
                // SDK call, and its callback may still fire.
                return Disposable.Create(() => { });
            });
        }

        public IObservable<string> GetMFCVersion(Context context)
        {
            return Create<string>(observer =>
            {
                try
                {
                    // context goes to the SDK, and the returned version string is emitted without
                    // parsing or checks.
                    observer.OnNext(Felica.GetMFCVersion(context));
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        public IObservable<string> GetMfiClientVersion(Context context)
        {
            return Create<string>(observer =>
            {
                try
                {
                    // Same shape as GetMFCVersion, but asks the SDK for the MFI client version.
                    observer.OnNext(Felica.GetMfiClientVersion(context));
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Binds to the Felica service and emits once the local binder has been obtained. The
        /// connection is kept in FelicaServiceConnection so that Disconnect can unbind it.
        /// </summary>
        public IObservable<Unit> Connect(Context context)
        {
            return Create<Unit>(observer =>
            {
                try
                {
                    // The intent names the Felica service class directly, so BindService targets
                    // that class through the given context.
                    var intent = new Intent();
                    intent.SetClass(context, typeof(Felica));
                    // A new connection object is created for each subscription and stored before
                    // binding, replacing any earlier one.
                    FelicaServiceConnection = new ServiceConnectionImpl(
                        (ComponentName name, IBinder service) =>
                        {
                            // The binder is cast to Felica.LocalBinder. This callback runs later,
                            // outside the try below, so a failed cast is not reported to the
                            // observer.
                            Felica = ((Felica.LocalBinder)service).Instance;
                            // The debug log is written before subscribers are notified, so it
                            // appears even if a subscriber's handler throws.
                            Log.Debug(TAG, "MFCUtil#Connect - Succeeded.");
                            // This runs from the Android callback, so subscribers are notified on
                            // the thread that delivers service callbacks, not on the thread that
                            // subscribed.
                            observer.OnNext(Unit.Default);
                            observer.OnCompleted();
                        },
                        (ComponentName name) =>
                        {
                            // After the service disconnects, Felica is null. Later calls then
                            // throw NullReferenceException inside their try blocks and surface
                            // through OnError.
                            Felica = null;
                        });
                    // When BindService returns false, the connection callback never fires, so the
                    // failure is reported here. Otherwise the observable stays open until
                    // OnServiceConnected runs.
                    if (!context.BindService(intent, FelicaServiceConnection, Bind.AutoCreate))
                    {
                        // The id -1 marks a bind failure raised by this class rather than by the
                        // SDK.
                        observer.OnError(new MfiException(-1, "Context#bindService() failed."));
                    }
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                // Disposing the subscription does not unbind the service; only Disconnect does
                // that.
                return Disposable.Create(() => { });
            });
        }

        public IObservable<Unit> Disconnect(Context context)
        {
            // Observable.Start runs the action on a scheduler immediately, not on subscription,
            // and caches the result. UnbindService throws when Connect has not stored a
            // connection, and the exception reaches subscribers as OnError.
            return Start<Unit>(() =>
            {
                // Unbinds the connection stored by the latest Connect, whether or not its
                // OnServiceConnected has run yet.
                context.UnbindService(FelicaServiceConnection);
                Log.Debug(TAG, "MFCUtil#Disconnect - Succeeded.");
                // Both references are cleared only after UnbindService returns. If unbinding
                // throws, they are left as they were.
                Felica = null;
                FelicaServiceConnection = null;
                // The single Unit is produced only after both fields have been cleared.
                return Unit.Default;
            });
        }

        public IObservable<Unit> Activate()
        {
            // Completion is driven by the listener, not by ActivateFelica returning. The
            // observable stays open until the SDK calls Finished or ErrorOccurred.
            return Create<Unit>(observer =>
            {
                try
                {
                    // Create listener object
                    var feliCaEventListener = new FelicaEventListenerImpl(
                        () =>
                        {
                            // If the SDK reports more than once, the observer from Create drops
                            // every call after the first OnCompleted or OnError.
                            observer.OnNext(Unit.Default);
                            observer.OnCompleted();
                        },
                        (id, message, appInfo) =>
                        {
                            // FelicaEvent marks the code as a _FelicaEventListener error id, which
                            // is a separate numbering from the BaseMfiEventCallback ids used
                            // elsewhere.
                            observer.OnError(new MfiException(MfiException.eEventSource.FelicaEvent, id, FelicaEventListenerErrorMessage(id, message, appInfo)));
                        });

                    // execute ActivateFelica
                    Felica.ActivateFelica(PERMITS, feliCaEventListener);
                }
                catch (Exception ex)
                {
                    // Catches exceptions thrown by ActivateFelica itself or caused by a null
                    // Felica. Errors the listener receives come through the delegate above
                    // instead.
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        public IObservable<Unit> Inactivate()
        {
            // Synchronous: the observable completes as soon as InactivateFelica returns, unlike
            // Activate, which waits for its listener.
            return Create<Unit>(observer =>
            {
                try
                {
                    // execute InactivateFelica
                    Felica.InactivateFelica();

                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Open and Close in this class do not change this flag.
        /// </summary>
        public bool IsFelicaOpened { get; private set; } = false;

        public IObservable<Unit> Open()
        {
            // Completes as soon as the SDK Open call returns. An exception it throws goes to
            // OnError, and nothing is emitted in that case.
            return Create<Unit>(observer =>
            {
                try
                {
                    // execute Open
                    Felica.Open();

                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        public IObservable<Unit> Close()
        {
            // Same synchronous shape as Open, calling Close on the bound Felica.
            return Create<Unit>(observer =>
            {
                try
                {
                    // Close
                    Felica.Close();

                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Emits once the selection call returns without throwing. SDK errors surface as OnError.
        /// </summary>
        public IObservable<Unit> Select(int systemCode)
        {
            // systemCode goes to the SDK unchanged. This class keeps no record of which system was
            // selected.
            return Create<Unit>(observer =>
            {
                try
                {
                    // Select
                    Felica.Select(systemCode);

                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Selects by cid under the fixed system code 3. No overload takes both a custom system
        /// code and a cid.
        /// </summary>
        public IObservable<Unit> Select(string cid)
        {
            return Create<Unit>(observer =>
            {
                try
                {
                    // Select
                    Felica.Select(SYSTEM_CODE_0003, cid);

                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// The IC code is returned as upper-case hex, or "" if the SDK returns null.
        /// </summary>
        public IObservable<string> GetSelectedICCode()
        {
            return Create<string>(observer =>
            {
                try
                {
                    // This class does not call Select here, so the code returned depends on
                    // whatever an earlier Select chose in the SDK.
                    observer.OnNext(FormatByteArray(Felica.GetICCode()));
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// The IDm is returned as upper-case hex, or "" if the SDK returns null.
        /// </summary>
        public IObservable<string> GetSelectedIDm()
        {
            return Create<string>(observer =>
            {
                try
                {
                    // Same as GetSelectedICCode, but reads the IDm of the current selection.
                    observer.OnNext(FormatByteArray(Felica.GetIDm()));
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Virtual, like ReadRandomData, so a subclass can replace how one block is read and
        /// emitted.
        /// </summary>
        public virtual IObservable<byte[]> ReadCyclicData(int serviceCode, int blockNo)
        {
            return Create<byte[]>(observer =>
            {
                try
                {
                    // A single-block list is built, so exactly one block of the given service is
                    // read per call.
                    var blockList = new BlockList();
                    // serviceCode and blockNo go into the Block without any range check by this
                    // class.
                    var block = new Block(serviceCode, blockNo);
                    blockList.Add(block);
                    // Only the first CyclicData in the result is used. If the read returns none,
                    // First throws InvalidOperationException, which is reported through OnError.
                    var cyclicData = Felica.Read(blockList).ToList().OfType<CyclicData>().First();
                    // GetBytes supplies the block's raw bytes, which are emitted as one array.
                    observer.OnNext(cyclicData.GetBytes());
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Same single-block read as ReadCyclicData, but it filters for RandomData. A result that
        /// holds only CyclicData makes First throw.
        /// </summary>
        public virtual IObservable<byte[]> ReadRandomData(int serviceCode, int blockNo)
        {
            return Create<byte[]>(observer =>
            {
                try
                {
                    var blockList = new BlockList();
                    var block = new Block(serviceCode, blockNo);
                    blockList.Add(block);
                    // Only the first RandomData in the result is used. If none is returned, First
                    // throws and the error goes to OnError.
                    var randomData = Felica.Read(blockList).ToList().OfType<RandomData>().First();
                    observer.OnNext(randomData.GetBytes());
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Emits the service result code once. The call is synchronous and needs the MfiClient of a
        /// connected Felica.
        /// </summary>
        public IObservable<int> IdentifyService()
        {
            return Create<int>(observer =>
            {
                try
                {
                    // The int returned by IdentifyService is emitted as is. This class gives its
                    // values no names.
                    observer.OnNext(Felica.MfiClient.IdentifyService());
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        public IObservable<string> GetCurrentAccountHash()
        {
            return Create<string>(observer =>
            {
                try
                {
                    // The hash is emitted exactly as the SDK returns it. A null value is passed on
                    // rather than turned into an error.
                    var hash = Felica.MfiClient.CurrentAccountHash;
                    observer.OnNext(hash);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        public IObservable<ISeInfo> GetSeInformation()
        {
            return Create<ISeInfo>(observer =>
            {
                try
                {
                    // MfiClient and SeInformation are each read once. A null MfiClient throws here
                    // and reaches OnError, while a null SeInformation does not.
                    var seInfo = Felica.MfiClient.SeInformation;
                    // A null SeInformation still emits an _SeInfo object, with every field null,
                    // rather than an error.
                    observer.OnNext(new _SeInfo()
                    {
                        PlatformType = seInfo?.PlatformType,
                        SeId = seInfo?.SeId,
                        SepId = seInfo?.SepId,
                        SeType = seInfo?.SeType
                    });
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Emits once the MFI client reports that the server operation has been provisioned.
        /// </summary>
        public IObservable<Unit> ProvisionServerOperation()
        {
            // The result comes through the callback, so the observable stays open until the SDK
            // reports success or an error.
            return Create<Unit>(observer =>
            {
                try
                {
                    var callback = new ServerOperationEventCallbackImpl(
                        () =>
                        {
                            observer.OnNext(Unit.Default);
                            observer.OnCompleted();
                        },
                        (id, message) =>
                        {
                            // Error ids are IBaseMfiEventCallback numbers. For example, 205
                            // appears as TYPE_HTTP_COMMUNICATION_ERROR in the message.
                            observer.OnError(new MfiException(id, BaseMfiEventCallbackErrorMessage(id, message)));
                        });
                    // Exceptions thrown while starting the call, including those caused by a null
                    // Felica or MfiClient, are caught below.
                    Felica.MfiClient.ProvisionServerOperation(callback);
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Signs in silently. Completes once a User has been obtained, either directly or after the
        /// activity the service asks for has been shown and the sign-in retried.
        /// </summary>
        public IObservable<Unit> SilentStart(int code, Func<Intent, IObservable<int>> startActivity)
        {
            // code is passed to the SDK as the code argument of the first attempt. On the retry
            // path it is replaced by the result code that startActivity emitted.
            return Create<Unit>(observer =>
            {
                try
                {
                    var callback = new SilentStartCallbackImpl(
                        user =>
                        {
                            // The signed-in User is kept for IssueCard, GetCardList and
                            // GetCardInfoListWithSpStatus. Those calls fail with a
                            // NullReferenceException, reported through OnError, until this
                            // callback has run.
                            User = user;
                            // Only this path completes the outer observable straight from the SDK
                            // callback. The activity path completes it later, after the nested
                            // SilentStart.
                            observer.OnNext(Unit.Default);
                            observer.OnCompleted();
                        },
                        async intent =>
                        {
                            // This try covers the whole retry chain. An exception thrown inside an
                            // async lambda used as an Action would otherwise never reach this
                            // observer.
                            try
                            {
                                // Awaiting an IObservable yields its last element. If
                                // startActivity completes without emitting, the await throws
                                // InvalidOperationException, and the catch below reports it
                                // through OnError.
                                var result = await startActivity(intent);
                                // Inactivate has to finish before Activate, and Activate before
                                // the retried SilentStart. Each await holds the next step back
                                // until the previous one completes.
                                await Inactivate();
                                // Activate is subscribed afresh here, so it hands a new listener
                                // to ActivateFelica and waits for Finished before the retry
                                // starts.
                                await Activate();
                                // After the activity returns, the flow inactivates, activates
                                // again and retries SilentStart with the activity's result code as
                                // the new code. This outer observer completes only once that
                                // nested sign-in completes. If the nested call asks for another
                                // activity, the same path repeats, so the sign-in can loop for as
                                // long as the service keeps requesting activities.
                                await SilentStart(result, startActivity);
                                // The outer observable emits its own Unit here, after the nested
                                // observable has already completed for the await above.
                                observer.OnNext(Unit.Default);
                                observer.OnCompleted();
                            }
                            catch (Exception ex)
                            {
                                observer.OnError(ex);
                            }
                        },
                        (id, message) =>
                        {
                            // Errors from this attempt end the outer observable directly. Errors
                            // from the nested attempt arrive through the catch in the activity
                            // path instead.
                            observer.OnError(new MfiException(id, BaseMfiEventCallbackErrorMessage(id, message)));
                        });
                    // The SDK result arrives later through the callback, so this try only covers
                    // failures thrown synchronously by the call itself.
                    Felica.MfiClient.SilentStart(null, null, code, callback);
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                // Disposing does not cancel a sign-in in progress or a pending activity request.
                return Disposable.Create(() => { });
            });
        }

        public IObservable<Unit> Stop(bool autoMfiServerLogout)
        {
            return Create<Unit>(observer =>
            {
                try
                {
                    // Built per subscription, so each subscriber to Stop sends its own stop
                    // request to the MFI client.
                    var callback = new StopEventCallbackImpl(
                        () =>
                        {
                            // User is cleared only on success. After a Stop error, the previous
                            // User stays usable.
                            User = null;
                            observer.OnNext(Unit.Default);
                            observer.OnCompleted();
                        },
                        (id, message) =>
                        {
                            // Error ids use the BaseMfiEventCallback table, as do the other MFI
                            // client and card callbacks in this class; only Activate uses the
                            // FelicaEventListener table.
                            observer.OnError(new MfiException(id, BaseMfiEventCallbackErrorMessage(id, message)));
                        });
                    // autoMfiServerLogout is passed to the SDK unchanged. The outcome arrives
                    // through the callback.
                    Felica.MfiClient.Stop(autoMfiServerLogout, callback);
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Emits one ICard wrapping the issued card. A null User surfaces as OnError.
        /// </summary>
        public IObservable<ICard> IssueCard(string linkageData, string otp)
        {
            // Each subscription calls User.IssueCard again, so subscribing twice issues two
            // requests with the same linkageData and otp.
            return Create<ICard>(observer =>
            {
                try
                {
                    var callback = new CardIssueEventCallbackImpl(
                        card =>
                        {
                            // The wrapper keeps the SDK card, so Access and Delete on the emitted
                            // ICard act directly on the card that was just issued.
                            observer.OnNext(new _Card(card));
                            observer.OnCompleted();
                        },
                        (id, message) =>
                        {
                            observer.OnError(new MfiException(id, BaseMfiEventCallbackErrorMessage(id, message)));
                        });
                    // User is set only by a successful SilentStart and cleared by a successful
                    // Stop.
                    User.IssueCard(linkageData, otp, callback);
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        public IObservable<List<ICard>> GetCardList()
        {
            return Create<List<ICard>>(observer =>
            {
                try
                {
                    // The list arrives through the callback. An empty array yields an empty list
                    // rather than an error.
                    var callback = new CardListEventCallbackImpl(
                        cardList =>
                        {
                            // Each SDK Card is wrapped in a _Card. OfType<ICard> acts only as a
                            // cast to the interface list type.
                            observer.OnNext(cardList
                                .Select(card => new _Card(card))
                                .OfType<ICard>()
                                .ToList());
                            observer.OnCompleted();
                        },
                        (id, message) =>
                        {
                            observer.OnError(new MfiException(id, BaseMfiEventCallbackErrorMessage(id, message)));
                        });
                    // A null User throws here before any SDK request is made, and the catch below
                    // reports the exception.
                    User.GetCardList(callback);
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        public IObservable<List<ICardInfoWithSpStatus>> GetCardInfoListWithSpStatus(string serviceId)
        {
            // serviceId is passed to the SDK unchanged, together with the callback built below.
            return Create<List<ICardInfoWithSpStatus>>(observer =>
            {
                try
                {
                    var callback = new CardInfoListWithSpStatusEventCallback(
                        cardInfoListWithSpStatus =>
                        {
                            // Each entry is wrapped rather than copied, so its properties read the
                            // SDK object each time they are accessed.
                            observer.OnNext(cardInfoListWithSpStatus
                                .Select(spStatus => new _CardInfoWithSpStatus(spStatus))
                                .OfType<ICardInfoWithSpStatus>()
                                .ToList());
                            observer.OnCompleted();
                        },
                        (id, message) =>
                        {
                            observer.OnError(new MfiException(id, BaseMfiEventCallbackErrorMessage(id, message)));
                        });
                    // Needs the User from SilentStart, like the other two card methods, and
                    // reports its absence through OnError.
                    User.GetCardInfoListWithSpStatus(serviceId, callback);
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }
    }
}
