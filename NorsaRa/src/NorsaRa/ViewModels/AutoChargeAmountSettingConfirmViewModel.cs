/*
 * Confirms a change to the auto-charge amounts. SetAutoChargeAmountSettingInfoJson deserializes
 * the settings and turns them into yen display strings. ChangeAmountButtonClickCommand sends the
 * two amounts through IAutoChargeService and publishes the returned payload on
 * AutoChargeAmountSettingCompleteStream. The JSON should be set before the command runs; otherwise
 * the command sends the values of a default-constructed AutoChargeAmountSettingInfo.
 */
using System;
using System.Reactive;
using System.Reactive.Subjects;
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.WebAPI;
using NorsaRa.Services;
using NorsaRa.Utils;
using Newtonsoft.Json;
using ReactiveUI;
using NorsaRa.ViewModels.Model;

namespace NorsaRa.ViewModels
{
    /// <summary>
    /// 【自動追加】金額選択変更画面：ViewModel
    /// </summary>
    public class AutoChargeAmountSettingConfirmViewModel
        : BRIVARENViewModelBase
    {
        /// <summary>
        /// 金額変更ボタンクリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Unit> ChangeAmountButtonClickCommand { get; set; }

        /// <summary>
        /// Declared as IObservable but created as a Subject; the command casts it back to a Subject
        /// to emit, so any replacement assigned here must also be a Subject of the same type.
        /// </summary>
        public IObservable<CheckACDownLoadResult.ResponsePayload> AutoChargeAmountSettingCompleteStream { get; set; } = new Subject<CheckACDownLoadResult.ResponsePayload>();

        // 金額設定の表示文言
        public string AutoChargeExecutionAmountText { get; set; }
        /// <summary>
        /// Formatted yen amount, with no suffix added.
        /// </summary>
        public string AutoChargeAmountText { get; set; }
        /// <summary>
        /// Copied as-is from Expire, with no formatting.
        /// </summary>
        public string ExpiryDateText { get; set; }

        /// <summary>
        /// 自動入金金額設定情報
        /// </summary>
        public AutoChargeAmountSettingInfo AutoChargeAmountSettingInfo { get; set; } = new AutoChargeAmountSettingInfo();

        /// <summary>
        /// 自動入金サービス
        /// </summary>
        public IAutoChargeService AutoChargeService_ { get; set; }


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoChargeAmountSettingConfirmViewModel()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="autoChargeService"></param>
        public AutoChargeAmountSettingConfirmViewModel(IAutoChargeService autoChargeService)
            : this()
        {
            // 自動入金サービス
            AutoChargeService_ = autoChargeService;

            // コマンド定義
            ChangeAmountButtonClickCommand = ReactiveCommand.Create(ChangeAmountButtonClickCommand_);

        }

        #endregion


        #region コマンド

        /// <summary>
        /// 自動入金金額変更処理
        /// </summary>
        public async void ChangeAmountButtonClickCommand_()
        {
            // The command is created from this async void method, so the command's execution ends
            // at the first await, before the update finishes.
            await ExecuteBusyBackGroundTask(async () =>
            {
                // The amount and the execution amount are passed in that order, and the service's
                // payload is passed on unchanged to subscribers.
                var payload = await AutoChargeService_.UpdateACSettingAsync(AutoChargeAmountSettingInfo.AutoChargeAmount, AutoChargeAmountSettingInfo.AutoChargeExecutionAmount);

                (AutoChargeAmountSettingCompleteStream as Subject<CheckACDownLoadResult.ResponsePayload>).OnNext(payload);
            });
        }

        #endregion


        /// <summary>
        /// Must be called before the command runs, because the command reads
        /// AutoChargeAmountSettingInfo.
        /// </summary>
        public void SetAutoChargeAmountSettingInfoJson(string json)
        {
            // JSONより情報を復元
            AutoChargeAmountSettingInfo = JsonConvert.DeserializeObject<AutoChargeAmountSettingInfo>(json);

            // The execution amount gets the Common_Text_My resource string appended after the yen
            // text, which the plain amount does not get.
            AutoChargeExecutionAmountText = FormatYen_(AutoChargeAmountSettingInfo.AutoChargeExecutionAmount) + Android.App.Application.Context.GetString(Resource.String.Common_Text_My);
            AutoChargeAmountText = FormatYen_(AutoChargeAmountSettingInfo.AutoChargeAmount);
            ExpiryDateText = AutoChargeAmountSettingInfo.Expire;
        }

        /// <summary>
        /// Uses the Android application context for resources, so it works only inside the running
        /// Android app.
        /// </summary>
        private string FormatYen_(int yen)
        {
            // "#,0" adds group separators and no decimals: 10000 becomes "10,000" under a culture
            // that uses commas, followed by the Common_Text_Yen string.
            return $"{yen:#,0}" + Android.App.Application.Context.GetString(Resource.String.Common_Text_Yen);
        }
    }
}
