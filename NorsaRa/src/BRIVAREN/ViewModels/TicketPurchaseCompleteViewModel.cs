/*
 * Backs the screen shown after a commuter pass purchase completes. The parameterized constructor
 * creates both commands and stores the purchased pass and two services, while the parameterless
 * one leaves all of these unset. GetPurchaseSfSettingAsync reads the current card's pass
 * properties through the provider and turns the commute-balance flag into one of two localized
 * strings for SfUseSettingText. The complete command emits onto TransitionMainSubject_, and the SF
 * setting command calls the account settings service inside a busy background task.
 */
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Platform;
using NorsaRa.Services;
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using System.Threading.Tasks;

namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// 通勤定期購入かんりょう画面のビューモデルクラス
    /// </summary>
    public class TicketPurchaseCompleteViewModel : BRIVARENViewModelBase
    {
        /// <summary>
        /// かんりょうボタンコマンド
        /// </summary>
        public ReactiveCommand<Unit, Unit> CompleteButtonClickCommand { get; private set; }

        /// <summary>
        /// 「SF利用設定」ボタンコマンド
        /// </summary>
        public ReactiveCommand<Unit, Unit> SFSettingButtonClickCommand { get; private set; }

        /// <summary>
        /// 購入した定期情報
        /// </summary>
        public CommuterPassInfo? PurchaseCommuterPassInfo { get; set; }

        private IAccountSettingsService AccountSettingsService_ { get; set; }

        private IPASMOProvider BRIVARENProvider_ { get; set; }

        /// <summary>
        /// SF利用設定
        /// </summary>
        public string SfUseSettingText
        {
            get => SfUseSettingText_;
            // RaiseAndSetIfChanged only raises a change notification when the new value differs
            // from the stored one.
            set => this.RaiseAndSetIfChanged(ref SfUseSettingText_, value);
        }
        /// <summary>
        /// Starts empty, so bound views show no text until GetPurchaseSfSettingAsync has assigned
        /// one of the two strings.
        /// </summary>
        private string SfUseSettingText_ = "";



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TicketPurchaseCompleteViewModel() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="commuterPassInfo">定期情報</param>
        /// <param name="accountSettingsService">アカウント設定機能サービス</param>
        /// <param name="brivarenProvider"></param>
        public TicketPurchaseCompleteViewModel(CommuterPassInfo commuterPassInfo, IAccountSettingsService accountSettingsService, IPASMOProvider brivarenProvider)
        {
            // The commands are created only here, so they stay null when the parameterless
            // constructor is used.
            CompleteButtonClickCommand = ReactiveCommand.Create(CompleteButtonClickCommand_);
            SFSettingButtonClickCommand = ReactiveCommand.Create(SFSettingButtonClickCommand_);

            PurchaseCommuterPassInfo = commuterPassInfo;
            AccountSettingsService_ = accountSettingsService;
            BRIVARENProvider_ = brivarenProvider;
        }

        public async Task GetPurchaseSfSettingAsync()
        {
            await ExecuteBusyBackGroundTask(async () =>
            {
                var _tmp_BRIVARENPassProperties = await BRIVARENProvider_.GetBRIVARENPassPropertiesAsync(AppState.GetInstance().CurrentBRIVARENCardCid);
                // A null properties result or a null flag both count as false, which selects the
                // not-shown text.
                var isBalanceAllowedForCommute = (_tmp_BRIVARENPassProperties?.IsBalanceAllowedForCommute) ?? false;
                var showStateText = Android.App.Application.Context.GetString(NorsaRa.Resource.String.ConductorMessage_SetSFUsage_ShowStateText);
                var notShowStateText = Android.App.Application.Context.GetString(NorsaRa.Resource.String.ConductorMessage_SetSFUsage_NotShowStateText);
                SfUseSettingText = isBalanceAllowedForCommute ? showStateText :
                                                                notShowStateText;
            },
            true);
        }

        /// <summary>
        /// かんりょうボタン処理
        /// </summary>
        private void CompleteButtonClickCommand_()
        {
            // Emits a single Unit and does nothing else; any navigation happens in subscribers of
            // TransitionMainSubject_.
            TransitionMainSubject_.OnNext(Unit.Default);
        }

        /// <summary>
        /// 定期SF利用設定遷移ボタン押下
        /// </summary>
        private async void SFSettingButtonClickCommand_()
        {

            // Because this handler is async void, the command's execution ends at this await,
            // before the settings call finishes.
            await ExecuteBusyBackGroundTask(async () =>
            {
                await AccountSettingsService_.ShowMMAIMemberMenuSfUseSettingsAsync(false);
            },
            true);
        }
    }
}
