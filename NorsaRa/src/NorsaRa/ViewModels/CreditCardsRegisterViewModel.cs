/*
 * Holds the input fields of the credit card entry screen and validates them when Next is pressed.
 * Each field is checked by a Validator method that signals failure by throwing ApplicationError.
 * Each failure becomes a (field, message) pair on DispValidationErrorStream, and the first failing
 * field is also sent on ScrollValidationErrorItemStream so the view can scroll to it. Only when
 * every field passes are the values written into the injected CreditCardRegistrationContext, and
 * that same object is pushed on TransitionCreditCardRegisterConfirmStream for the confirmation
 * screen. ClearValidationTextStream emits at the start of each validation so the view can drop old
 * messages.
 */
using BRIVAREN.Models;
using BRIVAREN.Exceptions;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;
using ReactiveUI;
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Subjects;
using BRIVAREN.Constants;
using MFCBindingLibrary.Models;
using BRIVAREN.Dependency;

using BRIVAREN.Repositorys;

namespace NorsaRa.ViewModels
{
    public class CreditCardsRegisterViewModel : BRIVARENViewModelBase
    {
        /// <summary>
        /// 入力フィールド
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
            /// 有効期限(月)
            /// </summary>
            CardMonth,

            /// <summary>
            /// 有効期限(年)
            /// </summary>
            CardYear,

            /// <summary>
            /// カード認証コード(CVV)
            /// </summary>
            CardSecurityCode,

            /// <summary>
            /// 用途
            /// </summary>
            Usage

        }

        /// <summary>
        /// Backing fields for the bound input properties; they stay null until the view sets them.
        /// </summary>
        private string CardNumber_;
        private string CardHolderName_;
        private string CardMonth_;
        private string CardYear_;
        private string CardSecurityCode_;
        private string Usage_;


        /// <summary>
        /// 次へボタン クリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Unit> NextButtonClickCommand { get; set; }

        // ***********************************************************************
        // パブリックフィールド：遷移および値通知ストリーム
        // ***********************************************************************
        /// <summary>
        /// クレジットカード登録確認遷移ストリーム
        /// </summary>
        public IObservable<CreditCardRegistrationContext> TransitionCreditCardRegisterConfirmStream
        {
            // Exposes the private Subject only as an IObservable, so the view can subscribe but
            // cannot emit.
            get
            {
                return TransitionCreditCardRegisterConfirmSubject_;
            }
        }

        /// <summary>
        /// 画面項目検証エラー通知ストリーム
        /// </summary>
        public IObservable<(ValidateItemType ItemType, string Message)> DispValidationErrorStream
        {
            get
            {
                return DispValidationErrorSubject_;
            }
        }

        /// <summary>
        /// 該当テキストフィールドへのスクロール通知を発行
        /// </summary>
        public IObservable<ValidateItemType> ScrollValidationErrorItemStream
        {
            get
            {
                return ScrollValidationErrorItemSubject_;
            }
        }

        /// <summary>
        /// 検証メッセージクリア通知ストリーム
        /// </summary>
        public IObservable<Unit> ClearValidationTextStream
        {
            get
            {
                return ClearValidationTextSubject_;
            }
        }

        // ***********************************************************************
        // パブリックフィールド：入力受付フィールド群
        // ***********************************************************************
        /// <summary>
        /// カード番号
        /// </summary>
        public string CardNumber
        {
            get
            {
                return CardNumber_;
            }
            set
            {
                // RaiseAndSetIfChanged stores the value and raises a change notification only when
                // it differs from the current one; the other input properties behave the same way.
                this.RaiseAndSetIfChanged(ref this.CardNumber_, value);
            }
        }

