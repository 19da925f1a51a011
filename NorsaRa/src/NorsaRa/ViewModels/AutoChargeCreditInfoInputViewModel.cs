/*
 * Collects the card number, expiry month and year, phone number and gender for auto-charge card
 * registration. All five fields raise change notification for two-way binding. When Next is
 * pressed, each field is checked with the shared Validator, which reports errors through the
 * clear, display and scroll streams. Only if all fields pass are the values packed into
 * CreditCardRegistrationContext JSON and emitted on
 * TransitionAutoChargeCreditInfoInputConfirmStream for the confirm screen.
 */
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Utils;
using NorsaRa.ViewModels.Model;
using ReactiveUI;
using System;
using System.Linq;
using BRIVAREN.WebAPI;
using System.Reactive.Subjects;
using System.Reactive;
using BRIVAREN.Constants;
using BRIVAREN.Util;
using BRIVAREN.Exceptions;
using Android.Content.Res;
using Android.Provider;
using Android.Content;
using Android.Graphics;
using Newtonsoft.Json;


namespace NorsaRa.ViewModels
{
    /// <summary>
    /// 【自動追加】クレジットカード情報入力画面ViewModel
    /// </summary>
    public class AutoChargeCreditInfoInputViewModel : BRIVARENViewModelBase
    {
        /// <summary>
        /// 次へボタンクリックコマンド
        /// </summary>
        public ReactiveCommand<Unit, Unit> NextButtonClickCommand { get; set; }

        /// <summary>
        /// 確認画面への遷移イベント
        /// </summary>
        public IObservable<string> TransitionAutoChargeCreditInfoInputConfirmStream { get; set; } = new Subject<string>();


        /// <summary>
        /// 入力チェック結果表示イベント
        /// </summary>
        public IObservable<(ValidateItemType itemId, string message)> DispValidationErrorStream => DispValidationErrorSubject_;
        /// <summary>
        /// Receives one (item, message) pair per failing field, so a single press can produce up to
        /// five.
        /// </summary>
        private Subject<(ValidateItemType itemId, string message)> DispValidationErrorSubject_ { get; } = new Subject<(ValidateItemType itemId, string message)>();

        /// <summary>
        /// バリエーションチェック時に画面スクロールする画面項目通知
        /// </summary>
        public IObservable<ValidateItemType> ScrollValidationErrorItemStream => ScrollValidationErrorItemSubject_;
        /// <summary>
        /// At most one item per run: the first field, in enum order, that failed.
        /// </summary>
        private Subject<ValidateItemType> ScrollValidationErrorItemSubject_ { get; } = new Subject<ValidateItemType>();

        /// <summary>
        /// 入力チェック結果テキストクリアイベント
        /// </summary>
        public IObservable<Unit> ClearValidationTextStream => ClearValidationTextSubject_;
        /// <summary>
        /// Fires before any error event of a run so that stale messages are cleared first.
        /// </summary>
        private Subject<Unit> ClearValidationTextSubject_ { get; } = new Subject<Unit>();


        /// <summary>
        /// カード番号
        /// </summary>
        private string CardNumber_;
        /// <summary>
        /// Passed unmasked into the registration context; masking is left to the confirm screen.
        /// </summary>
        public string CardNumber
        {
            get => CardNumber_;
            set => this.RaiseAndSetIfChanged(ref CardNumber_, value);
        }

        /// <summary>
        /// 有効期限（月）
        /// </summary>
        private string CardMonth_;
        /// <summary>
        /// Padded to two digits only when the context is built, while the raw text is what gets
        /// validated.
        /// </summary>
        public string CardMonth
        {
            get => CardMonth_;
            set => this.RaiseAndSetIfChanged(ref CardMonth_, value);
        }

        /// <summary>
        /// 有効期限（年）
        /// </summary>
        private string CardYear_;
        /// <summary>
        /// Like CardMonth, validated as entered and zero-padded to two digits only for the context.
        /// </summary>
        public string CardYear
        {
            get => CardYear_;
            set => this.RaiseAndSetIfChanged(ref CardYear_, value);
        }

        /// <summary>
        /// 携帯電話番号
        /// </summary>
        private string PhoneNumber_;
        /// <summary>
        /// Checked by validateHomePhoneNumberForAutoCharge and then copied unchanged into the
        /// context.
        /// </summary>
        public string PhoneNumber
        {
            get => PhoneNumber_;
            set => this.RaiseAndSetIfChanged(ref PhoneNumber_, value);
        }

        /// <summary>
        /// 性別
        /// </summary>
        private string Gender_;
        /// <summary>
        /// May be empty here; GetMemberRegistrationContextJson substitutes a resource text in that
        /// case.
        /// </summary>
        public string Gender
        {
            get => Gender_;
            set => this.RaiseAndSetIfChanged(ref Gender_, value);
        }


        /// <summary>
        /// 入力項目の入力チェック対象項目名
        /// </summary>
        public enum ValidateItemType
        {
            /// <summary>カード番号</summary>
            CardNumber,

            /// <summary>有効期限(月)</summary>
            CardMonth,

            /// <summary>有効期限(年)</summary>
            CardYear,

