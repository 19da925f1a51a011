/*
 * Backs the screen where a refund bank account is entered, for either a ticket refund or a section
 * change. The view binds to the text properties and commands. The bank, branch and account-type
 * buttons post TransitionEventArgs on the ReactiveUI MessageBus; SelectedBankInfo,
 * SelectedBankBranchInfo and BankAccountType then stay unset until something outside this class
 * assigns them. The Next command runs Validate, which reports per-field errors through three
 * observable streams. It then builds a BankAccountInfo into whichever context the constructor
 * received and posts the matching confirm event; only the two context-taking constructors create
 * the commands.
 */
using Android.App;
using BRIVAREN.Constants;
using BRIVAREN.Exceptions;
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;
using NorsaRa;
using NorsaRa.Constants;
using NorsaRa.Models;
using LanneTia;
using ReactiveUI;
using System.Reactive;
using System.Reactive.Subjects;
using static BRIVAREN.Models.TicketRefundContext;
using static BRIVAREN.ViewModels.TicketRefundBankSelectViewModel;

namespace BRIVAREN.ViewModels
{
    public class TicketRefundBankSelectViewModel : BRIVARENViewModelBase
    {
        /// <summary>
        /// Declaration order is the order Validate checks fields in, and so it decides which
        /// failing field gets the single scroll request.
        /// </summary>
        public enum ValidateItemType
        {
            Bank,
            BankBranch,
            BankAccoountType,
            BankAccountNumber,
            BankAccountNameSei,
            BankAccountNameMei,
        }

        public ReactiveCommand<Unit, Unit> BankSearchClickCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> BankBranchSearchClickCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> BankAccountTypeSelectClickCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> NextButtonClickCommand { get; private set; }

        public ReactiveCommand<Unit, Unit> HelpButtonClickCommand { get; private set; }

        public string BankAccountNumber
        {
            get => BankAccountNumber_;
            set => this.RaiseAndSetIfChanged(ref BankAccountNumber_, value);
        }
        public string BankAccountNameSei
        {
            get => BankAccountNameSei_;
            set => this.RaiseAndSetIfChanged(ref BankAccountNameSei_, value);
        }
        public string BankAccountNameMei
        {
            get => BankAccountNameMei_;
            set => this.RaiseAndSetIfChanged(ref BankAccountNameMei_, value);
        }

        /// <summary>
        /// Stays null until set from outside; it raises no change notification, and a null value
        /// fails validation.
        /// </summary>
        public BankAccountInfo.eBankAccountType? BankAccountType { get; set; }

        /// <summary>
        /// True only when the instance is built from a TicketSectionChangeContext; it picks which
        /// context NextButtonClickCommand_ writes to.
        /// </summary>
        private bool IsSectionChange_ { get; set; }


        public BankInfo SelectedBankInfo
        {
            get => SelectedBankInfo_;
            set
            {
                // String.Compare treats two nulls as equal and null as less than any string, so
                // selecting a first bank raises the notification, while switching to another bank
                // with the same name raises nothing.
                var bankNameChanged = String.Compare(SelectedBankInfo_?.BankName, value?.BankName) != 0;

                SelectedBankInfo_ = value;
                
                if (bankNameChanged)
                {
                    // Only BankName is notified; bindings on SelectedBankInfo itself get no change
                    // event from this setter.
                    this.RaisePropertyChanged(nameof(BankName));
                }
            }
        }
        public BankBranchInfo SelectedBankBranchInfo
        {
            get => SelectedBankBranchInfo_;
            set
            {
                // Same rule as the bank setter, keyed on the branch name instead.
                var bankbracnhNameChanged = String.Compare(SelectedBankBranchInfo_?.BankBranchName, value?.BankBranchName) != 0;
                SelectedBankBranchInfo_ = value;

                if (bankbracnhNameChanged)
                {
                    this.RaisePropertyChanged(nameof(BankBranchName));
                }
            }
        }

