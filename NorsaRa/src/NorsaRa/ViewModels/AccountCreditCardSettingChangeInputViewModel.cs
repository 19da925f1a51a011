/*
 * Collects new credit card details for an already registered card and validates them before moving
 * on to the confirm screen. SetCreditCardInfoJson loads the stored card, fills the read-only
 * display strings and prefills the Usage input. The next button validates every input field,
 * pushing error messages and at most one scroll request through subjects the view subscribes to,
 * and emits the transition event only if all fields pass. GetCreditCardInfoJson then merges the
 * inputs into a copy of the stored card and returns it as JSON for the next step.
 */
using BRIVAREN.Constants;
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Utils;
using ReactiveUI;
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Subjects;

namespace NorsaRa.ViewModels
{
    public class AccountCreditCardSettingChangeInputViewModel : BRIVARENViewModelBase
    {
        /// <summary>
        /// バリデーションの対象項目
        /// </summary>
        public enum ValidateItemType
        {
            /// <summary>
            /// カード番号
            /// </summary>
            CardNumber,
            /// <summary>
            /// カード名義人
            /// </summary>
            CardHolderName,
            /// <summary>
            /// 有効期限 月
            /// </summary>
            CardMonth,
            /// <summary>
            /// 有効期限 年
            /// </summary>
            CardYear,
            /// <summary>
            /// セキュリティーコード
            /// </summary>
            CardSecurityCode,
            /// <summary>
            /// ご利用用途
            /// </summary>
            Usage
        }

        /// <summary>
        /// クレジットカード設定内容確認画面への遷移通知
        /// </summary>
        public IObservable<Unit> TransitionAccountCreditCardSettingChangeConfirmStream { get { return TransitionAccountCreditCardSettingChangeConfirmSubject_; } }

        /// <summary>
        /// クレジットカード設定内容確認画面への遷移通知
        /// </summary>
        private Subject<Unit> TransitionAccountCreditCardSettingChangeConfirmSubject_ { get; } = new Subject<Unit>();

        /// <summary>
        ///  バリデーションエラーの表示を要求する通知。
        ///  Item1: エラーを表示するコントロールの内容
        ///  Item2: エラーメッセージ
        /// </summary>
        public IObservable<(ValidateItemType, string)> DispValidationErrorStream { get { return DispValidationErrorSubject_; } }

        /// <summary>
        ///  バリデーションエラーの表示を要求する通知。
        ///  Item1: エラーを表示するコントロールの内容
        ///  Item2: エラーメッセージ
        /// </summary>
        private Subject<(ValidateItemType, string)> DispValidationErrorSubject_ { get; } = new Subject<(ValidateItemType, string)>();

        /// <summary>
        ///  バリデーションエラー項目へのスクロール要求通知。
        /// </summary>
        public IObservable<ValidateItemType> ScrollValidationErrorItemStream { get { return ScrollValidationErrorItemSubject_; } }

        /// <summary>
        ///  バリデーションエラー項目へのスクロール要求通知。
        /// </summary>
        private Subject<ValidateItemType> ScrollValidationErrorItemSubject_ { get; } = new Subject<ValidateItemType>();

        /// <summary>
        /// 入力エラー表示クリア通知
        /// </summary>
        public IObservable<Unit> ClearValidationTextStream { get { return ClearValidationTextSubject_; } }

        /// <summary>
        /// 入力エラーの表示をクリア通知
        /// </summary>
        private Subject<Unit> ClearValidationTextSubject_ { get; } = new Subject<Unit>();

        public ReactiveCommand<Unit, Unit> NextButtonClickCommand { get; set; }

        /// <summary>
        /// 現在登録済みのカード番号（マスク済み、表示用）
        /// </summary>
        public string CardMaskedNumber { get; set; }
        /// <summary>
        /// The input properties below use RaiseAndSetIfChanged, so bound views get a change
        /// notification only when the value actually differs.
        /// </summary>
        private string cardNumber_;
        public string CardNumber
        {
            get { return cardNumber_; }
            set { this.RaiseAndSetIfChanged(ref cardNumber_, value); }
        }

