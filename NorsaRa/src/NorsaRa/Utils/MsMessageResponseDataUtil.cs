/*
 * Shows a server-supplied message as a non-cancelable dialog on the current AppCompat activity.
 * When the response asks for the main screen, pressing OK returns to MainActivity with a reload
 * request.
 */
using Android.App;
using Android.Content;
using AndroidX.AppCompat.App;
using BRIVAREN.Response;
using NorsaRa.Services;

namespace NorsaRa.Utils;

/// <summary>
/// 券売機メッセージのユーティリティ
/// </summary>
public static class MsMessageResponseDataUtil
{
    /// <summary>
    /// 券売機メッセージダイアログの表示
    /// </summary>
    /// <param name="messageResponseData">メッセージデータ</param>
    public static void ShowMsMessageDialog(MsMessageResponseData messageResponseData)
    {
        var message = "";

        // notFirst starts true and is cleared on the first pass, so only later items get a blank
        // line in front. ["A", "B"] becomes "A\n\nB", and an empty list gives an empty message.
        var notFirst = true;
        foreach (var item in messageResponseData.CM_MessageList)
        {
            if (notFirst)
            {
                notFirst = false;
            }
            else
            {
                message += "\n\n";
            }

            message += item.CM_Message;
        }

        var currentActivity = NorsaRaApplication.CurrentAppCompatActivity;
        if (currentActivity == null)
        {
            return;
        }

        // The type is fully qualified because both Android.App and AndroidX.AppCompat.App are
        // imported, and each defines AlertDialog.
        new Android.App.AlertDialog.Builder(currentActivity).SetTitle(messageResponseData.CM_Title)
            .SetMessage(message)
            .SetCancelable(false)
            // OKボタンのリスナ
            .SetPositiveButton(Resource.String.ok_string, (_, _) =>
            {
                if (messageResponseData.CM_NextScreenType == MsMessageResponseData.NextScreenType.MAIN_SCREEN)
                {
                    // メインアクティビティへ遷移する
                    // CM_MessageListはMainActivity、NextActivity、・・・とActivityを順に幾つか登録されていくと思われる
                    // その対策としてメイン画面(MainActivity)まで戻ることにして、そこでリロードさせる
                    var intent = new Intent(currentActivity, typeof(MainActivity));
                    // ClearTop closes the activities above an existing MainActivity in the task
                    // instead of stacking a new copy on top. The isNeedReload extra is set to true
                    // for it.
                    intent.AddFlags(ActivityFlags.ClearTop);
                    intent.PutExtra("isNeedReload", true);
                    currentActivity.StartActivity(intent);
                    ActivityAnimationService.AnimateGoTop(currentActivity);
                }
                // CM_NextScreenTypeがMAIN_SCREEN以外のケースは原因不明(来ないかもしれない)で表示だけすることにする
            }).Show();
    }
}