        public string BankName
        {
            // Empty string rather than null when no bank is selected, so bound text shows blank.
            get => SelectedBankInfo?.BankName ?? "";
        }
        public string BankBranchName
        {
            get => SelectedBankBranchInfo?.BankBranchName ?? "";
        }

        private TicketSectionChangeContext TicketSectionChangeContext_ { get; set; }
        private TicketRefundContext TicketRefundContext_ { get; set; }

        private Subject<string> TransitionCreditCardRegisterConfirmSubject_ { get; } = new Subject<string>();
        /// <summary>
        /// Carries each failing field with its message, one event per failure in a Validate run.
        /// </summary>
        private Subject<(ValidateItemType itemType, string message)> DispValidationErrorSubject_ { get; } = new Subject<(ValidateItemType itemType, string message)>();
        /// <summary>
        /// Receives at most one field per Validate run: the first one that fails.
        /// </summary>
        private Subject<ValidateItemType> ScrollValidationErrorItemSubject_ { get; } = new Subject<ValidateItemType>();
        /// <summary>
        /// Fires at the start of every Validate run, before any error events, so old messages can
        /// be cleared first.
        /// </summary>
        private Subject<Unit> ClearValidationTextSubject_ { get; } = new Subject<Unit>();

        private string BankAccountNumber_;
        private string BankAccountNameSei_;
        private string BankAccountNameMei_;

        private BankInfo SelectedBankInfo_;
        private BankBranchInfo SelectedBankBranchInfo_;

        public class TransitionEventArgs
        {
            public ActivityRequestCode RequestCode { get; }
            public BankInfo BankInfo { get; }
            /// <summary>
            /// bankInfo is only given for the branch search, where it carries the current
            /// SelectedBankInfo, which may still be null.
            /// </summary>
            public TransitionEventArgs(ActivityRequestCode requestCode, BankInfo bankInfo = null)
            {
                RequestCode = requestCode;
                BankInfo = bankInfo;

            }
        }

        public class RefundConfirmEventArgs
        {
            public TicketRefundContext Context { get; }
            public RefundConfirmEventArgs(TicketRefundContext context)
            {
                Context = context;

            }

        }
        public class SectionChangeConfirmEventArgs
        {
            public TicketSectionChangeContext Context { get; }
            public SectionChangeConfirmEventArgs(TicketSectionChangeContext context)
            {
                Context = context;

            }

        }

        public class ShowHelpDialogEventArgs
        {
            public ShowHelpDialogEventArgs()
            {
            }
        }

        /// <summary>
        /// Leaves both contexts and every command null, so an instance built this way has no
        /// commands to bind.
        /// </summary>
        public TicketRefundBankSelectViewModel() { }
        public TicketRefundBankSelectViewModel(TicketRefundContext ticketRefundContext)
        {
            TicketRefundContext_ = ticketRefundContext;

            BankSearchClickCommand = ReactiveCommand.Create(BankSearchClickCommand_);
            BankBranchSearchClickCommand = ReactiveCommand.Create(BankBranchSearchClickCommand_);
            BankAccountTypeSelectClickCommand = ReactiveCommand.Create(BankAccountTypeSelectClickCommand_);
            NextButtonClickCommand = ReactiveCommand.Create(NextButtonClickCommand_);
            HelpButtonClickCommand = ReactiveCommand.Create(HelpButtonClickCommand_);
        }
        public TicketRefundBankSelectViewModel(TicketSectionChangeContext ticketSectionChangeContext)
        {
            TicketSectionChangeContext_ = ticketSectionChangeContext;
            IsSectionChange_ = true;

            BankSearchClickCommand = ReactiveCommand.Create(BankSearchClickCommand_);
            BankBranchSearchClickCommand = ReactiveCommand.Create(BankBranchSearchClickCommand_);
            BankAccountTypeSelectClickCommand = ReactiveCommand.Create(BankAccountTypeSelectClickCommand_);
            NextButtonClickCommand = ReactiveCommand.Create(NextButtonClickCommand_);
            HelpButtonClickCommand = ReactiveCommand.Create(HelpButtonClickCommand_);
        }
        private void BankSearchClickCommand_()
        {
            MessageBus.Current.SendMessage<TransitionEventArgs>(new TransitionEventArgs(ActivityRequestCode.BankSelectActivity));
        }
        private void BankBranchSearchClickCommand_()
        {
            // Passes the selected bank with the request; nothing here checks it, so it is null if
            // no bank has been chosen yet.
            MessageBus.Current.SendMessage<TransitionEventArgs>(new TransitionEventArgs(ActivityRequestCode.BankBranchSelectActivity,SelectedBankInfo));
        }
        private void BankAccountTypeSelectClickCommand_()
        {
            MessageBus.Current.SendMessage<TransitionEventArgs>(new TransitionEventArgs(ActivityRequestCode.BankAccountTypeSelectActivity));
        }
        private void HelpButtonClickCommand_()
        {
            MessageBus.Current.SendMessage<ShowHelpDialogEventArgs>(new ShowHelpDialogEventArgs());
        }