        /// <summary>
        /// クレジットカード情報表示用
        /// </summary>
        public string CardHolderNameItem { get; set; }

        private string cardHolderName_;
        /// <summary>
        /// カード名義人(入力)
        /// </summary>
        public string CardHolderName 
        {
            get { return cardHolderName_; }
            set { this.RaiseAndSetIfChanged(ref cardHolderName_, value); }
        }

        /// <summary>
        /// 現在登録済みのカード有効期限（YYYY/MM）
        /// </summary>
        public string CardExpire { get; set; }

        /// <summary>
        /// カード有効期限 (月) (XX)
        /// </summary>
        private string cardMonth_;
        
        public string CardMonth 
        {
            get { return cardMonth_; }
            set { this.RaiseAndSetIfChanged(ref cardMonth_, value); }
        }

        /// <summary>
        /// カード有効期限 (年) (YY)
        /// </summary>
        private string cardYear_;

        /// <summary>
        /// Holds the two-digit year input; GetCreditCardInfoJson pads it to two characters and
        /// appends it after the month.
        /// </summary>
        public string CardYear 
        {
            get { return cardYear_; }
            set { this.RaiseAndSetIfChanged(ref cardYear_, value); }
        }

        /// <summary>
        /// セキュリティーコード
        /// </summary>
        private string cardSecurityCode_;

        public string CardSecurityCode 
        {
            get { return cardSecurityCode_; }
            set { this.RaiseAndSetIfChanged(ref cardSecurityCode_, value); }
        }

        /// <summary>
        /// 現在登録済みの利用用途（表示用）
        /// 未登録時は（用途未設定）
        /// </summary>
        public string CardName { get; set; }

        /// <summary>
        /// ご利用用途(入力)
        /// </summary>
        private string Usage_;
        public string Usage 
        {
            get { return Usage_; }
            set { this.RaiseAndSetIfChanged(ref Usage_, value); }
        }

        /// <summary>
        /// 選択中のクレジットカード情報
        /// </summary>
		public CreditCardInfo CreditCardInfo { get; private set; }

        public AccountCreditCardSettingChangeInputViewModel()
        {
            NextButtonClickCommand = ReactiveCommand.Create(NextButtonClickCommand_);
        }

        // 次へボタン押下時のイベント
        private void NextButtonClickCommand_()
        {
            // CreditCardInfoの内容全体と入力項目のバリデーションを実施
            if(ValidateCreditCardInfo() == false)
            {
                // Returns without emitting; validation has already sent the error and scroll
                // notifications.
                return;
            }

            (TransitionAccountCreditCardSettingChangeConfirmStream as Subject<Unit>).OnNext(Unit.Default);
        }


        public void SetCreditCardInfoJson(string json)
        {
            CreditCardInfo = CreditCardInfo.FromJson(json);
            // These display strings describe the currently registered card and are not written
            // back by GetCreditCardInfoJson.
            CardMaskedNumber = CreditCardUtil.ToMaskedNumber(CreditCardInfo.AccountNumber);
            CardHolderNameItem = CreditCardInfo.CardholderName;
            CardExpire = CreditCardUtil.FormatExpiryDateYYYY_MM(CreditCardInfo.ExpiryDate);

            CardName = CreditCardInfo.AccountLabel;
            if (string.IsNullOrEmpty(CardName))
            {
                CardName = "（用途未設定）";
            }

            // Prefills the usage input with the stored label, which may be null or empty, unlike
            // CardName, which falls back to （用途未設定）. The number, holder, expiry and security code
            // inputs stay empty and must be entered anew.
            Usage = CreditCardInfo.AccountLabel;
        }

