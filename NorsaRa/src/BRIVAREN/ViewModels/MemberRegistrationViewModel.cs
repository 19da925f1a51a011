/*
 * Drives a member registration form. The user's entries live in a nested input object. The
 * next-button command validates every field in enum order and, if all pass, submits them through
 * the registration service. Validation results reach the view only through three observables: one
 * clear signal per pass, an (item, message) pair for each failing field, and a scroll request for
 * the first failing field. Submission either makes one service call or, when the media change flag
 * is set, runs a two-step service exchange before signalling the completion screen. The context
 * given to the constructor seeds the mail address and one-time key, and
 * GetMemberRegistrationContext later overwrites it with the current entries.
 */
using BRIVAREN.Constants;
using BRIVAREN.Exceptions;
using BRIVAREN.Models;
using BRIVAREN.Server;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Services;
using ReactiveUI;
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace BRIVAREN.ViewModels;

public class MemberRegistrationViewModel : BRIVARENViewModelBase
{
    // >memo: メンバー登録info（画面入力）
    public IMemberRegistrationInfo MemberRegistrationInfo { get; set; }

    // >memo: クレジットカードを登録する
    public bool IsCreditCardRegistrationSelected { get; set; }

    // >memo: メンバー登録のServiceクラス
    private IMemberRegistrationService MemberRegistrationService_;

    // >memo: 片方向データバインディング用
    public IObservable<(ValidateItemType, string)> DispValidationErrorStream => DispValidationErrorSubject_;
    /// <summary>
    /// Backing subject for DispValidationErrorStream, exposed only as IObservable so the view can
    /// subscribe but not push values; each failing field emits its item type with the message text,
    /// for example (Password1, message) when the password check throws.
    /// </summary>
    private Subject<(ValidateItemType, string)> DispValidationErrorSubject_ { get; } = new Subject<(ValidateItemType, string)>();

    /// <summary>
    /// Emits at most one item per validation pass: the first failing field in enum order, because
    /// every later field is validated with isScroll false.
    /// </summary>
    public IObservable<ValidateItemType> ScrollValidationErrorItemStream => ScrollValidationErrorItemSubject_;
    private Subject<ValidateItemType> ScrollValidationErrorItemSubject_ { get; } = new Subject<ValidateItemType>();

    /// <summary>
    /// Emits once at the start of every validation pass, before any error pair, so the view can
    /// clear messages left from the previous press.
    /// </summary>
    public IObservable<Unit> ClearValidationTextStream => ClearValidationTextSubject_;
    private Subject<Unit> ClearValidationTextSubject_ { get; } = new Subject<Unit>();

    // >memo: 次へボタン押下コマンド
    public ReactiveCommand<Unit, Task> NextButtonClickCommand { get; private set; }
    /// <summary>
    /// Shared with whoever built this view model: the constructor reads MailAddress and OneTimeKey
    /// from it, and MakeMemberRegistrationContext_ writes the entries back into this same instance.
    /// </summary>
    private MemberRegistrationContext MemberRegistrationContext_ { get; set; }

    // >memo: バリデーション項目の種類
    public enum ValidateItemType {
        /// <summary>
        /// The declared order is the validation order and so decides which failing field is
        /// scrolled to. MailDelivery and BrivarenMediaChange have no case in ValidateField and
        /// always count as valid; a new member is only checked once it gets a case there.
        /// </summary>
        PcMailAddress = 0, Password1, Password2, BrivarenName, FamillyName, GivenName, FamillyNameKana, GivenNameKana, BirthDay, Gender, MailDelivery, PostalCode, PhoneNumber, HomePhoneNumber, SecretQuestion, SecretQuestionAnswer, RegistrationCreditCard, BrivarenMediaChange,
    }


    /// <summary>
    /// Leaves the service, context, command and input object all null; members that use them need
    /// the two-argument constructor.
    /// </summary>
    public MemberRegistrationViewModel() : base()
    {

    }

