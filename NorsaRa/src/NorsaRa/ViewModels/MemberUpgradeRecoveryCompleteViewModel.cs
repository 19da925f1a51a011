/*
 * Handles the "TOP" button after the membership-format migration completes. It marks the app as
 * logged in and runs the recovery check for the current card. If the result is accepted, it
 * broadcasts a TransitionEventArgs for the main screen over the ReactiveUI MessageBus, so a
 * listener can perform the common navigation.
 */
using System.Reactive.Linq;
using ReactiveUI;
using NorsaRa.Services;
using NorsaRa.Utils;
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;

namespace NorsaRa.ViewModels;

/// <summary>
/// [会員形式移行] 移行完了画面
/// </summary>
public class MemberUpgradeRecoveryCompleteViewModel : BRIVARENViewModelBase
{
    #region Service

    public IRecoveryService RecoveryService_ { get; set; }

    #endregion

    #region TransitionEvent

    public enum eTransitionType
    {
        /// <summary>
        /// メイン画面
        /// </summary>
        Main,
    }

    /// <summary>
    /// Message payload sent over MessageBus. Main is the only eTransitionType value, so every
    /// message sent names the main screen.
    /// </summary>
    public class TransitionEventArgs
    {
        public eTransitionType TransitionType;

        public TransitionEventArgs(eTransitionType transitionType)
        {
            TransitionType = transitionType;
        }
    }

    #endregion
    
    #region Command

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="recoveryService">リカバリーサービス</param>
    public MemberUpgradeRecoveryCompleteViewModel(IRecoveryService recoveryService) :base()
    {
        RecoveryService_ = recoveryService;
    }

    /// <summary>
    /// [会員形式移行] 移行完了画面 "TOPへ"ボタンクリック処理
    /// </summary>
    public async Task TopButtonClickCommand()
    {
        // 移行完了画面遷移後にログインインターフェースでログインすると、移行前後を跨いだ写真試験画像登録が行われ、
        // 移行前の試験画像が移行後に参照できなくなる不具合を防ぐため、先にログイン状態にしておきログインインターフェイスの呼び出しを抑制する。
        await ExecuteBusyBackGroundTask(async () =>
        {
            // A null card IDm or Cid is passed to the recovery check as an empty string.
            var appState = AppState.GetInstance();

            // The flag is set before the recovery call and stays true even when the recovery
            // result is rejected and the method returns early.
            appState.IsLogin = true;

            // 回復処理実行
            var ret = await RecoveryService_.CheckGenerallyProgressAsync(
                appState.CurrentBRIVARENCardIdm ?? "",
                appState.CurrentBRIVARENCardCid ?? "",
                BRIVAREN.WebAPI.CheckGenerallyProgress.eButtonId.ExecRecovery,
                RecoveryInteraction);

            // 回復処理判定
            if (!RecoveryResultUtil.ProcessRecoveryResult(ret))
                return;

            // [会員形式移行] 移行完了画面から共通遷移で受け取るメッセージ内容
            MessageBus.Current.SendMessage(new TransitionEventArgs(eTransitionType.Main));
        });
    }

    #endregion
}
