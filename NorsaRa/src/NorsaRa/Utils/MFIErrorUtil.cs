/*
 * Maps errors from the MFC library to a dialog description. Each overload turns its source (an
 * MfiException, a FelicaException or an activity result code) into a prefixed code such as
 * "F2-007" and looks up its text with GetMFIErrorMessage. When the lookup throws or returns null,
 * it falls back to a default code. Code and text then go to makeMfiErrorMessageResult, which uses
 * the three code lists to choose the dialog type and whether to move to the top screen.
 * ExecErrorTest is a separate path that throws a chosen exception from a JSON file so these
 * mappings can be exercised.
 */
using Android.App;
using AndroidX.AppCompat.App;
using MFCBindingLibrary.Exceptions;
using Com.Torvaria.Mfc;
using Newtonsoft.Json;
using BRIVAREN.Constants;
using BRIVAREN.Util;
using Com.Torvaria.Mfc.Mfi;

namespace NorsaRa.Utils;

/// <summary>
/// MFI例外に関するユーティリティ
/// </summary>
public static class MfiErrorUtil
{
    /// <summary>
    /// おさいふケータイ本体のアップデート対象のエラーコード
    /// </summary>
    static IList<string> OsaifuKetaiUpdateCodeList => new List<string> { "F2-100", "F3-151", "F0-07" };

    /// <summary>
    /// MFCのアップデート対象のエラーコード
    /// </summary>
    static IList<string> MFCUpdateCodeList => new List<string> { "F3-060" };

    /// <summary>
    /// 上に移動する必要があるエラーコード
    /// </summary>
    static IList<string> NeedMoveTopCodeList => new List<string> { "F3-157" };

    /// <summary>
    /// メッセージのDTO
    /// </summary>
    public class MfiErrorMessageResult
    {
        /// <summary>
        /// エラーダイアログの種類
        /// </summary>
        public enum DialogType
        {
            // エラーダイアログ
            ErrorDialog = 0,

            // おさいふケータイ本体のアップデート
            OsaifuKetaiUpdate = 1,

            // MFCのアップデート
            MFCUpdate = 2
        }

        /// <summary>
        /// 表示するダイアログの種類
        /// </summary>
        public DialogType ErrorDialogType { get; }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage { get; }

        /// <summary>
        /// 上に移動処理を行うかのフラグ（上に移動するコードはActivityを再生成するため）
        /// </summary>
        public bool IsNeedMoveTop { get; }

        /// <summary>
        /// イニシャライザ
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="dialogType">エラーダイアログの種類</param>
        /// <param name="isNeedMoveTop">上に移動処理を行うかのフラグ</param>
        public MfiErrorMessageResult(
            string message,
            DialogType dialogType = DialogType.ErrorDialog,
            bool isNeedMoveTop = false
        )
        {
            // The result cannot change after construction. The defaults give a plain error dialog
            // that does not move to the top screen.
            this.ErrorMessage = message;
            this.ErrorDialogType = dialogType;
            this.IsNeedMoveTop = isNeedMoveTop;
        }
    }

    /// <summary>
    /// MfiException例外のメッセージを取得する
    /// </summary>
    /// <param name="e">MfiException例外</param>
    /// <returns>メッセージ</returns>
    public static MfiErrorMessageResult GetErrorMessage(MfiException e)
    {
        var errorCode = "";
        // Only the two listed event sources get a prefix. Any other source leaves errorCode empty,
        // and the empty string is then looked up like any other code. Code 7 from FELICA_EVENT
        // becomes "F2-007".
        switch (e.EventSource)
        {
            case MfiException.eEventSource.FELICA_EVENT:
                errorCode = $"F2-{e.Code:000}";
                break;
            case MfiException.eEventSource.BASE_MFI_CALLBACK:
                errorCode = $"F1-{e.Code:000}";
                break;
        }

        string? mfcMessage = null;
        try
        {
            // A lookup that throws is treated the same as a missing entry.
            mfcMessage = errorCode.GetMFIErrorMessage();
        }
        catch
        {
            mfcMessage = null;
        }

        if (mfcMessage == null)
        {
            BRIVARENStandardLoggerUtil.Debug($"not Found errorCode. MfiException.Code: {e.Code}", e.StackTrace);

            // An unknown code collapses to F0-00, and the returned code is replaced too. The
            // dialog classification is therefore made on F0-00, which is in none of the lists.
            errorCode = "F0-00";
            mfcMessage = "F0-00".GetMFIErrorMessage();
        }

        return makeMfiErrorMessageResult(errorCode, mfcMessage);
    }

    /// <summary>
    /// FelicaException例外のメッセージを取得する
    /// </summary>
    /// <param name="e">FelicaException例外</param>
    /// <returns>メッセージ</returns>
    public static MfiErrorMessageResult GetErrorMessage(FelicaException e)
    {
        var errorCode = "";
        // F3 codes come only from this overload, so the F3-060 and F3-157 entries in the code
        // lists can only match through here.
        errorCode = $"F3-{e.Type:000}";

        string? mfcMessage = null;
        try
        {
            mfcMessage = errorCode.GetMFIErrorMessage();
        }
        catch
        {
            mfcMessage = null;
        }

        if (mfcMessage == null)
        {
            BRIVARENStandardLoggerUtil.Debug($"not Found errorCode. FelicaException.Type: {e.Type}", e.StackTrace);

            errorCode = "F0-00";
            mfcMessage = "F0-00".GetMFIErrorMessage();
        }

        return makeMfiErrorMessageResult(errorCode, mfcMessage);
    }

