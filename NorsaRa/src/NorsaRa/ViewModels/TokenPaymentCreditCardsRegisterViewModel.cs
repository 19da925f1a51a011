/*
 * Collects the six credit card fields a user types in and validates them when the next command
 * fires. If every field passes, it copies them into the payment context and publishes that context
 * for the confirmation screen. The view sets the bound string properties and subscribes to four
 * streams. The clear stream fires once at the start of each validation pass. The error stream
 * fires once per failing field with its message, the scroll stream at most once per pass for the
 * first failing field, and the transition stream only when every field passes.
 */
using System;
using System.Linq;
using ReactiveUI;
using BRIVAREN.Dependency;
using BRIVAREN.Repositorys;
using BRIVAREN.Util;
using BRIVAREN.Constants;
using BRIVAREN.ViewModels.Base;

namespace NorsaRa.ViewModels
{
    public class TokenPaymentCreditCardsRegisterViewModel : BRIVAREN.ViewModels.Base.BRIVARENViewModelBase
    {
        /// <summary>
        /// 次へボタンコマンド
        /// </summary>
        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> NextButtonClickCommand { get; set; }

        /// <summary>
        /// Context supplied at construction. GetMemberRegistrationContext writes the entered fields
        /// into this same instance and returns it, so the subscriber receives the caller's object
        /// with its fields overwritten.
        /// </summary>
        private BRIVAREN.Models.TokenPaymentContext TokenPaymentContext_ { get; set; }

        /// <summary>
        /// Emits the filled context only after a validation pass succeeds. It is exposed as a
        /// read-only IObservable, so only this class can push values.
        /// </summary>
        private System.Reactive.Subjects.Subject<BRIVAREN.Models.TokenPaymentContext> TransitionTokenPaymentCreditCardRegisterConfirmSubject_ { get; } = new System.Reactive.Subjects.Subject<BRIVAREN.Models.TokenPaymentContext>();
        public System.IObservable<BRIVAREN.Models.TokenPaymentContext> TransitionCreditCardRegisterConfirmStream
        {
            get
            { return this.TransitionTokenPaymentCreditCardRegisterConfirmSubject_; }
        }

        /// <summary>
        /// Carries the field and its message text for each field that fails; several can fire in
        /// one validation pass.
        /// </summary>
        private System.Reactive.Subjects.Subject<(ValidateItemType, string)> DispValidationErrorSubject_ { get; } = new System.Reactive.Subjects.Subject<(ValidateItemType, string)>();
        public System.IObservable<(ValidateItemType, string)> DispValidationErrorStream
        {
            get
            { return this.DispValidationErrorSubject_; }
        }

        /// <summary>
        /// Receives only the first failing field of a pass, in enum declaration order, so the view
        /// is given a single item to scroll to.
        /// </summary>
        private System.Reactive.Subjects.Subject<ValidateItemType> ScrollValidationErrorItemSubject_ { get; } = new System.Reactive.Subjects.Subject<ValidateItemType>();
        public System.IObservable<ValidateItemType> ScrollValidationErrorItemStream
        {
            get
            { return this.ScrollValidationErrorItemSubject_; }
        }

        /// <summary>
        /// Fires before any error of a pass, giving the view a point to drop messages left from the
        /// previous attempt.
        /// </summary>
        private System.Reactive.Subjects.Subject<System.Reactive.Unit> ClearValidationTextSubject_ { get; } = new System.Reactive.Subjects.Subject<System.Reactive.Unit>();
        public System.IObservable<System.Reactive.Unit> ClearValidationTextStream
        {
            get
            { return this.ClearValidationTextSubject_; }
        }

        /// <summary>
        /// クレジットカード番号
        /// </summary>
        public string CardNumber
        {
            get
            {
                return this.CardNumber_;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.CardNumber_, value, nameof(CardNumber));
            }
        }
        private string CardNumber_;

