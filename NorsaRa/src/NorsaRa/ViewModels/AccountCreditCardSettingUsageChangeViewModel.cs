/*
 * Shows one registered credit card and lets the user enter a new usage label for it.
 * SetCreditCardInfoJson must run first: it parses the card JSON into CreditCardInfo and fills the
 * display strings. GetCreditCardInfoJson reads CreditCardInfo, so calling it before then
 * dereferences null. The Next command validates Usage, which reports errors through the clear,
 * display and scroll streams. Only when every item passes does it signal the move to the confirm
 * screen, which can then take the updated JSON from GetCreditCardInfoJson.
 */
using System;
using System.Reactive;
using System.Reactive.Subjects;
using System.Linq;
using ReactiveUI;
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.Exceptions;
using NorsaRa.Utils;
using NorsaRa.Services;
using BRIVAREN.Util;
using BRIVAREN.Constants;


namespace NorsaRa.ViewModels
{
    /// <summary>
    /// クレジットカード用途登録変更画面：ViewModel
    /// </summary>
    public class AccountCreditCardSettingUsageChangeViewModel
        : BRIVARENViewModelBase
    {
        /// <summary>
        /// 確認画面への遷移イベント
        /// </summary>
        public IObservable<Unit> TransitionAccountCreditCardSettingUsageChangeConfirmStream => TransitionAccountCreditCardSettingUsageChangeConfirmSubject_;
        /// <summary>
        /// Emits only from NextButtonClickCommand_, and only after ValidateCreditCardInfo has
        /// returned true.
        /// </summary>
        private Subject<Unit> TransitionAccountCreditCardSettingUsageChangeConfirmSubject_ { get; } = new Subject<Unit>();

        /// <summary>
        /// 入力チェック結果表示イベント
        /// </summary>
        /// <remarks>
        /// 引数Item1 - チェック対象項目
        /// 引数Item2 - メッセージ
        /// </remarks>
        public IObservable<(ValidateItemType itemId, string message)> DispValidationErrorStream => DispValidationErrorSubject_;
        /// <summary>
        /// Receives one (item, message) pair for each item that failed in a validation run, so
        /// several pairs can arrive from one button press.
        /// </summary>
        private Subject<(ValidateItemType itemId, string message)> DispValidationErrorSubject_ { get; } = new Subject<(ValidateItemType itemId, string message)>();

        /// <summary>
        /// バリエーションチェック時に画面スクロールする画面項目通知
        /// </summary>
        public IObservable<ValidateItemType> ScrollValidationErrorItemStream => ScrollValidationErrorItemSubject_;
        /// <summary>
        /// Receives at most one item per validation run: the first item that failed, because later
        /// items are checked with isScroll already false.
        /// </summary>
        private Subject<ValidateItemType> ScrollValidationErrorItemSubject_ { get; } = new Subject<ValidateItemType>();

        /// <summary>
        /// 入力チェック結果テキストクリアイベント
        /// </summary>
        public IObservable<Unit> ClearValidationTextStream => ClearValidationTextSubject_;
        /// <summary>
        /// Fires at the start of every validation run, before any error is emitted, so the view can
        /// drop the messages left from the previous press.
        /// </summary>
        private Subject<Unit> ClearValidationTextSubject_ { get; } = new Subject<Unit>();

        /// <summary>
        /// 「次へ」ボタンクリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Unit> NextButtonClickCommand { get; set; }

        /// <summary>
        /// Plain auto-properties with no change notification, so a bound view sees these values
        /// only if it reads them after SetCreditCardInfoJson has run.
        /// </summary>
        public string CardNumber { get; set; }
        public string CardExpire { get; set; }
        public string CardName { get; set; }

        /// <summary>
        /// 用途
        /// </summary>
        private string Usage_;
        /// <summary>
        /// Usage raises property-change notification, so two-way binding keeps it current;
        /// ValidateField and GetCreditCardInfoJson both read it when they run.
        /// </summary>
        public string Usage
        {
            get => Usage_;
            set => this.RaiseAndSetIfChanged(ref Usage_, value);
        }

        /// <summary>
        /// Null until SetCreditCardInfoJson runs; the private setter leaves that method as the only
        /// place it is assigned.
        /// </summary>
        public CreditCardInfo CreditCardInfo { get; private set; }

        /// <summary>
        /// 入力項目の入力チェック対象項目名
        /// </summary>
        public enum ValidateItemType
        {
            /// <summary>
            /// ValidateCreditCardInfo walks every value of this enum, so a new member also needs a
            /// case in ValidateField; without one the switch skips it and the item always passes.
            /// </summary>
            CardUsage   // 用途
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AccountCreditCardSettingUsageChangeViewModel()
        {
            // コマンド定義
            NextButtonClickCommand = ReactiveCommand.Create(NextButtonClickCommand_);
        }


        /// <summary>
        /// A validation failure returns quietly: the user sees it only through the streams fired
        /// inside ValidateField.
        /// </summary>
        private void NextButtonClickCommand_()
        {
            // 入力チェック
            if (!ValidateCreditCardInfo())
            {
                // エラー時は処理終了
                return;
            }

            // 確認画面に遷移
            TransitionAccountCreditCardSettingUsageChangeConfirmSubject_.OnNext(Unit.Default);           
        }


        /// <summary>
        /// クレジットカード情報Jsonを設定
        /// </summary>
        /// <param name="json"></param>
        public void SetCreditCardInfoJson(string json)
        {
            // Keeps the parsed object so GetCreditCardInfoJson can build the update from it later.
            CreditCardInfo = BRIVAREN.Models.CreditCardInfo.FromJson(json);
            // マスク後カード番号をセット
            CardNumber = CreditCardUtil.ToMaskedNumber(CreditCardInfo.AccountNumber);
            // カード有効期限(YYYY/MM)をセット
            CardExpire = CreditCardUtil.FormatExpiryDateYYYY_MM(CreditCardInfo.ExpiryDate);

            CardName = CreditCardInfo.AccountLabel;
            // Both null and "" count as no label, and the placeholder text is shown instead.
            if (string.IsNullOrEmpty(CardName))
            {
                CardName = "（用途未設定）";
            }
        }

        /// <summary>
        /// 更新対象のクレジットカード情報JSONを取得
        /// </summary>
        /// <returns></returns>
        public string GetCreditCardInfoJson()
        {
            // Serializing CreditCardInfo and parsing it again builds the object that receives
            // Usage, rather than writing the new label onto the stored CreditCardInfo itself.
            var cardInfo = BRIVAREN.Models.CreditCardInfo.FromJson(CreditCardInfo.ToJson());
            cardInfo.AccountLabel = Usage;
            return cardInfo.ToJson();
        }


        /// <summary>
        /// クレジットカード情報を検証する
        /// </summary>
        /// <remarks>
        /// 入力チェックに引っかかった場合はエラーに設定する
        /// </remarks>
        bool ValidateCreditCardInfo()
        {
            // Starts true so that the first item is validated with scrolling enabled.
            bool result = true;

            // Clearing before the loop matters because the error events below must arrive after
            // it; in the reverse order the view would wipe the new messages.
            ClearValidationTextSubject_.OnNext(Unit.Default);

            // Enum.GetValues returns the members in ascending value order, which here matches
            // their declaration order, so items are checked top to bottom.
            Enum.GetValues(typeof(ValidateItemType))
                .OfType<ValidateItemType>()
                .ToList()
                .ForEach(itemType =>
                {
                    // The old value of result is passed as isScroll before being combined, and &
                    // does not short-circuit, so every item is still validated. Example with items
                    // A, B and C: A passes (scroll flag true), B fails (scroll flag true, scrolls,
                    // result becomes false), C fails (scroll flag false, error shown, no scroll).
                    result &= ValidateField(itemType, result);
                }
            );

            return result;
        }


        /// <summary>
        /// フィールドの検証処理
        /// </summary>
        /// <remarks>
        /// </remarks>
        /// <param name="itemType"></param>
        /// <param name="isScroll"></param>
        /// <returns></returns>
        bool ValidateField(ValidateItemType itemType, bool isScroll)
        {
            // Stays true unless the validator throws.
            bool result = true;

            // The Validator methods signal failure by throwing ApplicationError rather than
            // returning a value; any other exception type is not caught here and propagates to the
            // caller.
            try
            {
                // 用途:入力チェック
                switch (itemType)
                {
                    case ValidateItemType.CardUsage:
                        // 入力チェック
                        BRIVAREN.Util.Validator.validateCreditCardUsage(Usage);
                        break;
                }
            }
            catch (ApplicationError e)
            {
                result = false;

                // The error's Code supplies the message text, so the wording comes from the
                // validator's code rather than from this class.
                var message = e.Code.MessageString();

                // 入力チェック結果表示イベントを発火
                DispValidationErrorSubject_.OnNext((itemType, message));

                // Only the first failing item of a run scrolls, so the screen does not jump once
                // per error.
                if (isScroll)
                {
                    // エラーが発生した項目にスクロールさせる
                    ScrollValidationErrorItemSubject_.OnNext(itemType);
                }
            }

            // false only when the catch block ran.
            return result;
        }

    }
}
