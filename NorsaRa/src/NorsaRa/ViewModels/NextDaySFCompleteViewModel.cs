/*
 * Shows a guidance screen whose single button opens the account settings screen for SF use. It
 * does this through the injected account settings service, inside the base class's busy background
 * task.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using ReactiveUI;
using NorsaRa.Platform;
using BRIVAREN.ViewModels.Base;

namespace NorsaRa.ViewModels;

/// <summary>
/// [自動チャージトラブル回避機能] 自動チャージの状況に応じた案内画面 (ネクスト使っていないユーザー)
/// </summary>
public class NextDaySFCompleteViewModel : BRIVARENViewModelBase
{
    #region Command

    public ReactiveCommand<Unit, Unit> SFSettingButtonClickCommand { get; set; }

    #endregion

    #region Service

    /// <summary>
    /// 端末依存アカウント設定Service
    /// </summary>
    private IAccountSettingsService AccountSettingsService_ { get; set; }

    #endregion

    #region Constructor

    /// <summary>
    /// This constructor leaves the service and SFSettingButtonClickCommand unset; only the other
    /// constructor wires the button.
    /// </summary>
    public NextDaySFCompleteViewModel()
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="accountSettingsService">端末依存アカウント設定Service</param>
    public NextDaySFCompleteViewModel(IAccountSettingsService accountSettingsService)
    {
        AccountSettingsService_ = accountSettingsService;
        // ReactiveCommand.Create wraps an async void method, so the command completes as soon as
        // the method reaches its first await, not when the settings call finishes.
        SFSettingButtonClickCommand = ReactiveCommand.Create(SFSettingButtonClickCommand_);
    }

    #endregion
    
    #region Method

    /// <summary>
    /// [自動チャージトラブル回避機能] 自動チャージの状況に応じた案内画面 (ネクスト使っていないユーザー) "SF利用設定"ボタンクリック
    /// </summary>
    private async void SFSettingButtonClickCommand_()
    {
        await ExecuteBusyBackGroundTask(async () =>
        {
            // 端末依存アカウント設定画面 表示
            await AccountSettingsService_.ShowMMAIMemberMenuSfUseSettingsAsync(false);
        });
    }

    #endregion
}
