/*
 * Collects the input for a student pass reservation, checks it, and submits it through
 * ITicketPurchaseService. The constructor picks the pass info to show from the injected context
 * according to its ProcessType. The apply command runs inside the busy background task: it
 * validates every item first, then copies form values and resized, Base64-encoded photos from the
 * AppState singleton into the shared context, and calls the service. On success it strips the
 * image data and emits the context on the completion stream. Validation errors, the clearing of
 * error texts and the WAF maintenance error reach the view only through the subjects exposed as
 * streams.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using BRIVAREN.Constants;
using BRIVAREN.Exceptions;
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Cameras;
using NorsaRa.Models;
using NorsaRa.Services;
using NorsaRa.Utils;
using ReactiveUI;

namespace NorsaRa.ViewModels
{
    /// <summary>
    /// Input form for a student pass reservation. It validates the school details, graduation
    /// month, photo flags and confirmations, then submits and signals navigation through subjects.
    /// </summary>
    public class TicketPurchaseReservedStudentInputViewModel : BRIVARENViewModelBase
    {
        /// <summary>
        /// Filled in the constructor from the context's pass info response. Nothing else in this
        /// class reads it, so it exists for the view to bind.
        /// </summary>
        CommuterPassInfo? PurchaseCommuterPassInfo_;
        /// <summary>
        /// These four flags decide which AppState pictures are encoded and sent, and how many count
        /// toward the minimum photo number.
        /// </summary>
        bool IsTakeStudentCardFrontPicture_;
        bool IsTakeStudentCardBackPicture_;
        bool IsTakeCertificateFrontPicture_;
        bool IsTakeCertificateBackPicture_;
        /// <summary>
        /// The school and address fields are validated and submitted only when InductionType is
        /// SchoolNew, and are ignored otherwise.
        /// </summary>
        string? SchoolName_;
        string? SchoolAddress_;
        string? MemberAddress_;
        /// <summary>
        /// The raw value sent to the server. SetGraduationYearMonth writes it together with
        /// GraduationYearMonthDisplay.
        /// </summary>
        string? GraduationYearMonth_;
        string? GraduationYearMonthDisplay_;
        string? SpecialNote_;
        /// <summary>
        /// For SchoolNew all three must be true. For other types only the first two are checked. A
        /// WAF maintenance error resets all three to false.
        /// </summary>
        bool IsCheckedConfirmation1_;
        bool IsCheckedConfirmation2_;
        bool IsCheckedConfirmation3_;
        ITicketPurchaseService TicketPurchaseService_;

        /// <summary>
        /// Bound to the apply button. Its result is the Task from ApplyButtonClickCommand_, so
        /// failures surface through that Task rather than the command's own completion.
        /// </summary>
        public ReactiveUI.ReactiveCommand<System.Reactive.Unit, System.Threading.Tasks.Task> ApplyButtonClickCommand { get; set; }
        /// <summary>
        /// Emits the shared context once per successful reservation, after the picture fields have
        /// been set to null.
        /// </summary>
        public IObservable<TicketReservationStudentPassContext> TransitionTicketPurchaseReservedStudentCompleteStream
        {
            get
            {
                return TransitionTicketPurchaseReservedStudentCompleteSubject_;
            }
        }

        /// <summary>
        /// Exposed as IObservable so subscribers can listen but cannot push values into the
        /// subject.
        /// </summary>
        public IObservable<System.Reactive.Unit> TransitionCameraStream_
        {
            get
            {
                return TransitionCameraSubject_;
            }
        }

        public IObservable<System.Reactive.Unit> TransitionCameraChangeConfirmStream_
        {
            get
            {
                return TransitionCameraChangeConfirmSubject_;
            }
        }

        /// <summary>
        /// Emits one pair per failing item, in ValidateItemType declaration order, with the message
        /// derived from the ApplicationError code.
        /// </summary>
        public IObservable<(ValidateItemType, string)> DispValidationErrorStream
        {
            get
            {
                return DispValidationErrorSubject_;
            }
        }

        /// <summary>
        /// Emits once at the start of every validation pass, before any error pair.
        /// </summary>
        public IObservable<System.Reactive.Unit> ClearValidationTextStream
        {
            get
            {
                return ClearValidationTextSubject_;
            }
        }

        /// <summary>
        /// Emits after the WAF maintenance dialog closes and pictures and confirmations have been
        /// reset.
        /// </summary>
        public IObservable<System.Reactive.Unit> WAFErrorStream
        {
            get
            {
                return WAFErrorSubject_;
            }
        }

        public CommuterPassInfo? PurchaseCommuterPassInfo
        {
            get { return PurchaseCommuterPassInfo_; }
            // RaiseAndSetIfChanged raises a change notification only when the new value differs
            // from the stored one.
            set { this.RaiseAndSetIfChanged(ref PurchaseCommuterPassInfo_, value); }
        }

        // 立ち会い募集：奨学生カード１　写真撮影ON/OFF
        public bool IsTakeStudentCardFrontPicture
        {
            get { return IsTakeStudentCardFrontPicture_; }
            set { this.RaiseAndSetIfChanged(ref IsTakeStudentCardFrontPicture_, value); }
        }

        // 立ち会い募集：奨学生カード２　写真撮影ON/OFF
        public bool IsTakeStudentCardBackPicture
        {
            get { return IsTakeStudentCardBackPicture_; }
            set { this.RaiseAndSetIfChanged(ref IsTakeStudentCardBackPicture_, value); }
        }

        // 立ち会い募集：在学証明書１　写真撮影ON/OFF
        public bool IsTakeCertificateFrontPicture
        {
            get { return IsTakeCertificateFrontPicture_; }
            set { this.RaiseAndSetIfChanged(ref IsTakeCertificateFrontPicture_, value); }
        }

        // 立ち会い募集：在学証明書２　写真撮影ON/OFF
        public bool IsTakeCertificateBackPicture
        {
            get { return IsTakeCertificateBackPicture_; }
            set { this.RaiseAndSetIfChanged(ref IsTakeCertificateBackPicture_, value); }
        }

        public string? SchoolName
        {
            get { return SchoolName_; }
            set { this.RaiseAndSetIfChanged(ref SchoolName_, value); }
        }

        public string? SchoolAddress
        {
            get { return SchoolAddress_; }
            set { this.RaiseAndSetIfChanged(ref SchoolAddress_, value); }
        }

        public string? MemberAddress
        {
            get { return MemberAddress_; }
            set { this.RaiseAndSetIfChanged(ref MemberAddress_, value); }
        }

        public string? GraduationYearMonth
        {
            get { return GraduationYearMonth_; }
            set { this.RaiseAndSetIfChanged(ref GraduationYearMonth_, value); }
        }

        public string? GraduationYearMonthDisplay
        {
            get { return GraduationYearMonthDisplay_; }
            set { this.RaiseAndSetIfChanged(ref GraduationYearMonthDisplay_, value); }
        }

        public string? SpecialNote
        {
            get { return SpecialNote_; }
            set { this.RaiseAndSetIfChanged(ref SpecialNote_, value); }
        }

        /// <summary>
        /// Line breaks are removed before both validation and submission, so the length check and
        /// the stored note see the same text. A null SpecialNote reads as an empty string.
        /// </summary>
        string TrimmedSpecialNote
        {
            // Only exact Environment.NewLine sequences are removed. Any other line-break character
            // stays in the text that is validated and sent.
            get { return (SpecialNote ?? "").Replace(Environment.NewLine, ""); }
       }

        public bool IsCheckedConfirmation1
        {
            get { return IsCheckedConfirmation1_; }
            set { this.RaiseAndSetIfChanged(ref IsCheckedConfirmation1_, value); }
        }

        public bool IsCheckedConfirmation2
        {
            get { return IsCheckedConfirmation2_; }
            set { this.RaiseAndSetIfChanged(ref IsCheckedConfirmation2_, value); }
        }

        public bool IsCheckedConfirmation3
        {
            get { return IsCheckedConfirmation3_; }
            set { this.RaiseAndSetIfChanged(ref IsCheckedConfirmation3_, value); }
        }

        /// <summary>
        /// The same instance is mutated by ReservationSchoolPassAsync_ and then handed to
        /// completion subscribers, so they see every field written here.
        /// </summary>
        TicketReservationStudentPassContext TicketReservationStudentPassContext_ { get; set; }

        // 最小カメラ取得枚数
        int MinCameraPictureNum_
        {
            get
            {
                // At least one photo is required, except a new school application in Bus mode,
                // where zero is allowed.
                int minCameraPictureNum = 1;

                // 都バス新規チェック
                if ((AppState.GetInstance().CommuterPassMode == AppState.CommuterPassModeState.Bus) && 
                    (TicketReservationStudentPassContext_.InductionType == InductionType.SchoolNew))
                {
                    minCameraPictureNum = 0;
                }

                // Example: Bus mode with InductionType SchoolNew gives 0, so no photo flag is
                // needed. Bus mode with any other InductionType gives 1.
                return minCameraPictureNum; 
            }
        }

        /// <summary>
        /// Each subject is created once per view model, and the matching public stream property
        /// returns it.
        /// </summary>
        Subject<TicketReservationStudentPassContext> TransitionTicketPurchaseReservedStudentCompleteSubject_ { get; } = new Subject<TicketReservationStudentPassContext>();
        Subject<System.Reactive.Unit> TransitionCameraSubject_ { get; } = new Subject<System.Reactive.Unit>();
        Subject<System.Reactive.Unit> TransitionCameraChangeConfirmSubject_ { get; } = new Subject<System.Reactive.Unit>();
        Subject<(ValidateItemType, string)> DispValidationErrorSubject_ { get; } = new Subject<(ValidateItemType, string)>();
        Subject<System.Reactive.Unit> ClearValidationTextSubject_ { get; } = new Subject<System.Reactive.Unit>();
        Subject<System.Reactive.Unit> WAFErrorSubject_ { get; } = new Subject<System.Reactive.Unit>();

        public TicketPurchaseReservedStudentInputViewModel(ITicketPurchaseService ticketPurchaseService, TicketReservationStudentPassContext ticketReservationStudentPassContext)
        {
            TicketPurchaseService_ = ticketPurchaseService;

            // 生徒情報登録情報
            TicketReservationStudentPassContext_ = ticketReservationStudentPassContext;

            // ReactiveCommand.Create wraps the async method without awaiting it, so the command's
            // result is the Task itself.
            ApplyButtonClickCommand = ReactiveUI.ReactiveCommand.Create(ApplyButtonClickCommand_);

            // ProcessType New reads GetPassInfoResponse. Every other process type reads
            // GetPassFareInfoResponse. Both use the current CommuterPassMode from AppState.
            if (TicketReservationStudentPassContext_.ProcessType == TicketReservationStudentPassContextProcessType.New)
            {
                PurchaseCommuterPassInfo = GetPassInfoResponseUtil.GetPurchaseCommuterPassInfo(TicketReservationStudentPassContext_.GetPassInfoResponse,
                                                                                               AppState.GetInstance().CommuterPassMode);
            }
            else
            {
                PurchaseCommuterPassInfo = GetPassInfoResponseUtil.GetContinueCommuterPassInfo(TicketReservationStudentPassContext_.GetPassFareInfoResponse,
                                                                                               AppState.GetInstance().CommuterPassMode);
            }
        }

        /// <summary>
        /// Stores the raw "yyyyMM" value for submission and a localized form for display. The two
        /// must stay in step.
        /// </summary>
        public void SetGraduationYearMonth(string graduationYearMonth)
        {
            // The raw value is assigned before conversion, so if GetGraduationYMString throws,
            // GraduationYearMonth already holds the new value while the display keeps the old one.
            GraduationYearMonth = graduationYearMonth;
            GraduationYearMonthDisplay = GetGraduationYMString(graduationYearMonth);
        }


        /// <summary>
        /// When validation fails, this returns without calling the service. The errors have already
        /// been emitted per item by ValidateField.
        /// </summary>
        async System.Threading.Tasks.Task ApplyButtonClickCommand_()
        {
            await ExecuteBusyBackGroundTask(async () =>
                {
                    // 画面入力値チェック
                    if (!ValidateMemberRegistrationInfo())
                    {
                        return;
                    }

                    // 学割通勤定期予約
                    await ReservationSchoolPassAsync_();
                }, true);
        }
        /// <summary>
        /// Order matters: context fields are filled, then pictures are encoded, then the service is
        /// called, and only after a successful call are pictures stripped and completion emitted.
        /// </summary>
        async System.Threading.Tasks.Task ReservationSchoolPassAsync_()
        {
            var appState = AppState.GetInstance();

            // 入力した学校名等を設定する
            // CommuterPassModeがBusの場合は入力しない
            if (TicketReservationStudentPassContext_.InductionType == InductionType.SchoolNew)
            {
                // Values are copied as entered. They passed the SchoolNew-only checks in
                // ValidateField, and the note is stored without line breaks, just as it was
                // validated.
                TicketReservationStudentPassContext_.SchoolName = SchoolName;
                TicketReservationStudentPassContext_.SchoolAddress = SchoolAddress;
                TicketReservationStudentPassContext_.StudentAddress = MemberAddress;
                TicketReservationStudentPassContext_.SpecialNote = TrimmedSpecialNote;
            }
            else
            {
                // continuity or MetropolitanBus
                TicketReservationStudentPassContext_.SchoolName = null;
                TicketReservationStudentPassContext_.SchoolAddress = null;
                TicketReservationStudentPassContext_.StudentAddress = null;
                TicketReservationStudentPassContext_.SpecialNote = null;
            }
            // The raw "yyyyMM" value is sent, not the display string.
            TicketReservationStudentPassContext_.GraduationYM = GraduationYearMonth;

            // カメラ撮影した画像をサーバに送信する
            if (IsTakeStudentCardFrontPicture)
            {
                // 奨学生証表面の撮影画像を編集する
                var resizedPictureBytes1 = CameraUtil.ResizeStudentCard(appState.StudentCardFrontPicture, 1048576);
                // All four images go through the same resize with the same constant before Base64
                // encoding. The source bytes come from the AppState singleton, not from this view
                // model.
                TicketReservationStudentPassContext_.StudentCardFrontPicture = CameraUtil.ConvertByteToBase64(resizedPictureBytes1);
            }
            else
            {
                // Setting null clears any picture left on the shared context by an earlier
                // attempt, so an image whose flag is now off is not sent.
                TicketReservationStudentPassContext_.StudentCardFrontPicture = null;
            }

            if (IsTakeStudentCardBackPicture)
            {
                // 奨学生証裏面の撮影画像を編集する
                var resizedPictureBytes2 = CameraUtil.ResizeStudentCard(appState.StudentCardBackPicture, 1048576);
                TicketReservationStudentPassContext_.StudentCardBackPicture = CameraUtil.ConvertByteToBase64(resizedPictureBytes2);
            }
            else
            {
                TicketReservationStudentPassContext_.StudentCardBackPicture = null;
            }

            if (IsTakeCertificateFrontPicture)
            {
                // 在学証明書表面の撮影画像を編集する
                var resizedPictureBytes3 = CameraUtil.ResizeStudentCard(appState.CertificateFrontPicture, 1048576);
                TicketReservationStudentPassContext_.CertificateFrontPicture = CameraUtil.ConvertByteToBase64(resizedPictureBytes3);
            }
            else
            {
                TicketReservationStudentPassContext_.CertificateFrontPicture = null;
            }

            if (IsTakeCertificateBackPicture)
            {
                // 在学証明書裏面の撮影画像を編集する
                var resizedPictureBytes4 = CameraUtil.ResizeStudentCard(appState.CertificateBackPicture, 1048576);
                TicketReservationStudentPassContext_.CertificateBackPicture = CameraUtil.ConvertByteToBase64(resizedPictureBytes4);
            }
            else
            {
                TicketReservationStudentPassContext_.CertificateBackPicture = null;
            }

            //--WAF暫定対応---------------
            //状態をクリアする
            try
            {
                // Only the WAF maintenance error code is handled here. Any other ApplicationError
                // is rethrown to the busy-task wrapper.
                await TicketPurchaseService_.ReservationSchoolPassAsync(TicketReservationStudentPassContext_);
            }
            catch (ApplicationError appError)
            {
                // Only this code triggers the dialog and reset path. Every other ApplicationError
                // goes to the rethrow below.
                if (appError.Code == BRIVAREN.Constants.ApplicationErrorCode.WAFunexpectedMaintenanceInformation)
                {
                    // The dialog text comes from the webApiCallElse message, not from the WAF code
                    // that was caught.
                    var errorMsg = BRIVAREN.Constants.ApplicationErrorCode.webApiCallElse.MessageString();
                    var closeLabel = Android.App.Application.Context.GetString(Resource.String.screen_text_common_close);
                    // Awaiting the interaction keeps the reset below from running until the dialog
                    // has been handled.
                    await MessageDialogInteraction.Handle(new BRIVAREN.ViewModels.Base.MessageDialogInteractionArgs(errorMsg, closeLabel, "OK"));

                    // After the dialog closes, all captured pictures and confirmations are reset,
                    // so the user has to retake photos and re-check the boxes before retrying.
                    appState.CameraPicture = null;
                    // The encoded pictures already placed on the context are not cleared here.
                    // They are replaced or set to null on the next attempt.
                    appState.StudentCardFrontPicture = null;
                    appState.StudentCardBackPicture = null;
                    appState.CertificateFrontPicture = null;
                    appState.CertificateBackPicture = null;

                    IsCheckedConfirmation1 = false;
                    IsCheckedConfirmation2 = false;
                    IsCheckedConfirmation3 = false;
                    // Tells the view to refresh its state after the reset. Returns without
                    // navigating.
                    WAFErrorSubject_.OnNext(System.Reactive.Unit.Default);
                    // Returning skips the picture stripping and the completion transition, so the
                    // user stays on this form.
                    return;
                }
                else
                {
                    // A bare throw keeps the original stack trace. The context keeps its encoded
                    // pictures on this path.
                    throw;
                }
            }
            //---------------------------------

            TicketReservationStudentPassContext_.StudentCardFrontPicture = null;
            // Cleared only after a successful call, so the context emitted to the completion
            // stream carries no image data.
            TicketReservationStudentPassContext_.StudentCardBackPicture = null;
            TicketReservationStudentPassContext_.CertificateFrontPicture = null;
            TicketReservationStudentPassContext_.CertificateBackPicture = null;

            // 購入生徒情報入力完了画面へ遷移する
            ExecTransitionStreamOnNext(TransitionTicketPurchaseReservedStudentCompleteStream, TicketReservationStudentPassContext_);
        }

        /// <summary>
        /// Example: "202503" gives year "2025" and month 3, so the result is "2025" + year label +
        /// "3" + month label. int.ToString drops the leading zero.
        /// </summary>
        string GetGraduationYMString(string graduationYM)
        {
            // An empty or null value gives an empty display string, so the field can start blank.
            if (string.IsNullOrEmpty(graduationYM))
            {
                return string.Empty;
            }

            // Any non-empty value whose length is not 6 throws. A value like "2025-3" is rejected
            // here before the month parse.
            if (graduationYM.Length != 6)
            {
                throw new ArgumentException("invalid graduationYM");
            }
            string year = graduationYM.Substring(0, 4);
            // TryParse accepts any two-character numeric text, e.g. "202513" gives month 13. The
            // range check belongs to validateGraduationYM.
            if (!int.TryParse(graduationYM.Substring(4, 2), out int month))
            {
                throw new ArgumentException("invalid graduationYM");
            }
            // Year and month labels come from Android string resources, so the display follows the
            // device's resource locale.
            var context = Android.App.Application.Context;
            return year + context.GetString(Resource.String.screen_text_common_year) + month.ToString()
                        + context.GetString(Resource.String.screen_text_common_month);
        }


        // 画面の入力値チェックを行う
        bool ValidateMemberRegistrationInfo()
        {
            // Starts true and can only turn false, because each item result is ANDed into it.
            bool result = true;

            // Previous error texts are cleared first so only errors from this pass remain on
            // screen.
            ClearValidationTextSubject_.OnNext(System.Reactive.Unit.Default);

            // Every item is validated even after a failure, because &= does not short-circuit.
            // This lets all errors show at once, in enum order.
            Enum.GetValues(typeof(ValidateItemType)).OfType<ValidateItemType>().ToList().ForEach(itemType => {
                // ToList is needed because ForEach exists on List, not on IEnumerable. The lambda
                // captures result and updates it for each enum value.
                result &= ValidateField(itemType);
            });

            return result;
        }

        /// <summary>
        /// Returns false and emits the item with its message when a check throws ApplicationError.
        /// Any other exception is not caught.
        /// </summary>
        bool ValidateField(ValidateItemType itemType)
        {
            // Stays true unless the ApplicationError handler below runs for this item.
            bool retValue = true;

            try
            { 
                switch (itemType)
                {
                    // Example: the two student card flags on and the certificate flags off give a
                    // count of 2, which passes a minimum of 1. All flags off with a minimum of 1
                    // throws LackSelectImage.
                    case ValidateItemType.CameraImage:
                        {
                            // 添付ファイルの件数チェックを実施する
                            int selectImageCount = 0;
                            // 添付ファイルの件数
                            if (IsTakeStudentCardFrontPicture)
                            {
                                selectImageCount += 1;
                            }
                            if (IsTakeStudentCardBackPicture)
                            {
                                selectImageCount += 1;
                            }
                            if (IsTakeCertificateFrontPicture)
                            {
                                selectImageCount += 1;
                            }
                            if (IsTakeCertificateBackPicture)
                            {
                                selectImageCount += 1;
                            }

                            // Only the flags are counted, not whether a picture actually exists in
                            // AppState.
                            if (selectImageCount < MinCameraPictureNum_)
                            {
                                // 添付ファイルエラー行エラー
                                throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.LackSelectImage);
                            }
                        }
                        break;
                    // The school name, both addresses and the special note are checked only for
                    // SchoolNew. This matches ReservationSchoolPassAsync_, which sets them to null
                    // for other types.
                    case ValidateItemType.SchoolName:
                        // 学校名（必須入力チェック）
                        // CommuterPassModeがBusの場合は入力しない
                        if (TicketReservationStudentPassContext_.InductionType == InductionType.SchoolNew)
                        {
                            Validator.validateSchoolName(SchoolName);
                        }
                        break;
                    case ValidateItemType.SchoolAddress:
                        // 学校住所（必須入力チェック）
                        // CommuterPassModeがBusの場合は入力しない
                        if (TicketReservationStudentPassContext_.InductionType == InductionType.SchoolNew)
                        {
                            Validator.validateSchoolAddress(SchoolAddress);
                        }
                        break;
                    case ValidateItemType.MemberAddress:
                        // 生徒住所（必須入力チェック）
                        // CommuterPassModeがBusの場合は入力しない
                        if (TicketReservationStudentPassContext_.InductionType == InductionType.SchoolNew)
                        {
                            Validator.validateStudentAddress(MemberAddress);
                        }
                        break;
                    // The graduation month is checked for every InductionType, and the raw value
                    // is passed, not the display text.
                    case ValidateItemType.GraduationYearMonth:
                        // 卒業予定年月（必須入力チェック/1~14ヶ月以内）
                        Validator.validateGraduationYM(GraduationYearMonth);
                        break;
                    case ValidateItemType.SpecialNote:
                        // 特記事項（フォーマットチェック）
                        // CommuterPassModeがBusの場合は入力しない
                        if (TicketReservationStudentPassContext_.InductionType == InductionType.SchoolNew)
                        {
                            // The trimmed text is validated, which is the same text that
                            // ReservationSchoolPassAsync_ submits.
                            Validator.validateSpecialNote(TrimmedSpecialNote);
                        }
                        break;
                    case ValidateItemType.Confirmation:
                        // 確認事項（必須チェック）
                        if (TicketReservationStudentPassContext_.InductionType == InductionType.SchoolNew)
                        {
                            // A new school application needs all three confirmations. Every other
                            // type needs only the first two, and the third is ignored.
                            if (!IsCheckedConfirmation1 || !IsCheckedConfirmation2 || !IsCheckedConfirmation3)
                            {
                                // Both confirmation branches throw the same code, so the view gets
                                // the same message whichever box is missing.
                                throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.requestParameterError);
                            }
                        }
                        else
                        {   // 対象者変更時、確認事項（都バス新規申込以外）
                            if (!IsCheckedConfirmation1 || !IsCheckedConfirmation2)
                            {
                                throw new ApplicationError(BRIVAREN.Constants.ApplicationErrorCode.requestParameterError);
                            }
                        }
                        break;
                }
            }
            catch (ApplicationError applicationException)
            {
                retValue = false;
                // The message text is resolved here, so subscribers receive a ready string paired
                // with the failing item.
                string errorMessage = applicationException.Code.MessageString();
                DispValidationErrorSubject_.OnNext((itemType, errorMessage));
            }

            return retValue;
        }

        /// <summary>
        /// The declaration order sets the validation order and the order in which errors are
        /// emitted.
        /// </summary>
        public enum ValidateItemType
        {
            /// <summary>
            /// Adding a member adds a validation step. It needs a case in ValidateField, or it
            /// silently passes because the switch has no default.
            /// </summary>
            CameraImage,
            SchoolName,
            SchoolAddress,
            MemberAddress,
            GraduationYearMonth,
            SpecialNote,
            Confirmation
        }
    }
}
