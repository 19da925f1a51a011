/*
 * Shows the completion screen after a commuter pass reissue: it keeps the pass info given by the
 * caller, reads from the card provider whether the SF balance may be used for the pass, and
 * exposes that as a text property that raises change notifications. The full constructor wires two
 * commands. One pushes a unit onto the base class's main-screen transition subject, and the other
 * opens the member menu's SF use settings. The view must call GetPurchaseSfSettingAsync to fill
 * the text; until then it stays empty.
 */
using Android.App;
using BRIVAREN.Models;
using BRIVAREN.Models.BRIVAREN;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Platform;
using NorsaRa.Services;
using NorsaRa.Utils;
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Threading.Tasks;

namespace NorsaRa.ViewModels
{
    public class TicketReissueCompleteViewModel : BRIVARENViewModelBase
    {
        public ReactiveCommand<Unit, Unit> CompleteButtonClickCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> SFSettingButtonClickCommand { get; private set; }

        public CommuterPassInfo PurchaseCommuterPassInfo { get; set; }

        public string SfUseSettingText
        {
            get => SfUseSettingText_;
            // RaiseAndSetIfChanged writes the backing field and notifies only when the value
            // differs, so bound views refresh once GetPurchaseSfSettingAsync sets it.
            set => this.RaiseAndSetIfChanged(ref SfUseSettingText_, value);
        }
        private string SfUseSettingText_ = "";

        private IAccountSettingsService AccountSettingsService_ { get; set; }

        private IPASMOProvider BRIVARENProvider_ { get; set; }

        public TicketReissueCompleteViewModel() : base()
        {
        }
        
        public TicketReissueCompleteViewModel(CommuterPassInfo commuterPassInfo,
                                              IAccountSettingsService accountSettingsService,
                                              IPASMOProvider brivarenProvider
                                              ) : base()
        {
            CompleteButtonClickCommand = ReactiveCommand.Create(CompleteButtonClickCommand_);
            SFSettingButtonClickCommand = ReactiveCommand.Create(SFSettingButtonClickCommand_);
            PurchaseCommuterPassInfo = commuterPassInfo;
            AccountSettingsService_ = accountSettingsService;
            BRIVARENProvider_ = brivarenProvider;
        }

        /// <summary>
        /// 定期券購入SF利用設定取得 
        /// </summary>
        public async Task GetPurchaseSfSettingAsync()
        {
            await ExecuteBackGroundTask(async () =>
            {
                BRIVARENPassProperties passProperties = null;
                try 
                {
                    // The card is picked by the current card CID held in the app-wide state
                    // singleton.
                    passProperties = await BRIVARENProvider_.GetBRIVARENPassPropertiesAsync(AppState.GetInstance().CurrentBRIVARENCardCid);
                }
                finally
                {
                    // Inactivate sits in finally so the provider is released even when the read
                    // throws; the exception then still leaves the lambda and the text is not
                    // updated.
                    await BRIVARENProvider_.Inactivate();
                }

                // A null result and a false flag both select the not-set message; only an explicit
                // true selects the set message.
                bool allowed = passProperties?.IsBalanceAllowedForCommute == true;
                SfUseSettingText = allowed
                    ? Application.Context.GetString(Resource.String.SF_Setting_SetMessage)
                    : Application.Context.GetString(Resource.String.SF_Setting_NotSetMessage);
            });
        }

        private void CompleteButtonClickCommand_()
        {
            TransitionMainSubject_.OnNext(Unit.Default);
        }

        /// <summary>
        /// async void lets this fit ReactiveCommand.Create's Action overload, so the command
        /// finishes at the first await, before the settings call completes.
        /// </summary>
        private async void SFSettingButtonClickCommand_()
        {
            await ExecuteBusyBackGroundTask(async () =>
            {
                // Runs inside the base class's busy wrapper, opening the SF use settings with
                // isManagement set to false.
                await AccountSettingsService_.ShowMMAIMemberMenuSfUseSettingsAsync(isManagement: false);
            });
        }
    }
}
