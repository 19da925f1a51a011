/*
 * Turns a web API result code into app state and exceptions. Any code other than success marks
 * AppState as needing a reload, and the listed error and warning codes are thrown as typed
 * exceptions carrying the code, the raw code, a message and a button label. The check returns
 * normally for success and for codes the switch does not list.
 */
using Android.App;
using BRIVAREN.Exception;
using BRIVAREN.Models;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.Constants;

namespace BRIVAREN.Util;

public static class WebAPIUtil
{
    /// <summary>
    /// A null response or header passes a null code and null message on to the string overload.
    /// </summary>
    public static void CheckWebAPIResultCodeError(IWebAPIResponse response)
    {
        CheckWebAPIResultCodeError(response?.Header?.ResultCode, response?.Header?.ResultMessage);
    }

    public static void CheckWebAPIResultCodeError(string responseResultCode, string resultMessage)
    {
        // FromRawValue yields a nullable code. A null code differs from success, so it sets
        // IsNeedReload, but it skips the switch and throws nothing.
        var resultCode = WebAPIResultCodeExtensions.FromRawValue(responseResultCode);
        // All three labels are loaded even on success, so Application.Context must be ready on
        // every call.
        var errorMessage_okCancelText = Application.Context.GetString(Resource.String.ok_text);
        var errorMessage_ReturnTitleText = Application.Context.GetString(Resource.String.common_return_title_text);
        var errorMessage_ReturnHomeText = Application.Context.GetString(Resource.String.common_return_home_text);
        if (resultCode != WebAPIResultCode.ResultCode0_成功)
        {
            AppState.GetInstance().IsNeedReload = true;
        }
        if (resultCode != null)
        {
            switch (resultCode.Value)
            {
                case WebAPIResultCode.ResultCode0_成功:
                    return;
                //通信系リトライ可能
                case WebAPIResultCode.ResultCode1_通信系リトライ可能:
                    var errorMessageRetry = Application.Context.GetString(Resource.String.server_connect_error);
                    throw new WebAPIRetryableException(resultCode, responseResultCode, errorMessageRetry, errorMessage_okCancelText);

                // 通信系リトライ不可
                case WebAPIResultCode.ResultCode2_通信系リトライ不可:
                    var errorMessageConnectFail = Application.Context.GetString(Resource.String.server_connect_fail);
                    throw new WebAPIErrorNeedRebootException(resultCode, responseResultCode, errorMessageConnectFail, errorMessage_okCancelText, false);

                // ResultCode3_Lv4エラー 強制リセット +エラー表示
                case WebAPIResultCode.ResultCode3_Lv4エラー:
                    // Code 3 is the only reboot case that passes true as the last argument; codes
                    // 2, 4, 5, 17 and 18 pass false.
                    throw new WebAPIErrorNeedRebootException(resultCode, responseResultCode, resultMessage, errorMessage_okCancelText, true);

                // 通信系エラー 強制リセット + エラー表示
                // 業務系エラー 強制リセット + エラー表示
                case WebAPIResultCode.ResultCode4_通信系エラー:
                case WebAPIResultCode.ResultCode5_業務系エラー:
                    throw new WebAPIErrorNeedRebootException(resultCode, responseResultCode, resultMessage, errorMessage_okCancelText, false);

                // 警告1 メッセージ表示　警告メッセージ
                case WebAPIResultCode.ResultCode11_警告系:
                    // The warning codes come in pairs that differ only in the final flag: 11/12
                    // use the OK label, 13/14 the return-to-title label and 15/16 the return-home
                    // label, and the even code of each pair passes true.
                    throw new WebAPIErrorMessageDialogException(resultCode, responseResultCode, resultMessage, errorMessage_okCancelText, false);
                // 警告2 メッセージ表示　警告メッセージ + 起動画面
                case WebAPIResultCode.ResultCode12_警告系:
                    throw new WebAPIErrorMessageDialogException(resultCode, responseResultCode, resultMessage, errorMessage_okCancelText, true);
                // PASMO情報確認 起動画面遷移
                case WebAPIResultCode.ResultCode13_警告系:
                    throw new WebAPIErrorMessageDialogException(resultCode, responseResultCode, resultMessage, errorMessage_ReturnTitleText, false);

                // PASMO情報確認 起動画面遷移
                case WebAPIResultCode.ResultCode14_警告系:
                    throw new WebAPIErrorMessageDialogException(resultCode, responseResultCode, resultMessage, errorMessage_ReturnTitleText, true);
                // 警告 3 通知表示 起動画面 メッセージ
                case WebAPIResultCode.ResultCode15_警告系:
                    throw new WebAPIErrorMessageDialogException(resultCode, responseResultCode, resultMessage, errorMessage_ReturnHomeText, false);
                // 警告 3 通知表示 起動画面 メッセージ 起動画面
                case WebAPIResultCode.ResultCode16_警告系:
                    throw new WebAPIErrorMessageDialogException(resultCode, responseResultCode, resultMessage, errorMessage_ReturnHomeText, true);

                // 警告4 通知＋リブート
                case WebAPIResultCode.ResultCode17_警告系:
                case WebAPIResultCode.ResultCode18_警告系:
                    // Codes 17 and 18 reuse the reboot exception with the OK label; any code not
                    // listed here falls out of the switch and the method returns.
                    throw new WebAPIErrorNeedRebootException(resultCode, responseResultCode, resultMessage, errorMessage_okCancelText, false);
            }
        }
    }
}