    /// <summary>
    /// The context must be non-null because its values are read right away, and the input object
    /// has to exist before Init and the debug input step touch it, so these steps must keep this
    /// order.
    /// </summary>
    public MemberRegistrationViewModel(IMemberRegistrationService memberRegistrationService, MemberRegistrationContext memberRegistrationContext) : base()
    {
        // >note: DI 用
        this.MemberRegistrationService_ = memberRegistrationService;

        this.MemberRegistrationContext_ = memberRegistrationContext;

        // >memo: コマンド初期化
        NextButtonClickCommand = ReactiveCommand.Create(NextButtonClickCommand_);

        // The input object is given this view model so its setters can raise change notifications
        // on it.
        MemberRegistrationInfo = new MemberRegistrationInputInfo(this);
        MemberRegistrationInfo.MailAddress = MemberRegistrationContext_.MailAddress;
        MemberRegistrationInfo.OneTimeKey = MemberRegistrationContext_.OneTimeKey;
        Init();

        // >memo: デバッグ時入力设定
        SetDebugMemberInput();
    }

    // >memo: 初期化
    private void Init()
    {
        // Defaults for a new form: credit card registration and media change off, mail delivery
        // on.
        MemberRegistrationInfo.RegistrationCreditCard = false;
        MemberRegistrationInfo.BrivarenMediaChange = false;
        MemberRegistrationInfo.MailDelivery = true;
    }


    // >memo: 次へボタン押下コマンド
    private async Task NextButtonClickCommand_()
    {
        // Validation and submission both run inside ExecuteBusyBackGroundTask; a failed validation
        // returns early, so nothing is sent and only the error streams fire.
        await ExecuteBusyBackGroundTask(async () =>
        {
            if (!ValidateMemberRegistrationInfo()) {
                return;
            }
            //>memo: 会員登録を実施する
            await ExecuteMemberRegistration();

        });
    }

    /// <summary>
    /// Converts BirthDayString with the fixed pattern yyyyMMdd, so "19900215" becomes 15 February
    /// 1990; ParseExact throws FormatException for any other shape. The parsed date is stored on
    /// the input object so later copies into the context carry it.
    /// </summary>
    private async Task ExecuteMemberRegistration()
    {
        // >note: 誕生日入力フィールドを変換したDateTime形式に変換して反映
        MemberRegistrationInfo.BirthDay = DateTime.ParseExact(MemberRegistrationInfo.BirthDayString, "yyyyMMdd", null);
        // A set media change flag takes the two-step path. Otherwise one service call registers
        // the member, and the completion transition fires only after it returns, so an exception
        // from the service skips the transition.
        if (MemberRegistrationInfo.BrivarenMediaChange) {
            //>memo: イディメディア変更書込み選択時
            await ExecuteIdiMediaChange();
        } else {
            // >memo: 会員登録
            await MemberRegistrationService_.MemberRegistrationAsync(MemberRegistrationInfo);

            //>note: 会員登録完了画面へ
            TransitionMemberRegistrationCompleteSubject_.OnNext(Unit.Default);
        }
    }

    //>note: イディメディア変更書込み選択後の処理
    private async Task ExecuteIdiMediaChange()
    {
        //>note: 会員登録
        await MemberRegistrationService_.MemberRegistrationIdiMediaChangeAsync(MemberRegistrationInfo, async SPNewInitPreResponse =>
        {

            // Runs when the service invokes this callback with its first-step response: it opens
            // its own busy task, passes that response to the second step and signals the
            // completion screen only after the second step returns.
            await ExecuteBusyBackGroundTask(async () =>
            {
                //>memo: 会員登録の続きを実行
                await MemberRegistrationService_.MemberRegistrationIdiMediaChange2Async(SPNewInitPreResponse);

                //>note: 会員登録完了画面へ
                TransitionMemberRegistrationCompleteSubject_.OnNext(Unit.Default);

            });

        });

    }