        public string GetCreditCardInfoJson()
        {
            // Round-trips through JSON to get a separate copy, so the stored CreditCardInfo keeps
            // its original values while the copy takes the inputs.
            CreditCardInfo newCreditCardInfo = CreditCardInfo.FromJson(CreditCardInfo.ToJson());
            newCreditCardInfo.AccountNumber = CardNumber;
            newCreditCardInfo.CardholderName = CardHolderName;
            // Stored as MMYY with each part zero-padded to two digits; for example, month "3" and
            // year "27" give "0327". Both must be non-null here, because PadLeft is called on
            // them.
            newCreditCardInfo.ExpiryDate = CardMonth.PadLeft(2, '0') + CardYear.PadLeft(2, '0') ;
            // Reads the backing field directly; it holds the same value as CardSecurityCode.
            newCreditCardInfo.CVV = cardSecurityCode_;
            newCreditCardInfo.AccountLabel = Usage;

            return newCreditCardInfo.ToJson();
        }

        /// <summary>
        /// クレジットカード情報の検証
        /// </summary>
        /// <returns> true: 検証正常　false: 検証異常</returns>
        private bool ValidateCreditCardInfo()
        {
            // Starts true so that the first failing field is asked to scroll.
            bool allRet = true;
            // クレジットカード情報の入力エラーをクリア
            ClearValidationTextSubject_.OnNext(Unit.Default);

            // Every item is checked in enum declaration order, since &= always evaluates its right
            // side, so every failing field shows an error. allRet is passed as isScroll before it
            // is updated, so only the first failure scrolls. If CardMonth and CardSecurityCode
            // both fail, both get messages, the view scrolls to CardMonth only, and the method
            // returns false.
            Enum.GetValues(typeof(ValidateItemType)).OfType<ValidateItemType>().ToList().ForEach(itemType =>
            {
                allRet &= validateField(itemType, allRet);
            });

            return allRet;

        }

        /// <summary>
        ///  項目チェック
        /// </summary>
        /// <param name="itemType">クレジットカード情報の項目</param>
        /// <param name="isScroll">スクロールするかどうか true: スクロールする　false: スクロールしない</param>
        /// <returns> true: エラーなし　false: エラーあり</returns>
        private bool validateField(ValidateItemType itemType, bool isScroll)
        {
            var ret = true;

            // Each Validator method reports a bad value by throwing ApplicationError; returning
            // normally means the value passed. Other exception types are not caught and leave this
            // method.
            try
            {
                switch (itemType)
                {
                    case ValidateItemType.CardNumber:
                        Validator.validateCreditCardNumber(CardNumber);
                        break;
                    case ValidateItemType.CardHolderName:
                        Validator.validateCreditCardOwnerName(CardHolderName);
                        break;
                    case ValidateItemType.CardMonth:
                        Validator.validateCreditCardPeriodMonth(CardMonth);
                        break;
                    case ValidateItemType.CardYear:
                        Validator.validateCreditCardPeriodYear(CardYear);
                        break;
                    case ValidateItemType.CardSecurityCode:
                        Validator.validateSecurityCode(CardSecurityCode);
                        break;
                    case ValidateItemType.Usage:
                        Validator.validateCreditCardUsage(Usage);
                        break;
                    // Any value outside the six listed items is treated as valid.
                    default:
                        break;
                }
            }
            catch (BRIVAREN.Exceptions.ApplicationError error)
            {
                // The error code is turned into the message shown to the user and sent together
                // with the item, so the view can place it next to that control.
                var errorMessage = error.Code.MessageString();
                DispValidationErrorSubject_.OnNext((itemType, errorMessage));

                // This is true only for the first failing item in a validation pass, because
                // ValidateCreditCardInfo passes in its running result.
                if (isScroll)
                {
                    ScrollValidationErrorItemSubject_.OnNext(itemType);
                }

                ret = false;
            }

            return ret;
        }
    }
}
