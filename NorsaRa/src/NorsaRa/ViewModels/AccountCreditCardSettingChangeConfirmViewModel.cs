/*
 * Shows the credit card chosen for change in read-only, masked form and, when the user confirms,
 * sends the change through the credit card service. A caller first passes the card as JSON to
 * SetCreditCardInfoJson, which fills CreditCardInfo and the display strings. The registration
 * command then hands CreditCardInfo, the delegate and IsOnlyUsage to ChangeCreditCardAsync, and
 * emits on ChangeCompleteStream once that finishes without throwing.
 */
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.Services;
using BRIVAREN.ViewModels;
using NorsaRa.Services;
using System.Threading.Tasks;
using AlnoTec.Services;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using NorsaRa.Utils;

namespace NorsaRa.ViewModels
{
    public class AccountCreditCardSettingChangeConfirmViewModel: BRIVARENViewModelBase
    {
        /// <summary>
        /// Held weakly so this view model does not keep the delegate alive; if it has been
        /// collected, the command throws InvalidOperationException instead of calling the service.
        /// </summary>
        private WeakReference<AccountCreditDelegate> AccountCreditDelegate_ = null;

        public ReactiveCommand<Unit, Task> RegistrationButtonClickCommand { get; set; }

        /// <summary>
        /// 変更完了イベントストリーム
        /// </summary>
		public IObservable<Unit> ChangeCompleteStream { get; set; } = new Subject<Unit>();

        /// <summary>
        /// Passed unchanged to ChangeCreditCardAsync as its third argument.
        /// </summary>
        public bool IsOnlyUsage { get; set; }

        /// <summary>
        /// カード番号 (マスク済み)
        /// </summary>
        public string CardNumber { get; set; }

        /// <summary>
        /// カード名義人
        /// </summary>
        public string CardHolderName { get; set; }

        /// <summary>
        /// カード有効期限 (YYYY/MM)
        /// </summary>
        public string CardExpire { get; set; }

        /// <summary>
        /// ご利用用途
        /// 未登録時は（用途未設定）
        /// </summary>
        public string CardName { get; set; }

        /// <summary>
        /// 選択中のクレジットカード情報
        /// </summary>
		public CreditCardInfo CreditCardInfo { get; private set; }

        /// <summary>
        /// クレジットカードサービス
        /// </summary>
        private ICreditCardService CreditCardService_ { get; set; }

        /// <summary>
        /// Leaves the service, the delegate reference and RegistrationButtonClickCommand unset;
        /// only the two-argument constructor builds them.
        /// </summary>
        public AccountCreditCardSettingChangeConfirmViewModel()
        {
        }

        /// <summary>
        /// AccountCreditCardSettingChangeConfirmViewModelのコンストラクタ
        /// </summary>
        /// <param name="creditCardService"></param>
        public AccountCreditCardSettingChangeConfirmViewModel(ICreditCardService creditCardService, AccountCreditDelegate accountCreditDelegate)
        {
            CreditCardService_ = creditCardService;
            AccountCreditDelegate_ = new WeakReference<AccountCreditDelegate>(accountCreditDelegate);

            RegistrationButtonClickCommand = ReactiveCommand.Create(RegistrationButtonClickCommand_);
        }


        /// <summary>
        /// 「クレジットカード情報を変更する」ボタンをタップした際の処理。
        /// </summary>
        /// <returns></returns>
        private async Task RegistrationButtonClickCommand_()
        {
            // 更新
            await ExecuteBusyBackGroundTask(async () =>
            {
                AccountCreditDelegate Delegate;
                if (AccountCreditDelegate_.TryGetTarget(out Delegate) == false)
                {
                    throw new InvalidOperationException("AccountCreditDelegate_ is null.");
                }

                // CreditCardInfo is set only by SetCreditCardInfoJson, so that must have run
                // first; an exception here skips the completion event below.
                await CreditCardService_.ChangeCreditCardAsync(CreditCardInfo, Delegate, IsOnlyUsage);

                (ChangeCompleteStream as Subject<Unit>).OnNext(Unit.Default);
            }, true);
        }

        /// <summary>
        /// クレジットカードの情報をJSONで登録します。
        /// </summary>
        /// <param name="json"></param>
        public void SetCreditCardInfoJson(string json)
        {
            CreditCardInfo = CreditCardInfo.FromJson(json);

            // These are display values only; CreditCardInfo itself is left as parsed and is what
            // the change request sends.
            CardNumber = CreditCardUtil.ToMaskedNumber(CreditCardInfo.AccountNumber);
            CardHolderName = CreditCardInfo.CardholderName;
            CardExpire = CreditCardUtil.FormatExpiryDateYYYY_MM(CreditCardInfo.ExpiryDate);

            CardName = CreditCardInfo.AccountLabel;
            // For example, a card whose AccountLabel is null or empty shows （用途未設定） instead of a
            // blank line.
            if (string.IsNullOrEmpty(CardName))
            {
                CardName = "（用途未設定）";
            }
        }
    }
}