    // >memo: 会員登録情報を返す
    public MemberRegistrationContext GetMemberRegistrationContext()
    {
        // Refreshes the shared context from the current entries before returning it, so callers
        // get the same instance the constructor received, now overwritten. BirthDay holds a value
        // only after ExecuteMemberRegistration has parsed it, and OneTimeKey is not copied back,
        // so the context keeps its own.
        MakeMemberRegistrationContext_();
        return MemberRegistrationContext_;
    }

    // >memo: 会員登録情報
    private void MakeMemberRegistrationContext_()
    {
        MemberRegistrationContext_.MailAddress = MemberRegistrationInfo.MailAddress;
        MemberRegistrationContext_.PcMailAddress = MemberRegistrationInfo.PcMailAddress;
        MemberRegistrationContext_.Password1 = MemberRegistrationInfo.Password1;
        MemberRegistrationContext_.Password2 = MemberRegistrationInfo.Password2;
        MemberRegistrationContext_.BrivarenName = MemberRegistrationInfo.BrivarenName;
        MemberRegistrationContext_.FamillyName = MemberRegistrationInfo.FamillyName;
        MemberRegistrationContext_.GivenName = MemberRegistrationInfo.GivenName;
        MemberRegistrationContext_.FamillyNameKana = MemberRegistrationInfo.FamillyNameKana;
        MemberRegistrationContext_.GivenNameKana = MemberRegistrationInfo.GivenNameKana;
        MemberRegistrationContext_.BirthDay = MemberRegistrationInfo.BirthDay;
        MemberRegistrationContext_.Gender = MemberRegistrationInfo.Gender;
        MemberRegistrationContext_.PostalCode = MemberRegistrationInfo.PostalCode;
        MemberRegistrationContext_.PhoneNumber = MemberRegistrationInfo.PhoneNumber;
        MemberRegistrationContext_.HomePhoneNumber = MemberRegistrationInfo.HomePhoneNumber;
        MemberRegistrationContext_.MailDelivery = MemberRegistrationInfo.MailDelivery;
        MemberRegistrationContext_.SecretQuestion = MemberRegistrationInfo.SecretQuestion;
        MemberRegistrationContext_.SecretQuestionAnswer = MemberRegistrationInfo.SecretQuestionAnswer;
        // The input's RegistrationCreditCard flag goes to the context's
        // RegistrationCreditCardRegistration; the view model's IsCreditCardRegistrationSelected
        // flag is not copied.
        MemberRegistrationContext_.RegistrationCreditCardRegistration = MemberRegistrationInfo.RegistrationCreditCard;
        MemberRegistrationContext_.BrivarenMediaChange = MemberRegistrationInfo.BrivarenMediaChange;
    }

    //>note: デバッグ時入力设定
    private void SetDebugMemberInput()
    {
    }

    // >memo: 画面入力のバリデーションチェック
    private bool ValidateMemberRegistrationInfo()
    {
        // Starts true and is ANDed with each field's result, so a single failure makes the whole
        // pass fail.
        var result = true;

        // >memo: エラー情報のクリア
        this.ClearValidationTextSubject_.OnNext(Unit.Default);
        // >note: EnumからValidateItemTypeの値を取得し、ForeachでValidate
        var itemTypes =  Enum.GetValues(typeof(ValidateItemType)).OfType<ValidateItemType>().ToList();
        // The non-short-circuit & runs ValidateField for every item even after a failure, so every
        // error is shown. The running result is passed as isScroll and stays true only up to the
        // first failure, so just that field is scrolled to; if Password1 and PostalCode both fail,
        // both messages are emitted but only Password1 is scrolled to.
        itemTypes.ForEach(itemType => 
        { 
            result &= ValidateField(itemType, result);
        });

        return result;
    }

