/*
 * Collects an e-mail address that the user types twice, validates both entries, and on success
 * hands the address to the member registration service before signalling the next screen. The
 * submit command runs validation first. Validation clears old messages through one stream, then
 * reports each failing field with its message through another, so the view can redraw errors per
 * field. Only after both fields pass is the address copied into the shared context, checked by the
 * service, and the same context pushed to the transition stream.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using ReactiveUI;
using NorsaRa.Models;
using NorsaRa.Services;
using NorsaRa.Utils;
using BRIVAREN.Constants;
using BRIVAREN.Exceptions;
using BRIVAREN.ViewModels.Base;

namespace NorsaRa.ViewModels;

public class MailAddressInputViewModel : BRIVARENViewModelBase
{
    //Service
    private IMemberRegistrationService MemberRegistrationService_;

    //初期化データ
    private MailAddressInputContext MailAddressInputContext_;
    
    // Button
    public ReactiveCommand<Unit, Unit> SubmitButtonClickCommand { get; private set; }

    /// <summary>
    /// Enum.GetValues returns these in declared order, so MailAddress1 is always validated before
    /// MailAddress2. Adding a member here adds a validation pass and needs a matching case in
    /// ValidateField.
    /// </summary>
    public enum ValidateItemType
    {
        MailAddress1,
        MailAddress2
    }

    /// <summary>
    /// Emits the failing field together with its message text, so a view can place each message
    /// under the matching input.
    /// </summary>
    private Subject<(ValidateItemType itemType, string errMsg)> DispValidationErrorSubject_ { get; } = new();
    public IObservable<(ValidateItemType itemType, string errMsg)>
        DispValidationErrorStream => DispValidationErrorSubject_;
    
    private Subject<Unit> ClearValidationTextSubject_ { get; } = new();
    public IObservable<Unit> ClearValidationTextStream => ClearValidationTextSubject_;
    
    // Event
    public IObservable<MailAddressInputContext> TransitionMailAddressInputCompleteStream { get; set; } = new Subject<MailAddressInputContext>();

    // メールアドレス１
    private string MailAddress1_;
    public string MailAddress1
    {
        get { return MailAddress1_; }
        set { this.RaiseAndSetIfChanged(ref MailAddress1_, value); }
    }

    // メールアドレス２
    private string MailAddress2_;
    public string MailAddress2
    {
        get { return MailAddress2_; }
        set { this.RaiseAndSetIfChanged(ref MailAddress2_, value); }
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="memberRegistrationService">会員登録サービス</param>
    /// <param name="mailAddressInputContext">メールアドレス入力画面用パラメータ</param>
    public MailAddressInputViewModel(IMemberRegistrationService memberRegistrationService, MailAddressInputContext mailAddressInputContext)
    {
        MemberRegistrationService_ = memberRegistrationService;
        MailAddressInputContext_ = mailAddressInputContext;

        // Button
        SubmitButtonClickCommand = ReactiveCommand.Create(SubmitButtonClickCommand_);
    }

    /// <summary>
    /// "メールアドレス送信"ボタンクリック処理
    /// </summary>
    private async void SubmitButtonClickCommand_()
    {
        // A failed validation returns before the context is touched, so there is no service call
        // and no transition. The transition runs only if MailAddressCheckAsync completes without
        // throwing.
        await ExecuteBusyBackGroundTask(async () =>
        {
            // メールアドレスバリデート
            if (ValidateMailAdress() == false)
                return;

            // Only the first entry is stored in the context; the second one is used just for
            // validation.
            MailAddressInputContext_.MailAddress = MailAddress1;

            // メールアドレス存在チェック
            await MemberRegistrationService_.MailAddressCheckAsync(MailAddressInputContext_);

            // 会員登録パスワード設定画面へ遷移
            this.ExecTransitionStreamOnNext(TransitionMailAddressInputCompleteStream, MailAddressInputContext_);
        });
    }

    /// <summary>
    /// メールアドレスバリデート
    /// </summary>
    /// <returns>false:バリデートエラー true:バリデートOK</returns>
    private bool ValidateMailAdress()
    {
        var ret = true;

        // 表示メッセージは一旦クリア
        ClearValidationTextSubject_.OnNext(Unit.Default);

        // ValidateItemTypeの値数分ループし、バリデートを実行する
        Enum.GetValues(typeof(ValidateItemType)).Cast<ValidateItemType>().ToList().ForEach(itemType =>
        {
            // The & operator does not short-circuit, so every field is checked and shows its own
            // error even after an earlier failure. For example, if MailAddress1 fails, ret becomes
            // false, and MailAddress2 is still validated with false as its second argument.
            ret &= ValidateField(itemType, ret);
        });

        return ret;
    }

    /// <summary>
    /// 項目単位のバリデート
    /// </summary>
    /// <param name="itemType">ValidateItemType</param>
    /// <param name="isScroll">スクロールを行うフラグ</param>
    private bool ValidateField(ValidateItemType itemType, bool isScroll)
    {
        var ret = true;

        try
        {
            switch (itemType)
            {
                case ValidateItemType.MailAddress1:
                    // メールアドレス(1回目)
                    BRIVAREN.Util.Validator.validateMobileFenranorMailAddressOnSignUp(MailAddress1);
                    break;
                case ValidateItemType.MailAddress2:
                    // メールアドレス(2回目)
                    BRIVAREN.Util.Validator.validateMobileFenranorMailAddressOnSignUp2(MailAddress1, MailAddress2);
                    break;
            }
        }
        catch (ApplicationError e)
        {
            // Only ApplicationError becomes a field message; any other exception leaves this
            // method.
            ret = false;
            var errMsg = e.Code.MessageString();
            DispValidationErrorSubject_.OnNext((itemType, errMsg));
        }

        return ret;
    }
}