        /// <summary>
        /// カード名義人
        /// </summary>
        public string CardHolderName
        {
            get
            {
                return CardHolderName_;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.CardHolderName_, value);
            }
        }

        /// <summary>
        /// 有効期限（月）
        /// </summary>
        public string CardMonth
        {
            get
            {
                return CardMonth_;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.CardMonth_, value);
            }
        }


        /// <summary>
        /// 有効期限（年）
        /// </summary>
        public string CardYear
        {
            get
            {
                return CardYear_;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.CardYear_, value);
            }
        }


        /// <summary>
        /// カード認証コード(CVV)
        /// </summary>
        public string CardSecurityCode
        {
            get
            {
                return CardSecurityCode_;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.CardSecurityCode_, value);
            }
        }


        /// <summary>
        /// 用途
        /// </summary>
        public string Usage
        {
            get
            {
                return Usage_;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.Usage_, value);
            }
        }

        /// <summary>
        /// The same instance is passed to the confirmation and completion screens, so the values
        /// written into it here are the ones they read.
        /// </summary>
        private CreditCardRegistrationContext CreditCardRegistrationContext_ { get; set; }

        /// <summary>
        /// クレジットカード登録確認遷移ストリーム
        /// </summary>
        private Subject<CreditCardRegistrationContext> TransitionCreditCardRegisterConfirmSubject_ { get; } = new Subject<CreditCardRegistrationContext>();


        /// <summary>
        /// 画面項目検証エラー通知ストリーム
        /// </summary>
        private Subject<(ValidateItemType ItemType, string Message)> DispValidationErrorSubject_ { get; } = new Subject<(ValidateItemType ItemType, string Message)>();

        /// <summary>
        /// 該当テキストフィールドへのスクロール通知を発行
        /// </summary>
        private Subject<ValidateItemType> ScrollValidationErrorItemSubject_ { get; } = new Subject<ValidateItemType>();

        /// <summary>
        /// 検証メッセージクリア通知ストリーム
        /// </summary>
        private Subject<Unit> ClearValidationTextSubject_ { get; } = new Subject<Unit>();


        /// <summary>
        /// Leaves the command and context unset; only the other constructor wires up Next.
        /// </summary>
        public CreditCardsRegisterViewModel()
        { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="creditCardRegistrationContext">クレジットカード登録コンテキスト</param>
        public CreditCardsRegisterViewModel(
            CreditCardRegistrationContext creditCardRegistrationContext)
        {
            NextButtonClickCommand = ReactiveCommand.Create(NextButtonClickCommand_);
            SetDebugInput_();
            CreditCardRegistrationContext_ = creditCardRegistrationContext;
        }

        /// <summary>
        /// 次へボタン押下
        /// </summary>
        private void NextButtonClickCommand_()
        {
            // Every field is validated even after a failure, so one press shows a message for each
            // invalid field.
            bool result = this.ValidateCreditCardInfo();
            if (false == result)
            {
                return;
            }

            (TransitionCreditCardRegisterConfirmSubject_).OnNext(GetMemberRegistrationContext());
        }



        private CreditCardRegistrationContext GetMemberRegistrationContext()
        {

            // Writes straight into the shared context object rather than building a new one.
            CreditCardRegistrationContext_.CardNumber = CardNumber;
            CreditCardRegistrationContext_.CardHolderName = CardHolderName;
            // Pads month and year to two digits: "5" becomes "05" and "7" becomes "07"; a
            // two-character value is left unchanged.
            CreditCardRegistrationContext_.CardMonth = CardMonth.PadLeft(2, '0');
            CreditCardRegistrationContext_.CardYear = CardYear.PadLeft(2, '0');
            CreditCardRegistrationContext_.CardSecurityCode = CardSecurityCode;
            CreditCardRegistrationContext_.Usage = Usage;

            // Returns the injected instance itself, so subscribers and the confirmation screen
            // share it.
            return CreditCardRegistrationContext_;
        }

        private void SetDebugInput_()
        {
        }

        private bool ValidateCreditCardInfo()
        {
            bool result = true;

            (ClearValidationTextSubject_).OnNext(Unit.Default);
            // Enum.GetValues returns the items in value order, so fields are checked from
            // CardNumber down to Usage, matching their order on screen.
            Enum.GetValues(typeof(ValidateItemType))
                            .OfType<ValidateItemType>().ToList().ForEach(itemType =>
                                                                         {
                                                                             // The result so far is passed as isScroll, so only
                                                                             // the first failing field requests a scroll.
                                                                             // Example: if CardNumber and CardMonth fail,
                                                                             // CardNumber gets a message and a scroll, while
                                                                             // CardMonth gets only a message because result is
                                                                             // already false.
                                                                             result &= ValidateField(itemType, result);
                                                                         });

            return result;
        }

        /// <summary>
        /// Returns false only when the validator threw ApplicationError; any other exception type
        /// propagates out of ValidateCreditCardInfo.
        /// </summary>
        private bool ValidateField(ValidateItemType itemType, bool isScroll)
        {
            bool result = true;

            try
            {
                switch (itemType)
                {
                    // カード番号
                    case ValidateItemType.CardNumber:
                        {
                            // Each Validator call returns nothing on success and throws
                            // ApplicationError on failure, which the catch below turns into a
                            // message.
                            Validator.validateCreditCardNumber(CardNumber);
                        }
                        break;
                    // カード名義人
                    case ValidateItemType.CardHolderName:
                        {
                            Validator.validateCreditCardOwnerName(CardHolderName);
                        }
                        break;
                    // 有効期限(月)
                    case ValidateItemType.CardMonth:
                        {
                            Validator.validateCreditCardPeriodMonth(CardMonth);
                        }
                        break;
                    // 有効期限(年)
                    case ValidateItemType.CardYear:
                        {
                            Validator.validateCreditCardPeriodYear(CardYear);
                        }
                        break;
                    // カード認証コード(CVV)
                    case ValidateItemType.CardSecurityCode:
                        {
                            Validator.validateSecurityCode(CardSecurityCode);
                        }
                        break;
                    // 用途
                    case ValidateItemType.Usage:
                        {
                            Validator.validateCreditCardUsage(Usage);
                        }
                        break;

                    // Every enum member has a case, so this branch leaves result true.
                    default:
                        break;
                }

            }
            catch (ApplicationError exception)
            {
                // The error code is mapped to its display text, which is sent together with the
                // field so the view can put the message next to that field.
                var message = exception.Code.MessageString();
                (DispValidationErrorSubject_).OnNext((itemType, message));
                if (isScroll)
                {
                    (ScrollValidationErrorItemSubject_).OnNext(itemType);
                }

                // Set after the notifications so that the caller sees the failure and stops
                // passing isScroll for later fields.
                result = false;
            }

            return result;
        }
    }
}
