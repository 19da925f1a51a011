/*
 * Completion screen for the auto-charge setup. Its public AutoChargeSettingButtonClickCommand
 * method is called directly; there is no ReactiveCommand. It asks IAutoChargeService for the
 * request status, serializes the response payload to JSON and emits it on
 * TransitionAutoChargeAmountChange for the amount change screen. Only the constructor that takes
 * the service sets the service reference.
 */
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.WebAPI;
using NorsaRa.Services;
using NorsaRa.Utils;
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Newtonsoft.Json;
using NorsaRa.ViewModels.Model;

namespace NorsaRa.ViewModels
{
    /// <summary>
    /// 【自動追加】設定手続完了画面：ViewModel
    /// </summary>
    public class AutoChargeSettingCompleteViewModel
        : BRIVARENViewModelBase
    {
        /// <summary>
        /// Declared as IObservable but must stay a Subject of string, because the method casts it
        /// back to emit.
        /// </summary>
        public IObservable<string> TransitionAutoChargeAmountChange { get; set; } = new Subject<string>();

        /// <summary>
        /// 自動入金サービス
        /// </summary>
        IAutoChargeService AutoChargeService_ { get; set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoChargeSettingCompleteViewModel()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="autoChargeService"></param>
        public AutoChargeSettingCompleteViewModel(IAutoChargeService autoChargeService)
            : this()
        {
            // 自動入金サービス
            AutoChargeService_ = autoChargeService;
        }

        #region コマンド

        /// <summary>
        /// 自動入金申込状態確認処理
        /// </summary>
        public async Task AutoChargeSettingButtonClickCommand()
        {
            // The transition is emitted inside the same delegate, so it happens only if the status
            // call succeeds.
            await ExecuteBusyBackGroundTask(async () =>
            {
                var appState = AppState.GetInstance();
                // Throws NullReferenceException when the instance came from the parameterless
                // constructor, which leaves the service unset.
                var result = await AutoChargeService_.CheckACRequestStatusAsync();

                // Only Payload is serialized, not the whole result, so the next screen receives
                // the payload's fields alone.
                string AutoChargeAmountChangeInfoJson = JsonConvert.SerializeObject(result.Payload);

                // 金額変更画面遷移ストリームを発火
                (TransitionAutoChargeAmountChange as Subject<string>).OnNext(AutoChargeAmountChangeInfoJson);
            });
        }

        #endregion
    }
}
