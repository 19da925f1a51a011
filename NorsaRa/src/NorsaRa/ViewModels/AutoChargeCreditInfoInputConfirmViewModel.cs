/*
 * Confirm step for registering a credit card for auto-charge. SetCreditCardInfoJson deserializes
 * the CreditCardRegistrationContext built by the input screen and derives the display strings. The
 * card number is masked, and the expiry is built as "20" + year + "/" + month, so year "27" and
 * month "03" show as "2027/03". The registration command copies the context's fields into a
 * RegistrationACCreditCardInfo, sends it through IAutoChargeService and then emits on
 * DispChangeCompleteDialogStream. Only the constructor that takes the service creates the command.
 */
using System;
using System.Reactive;
using System.Reactive.Subjects;
using System.Threading.Tasks;

using Newtonsoft.Json;
using ReactiveUI;

using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;

using NorsaRa.Services;
using NorsaRa.Utils;
using NorsaRa.Services.Models;

namespace NorsaRa.ViewModels
{
    /// <summary>
    /// 【自動追加】クレジットカード情報入力確認画面：ViewModel
    /// </summary>
    public class AutoChargeCreditInfoInputConfirmViewModel
        : BRIVARENViewModelBase
    {
        /// <summary>
        /// 登録完了ダイアログ表示ストリーム
        /// </summary>
        public IObservable<Unit> DispChangeCompleteDialogStream { get; set; } = new Subject<Unit>();

        /// <summary>
        /// 登録ボタンクリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Task> RegistrationButtonClickCommand { get; set; }

        /// <summary>
        /// マスク後カード番号
        /// </summary>
        public string CardNumber { get; set; }

        /// <summary>
        /// カード有効期限
        /// </summary>
        public string CardExpire { get; set; }

        /// <summary>
        /// 電話番号
        /// </summary>
        public string CardPhoneNumber { get; set; }

        /// <summary>
        /// 性別
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        /// クレジットカード登録コンテキスト
        /// </summary>
        public CreditCardRegistrationContext CreditCardRegistrationContext { get; private set; }

        /// <summary>
        /// 自動入金サービス
        /// </summary>
        IAutoChargeService AutoChargeService_ { get; set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoChargeCreditInfoInputConfirmViewModel()
        {
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="autoChargeService"></param>
        public AutoChargeCreditInfoInputConfirmViewModel(IAutoChargeService autoChargeService)
            : this()
        {
            // コマンド定義
            RegistrationButtonClickCommand = ReactiveCommand.Create(RegistrationButtonClickCommand_);

            // 自動入金サービス
            AutoChargeService_ = autoChargeService;
        }


        #region コマンド

        /// <summary>
        /// クレジットカード登録処理
        /// </summary>
        private async Task RegistrationButtonClickCommand_()
        {
            // The completion event is raised inside the same delegate, so it fires only if the
            // registration call returns without throwing.
            await ExecuteBusyBackGroundTask(async () =>
            {              
                // Requires SetCreditCardInfoJson to have run; otherwise
                // CreditCardRegistrationContext is null and reading its fields throws.
                RegistrationACCreditCardInfo registrationACCreditCardInfo = new RegistrationACCreditCardInfo();

                // The full card number is sent here, not the masked CardNumber property that is
                // shown on screen.
                registrationACCreditCardInfo.AccountNumber = CreditCardRegistrationContext.CardNumber;
                registrationACCreditCardInfo.ExpiryYear = CreditCardRegistrationContext.CardYear;
                registrationACCreditCardInfo.ExpiryYear = CreditCardRegistrationContext.CardYear;
                // Month and year arrive already padded to two digits by the input screen's
                // GetMemberRegistrationContextJson.
                registrationACCreditCardInfo.ExpiryMonth = CreditCardRegistrationContext.CardMonth;
                // The security code exists only in the context; it is never copied to a display
                // property.
                registrationACCreditCardInfo.CVV = CreditCardRegistrationContext.CardSecurityCode;
                registrationACCreditCardInfo.PhoneNumber = CreditCardRegistrationContext.PhoneNumber;
                // Gender may hold the "not selected" resource text that the input screen
                // substitutes for an empty value.
                registrationACCreditCardInfo.Gender = CreditCardRegistrationContext.Gender;

                // Any failure here propagates out of the delegate, so the dialog event below is
                // skipped.
                await AutoChargeService_.RegistrationCreditCardAsync(registrationACCreditCardInfo);

                // カード登録完了ダイアログの発火前通知
                (DispChangeCompleteDialogStream as Subject<Unit>).OnNext(Unit.Default);
            });
        }

        #endregion


        /// <summary>
        /// クレジットカード情報Jsonを設定
        /// </summary>
        /// <param name="json"></param>
        public void SetCreditCardInfoJson(string json)
        {
            // JSONよりアプリ表示用クレジットカード情報を復元
            CreditCardRegistrationContext = JsonConvert.DeserializeObject<CreditCardRegistrationContext>(json);
            // マスク後カード番号をセット
            CardNumber = CreditCardUtil.ToMaskedNumber(CreditCardRegistrationContext.CardNumber);
            // カード有効期限(YYYY/MM)をセット
            CardExpire = "20" + CreditCardRegistrationContext.CardYear + "/" + CreditCardRegistrationContext.CardMonth;
            // カード電話番号をセット
            CardPhoneNumber = CreditCardRegistrationContext.PhoneNumber;
            // 性別
            Gender = CreditCardRegistrationContext.Gender;
        }
    }
}
