/*
 * Fetches the current auto-charge settings when the completion button is pressed and publishes a
 * summary of them. The command calls IAutoChargeService.GetACSettingAsync. It copies the expiry
 * and the two amounts into an AutoChargeSettingCompleteResult and converts the daily and monthly
 * totals into overflow flags. The result is then emitted on AutoChargeSettingCompleteStream. The
 * command exists only when the constructor that takes the service is used.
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
    /// 【自動追加】設定確認画面：ViewModel
    /// </summary>
    public class AutoChargeSettingConfirmViewModel
        : BRIVARENViewModelBase
    {
        /// <summary>
        /// 自動入金設定確認「完了」ボタンクリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Unit> AutoChargeSettingConfirmButtonClickCommand { get; set; }


        /// <summary>
        /// 自動入金設定完了ストリーム
        /// </summary>
        public IObservable<AutoChargeSettingCompleteResult> AutoChargeSettingCompleteStream { get; set; } = new Subject<AutoChargeSettingCompleteResult>();

        /// <summary>
        /// 自動入金サービス
        /// </summary>
        IAutoChargeService AutoChargeService_ { get; set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoChargeSettingConfirmViewModel()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="autoChargeService"></param>
        public AutoChargeSettingConfirmViewModel(IAutoChargeService autoChargeService)
            : this()
        {
            // 自動入金サービス
            AutoChargeService_ = autoChargeService;

            // コマンド定義
            AutoChargeSettingConfirmButtonClickCommand = ReactiveCommand.Create(AutoChargeSettingConfirmButtonClickCommand_);
        }


        #region コマンド

        /// <summary>
        /// 自動入金設定取得処理
        /// </summary>
        private async void AutoChargeSettingConfirmButtonClickCommand_()
        {
            // The command is built from an async void method, so its execution ends at the first
            // await, before the settings arrive.
            await ExecuteBusyBackGroundTask(async () =>
            {
                // If this throws, no result is built and nothing is emitted.
                var result = await AutoChargeService_.GetACSettingAsync();

                // A fresh result object is created for each press, so subscribers never share an
                // instance.
                var autoChargeSettingCompleteResult = new AutoChargeSettingCompleteResult();
                // Expire is taken from GoodThru without any formatting.
                autoChargeSettingCompleteResult.Expire = result.GoodThru;
                // True only when the daily total equals RESULT_OVERFLOW; any other result value,
                // including other error values, gives false.
                autoChargeSettingCompleteResult.IsTotalOfDayResultOver = result.TotalOfDayResult == CheckACDownLoadResult.eChargeResultType.RESULT_OVERFLOW;
                // The same rule applies to the monthly total: only RESULT_OVERFLOW sets the flag.
                autoChargeSettingCompleteResult.IsTotalOfMonthResultOver = result.TotalOfMonthResult == CheckACDownLoadResult.eChargeResultType.RESULT_OVERFLOW;

                // The amounts are copied unchanged; no formatting happens in this class.
                autoChargeSettingCompleteResult.AutoChargeAmount = result.AutoChargeAmount;
                autoChargeSettingCompleteResult.AutoChargeExecutionAmount = result.AutoChargeExecutionAmount;

                (AutoChargeSettingCompleteStream as Subject<AutoChargeSettingCompleteResult>).OnNext(autoChargeSettingCompleteResult);
            });
        }

        #endregion

        /// <summary>
        /// A plain data holder passed to subscribers of the completion stream.
        /// </summary>
        public class AutoChargeSettingCompleteResult
        {
            /// <summary>
            /// IntentExtra用パラメータ名
            /// </summary>
            public static string Intent_ExtraName = "AutoChargeSettingCompleteResult";

            /// <summary>
            /// Holds GoodThru exactly as the service returned it.
            /// </summary>
            public string Expire { set; get; }

            /// <summary>
            /// Reflects only whether the daily total equals RESULT_OVERFLOW.
            /// </summary>
            public bool IsTotalOfDayResultOver { set; get; }

            /// <summary>
            /// Reflects only whether the monthly total equals RESULT_OVERFLOW.
            /// </summary>
            public bool IsTotalOfMonthResultOver { set; get; }

            /// <summary>
            /// A public field rather than a property; Newtonsoft.Json still serializes public
            /// fields by default.
            /// </summary>
            public int AutoChargeAmount;

            /// <summary>
            /// Also a public field, filled from AutoChargeExecutionAmount.
            /// </summary>
            public int AutoChargeExecutionAmount;
        }
    }
}