    /// <summary>
    /// >memo: ViewModelの入力値をValidateする
    /// </summary>
    /// <param name="itemType"></param>
    /// <param name="isScroll">trueの場合はスクロール</param>
    /// <returns>true: Validate成功 false:Validate失敗 </returns>
    private bool ValidateField(ValidateItemType itemType, bool isScroll)
    {
        var result = true;

        try
        {
            // Each validator signals failure by throwing ApplicationError, caught below; a
            // validator that returns normally leaves result true.
            switch (itemType)
            {
                case ValidateItemType.PcMailAddress:
                    // >memo: メールアドレスの入力チェックを実行
                    Validator.validatePcMailAddress(MemberRegistrationInfo.PcMailAddress);
                    break;
                case ValidateItemType.Password1:
                    // >memo: パスワードの入力チェックを実行
                    Validator.validateMobileFenranorPasswordOnSignUp(MemberRegistrationInfo.Password1);
                    break;
                case ValidateItemType.Password2:
                    // >memo: パスワードの入力チェックを実行
                    try
                    {
                        // Password1 is rechecked here only as a gate: if it is invalid, this item
                        // returns true without a message, leaving the error to the Password1 item,
                        // and the confirmation match is checked only for a valid Password1.
                        Validator.validateMobileFenranorPasswordOnSignUp(MemberRegistrationInfo.Password1);
                    }
                    catch (ApplicationError) { return result; }

                    // >memo: パスワードの二重入力チェックを実行
                    Validator.validateMobileFenranorPasswordOnSignUpConfirm(MemberRegistrationInfo.Password1, MemberRegistrationInfo.Password2);

                    break;
                case ValidateItemType.BrivarenName:
                    // >memo: スイカカード名の入力チェックを実行
                    Validator.validateFenranorCardName(MemberRegistrationInfo.BrivarenName);
                    break;
                case ValidateItemType.FamillyName:
                    // >memo: 姓の入力チェックを実行
                    Validator.validateLastName(MemberRegistrationInfo.FamillyName);
                    break;
                case ValidateItemType.GivenName:
                    // >memo: 名の入力チェックを実行
                    Validator.validateFirstName(MemberRegistrationInfo.GivenName);
                    break;
                case ValidateItemType.FamillyNameKana:
                    // >memo: 姓（カナ）の入力チェックを実行
                    Validator.validateLastNameKatakana(MemberRegistrationInfo.FamillyNameKana);
                    break;
                case ValidateItemType.GivenNameKana:
                    // >memo: 名（カナ）の入力チェックを実行
                    Validator.validateFirstNameKatakana(MemberRegistrationInfo.GivenNameKana);
                    break;
                // Checks the raw BirthDayString; the BirthDay value itself is set only at
                // submission.
                case ValidateItemType.BirthDay:
                    // >memo: 誕生日の入力チェックを実行
                    Validator.validateBirthdayText(MemberRegistrationInfo.BirthDayString);
                    break;
                case ValidateItemType.Gender:
                    // >memo: 性別の入力チェックを実行
                    Validator.validateGender(MemberRegistrationInfo.Gender);
                    break;
                case ValidateItemType.PostalCode:
                    // >memo: 郵便番号の入力チェックを実行
                    Validator.validatePostalCode(MemberRegistrationInfo.PostalCode);
                    break;
                case ValidateItemType.PhoneNumber:
                    // >memo: 携帯電話番号の入力チェックを実行
                    Validator.validateMobilePhoneNumber(MemberRegistrationInfo.PhoneNumber);
                    break;
                case ValidateItemType.HomePhoneNumber:
                    // >memo: 自宅電話番号の入力チェックを実行
                    Validator.validateHomePhoneNumber(MemberRegistrationInfo.HomePhoneNumber);
                    break;
                case ValidateItemType.SecretQuestion:
                    // >memo: 秘密の質問の入力チェックを実行
                    Validator.validateSecretQuestion(MemberRegistrationInfo.SecretQuestion);
                    break;
                case ValidateItemType.SecretQuestionAnswer:
                    // >memo: 秘密の質問の答えの入力チェックを実行
                    Validator.validateSecretAnswer(MemberRegistrationInfo.SecretQuestionAnswer);
                    break;
                // Reads the view model's IsCreditCardRegistrationSelected, not the input's
                // RegistrationCreditCard. When it is false this item fails without an exception,
                // emitting the POINT_MEMBER_OFF message and, if it is the first failure, the
                // scroll request, just as the catch block does.
                case ValidateItemType.RegistrationCreditCard:
                    // >memo: クレジットカードを登録する
                    if (!IsCreditCardRegistrationSelected)
                    {
                        result = false;
                        // >memo: エラー情報を表示
                        var errorText = ApplicationErrorCode.POINT_MEMBER_OFF.MessageString();
                        DispValidationErrorSubject_.OnNext((itemType, errorText));
                        if (isScroll)
                        {
                            ScrollValidationErrorItemSubject_.OnNext(itemType);
                        }
                    }
                    break;
  

            }

        }catch(ApplicationError ex)
        {
            // Any ApplicationError becomes the message for its error code, emitted with the item
            // type, plus a scroll request only when isScroll is true; other exception types are
            // not caught and leave the method.
            result = false;
            // >memo: エラー情報を表示
            var errorText = ex.Code.MessageString();
            DispValidationErrorSubject_.OnNext((itemType, errorText));
            if (isScroll)
            {
                ScrollValidationErrorItemSubject_.OnNext(itemType);
            }
        }

        return result;  
    }