    /// <summary>
    /// MFI側で発生したエラー（onActivityResult）のメッセージを取得する
    /// </summary>
    /// <param name="resultCode">onActivityResultが返したresultCode</param>
    /// <returns>メッセージ</returns>
    public static MfiErrorMessageResult GetErrorMessageWithActivityResult(int resultCode)
    {
        var errorCode = "";
        // A negative result code keeps its sign inside the padding, so -1 becomes "F4--001". Codes
        // with no message fall back to F4-999 rather than F0-00.
        errorCode = $"F4-{resultCode:000}";

        string? mfcMessage = null;
        try
        {
            mfcMessage = errorCode.GetMFIErrorMessage();
        }
        catch
        {
            mfcMessage = null;
        }

        if (mfcMessage == null)
        {
            var message = $"not Found errorCode. OnActivityResult resultCode: {resultCode}";
            BRIVARENStandardLoggerUtil.Debug("", message);

            errorCode = "F4-999";
            mfcMessage = "F4-999".GetMFIErrorMessage();
        }

        return makeMfiErrorMessageResult(errorCode, mfcMessage);
    }

    /// <summary>
    /// MfiErrorMessageResultインスタンスを作成し返却する
    /// </summary>
    /// <param name="errorCode">エラーコード</param>
    /// <param name="message">メッセージ</param>
    /// <returns>メッセージ</returns>
    private static MfiErrorMessageResult makeMfiErrorMessageResult(string errorCode, string message)
    {
        // The OsaifuKetaiUpdate list is checked before the MFC list, so a code in both would get
        // OsaifuKetaiUpdate. The move-to-top flag is decided separately and can be set together
        // with either dialog type. For example, "F2-100" yields OsaifuKetaiUpdate without moving,
        // and "F3-157" yields a plain ErrorDialog with IsNeedMoveTop true.
        MfiErrorMessageResult.DialogType dialog = MfiErrorMessageResult.DialogType.ErrorDialog;

        if (OsaifuKetaiUpdateCodeList.Contains(errorCode))
        {
            dialog = MfiErrorMessageResult.DialogType.OsaifuKetaiUpdate;
        }
        else if (MFCUpdateCodeList.Contains(errorCode))
        {
            dialog = MfiErrorMessageResult.DialogType.MFCUpdate;
        }

        var needMoveTop = NeedMoveTopCodeList.Contains(errorCode);

        return new MfiErrorMessageResult(message, dialog, needMoveTop);
    }

    /// <summary>
    /// MFI例外いじりのテスト用の関数
    /// </summary>
    public static void ExecErrorTest()
    {
        // Does nothing unless MFIError.json exists in the app's internal files directory. A file
        // whose fields are all null, or a literal null document, also returns normally.
        var filePath = Path.Combine(Application.Context.FilesDir.AbsolutePath, "MFIError.json");
        if (File.Exists(filePath))
        {
            using (var _ = File.OpenRead(filePath))
            {
                using (var sr = new StreamReader(filePath, System.Text.Encoding.UTF8))
                {
                    var jsonString = sr.ReadToEnd();
                    var parsedMFITestJson = JsonConvert.DeserializeObject<MFITestJson>(jsonString);

                    // At most one exception is thrown. The fields are checked in this order and
                    // the first non-null one wins, so {"FelicaExceptionErrorCode":5} reaches the
                    // last branch and throws FelicaException(0, 5).
                    if (parsedMFITestJson?.BaseMfiEventCallbackErrorCode != null)
                    {
                        throw new MfiException(MfiException.eEventSource.BASE_MFI_CALLBACK,
                            parsedMFITestJson.BaseMfiEventCallbackErrorCode.Value, "");
                    }

                    if (parsedMFITestJson?.FelicaEventListenerErrorCode != null)
                    {
                        throw new MfiException(MfiException.eEventSource.FELICA_EVENT,
                            parsedMFITestJson.FelicaEventListenerErrorCode.Value, "");
                    }

                    if (parsedMFITestJson?.MfiClientExceptionErrorCode != null)
                    {
                        throw new MfiClientException(0, parsedMFITestJson.MfiClientExceptionErrorCode.Value, "Test");
                    }

                    if (parsedMFITestJson?.FelicaExceptionErrorCode != null)
                    {
                        throw new FelicaException(0, parsedMFITestJson.FelicaExceptionErrorCode.Value);
                    }
                }
            }
        }
    }

    // ReSharper disable once ClassNeverInstantiated.Local
    /// <summary>
    /// MFIのJsonテスト専用クラス
    /// </summary>
    private class MFITestJson
    {
        /// <summary>
        /// MfiEventCallbackのエラーコード
        /// </summary>
        public int? BaseMfiEventCallbackErrorCode;

        /// <summary>
        /// FelicaEventListenerのエラーコード
        /// </summary>
        public int? FelicaEventListenerErrorCode;

        /// <summary>
        /// MfiClientExceptionのエラーコード
        /// </summary>
        public int? MfiClientExceptionErrorCode;

        /// <summary>
        /// FelicaExceptionのエラーコード
        /// </summary>
        public int? FelicaExceptionErrorCode;
    }
}
