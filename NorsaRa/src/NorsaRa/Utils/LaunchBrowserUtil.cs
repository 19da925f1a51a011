/*
 * Asks the user to confirm leaving the app before a URL is opened by an external handler. A
 * non-cancelable dialog is shown, and only its OK button logs the URL and starts an ACTION_VIEW
 * intent for it; Cancel just closes the dialog.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.Views;
using BRIVAREN.Util;

namespace NorsaRa.Utils;

/// <summary>
/// ブラウザ起動に関するUtil
/// </summary>
public static class LaunchBrowserUtil
{
  /// <summary>
  /// ブラウザを起動する
  /// </summary>
  /// <param name="url">URL</param>
  /// <param name="activity">アクティビティ</param>
  public static void LaunchBrowser(string url, Activity activity)
  {
    // AlertDialogビルダ
    var builder = new AlertDialog.Builder(activity);

    var dialogView = LayoutInflater.From(activity).Inflate(Resource.Layout.dialog_agreement, null);

    // タイトル、メッセージ、外部をタップしたときの反応設定
    builder.SetTitle(Resource.String.financial_settlement_leaving_the_system_title)
      .SetMessage(Resource.String.financial_settlement_leaving_the_system_message).SetCancelable(false)
      // OKボタンのリスナ
      .SetPositiveButton(Resource.String.ok_string, (s1, e1) =>
        {
          BRIVARENStandardLoggerUtil.Debug(nameof(LaunchBrowserUtil), $"url: {url}");

          // ブラウザを起動する
          var uri = Android.Net.Uri.Parse(url);
          var newIntent = new Intent(Intent.ActionView, uri);
          // Android picks the app that handles the URI. When none can handle it, StartActivity
          // throws ActivityNotFoundException inside this click listener.
          activity.StartActivity(newIntent);
        }
      )
      // キャンセルボタンのリスナ
      .SetNegativeButton(Resource.String.cancel_string, (sender, e) => { });

    builder.Show();
  }
}