    // >memo: 会員登録情報
    public class MemberRegistrationInputInfo : IMemberRegistrationInfo
    {
        /// <summary>
        /// Owning view model. Every setter below stores its value through this object's
        /// RaiseAndSetIfChanged, so change notifications are raised on the view model rather than
        /// on this object.
        /// </summary>
        private MemberRegistrationViewModel ViewModel;
        public MemberRegistrationInputInfo(MemberRegistrationViewModel vm)
        {
            this.ViewModel = vm;
        }


        // >memo: ワンタイムキー
        public string OneTimeKey { get; set; }

        // >memo: メールアドレス
        private string MailAddress_;
        public string MailAddress {
            get => MailAddress_;
            set => ViewModel.RaiseAndSetIfChanged(ref MailAddress_, value);
        }

        // >memo: Pcメールアドレス
        private string PcMailAddress_;
        public string PcMailAddress
        {
            get => PcMailAddress_;
            set => ViewModel.RaiseAndSetIfChanged(ref PcMailAddress_, value);
        }

        // >memo: スイカ初期化用情報
        // >memo: パスワード１
        private string Password1_ = null;
        public string Password1
        {
            get => Password1_;
            set => ViewModel.RaiseAndSetIfChanged(ref Password1_, value);
        }

        // >memo: パスワード２
        private string Password2_ = null;
        public string Password2
        {
            get => Password2_;
            set => ViewModel.RaiseAndSetIfChanged(ref Password2_, value);
        }

        // >memo: スイカカード名
        private string BrivarenName_;
        public string BrivarenName
        {
            get => BrivarenName_;
            set => ViewModel.RaiseAndSetIfChanged(ref BrivarenName_, value);
        }

        // >memo: 姓
        private string FamillyName_;
        public string FamillyName
        {
            get => FamillyName_;
            set => ViewModel.RaiseAndSetIfChanged(ref FamillyName_, value);
        }

        // >memo: 名
        private string GivenName_;
        public string GivenName
        {
            get => GivenName_;
            set => ViewModel.RaiseAndSetIfChanged(ref GivenName_, value);
        }

        // >memo: 姓（カナ）
        private string FamillyNameKana_;
        public string FamillyNameKana
        {
            get => FamillyNameKana_;
            set => ViewModel.RaiseAndSetIfChanged(ref FamillyNameKana_, value);
        }