        /// <summary>
        /// クレジットカード有効期限（月）
        /// </summary>
        public string CardMonth
        {
            get
            {
                return this.CardMonth_;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.CardMonth_, value, nameof(CardMonth));
            }
        }
        private string CardMonth_;

        /// <summary>
        /// クレジットカード有効期限（年）
        /// </summary>
        public string CardYear
        {
            get
            {
                return this.CardYear_;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.CardYear_, value, nameof(CardYear));
            }
        }
        private string CardYear_;

        /// <summary>
        /// セキュリティコード
        /// </summary>
        public string CardSecurityCode
        {
            get
            {
                return this.CardSecurityCode_;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.CardSecurityCode_, value, nameof(CardSecurityCode));
            }
        }
        private string CardSecurityCode_;

        /// <summary>
        /// クレジットカード名義人
        /// </summary>
        public string CardOwnerName
        {
            get
            {
                return this.CardOwnerName_;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.CardOwnerName_, value, nameof(CardOwnerName));
            }
        }
        private string CardOwnerName_;

        /// <summary>
        /// クレジットカード電話番号
        /// </summary>
        public string CreditCardPhoneNumber
        {
            get
            {
                return this.CreditCardPhoneNumber_;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.CreditCardPhoneNumber_, value, nameof(CreditCardPhoneNumber));
            }
        }
        private string CreditCardPhoneNumber_;

        /// <summary>
        /// 入力項目チェック
        /// </summary>
        public enum ValidateItemType : int
        {
            /// <summary>
            /// Declaration order is the validation order. ValidateCreditCardInfo walks these values
            /// in this order, so CardNumber is checked, and scrolled to if it fails, before
            /// CardMonth, and so on.
            /// </summary>
            CardNumber, //クレジットカード番号
            CardMonth, //クレジットカード有効期限（月）
            CardYear, //クレジットカード有効期限（年）
            CardSecurityCode, //セキュリティコード
            CardOwnerName, //クレジットカード名義人
            CreditCardPhoneNumber, //クレジットカード電話番号
        }

        /// <summary>
        /// Creates no command and leaves the context unset; only the other constructor wires
        /// NextButtonClickCommand.
        /// </summary>
        public TokenPaymentCreditCardsRegisterViewModel() : base()
        {
        }


        /// <summary>
        /// ViewModelのコンストラクタ
        /// </summary>
        public TokenPaymentCreditCardsRegisterViewModel(BRIVAREN.Models.TokenPaymentContext tokenPaymentContext) : base()
        {
            // ReactiveCommand.Create runs NextButtonClickCommand_ synchronously each time the
            // command executes.
            NextButtonClickCommand = ReactiveCommand.Create(NextButtonClickCommand_);
            //入力初期化
            SetDebugInput_();

            TokenPaymentContext_ = tokenPaymentContext;
        }


        /// <summary>
        /// 次へボタンクリック処理
        /// </summary>
        private void NextButtonClickCommand_()
        {
            // On failure the error and scroll streams have already fired inside validation, so
            // returning here is enough and nothing is emitted on the transition stream.
            if (!ValidateCreditCardInfo())
            {
                //(エラー表示はセット済み)
                return;
            }

            //Confirm画面へ遷移
            TransitionTokenPaymentCreditCardRegisterConfirmSubject_.OnNext(GetMemberRegistrationContext());
        }

        /// <summary>
        /// クレジットカード情報登録コンテキスト取得
        /// </summary>
        /// <returns>トークン決済クレジットカード連携確認ビューモデルコンテキスト</returns>
        private BRIVAREN.Models.TokenPaymentContext GetMemberRegistrationContext()
        {
            // Month and year are left-padded with zeros to two characters: CardMonth "3" becomes
            // "03" and CardYear "7" becomes "07". Values already two or more characters long are
            // stored unchanged.
            TokenPaymentContext_.CardNumber = this.CardNumber;
            //MM形式
            TokenPaymentContext_.CardMonth = this.CardMonth.PadLeft(2, '0');
            //YY形式
            TokenPaymentContext_.CardYear = this.CardYear.PadLeft(2, '0');
            TokenPaymentContext_.CardSecurityCode = this.CardSecurityCode;
            TokenPaymentContext_.CardOwnerName = this.CardOwnerName;
            TokenPaymentContext_.CreditCardPhoneNumber = this.CreditCardPhoneNumber;

            return TokenPaymentContext_;
        }

        /// <summary>
        /// 仮入力データ登録
        /// </summary>
        private void SetDebugInput_()
        {
            //デバック入力不要
        }

        /// <summary>
        /// クレジットカード情報入力エラーチェック
        /// </summary>
        /// <returns>判定結果(true : OK / false : NG)</returns>
        private bool ValidateCreditCardInfo()
        {
            // Starts true, and each field's outcome is ANDed in, so a single failing field makes
            // the whole result false.
            var result = true;

            this.ClearValidationTextSubject_.OnNext(new System.Reactive.Unit());

            // Every field is validated even after a failure, because &= still evaluates its right
            // side, so all bad fields get errors in one pass. The current result doubles as the
            // scroll flag. With CardNumber and CardYear both invalid, CardNumber gets isScroll
            // true and is scrolled to, which turns result false. CardYear then gets isScroll
            // false, so only its message is emitted.
            System.Enum.GetValues(typeof(ValidateItemType)).OfType<ValidateItemType>().ToList().ForEach(itemType =>
            {
                result &= ValidateField(itemType, result);
            });

            return result;
        }

        /// <summary>
        /// 入力項目チェック
        /// </summary>
        /// <param name="itemType">項目種別</param>
        /// <returns>判定結果(true : OK / false : NG)</returns>
        private bool ValidateField(ValidateItemType itemType, bool isScroll)
        {
            // Returns true unless the matching Validator call throws ApplicationError; any other
            // exception type is not caught here and propagates to the caller.
            var result = true;
            try
            {
                switch (itemType)
                {
                    case ValidateItemType.CardNumber:
                        Validator.validateCreditCardNumber(this.CardNumber);
                        break;
                    case ValidateItemType.CardOwnerName:
                        Validator.validateCreditCardOwnerName(this.CardOwnerName);
                        break;
                    case ValidateItemType.CardMonth:
                        Validator.validateCreditCardPeriodMonth(this.CardMonth);
                        break;
                    case ValidateItemType.CardYear:
                        Validator.validateCreditCardPeriodYear(this.CardYear);
                        break;
                    case ValidateItemType.CardSecurityCode:
                        Validator.validateSecurityCode(this.CardSecurityCode);
                        break;
                    case ValidateItemType.CreditCardPhoneNumber:
                        Validator.validateCreditCardPhoneNumber(this.CreditCardPhoneNumber);
                        break;
                }
            }
            catch (BRIVAREN.Exceptions.ApplicationError e)
            {
                // The exception's error code is turned into the message text that is emitted
                // together with the field.
                var msg = e.Code.MessageString();
                this.DispValidationErrorSubject_.OnNext((itemType, msg));

                // isScroll is true only for the first failing field of a pass.
                if (isScroll)
                {
                    this.ScrollValidationErrorItemSubject_.OnNext(itemType);
                }

                result = false;
            }

            return result;
        }
    }
}