        private void NextButtonClickCommand_()
        {
            // Stops on any invalid field; by then the error streams have already reported every
            // failure.
            if (!Validate())
            {
                return;
            }
            //カタカナに変更して取り込む
            BankAccountNameSei = BankAccountNameSei.HiraganaToKatakana();
            // Both names are written back through the properties, which raises change events, so
            // the entry fields show the katakana form that gets stored.
            BankAccountNameMei = BankAccountNameMei.HiraganaToKatakana();
            // The constructor used decides the target: the refund context with
            // RefundConfirmEventArgs, or the section-change context with
            // SectionChangeConfirmEventArgs.
            if (!IsSectionChange_)
            {
                TicketRefundContext_.RefundBankAccountInfo = MakeRefundBankAccountInfo_();
                MessageBus.Current.SendMessage<RefundConfirmEventArgs>(new RefundConfirmEventArgs(TicketRefundContext_));
            }
            else
            {
                TicketSectionChangeContext_.RefundBankAccountInfo = MakeRefundBankAccountInfo_();
                MessageBus.Current.SendMessage<SectionChangeConfirmEventArgs>(new SectionChangeConfirmEventArgs(TicketSectionChangeContext_));
            }

        }

        /// <summary>
        /// Relies on Validate having passed. Bank code and name are taken from
        /// SelectedBankBranchInfo, not SelectedBankInfo, so a null branch would throw here.
        /// </summary>
        private BankAccountInfo MakeRefundBankAccountInfo_()
        {
            var bankAccountInfo = new BankAccountInfo();

            bankAccountInfo.BankCode = SelectedBankBranchInfo.BankCode;
            bankAccountInfo.BankName = SelectedBankBranchInfo.BankName;
            bankAccountInfo.BankBranchCode = SelectedBankBranchInfo.BankBranchCode;
            bankAccountInfo.BankBranchName = SelectedBankBranchInfo.BankBranchName;
            // Normal is only a fallback; after a passing Validate the type is never null.
            bankAccountInfo.BankAccountType = BankAccountType ?? BankAccountInfo.eBankAccountType.Normal;
            bankAccountInfo.BankAccountNumber = BankAccountNumber;
            if (string.IsNullOrEmpty(BankAccountNameMei))
            {
                bankAccountInfo.BankAccountName = BankAccountNameSei;
            }
            else
            {
                // 名の間を全角スペースにする（全角スペースで連結）
                bankAccountInfo.BankAccountName = BankAccountNameSei + "　" + BankAccountNameMei;
            }

            return bankAccountInfo;
        }

