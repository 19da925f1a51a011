/*
 * Reads the app-wide initialized flag from AppState. For recovery, it finishes the current
 * activity and restarts the app through SplashActivity.
 */
using Android.App;
using BRIVAREN.Models;

namespace NorsaRa.Utils;

/// <summary>
/// メモリリークされたかを調べて、状態に応じた処理を行うクラス
/// </summary>
public static class LowMemoryKillerChecker
{
    /// <summary>
    /// 不正なメモリステートになっていないかチェックする
    /// （SplashActivityを経由せずMainActivityが起動されるいじょう状態を検知）
    /// </summary>
    /// <returns>アプリケーションの初期化済みフラグ</returns>
    public static bool CheckInvalidMemoryState()
    {
        // Returns the initialized flag itself, not its negation, so true means AppState reports
        // the application as initialized.
        return AppState.GetInstance().IsApplicationInitialized;
    }

    /// <summary>
    /// アプリケーションのメモリステートをリカバリされます
    /// </summary>
    public static void RecoveryApplicationState()
    {
        // inactivatedを握られているので、現在のactivityは使わないこと
        var currentActivity = NorsaRaApplication.CurrentActivity;

        // inactivatedを握られているので、これより後にcurrentActivityを呼ばないこと
        currentActivity.Finish();
        
        // そして再開されたらインスタンス自体が無いので前面に出す必要はないからactivity冒頭でgoTop()は呼ばない
        SplashActivity.Restart(currentActivity, true);
    }
}
