/*
 * Confirms stopping auto-charge. The command asks IAutoChargeService to delete the auto-charge
 * setting and, if that call returns without throwing, emits on AutoChargeSettingCompleteStream.
 * Only the constructor that takes the service creates the command and sets the service.
 */
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.WebAPI;
using NorsaRa.Utils;
using NorsaRa.ViewModels.Model;
using ReactiveUI;
using System;
using NorsaRa.Services;
using BRIVAREN.Constants;
using Newtonsoft.Json;
using System.Reactive.Subjects;
using System.Reactive;

namespace NorsaRa.ViewModels
{
    /// <summary>
    /// 【自動追加】停止確認画面：ViewModel
    /// </summary>
    public class AutoChargeStopConfirmViewModel
        : BRIVARENViewModelBase
    {


        /// <summary>
        /// Null when the parameterless constructor is used.
        /// </summary>
        public ReactiveCommand<Unit, Unit> AutoChargeStopConfirmButtonClickCommand { get; set; }

        /// <summary>
        /// Must remain a Subject of Unit, because the command casts it back to emit.
        /// </summary>
        public IObservable<Unit> AutoChargeSettingCompleteStream { get; set; } = new Subject<Unit>();

        /// <summary>
        /// Null unless the service-taking constructor ran.
        /// </summary>
        IAutoChargeService AutoChargeService_ { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoChargeStopConfirmViewModel()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="autoChargeService"></param>
        public AutoChargeStopConfirmViewModel(IAutoChargeService autoChargeService)
            : this()
        {
            // 自動入金サービス
            AutoChargeService_ = autoChargeService;

            // コマンド定義
            AutoChargeStopConfirmButtonClickCommand = ReactiveCommand.Create(AutoChargeStopConfirmButtonClickCommand_);
        }


        #region コマンド

        /// <summary>
        /// 自動入金設定削除処理
        /// </summary>
        private async void AutoChargeStopConfirmButtonClickCommand_()
        {
            // As an async void method wrapped by ReactiveCommand.Create, it lets the command
            // finish at the first await.
            await ExecuteBusyBackGroundTask(async () =>
            {
                // A failure here skips the completion event.
                await AutoChargeService_.DeleteACSettingAsync();

                (AutoChargeSettingCompleteStream as Subject<Unit>).OnNext(Unit.Default);
            });
        }

        #endregion
    }
}