        // >memo: 名（カナ）
        private string GivenNameKana_;
        public string GivenNameKana
        {
            get => GivenNameKana_;
            set => ViewModel.RaiseAndSetIfChanged(ref GivenNameKana_, value);
        }
        // >memo: 生年月日
        private string BirthDayString_;
        /// <summary>
        /// Raw birthday text as typed and validated; BirthDay below stays null until submission
        /// parses this string.
        /// </summary>
        public string BirthDayString
        {
            get => BirthDayString_;
            set => ViewModel.RaiseAndSetIfChanged(ref BirthDayString_, value);
        }

        // >memo: 生年月日
        private DateTime? BirthDay_;
        /// <summary>
        /// Nullable because it has no value until ExecuteMemberRegistration fills it from
        /// BirthDayString.
        /// </summary>
        public DateTime? BirthDay
        {
            get => BirthDay_;
            set => ViewModel.RaiseAndSetIfChanged(ref BirthDay_, value);
        }

        // >memo: 性別
        private string Gender_;
        public string Gender
        {
            get => Gender_;
            set => ViewModel.RaiseAndSetIfChanged(ref Gender_, value);
        }

        // >memo: メールマ配受取り有無
        private bool MeilDelivery_;
        /// <summary>
        /// Init sets this to true, so a new form starts with delivery requested; no validation case
        /// checks it.
        /// </summary>
        public bool MailDelivery
        {
            get => MeilDelivery_;
            set => ViewModel.RaiseAndSetIfChanged(ref MeilDelivery_, value);
        }

        // >memo: 郵便番号
        private string PostalCode_;
        public string PostalCode
        {
            get => PostalCode_;
            set => ViewModel.RaiseAndSetIfChanged(ref PostalCode_, value);
        }

        // >memo: 携帯番号
        private string PhoneNumber_;
        public string PhoneNumber
        {
            get => PhoneNumber_;
            set => ViewModel.RaiseAndSetIfChanged(ref PhoneNumber_, value);
        }

        // >memo: 自宅電話番号
        private string HomePhoneNumber_;
        public string HomePhoneNumber
        {
            get => HomePhoneNumber_;
            set => ViewModel.RaiseAndSetIfChanged(ref HomePhoneNumber_, value);
        }

        // >memo: 秘密の質問
        private string SecretQuestion_;
        public string SecretQuestion
        {
            get => SecretQuestion_;
            set => ViewModel.RaiseAndSetIfChanged(ref SecretQuestion_, value);
        }

        // >memo: 秘密の質問への回答
        private string SecretQuestionAnswer_;
        public string SecretQuestionAnswer
        {
            get => SecretQuestionAnswer_;
            set => ViewModel.RaiseAndSetIfChanged(ref SecretQuestionAnswer_, value);
        }

        // >memo: クレジットカード登録
        private bool RegistrationCreditCard_;
        /// <summary>
        /// Copied into the context's RegistrationCreditCardRegistration but never read by
        /// validation, which checks IsCreditCardRegistrationSelected on the view model.
        /// </summary>
        public bool RegistrationCreditCard
        {
            get => RegistrationCreditCard_;
            set => ViewModel.RaiseAndSetIfChanged(ref RegistrationCreditCard_, value);
        }

        // >memo: イディメディア変更書込み画面で、変更を行う
        private bool BrivarenMediaChange_;
        /// <summary>
        /// Chooses the submission path: when true, ExecuteMemberRegistration runs the two-step
        /// media change registration instead of the single service call; Init sets it false and no
        /// validation case checks it.
        /// </summary>
        public bool BrivarenMediaChange
        {
            get => BrivarenMediaChange_;
            set => ViewModel.RaiseAndSetIfChanged(ref BrivarenMediaChange_, value);
        }

    }
}
