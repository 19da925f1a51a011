/*
 * Confirms and carries out removal of one registered credit card. SetCreditCardInfoJson
 * deserializes the card with Newtonsoft.Json, keeps it in CreditCardInfo and builds the masked
 * number, holder, expiry and label strings. The unregister command then passes that object to
 * ICreditCardService and, once the call returns without throwing, emits on
 * UnregisterCompleteStream. Only the constructor that takes the service creates the command, so
 * the parameterless constructor leaves UnregisterButtonClickCommand null. Because the command is
 * created from a Task-returning method, its own execution ends as soon as the Task is returned,
 * and the Task becomes the command's result.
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

namespace NorsaRa.ViewModels
{
    /// <summary>
    /// クレジットカード登録解除確認画面：ViewModel
    /// </summary>
    public class AccountCreditCardUnregisterConfirmViewModel
        : BRIVARENViewModelBase
    {
        /// <summary>
        /// 登録解除完了ストリーム
        /// </summary>
        public IObservable<Unit> UnregisterCompleteStream { get; set; } = new Subject<Unit>();

        /// <summary>
        /// 登録解除ボタンクリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Task> UnregisterButtonClickCommand { get; set; }

        /// <summary>
        /// マスク後カード番号
        /// </summary>
        public string CardNumber { get; set; }

        /// <summary>
        /// カード名義人
        /// </summary>
        public string CardHolderName { get; set; }

        /// <summary>
        /// カード有効期限
        /// </summary>
        public string CardExpire { get; set; }

        /// <summary>
        /// カード用途
        /// </summary>
        public string CardName { get; set; }


        /// <summary>
        /// クレジットカード情報
        /// </summary>
        public CreditCardInfo CreditCardInfo { get; private set; }


        /// <summary>
        /// クレジットカードサービス
        /// </summary>
        ICreditCardService CreditCardService_ { get; set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AccountCreditCardUnregisterConfirmViewModel()
        {
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="creditCardService"></param>
        public AccountCreditCardUnregisterConfirmViewModel(ICreditCardService creditCardService)
            : this()
        {
            // コマンド定義
            UnregisterButtonClickCommand = ReactiveCommand.Create(UnregisterButtonClickCommand_);

            // クレジットカードサービス
            CreditCardService_ = creditCardService;
        }


        #region コマンド

        /// <summary>
        /// クレジットカード登録解除処理
        /// </summary>
        private async Task UnregisterButtonClickCommand_()
        {
             // All of the work runs inside the base class's ExecuteBusyBackGroundTask; the
             // completion event is raised inside the same delegate, after the service call.
             await ExecuteBusyBackGroundTask(async () =>
             {
                 // If no card JSON has been set yet, nothing is sent and no completion event
                 // fires.
                 if (CreditCardInfo == null)
                 {
                     // Returning here ends only the inner delegate; the command finishes normally
                     // and the user gets no feedback.
                     return;
                 }

                 // クレジットカード取消
                 await CreditCardService_.UnregisterCreditCardAsync(CreditCardInfo);

                 // 登録解除完了ストリームを発火
                 (UnregisterCompleteStream as Subject<Unit>).OnNext(Unit.Default);
             });
        }

        #endregion


        /// <summary>
        /// クレジットカード情報Jsonを設定
        /// </summary>
        /// <param name="json"></param>
        public void SetCreditCardInfoJson(string json)
        {
            // JSONよりクレジットカード情報を復元
            CreditCardInfo = JsonConvert.DeserializeObject<CreditCardInfo>(json);

            // マスク後カード番号をセット
            CardNumber = CreditCardUtil.ToMaskedNumber(CreditCardInfo.AccountNumber);
            // カード名義人をセット
            CardHolderName = CreditCardInfo.CardholderName;
            // カード有効期限(YYYY/MM)をセット
            CardExpire = CreditCardUtil.FormatExpiryDateYYYY_MM(CreditCardInfo.ExpiryDate);

            // AccountLabel is shown as the card's usage label.
            CardName = CreditCardInfo.AccountLabel;
            // Both null and "" get the placeholder text, the same rule the usage change screen
            // uses.
            if (string.IsNullOrEmpty(CardName))
            {
                CardName = "（用途未設定）";
            }
        }
    }
}