            /// <summary>携帯電話番号</summary>
            PhoneNumber,

            /// <summary>性別</summary>
            Gender,
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoChargeCreditInfoInputViewModel() : base()
        {
            // コマンド定義
            NextButtonClickCommand = ReactiveCommand.Create(NextButtonClickCommand_);

            SetDebugInput_();
        }

        /// <summary>
        /// 次へボタンクリック時の処理
        /// </summary>
        private void NextButtonClickCommand_()
        {
            // 入力チェック
            if (!ValidateCreditCardInfo())
            {
                // エラー時は処理終了
                return;
            }

            (TransitionAutoChargeCreditInfoInputConfirmStream as Subject<string>).OnNext(GetMemberRegistrationContextJson());
        }


        /// <summary>
        /// 入力内容からクレジットカード登録コンテキストJSONを作成する
        /// </summary>
        /// <returns></returns>
        private string GetMemberRegistrationContextJson()
        {
            // A new context is built on every successful press, so it always reflects the current
            // field values.
            var context = new CreditCardRegistrationContext();
            context.CardNumber = CardNumber;
            // Pads on the left to two characters: "3" becomes "03", while "12" is unchanged. Runs
            // only after validation has passed.
            context.CardMonth = CardMonth.PadLeft(2, '0');
            // Same padding for the year: "7" becomes "07". The confirm screen later prefixes "20"
            // to show "2007".
            context.CardYear = CardYear.PadLeft(2, '0');
            context.PhoneNumber = PhoneNumber;
            // Both null and "" are replaced with the Common_Text_GenderNotSelected resource text
            // before serializing.
            if (string.IsNullOrEmpty(Gender))
            {
                // 性別未入力時は既定の文言を設定
                context.Gender = Android.App.Application.Context.GetString(Resource.String.Common_Text_GenderNotSelected);
            }
            else
            {
                // A non-empty gender is passed through exactly as entered.
                context.Gender = Gender;
            }
            // The JSON string itself is the value emitted to the transition stream.
            return JsonConvert.SerializeObject(context);
        }


        /// <summary>
        /// デバッグ用入力値設定
        /// </summary>
        private void SetDebugInput_()
        {
        }


        /// <summary>
        /// クレジットカード情報を検証する
        /// </summary>
        /// <remarks>
        /// 入力チェックに引っかかった場合はエラーに設定する
        /// </remarks>
        bool ValidateCreditCardInfo()
        {
            // Starts true so the first failing field is the one that scrolls.
            bool result = true;

            // Must come before the loop so that the errors emitted in this run survive the clear.
            ClearValidationTextSubject_.OnNext(Unit.Default);

            // Enum values come in ascending order, which here is CardNumber, CardMonth, CardYear,
            // PhoneNumber, Gender, matching their declaration order.
            Enum.GetValues(typeof(ValidateItemType))
                .OfType<ValidateItemType>()
                .ToList()
                .ForEach(itemType =>
                {
                    // & evaluates both sides, so all five fields are validated even after a
                    // failure, while isScroll is the result before this field. Example: if
                    // CardMonth and PhoneNumber fail, both get messages, only CardMonth scrolls,
                    // and the method returns false.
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
            // true unless the matching validator throws.
            bool result = true;

            // Each Validator method signals failure by throwing ApplicationError; other exception
            // types escape to the caller.
            try
            {
                // 入力チェック
                switch (itemType)
                {
                    // Each case validates the property named by itemType; an enum value with no
                    // case passes unchecked.
                    case ValidateItemType.CardNumber:
                        // カード情報
                        BRIVAREN.Util.Validator.validateCreditCardNumber(CardNumber);
                        break;

                    case ValidateItemType.CardMonth:
                        // カード情報
                        BRIVAREN.Util.Validator.validateCreditCardPeriodMonth(CardMonth);
                        break;

                    case ValidateItemType.CardYear:
                        // カード情報
                        BRIVAREN.Util.Validator.validateCreditCardPeriodYear(CardYear);
                        break;

                    case ValidateItemType.PhoneNumber:
                        // カード情報
                        BRIVAREN.Util.Validator.validateHomePhoneNumberForAutoCharge(PhoneNumber);
                        break;

                    // Gender uses an auto-charge-specific validator, so whether an empty gender is
                    // accepted is decided there; an empty value that passes is replaced later when
                    // the context is built.
                    case ValidateItemType.Gender:
                        // カード情報
                        BRIVAREN.Util.Validator.validateGenderForAutoCharge(Gender);
                        break;
                }
            }
            catch (ApplicationError e)
            {
                // Marks the field as failed so the caller's combined result turns false.
                result = false;

                // The message text comes from the error code carried by the exception.
                var message = e.Code.MessageString();

                // 入力チェック結果表示イベントを発火
                DispValidationErrorSubject_.OnNext((itemType, message));

                // The first failure of the run scrolls; later failures only show their message.
                if (isScroll)
                {
                    // エラーが発生した項目にスクロールさせる
                    ScrollValidationErrorItemSubject_.OnNext(itemType);
                }
            }

            // false exactly when the catch block ran.
            return result;
        }
    }
}