        /// <summary>
        /// The subjects are exposed only as IObservable, so subscribers can listen but not emit.
        /// </summary>
        public IObservable<(ValidateItemType itemType, string message)> DispValidationErrorStream
        {
            get
            {
                return DispValidationErrorSubject_;
            }
        }
        public IObservable<ValidateItemType> ScrollValidationErrorItemStream
        {
            get
            {
                return ScrollValidationErrorItemSubject_;
            }
        }

        public IObservable<Unit> ClearValidationTextStream
        {
            get
            {
                return ClearValidationTextSubject_;
            }
        }
        private bool Validate()
        {
            bool result = true;
            // バリデーションエラーテキストを一旦クリアする
            ClearValidationTextSubject_.OnNext(Unit.Default);

            // Enum.GetValues returns the values sorted, which here matches declaration order 0 to
            // 5.
            Enum.GetValues(typeof(ValidateItemType)).OfType<ValidateItemType>().ToList().ForEach(itemType =>
            {
                // Every field is checked, not just up to the first failure, so all errors show at
                // once. result is passed as isScroll before it is combined, so only the first
                // failing field scrolls. If Bank and BankAccountNumber both fail, Bank gets the
                // scroll and BankAccountNumber gets only its message.
                result &= ValidateField(itemType, result);
            });

            return result;
        }
        /// <summary>
        /// Returns false and emits an error event when itemType fails; isScroll adds the scroll
        /// request. The first three cases check selections directly and the last three call
        /// Validator. Any ApplicationError raised in the switch is reported the same way in the
        /// catch.
        /// </summary>
        private bool ValidateField(ValidateItemType itemType, bool isScroll)
        {
            var result = true;
            try
            {
                switch (itemType)
                {
                    case ValidateItemType.Bank:
                        if (SelectedBankInfo == null)
                        {
                            result = false;
                            var errorMessage = Application.Context.GetString(Resource.String.ticket_refund_validate_error_select_bank);
                            DispValidationErrorSubject_.OnNext((itemType, errorMessage));
                            if (isScroll)
                            {
                                ScrollValidationErrorItemSubject_.OnNext(itemType);
                            }
                        }
                        break;
                    case ValidateItemType.BankBranch:
                        if (SelectedBankBranchInfo == null)
                        {
                            result = false;
                            var errorMessage = Application.Context.GetString(Resource.String.ticket_refund_validate_error_select_bank);
                            DispValidationErrorSubject_.OnNext((itemType, errorMessage));
                            if (isScroll)
                            {
                                ScrollValidationErrorItemSubject_.OnNext(itemType);
                            }
                        }
                        break;
                    case ValidateItemType.BankAccoountType:
                        if (BankAccountType == null)
                        {
                            result = false;
                            var errorMessage = Application.Context.GetString(Resource.String.ticket_refund_validate_error_select_bank);
                            DispValidationErrorSubject_.OnNext((itemType, errorMessage));
                            if (isScroll)
                            {
                                ScrollValidationErrorItemSubject_.OnNext(itemType);
                            }
                        }
                        break;
                    case ValidateItemType.BankAccountNumber:
                        Validator.validateBankAccountNumber(BankAccountNumber_);
                        break;
                    case ValidateItemType.BankAccountNameSei:
                        // The name is checked in katakana, the same form NextButtonClickCommand_
                        // later stores.
                        Validator.validateBankAccountHolderLastName(BankAccountNameSei_.HiraganaToKatakana());
                        break;
                    case ValidateItemType.BankAccountNameMei:
                        Validator.validateBankAccountHolderFirstName(BankAccountNameMei_.HiraganaToKatakana());
                        break;

                }

            }
            catch (ApplicationError error)
            {
                result = false;
                // The message text comes from the error's code, not from a resource chosen per
                // field.
                var errorMessage = error.Code.MessageString();
                DispValidationErrorSubject_.OnNext((itemType, errorMessage));
                if (isScroll)
                {
                    ScrollValidationErrorItemSubject_.OnNext(itemType);
                }
            }

            return result;
        }

    }
}
