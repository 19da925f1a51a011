/*
 * Shows a read-only summary of the credit card entered on the previous screen and registers the
 * card when the user confirms. The constructor copies display values from the shared
 * CreditCardRegistrationContext, masking the card number and building the expiry text. The
 * registration command maps the same context onto a RegistrationCreditCardInfo and passes it, with
 * the member registration flag and an AccountCreditDelegate, to the credit card service. When that
 * call completes, the context is pushed on TransitionCreditCardRegisterCompleteStream for the view
 * to navigate.
 */
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.WebAPI;
using NorsaRa.Services;
using NorsaRa.Utils;
using ReactiveUI;
using AlnoTec.Services;
using System;
using System.Reactive;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using BRIVAREN.Dependency;
using NorsaRa.Services.Models;

namespace NorsaRa.ViewModels
{
    public class CreditCardRegisterConfirmViewModel : BRIVARENViewModelBase
    {
        /// <summary>
        /// Held weakly, so this view model does not keep the delegate alive; if it has been
        /// collected, registration fails before the service is called.
        /// </summary>
        private WeakReference<AccountCreditDelegate> AccountCreditDelegate_;
        private ICreditCardService CreditCardService_;

        public ReactiveCommand<Unit, Task> RegistrationButtonClickCommand
        {
            get;set;
        }

        /// <summary>
        /// Initialized as a Subject, and RegistrationButtonClickCommand_ casts it back to Subject
        /// to emit, so anything assigned here must still be a Subject.
        /// </summary>
        public IObservable<CreditCardRegistrationContext> TransitionCreditCardRegisterCompleteStream
        {
            get; set;
        } = new Subject<CreditCardRegistrationContext>();

        public string CardNumberText { get; set; }
        public string CardHolderNameText { get; set; }
        public string ExpiryDateText { get; set; }
        public string UsageText { get; set; }

        public CreditCardRegistrationContext CreditCardRegistrationContext { get; set; } = new CreditCardRegistrationContext();

        public CreditCardRegisterConfirmViewModel()
        { }

        public CreditCardRegisterConfirmViewModel(
            ICreditCardService creditCardService
            , CreditCardRegistrationContext creditCardRegistrationContext
            , AccountCreditDelegate accountCreditDelegate)
        {
            // Created before Init runs, and Init reads the context, so the injected context must
            // not be null.
            RegistrationButtonClickCommand = ReactiveCommand.Create<Task>(RegistrationButtonClickCommand_);

            CreditCardService_ = creditCardService;
            CreditCardRegistrationContext = creditCardRegistrationContext;
            AccountCreditDelegate_ = new WeakReference<AccountCreditDelegate> (accountCreditDelegate);

            Init();
        }

        private void Init()
        {
            CardNumberText = CreditCardUtil.ToMaskedNumber(CreditCardRegistrationContext.CardNumber);
            CardHolderNameText = CreditCardRegistrationContext.CardHolderName;
            // Assumes a two-digit year: CardYear "27" and CardMonth "05" give "2027/05".
            ExpiryDateText = "20" + CreditCardRegistrationContext.CardYear + "/" + CreditCardRegistrationContext.CardMonth;
            UsageText = CreditCardRegistrationContext.Usage;
            
            // 用途が入力されていない場合は表示を修正
            if (string.IsNullOrEmpty(UsageText))
            {
                // Replaces an empty or null usage with placeholder text for display only; the
                // context keeps the original value, which is what gets registered.
                UsageText = "（用途未設定）";
            }
        }

        private async Task RegistrationButtonClickCommand_()
        {
            await ExecuteBusyBackGroundTask(async () =>
            {
                RegistrationCreditCardInfo registrationCreditCardCommon = new RegistrationCreditCardInfo();
                registrationCreditCardCommon.AccountNumber = CreditCardRegistrationContext.CardNumber;
                registrationCreditCardCommon.CardholderName = CreditCardRegistrationContext.CardHolderName;
                registrationCreditCardCommon.CardName = CreditCardRegistrationContext.Usage;
                registrationCreditCardCommon.ExpiryYear = CreditCardRegistrationContext.CardYear;
                registrationCreditCardCommon.ExpiryMonth = CreditCardRegistrationContext.CardMonth;
                registrationCreditCardCommon.CVV = CreditCardRegistrationContext.CardSecurityCode;

                AccountCreditDelegate accountCreditDelegate = null;
                // Checked before the service call, so a collected delegate throws here and neither
                // registration nor the transition happens.
                if (!AccountCreditDelegate_.TryGetTarget(out accountCreditDelegate))
                {
                    throw new InvalidOperationException("AccountCreditDelegate_ is null.");
                }

                //クレジットカード登録
                await CreditCardService_.RegistrationCreditCard(
                    registrationCreditCardCommon
                    , CreditCardRegistrationContext.IsMemberRegistration
                    , accountCreditDelegate);


                //クレジットカード登録完了画面へ
                (TransitionCreditCardRegisterCompleteStream as Subject<CreditCardRegistrationContext>)
                                    .OnNext(CreditCardRegistrationContext);

            }, true);
        }
    }
}
