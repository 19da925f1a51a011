/*
 * Runs the Android input screen where a student fills in school and address details, takes four
 * photos and ticks confirmations before applying for a reserved student pass. OnCreate first looks
 * up the views. It then builds the ViewModel from a JSON context carried in the intent and wires
 * every navigation through the ViewModel's ExecuteTransitTask. After that it subscribes to the
 * ViewModel's streams and binds the fields both ways, and SetViewState adjusts texts and
 * visibility last. The photos live in the AppState singleton, where the camera screens write them;
 * OnResume redraws them and feeds the matching IsTake flags to the ViewModel. The photos are
 * cleared when the screen is created, when it finishes and after the completion screen starts.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using ReactiveUI;
using NorsaRa.ViewModels;
using NorsaRa.Services;
using Android.Content.PM;
using BRIVAREN;
using NorsaRa.Models;
using BRIVAREN.Models;
using Newtonsoft.Json;
using BRIVAREN.Constants;
using BRIVAREN.Dependency;
using NorsaRa.Component;
using Android.Views;
using NorsaRa.Utils;
using Android.Graphics;
using Android.Runtime;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using System.Reactive;

namespace NorsaRa
{
    /// <summary>
    /// Portrait-only activity that also serves as the listener for YearMonthSelectDialogFragment,
    /// giving it the year range and current value and receiving the chosen year and month.
    /// </summary>
    [Activity(Label = "TicketPurchaseReservedStudentInputActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketPurchaseReservedStudentInputActivity : NorsaRa.ViewBase.BrivarenReactiveActivityBase<TicketPurchaseReservedStudentInputViewModel>, NorsaRa.Component.IYearMonthSelectDialogFragmentListener
    {
        /// <summary>
        /// Navigation icon and click handler are set in OnCreate, and the icon depends on the
        /// induction type.
        /// </summary>
        public Toolbar Toolbar { get; private set; }

        /// <summary>
        /// Explanatory labels whose texts SetViewState may replace per induction type and pass
        /// mode; Label4 is hidden for Promotion.
        /// </summary>
        public TextView Label1 { get; private set; }
        public TextView Label2 { get; private set; }
        public TextView Label3 { get; private set; }
        public TextView Label4 { get; private set; }

        /// <summary>
        /// Field headings; SetViewState rewrites most of them for Bus mode or Promotion and hides
        /// GraduationYearMonthEditTitle for Promotion.
        /// </summary>
        public TextView SectionTitle3 { get; private set; }
        public TextView SchoolAddressEditTitle { get; private set; }
        public TextView MemberAddressEditTitle { get; private set; }
        public TextView GraduationYearMonthEditTitle { get; private set; }
        /// <summary>
        /// Its text is replaced only for NewReservation in Bus mode.
        /// </summary>
        public TextView TokkiZikouEditTitle { get; set; }

        /// <summary>
        /// Five underlined text links; Link1 opens another activity and Link2 to Link5 open web
        /// pages in a browser.
        /// </summary>
        public TextView Link1 { get; private set; }
        public TextView Link2 { get; private set; }
        public TextView Link3 { get; private set; }
        public TextView Link4 { get; private set; }
        public TextView Link5 { get; private set; }

        /// <summary>
        /// Shows the fare details, bound one way or two from the ViewModel's
        /// PurchaseCommuterPassInfo through its PassInfo property.
        /// </summary>
        public PurchaseCommuterPassInfoView PurchaseCommuterPassInfoView { get; set; }
        /// <summary>
        /// The three OnlyNewReservation layouts are hidden for Promotion and left as laid out
        /// otherwise.
        /// </summary>
        public LinearLayout OnlyNewReservationLayout1 { get; set; }
        public LinearLayout OnlyNewReservationLayout2 { get; set; }
        public LinearLayout OnlyNewReservationLayout3 { get; set; }
        public TextView OnlyNewReservationLayout3Label1 { get; set; }
        /// <summary>
        /// Hidden whenever the pass mode is None, for both induction types that SetViewState
        /// handles.
        /// </summary>
        public LinearLayout OnlyBusLayout1 { get; set; }
        /// <summary>
        /// Hidden for Promotion only.
        /// </summary>
        public LinearLayout TokkiZikouLayout1 { get; set; }
        /// <summary>
        /// Both header images start hidden in SetViewState, and at most one of them is then shown,
        /// depending on the induction type.
        /// </summary>
        public ImageView SchoolCertificateNewImage { get; set; }
        public ImageView SchoolCertificateContinueAndHistoryImage { get; set; }
        /// <summary>
        /// Each of the four photo slots is a button plus an image layout; UpdateCameraImageView
        /// shows the button when AppState holds no photo for that slot and the layout when it does.
        /// </summary>
        public Button AddStudentCardFrontButton { get; set; }
        public ImageView AddStudentCardFrontImage { get; set; }
        public LinearLayout AddStudentCardFrontImageLayout { get; set; }
        public Button AddStudentCardBackButton { get; set; }
        public ImageView AddStudentCardBackImage { get; set; }
        public LinearLayout AddStudentCardBackImageLayout { get; set; }
        public Button AddCertificateFrontButton { get; set; }
        public ImageView AddCertificateFrontImage { get; set; }
        public LinearLayout AddCertificateFrontImageLayout { get; set; }
        public Button AddCertificateBackButton { get; set; }
        public ImageView AddCertificateBackImage { get; set; }
        public LinearLayout AddCertificateBackImageLayout { get; set; }
        /// <summary>
        /// These edit fields are bound to ViewModel properties, so the values typed here are what
        /// the ViewModel validates and submits.
        /// </summary>
        public EditText SchoolNameEdit { get; private set; }
        public EditText SchoolAddressEdit { get; private set; }
        public EditText MemberAddressEdit { get; private set; }
        /// <summary>
        /// Bound to the display form of the graduation year and month; its value is set through the
        /// year-month dialog opened on click.
        /// </summary>
        public EditText GraduationYearMonthEdit { get; private set; }
        public EditText SpecialNoteEdit { get; private set; }
        /// <summary>
        /// Each checkbox is bound to an IsCheckedConfirmation property; SetViewState may change
        /// their texts, and it hides Confirmation3Check for Promotion.
        /// </summary>
        public CheckBox Confirmation1Check { get; set; }
        public CheckBox Confirmation2Check { get; set; }
        public CheckBox Confirmation3Check { get; set; }

        /// <summary>
        /// Per-field error texts; their order in GetValidationTextControls_ ties each one to a
        /// ValidateItemType value.
        /// </summary>
        public TextView CameraImageValidationText { get; private set; }
        public TextView SchoolNameValidationText { get; private set; }
        public TextView SchoolAddressValidationText { get; private set; }
        public TextView MemberAddressValidationText { get; private set; }
        public TextView GraduationYearMonthValidationText { get; private set; }
        public TextView SpecialNoteValidationText { get; private set; }
        public TextView CheckboxValidationText { get; private set; }

        /// <summary>
        /// Apply is bound to ApplyButtonClickCommand; Cancel returns to MainActivity.
        /// </summary>
        public Button ApplyButton { get; set; }
        public Button CancelButton { get; set; }

        /// <summary>
        /// Order matters here: views must be found before handlers and bindings use them, and the
        /// ViewModel must exist before any ExecuteTransitTask call or subscription. SetViewState
        /// and the clean-up steps run last.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The layout must be set before any FindViewById call, or every lookup returns null.
            SetContentView(Resource.Layout.TicketPurchaseReservedStudentInputView);

            #region コントロールの取得

            // 1行1列目
            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);

            // 2行2列目
            Label1 = FindViewById<TextView>(Resource.Id.Label1);
            Label2 = FindViewById<TextView>(Resource.Id.Label2);
            Label3 = FindViewById<TextView>(Resource.Id.Label3);
            Label4 = FindViewById<TextView>(Resource.Id.Label4);

            // 7行1列目
            SectionTitle3 = FindViewById<TextView>(Resource.Id.SectionTitle3);
            SchoolAddressEditTitle = FindViewById<TextView>(Resource.Id.SchoolAddressEditTitle);
            MemberAddressEditTitle = FindViewById<TextView>(Resource.Id.MemberAddressEditTitle);
            GraduationYearMonthEditTitle = FindViewById<TextView>(Resource.Id.GraduationYearMonthEditTitle);
            TokkiZikouEditTitle = FindViewById<TextView>(Resource.Id.TokkiZikouEditTitle);

            // 12行2列目
            Link1 = FindViewById<TextView>(Resource.Id.Link1);
            Link2 = FindViewById<TextView>(Resource.Id.Link2);
            Link3 = FindViewById<TextView>(Resource.Id.Link3);
            Link4 = FindViewById<TextView>(Resource.Id.Link4);
            Link5 = FindViewById<TextView>(Resource.Id.Link5);

            // 17行1列目
            PurchaseCommuterPassInfoView = FindViewById<PurchaseCommuterPassInfoView>(Resource.Id.PurchaseCommuterPassInfoView);

            // 19行3列目
            OnlyNewReservationLayout1 = FindViewById<LinearLayout>(Resource.Id.OnlyNewReservationLayout1);

            // 20行1列目
            OnlyNewReservationLayout2 = FindViewById<LinearLayout>(Resource.Id.OnlyNewReservationLayout2);

            // 21行3列目
            OnlyNewReservationLayout3 = FindViewById<LinearLayout>(Resource.Id.OnlyNewReservationLayout3);
            OnlyNewReservationLayout3Label1 = FindViewById<TextView>(Resource.Id.OnlyNewReservationLayout3Label1);

            // 22行3列目
            OnlyBusLayout1 = FindViewById<LinearLayout>(Resource.Id.OnlyBusLayout1);

            // 23行3列目
            TokkiZikouLayout1 = FindViewById<LinearLayout>(Resource.Id.TokkiZikouLayout1);

            // 28行1列目
            SchoolCertificateNewImage = FindViewById<ImageView>(Resource.Id.SchoolCertificateNewImage);

            // 29行1列目
            SchoolCertificateContinueAndHistoryImage = FindViewById<ImageView>(Resource.Id.SchoolCertificateContinueAndHistoryImage);

            // 41行1列目
            AddStudentCardFrontButton = FindViewById<Button>(Resource.Id.AddStudentCardFrontButton);
            AddStudentCardFrontImage = FindViewById<ImageView>(Resource.Id.AddStudentCardFrontImage);
            AddStudentCardFrontImageLayout = FindViewById<LinearLayout>(Resource.Id.AddStudentCardFrontImageLayout);

            // 42行1列目
            AddStudentCardBackButton = FindViewById<Button>(Resource.Id.AddStudentCardBackButton);
            AddStudentCardBackImage = FindViewById<ImageView>(Resource.Id.AddStudentCardBackImage);
            AddStudentCardBackImageLayout = FindViewById<LinearLayout>(Resource.Id.AddStudentCardBackImageLayout);

            // 43行1列目
            AddCertificateFrontButton = FindViewById<Button>(Resource.Id.AddCertificateFrontButton);
            AddCertificateFrontImage = FindViewById<ImageView>(Resource.Id.AddCertificateFrontImage);
            AddCertificateFrontImageLayout = FindViewById<LinearLayout>(Resource.Id.AddCertificateFrontImageLayout);

            // 44行1列目
            AddCertificateBackButton = FindViewById<Button>(Resource.Id.AddCertificateBackButton);
            AddCertificateBackImage = FindViewById<ImageView>(Resource.Id.AddCertificateBackImage);
            AddCertificateBackImageLayout = FindViewById<LinearLayout>(Resource.Id.AddCertificateBackImageLayout);

            // 47行1列目
            SchoolNameEdit = FindViewById<EditText>(Resource.Id.SchoolNameEdit);

            // 48行1列目
            SchoolAddressEdit = FindViewById<EditText>(Resource.Id.SchoolAddressEdit);

            // 49行1列目
            MemberAddressEdit = FindViewById<EditText>(Resource.Id.MemberAddressEdit);

            // 50行1列目
            GraduationYearMonthEdit = FindViewById<EditText>(Resource.Id.GraduationYearMonthEdit);

            // 51行1列目
            SpecialNoteEdit = FindViewById<EditText>(Resource.Id.SpecialNoteEdit);

            // 52行1列目
            Confirmation1Check = FindViewById<CheckBox>(Resource.Id.Confirmation1Check);

            // 53行1列目
            Confirmation2Check = FindViewById<CheckBox>(Resource.Id.Confirmation2Check);

            // 54行1列目
            Confirmation3Check = FindViewById<CheckBox>(Resource.Id.Confirmation3Check);

            // 58行1列目
            CameraImageValidationText = FindViewById<TextView>(Resource.Id.CameraImageValidationText);

            // 59行1列目
            SchoolNameValidationText = FindViewById<TextView>(Resource.Id.SchoolNameValidationText);

            // 60行1列目
            SchoolAddressValidationText = FindViewById<TextView>(Resource.Id.SchoolAddressValidationText);

            // 61行1列目
            MemberAddressValidationText = FindViewById<TextView>(Resource.Id.MemberAddressValidationText);

            // 62行1列目
            GraduationYearMonthValidationText = FindViewById<TextView>(Resource.Id.GraduationYearMonthValidationText);

            // 63行1列目
            SpecialNoteValidationText = FindViewById<TextView>(Resource.Id.SpecialNoteValidationText);

            // 64行1列目
            CheckboxValidationText = FindViewById<TextView>(Resource.Id.CheckboxValidationText);

            // 65行1列目
            ApplyButton = FindViewById<Button>(Resource.Id.ApplyButton);

            // 67行1列目
            CancelButton = FindViewById<Button>(Resource.Id.CancelButton);

            #endregion

            #region ViewModel作成

            // The service is resolved from the shared DI container and handed to the ViewModel,
            // which uses it for the purchase work.
            var ticketPurchaseService = BRIVARENStandardDIContainer.Container.GetInstance<ITicketPurchaseService>();
            // The pass context is deserialized from the intent extra on each call. Every read
            // produces a fresh copy, so changes made to one instance are not seen by the others.
            ViewModel = new TicketPurchaseReservedStudentInputViewModel(ticketPurchaseService, GetFromIntent_ticketReservationStudentPassContext(Intent));

            #endregion

            #region コントロールの初期設定

            // 画面遷移タイプ
            {
                // NewReservation shows a close icon and uses the modal back animation in Finish;
                // every other induction type shows a back icon.
                if (GetFromIntent_ticketReservationStudentPassContext(Intent).InductionType == TicketReservationStudentPassContext.eInductionType.NewReservation)
                {
                    // For NewReservation, Finish also plays the modal-back animation, which
                    // matches this close icon.
                    Toolbar.SetNavigationIcon(Resource.Drawable.ic_close);
                }
                else
                {
                    // Other induction types get a back icon and no extra animation in Finish.
                    Toolbar.SetNavigationIcon(Resource.Drawable.ic_back);
                }
                Toolbar.NavigationOnClick += ((object sender, EventArgs e) =>
                {
                    // Navigation goes through ExecuteTransitTask in the ViewModel instead of being
                    // called directly.
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        // Goes through the overridden Finish, which also discards any captured
                        // photos.
                        Finish();
                    });
                });

                // Title text is drawn in white on the toolbar.
                Toolbar.SetTitleTextColor(Android.Graphics.Color.White);
            }

            // 学割証「使用方」
            {
                // Underlining the five links makes them read as links, because they are plain
                // TextViews with click handlers.
                Link1.PaintFlags = Android.Graphics.PaintFlags.UnderlineText;
                Link2.PaintFlags = Android.Graphics.PaintFlags.UnderlineText;
                Link3.PaintFlags = Android.Graphics.PaintFlags.UnderlineText;
                Link4.PaintFlags = Android.Graphics.PaintFlags.UnderlineText;
                Link5.PaintFlags = Android.Graphics.PaintFlags.UnderlineText;

                // Unlike the other links, this one opens an in-app screen modally instead of a
                // browser page.
                Link1.Click += ((object o, EventArgs e) =>
                {
                    // 用紙イメージ画面に遷移
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        var intent = new Intent(this, typeof(NorsaRa.TicketPurchaseReservedStudentAnnounceActivity));
                        StartActivity(intent);
                        ActivityAnimationService.AnimateModal(this);
                    });
                });
                Link2.Click += ((object o, EventArgs e) =>
                {
                    // サンプルで記入の仕方をご確認 リンク 押下時処理
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        // The sample sheet shown depends on the induction type: NewReservation
                        // gets the new-application sample and every other type gets the
                        // continuation sample.
                        if (GetFromIntent_ticketReservationStudentPassContext(Intent).InductionType == TicketReservationStudentPassContext.eInductionType.NewReservation)
                        {
                            // Opens the sample sheet for a new application in an external browser
                            // through LaunchBrowserUtil.
                            LaunchBrowserUtil.LaunchBrowser("https://www.transitcard.example/mp/support/pdf/certificate_student.pdf", this);
                        }
                        else
                        {
                            // Promotion, and any other non-new type, gets the continuation sample.
                            LaunchBrowserUtil.LaunchBrowser("https://www.transitcard.example/mp/support/pdf/certificate_student-continuation.pdf", this);
                        }
                    });
                });
                Link3.Click += ((object o, EventArgs e) =>
                {
                    // 学割証の有効期限を確認する リンク押下時処理
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        // Opens a support FAQ page in the browser; the page is fixed and does not
                        // depend on the induction type or the mode.
                        LaunchBrowserUtil.LaunchBrowser("https://support.mobile.transitcard.example/faq/show/2640?site_domain=default", this);
                    });
                });
                Link4.Click += ((object o, EventArgs e) =>
                {
                    // スマートフォンで撮影するのが良い理由 リンク押下時処理
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        // Opens another fixed support FAQ page in the browser.
                        LaunchBrowserUtil.LaunchBrowser("https://support.mobile.transitcard.example/faq/show/3409?site_domain=default", this);
                    });
                });
                Link5.Click += ((object o, EventArgs e) =>
                {
                    // 学生証を撮影した写真が鮮明でない場合 リンク押下時処理
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        // Opens a third fixed support FAQ page in the browser.
                        LaunchBrowserUtil.LaunchBrowser("https://support.mobile.transitcard.example/faq/show/4680?site_domain=default", this);
                    });
                });
            }

            // 卒業年月
            {
                // 卒業年月は年月ダイアログフラグメントから入力される想定
                GraduationYearMonthEdit.Click += ((object o, EventArgs e) =>
                {
                    // A new dialog is shown on each tap. It reads its year range and its current
                    // value back through the IYearMonthSelectDialogFragmentListener methods on
                    // this activity.
                    YearMonthSelectDialogFragment dialog = new YearMonthSelectDialogFragment();
                    // The dialog is hosted by the support fragment manager under the tag
                    // "yearMonthSelectDialog"; the chosen value comes back through
                    // YearMonthSelectDialogFragmentOnDateSet.
                    dialog.Show(SupportFragmentManager, "yearMonthSelectDialog");
                });
            }

            // 学生証（表）の「撮影」ボタン・画像欄
            {
                // Shown only while no student-card front photo exists in AppState.
                AddStudentCardFrontButton.Click += ((object o, EventArgs e) =>
                {
                    // カメラ撮影画面に遷移
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        var picType = TicketPurchaseReservedStudentCameraContext.ePictureType.StudentCardFrontPicture;
                        // The four photo slots share this pattern. The button opens the camera
                        // screen, and the image area opens the retake confirmation screen. Each is
                        // keyed by ePictureType, which selects the AppState field that gets
                        // filled.
                        var intent = TicketPurchaseReservedStudentCameraActivity.GetTransitionIntent(this, new TicketPurchaseReservedStudentCameraContext(picType));
                        StartActivity(intent);
                        ActivityAnimationService.AnimateModal(this);
                    });
                });
                // Shown only once a student-card front photo exists, so tapping it goes to the
                // retake confirmation screen instead of the camera.
                AddStudentCardFrontImageLayout.Click += ((object o, EventArgs e) =>
                {
                    // 取り直し画面に遷移
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        var picType = TicketPurchaseReservedStudentCameraContext.ePictureType.StudentCardFrontPicture;
                        var intent = TicketPurchaseReservedStudentCameraChangeConfirmActivity.GetTransitionIntent(this, new TicketPurchaseReservedStudentCameraContext(picType));
                        StartActivity(intent);
                        ActivityAnimationService.AnimateModal(this);
                    });
                });
            }

            // 学生証（裏）の「撮影」ボタン・画像欄
            {
                // Camera entry for the student-card back, visible only while that slot is empty.
                AddStudentCardBackButton.Click += ((object o, EventArgs e) =>
                {
                    // カメラ撮影画面に遷移
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        var picType = TicketPurchaseReservedStudentCameraContext.ePictureType.StudentCardBackPicture;
                        var intent = TicketPurchaseReservedStudentCameraActivity.GetTransitionIntent(this, new TicketPurchaseReservedStudentCameraContext(picType));
                        StartActivity(intent);
                        ActivityAnimationService.AnimateModal(this);
                    });
                });
                // Retake confirmation for the student-card back, visible only after that photo is
                // taken.
                AddStudentCardBackImageLayout.Click += ((object o, EventArgs e) =>
                {
                    // 取り直し画面に遷移
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        var picType = TicketPurchaseReservedStudentCameraContext.ePictureType.StudentCardBackPicture;
                        var intent = TicketPurchaseReservedStudentCameraChangeConfirmActivity.GetTransitionIntent(this, new TicketPurchaseReservedStudentCameraContext(picType));
                        StartActivity(intent);
                        ActivityAnimationService.AnimateModal(this);
                    });
                });
            }

            // 学割証（表）の「撮影」ボタン・画像欄
            {
                // Camera entry for the certificate front, visible only while that slot is empty.
                AddCertificateFrontButton.Click += ((object o, EventArgs e) =>
                {
                    // カメラ撮影画面に遷移
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        var picType = TicketPurchaseReservedStudentCameraContext.ePictureType.CertificateFrontPicture;
                        var intent = TicketPurchaseReservedStudentCameraActivity.GetTransitionIntent(this, new TicketPurchaseReservedStudentCameraContext(picType));
                        StartActivity(intent);
                        ActivityAnimationService.AnimateModal(this);
                    });
                });
                // Retake confirmation for the certificate front.
                AddCertificateFrontImageLayout.Click += ((object o, EventArgs e) =>
                {
                    // 取り直し画面に遷移
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        var picType = TicketPurchaseReservedStudentCameraContext.ePictureType.CertificateFrontPicture;
                        var intent = TicketPurchaseReservedStudentCameraChangeConfirmActivity.GetTransitionIntent(this, new TicketPurchaseReservedStudentCameraContext(picType));
                        StartActivity(intent);
                        ActivityAnimationService.AnimateModal(this);
                    });
                });
            }

            // 学割証（裏）の「撮影」ボタン・画像欄
            {
                // Camera entry for the certificate back, visible only while that slot is empty.
                AddCertificateBackButton.Click += ((object o, EventArgs e) =>
                {
                    // カメラ撮影画面に遷移
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        var picType = TicketPurchaseReservedStudentCameraContext.ePictureType.CertificateBackPicture;
                        var intent = TicketPurchaseReservedStudentCameraActivity.GetTransitionIntent(this, new TicketPurchaseReservedStudentCameraContext(picType));
                        StartActivity(intent);
                        ActivityAnimationService.AnimateModal(this);
                    });
                });
                // Retake confirmation for the certificate back.
                AddCertificateBackImageLayout.Click += ((object o, EventArgs e) =>
                {
                    // 取り直し画面に遷移
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        var picType = TicketPurchaseReservedStudentCameraContext.ePictureType.CertificateBackPicture;
                        var intent = TicketPurchaseReservedStudentCameraChangeConfirmActivity.GetTransitionIntent(this, new TicketPurchaseReservedStudentCameraContext(picType));
                        StartActivity(intent);
                        ActivityAnimationService.AnimateModal(this);
                    });
                });
            }

            // 「キャンセル」ボタン
            {
                // Cancel leaves the whole flow instead of only this screen.
                CancelButton.Click += ((object o, EventArgs e) =>
                {
                    // メイン画面に戻る
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        // Targets the MainActivity instance already on the back stack, not a new
                        // one.
                        var intent = new Intent(this, typeof(MainActivity));
                        // ClearTop goes back to the MainActivity already on the stack and closes
                        // the screens above it. The isNeedReload extra asks MainActivity to
                        // reload.
                        intent.AddFlags(ActivityFlags.ClearTop);
                        // MainActivity reads this extra; true requests that it refresh its data.
                        intent.PutExtra("isNeedReload", true);
                        StartActivity(intent);
                        // Uses the go-to-top animation instead of the modal one, because several
                        // screens close at once.
                        ActivityAnimationService.AnimateGoTop(this);
                    });
                });
            }
            #endregion

            #region RxObservableの購読処理　ViewModel -> this

            // ViewModelから画面遷移
            ViewModel.TransitionTicketPurchaseReservedStudentCompleteStream.Subscribe(Observer.Create<TicketReservationStudentPassContext>(ticketReservationStudentPassContext =>
            {
                // The context sent by the ViewModel, not the one in this activity's intent, is
                // passed on to the completion screen.
                var intent = TicketPurchaseReservedStudentCompleteActivity.GetTransitionIntent(this, ticketReservationStudentPassContext);
                StartActivity(intent);
                ActivityAnimationService.AnimateModal(this);
                // The captured photos are cleared only after the completion screen has been
                // started, so they are not kept in the shared AppState once the application has
                // been submitted.
                ClearCameraImage_();
            }));

            // 入力チェック画面に入力チェック文言を表示
            ViewModel.DispValidationErrorStream.Subscribe(Observer.Create<(TicketPurchaseReservedStudentInputViewModel.ValidateItemType, string)>(validateError =>
            {
                // Item1 selects which validation text to use and Item2 is the message shown under
                // it; earlier messages stay visible until ClearValidationTextStream fires.
                DispValidateMessage_(validateError.Item1, validateError.Item2);
            }));

            // Fired by the ViewModel so that all old messages disappear before new ones are shown.
            ViewModel.ClearValidationTextStream.Subscribe(Observer.Create<Unit>(_ =>
            {
                ClearValidationText_();
            }));

            // 審査結果を受けて、撮影写真を破棄
            ViewModel.WAFErrorStream.Subscribe(Observer.Create<Unit>(_ =>
            {
                // After the result arrives the photo slots are redrawn from AppState, so any
                // pictures discarded there are shown as untaken again and the matching IsTake
                // flags on the ViewModel are reset.
                UpdateCameraImageView();
            }));

            #endregion

            #region RxObservableの購読処理　ViewModel <-> this

            // 「申込」ボタン
            this.BindCommand(ViewModel, vm => vm.ApplyButtonClickCommand, v => v.ApplyButton, "Click");

            // 運賃情報
            this.Bind(ViewModel, vm => vm.PurchaseCommuterPassInfo, v => v.PurchaseCommuterPassInfoView.PassInfo);

            // 学校名
            this.Bind(ViewModel, vm => vm.SchoolName, v => v.SchoolNameEdit.Text);

            // 学校住所
            this.Bind(ViewModel, vm => vm.SchoolAddress, v => v.SchoolAddressEdit.Text);

            // 同居のご家族の 住所
            this.Bind(ViewModel, vm => vm.MemberAddress, v => v.MemberAddressEdit.Text);

            // 卒業年月
            this.Bind(ViewModel, vm => vm.GraduationYearMonthDisplay, v => v.GraduationYearMonthEdit.Text);

            // 特記事項
            this.Bind(ViewModel, vm => vm.SpecialNote, v => v.SpecialNoteEdit.Text);

            // チェックボックス
            this.Bind(ViewModel, vm => vm.IsCheckedConfirmation1, v => v.Confirmation1Check.Checked);
            // Same two-way binding as the first checkbox, for the second confirmation.
            this.Bind(ViewModel, vm => vm.IsCheckedConfirmation2, v => v.Confirmation2Check.Checked);
            // Same two-way binding, for the third confirmation; the checkbox is hidden for
            // Promotion, but the binding is still made.
            this.Bind(ViewModel, vm => vm.IsCheckedConfirmation3, v => v.Confirmation3Check.Checked);

            #endregion

            // 最後に画面に応じたビューの設定を行う
            SetViewState();

            // 撮影した写真のクリア
            ClearValidationText_();
            // Resets the camera error flag so that a stale error from an earlier visit does not
            // show a dialog on the first OnResume.
            AppState.GetInstance().IsCameraInitializeErrorOccurred = false;
            // Every visit starts with empty photo slots; the OnResume that follows OnCreate then
            // shows every button and sets every IsTake flag on the ViewModel to false.
            ClearCameraImage_();
        }

        /// <summary>
        /// Runs each time the screen becomes visible again, including on return from the camera and
        /// retake screens, so newly taken or removed photos appear here.
        /// </summary>
        protected override void OnResume()
        {
            // Base handling must run before this screen shows dialogs or touches its views.
            base.OnResume();

            // カメラをOpenできなかった場合
            if (AppState.GetInstance().IsCameraInitializeErrorOccurred)
            {
                // エラーメッセージ表示
                ShowCameraInitializeErrorDialog_();
                // The flag is cleared right after the dialog is shown, so the error is reported
                // once per occurrence and not again on the next resume.
                AppState.GetInstance().IsCameraInitializeErrorOccurred = false;
            }

            // 表示時に撮影写真の表示を更新
            UpdateCameraImageView();
        }

        /// <summary>
        /// Finish runs for toolbar back or close, and it also clears the captured photos, so
        /// leaving this screen always discards them.
        /// </summary>
        public override void Finish()
        {
            // The base call comes first; the animation and the photo clean-up that follow still
            // run in this same call.
            base.Finish();
            // The intent context is read again here, so this activity must always be started
            // through GetTransitionIntent. If the extra is missing, the helper returns null and
            // this access throws.
            if (GetFromIntent_ticketReservationStudentPassContext(Intent).InductionType == TicketReservationStudentPassContext.eInductionType.NewReservation)
            {
                // アニメーションは新規申込の場合のみ
                ActivityAnimationService.AnimateModalBack(this);
            }

            // 撮影した写真のクリア
            ClearCameraImage_();
        }

        /// <summary>
        /// 画面区分に応じて画面を設定する
        /// </summary>
        private void SetViewState()
        {
            // The views start in the layout's default state, and only the differences are applied
            // for each induction type and commuter pass mode. Any combination not handled here
            // keeps the defaults.
            var p = GetFromIntent_ticketReservationStudentPassContext(Intent);
            // AppState supplies the commuter pass mode that selects the text variants below.
            var a = AppState.GetInstance();

            // なし（初期値）
            SchoolCertificateNewImage.Visibility = ViewStates.Gone;
            // Starting with both header images hidden ensures that an induction type not handled
            // below shows neither image.
            SchoolCertificateContinueAndHistoryImage.Visibility = ViewStates.Gone;

            // 新規申込
            if (p.InductionType == TicketReservationStudentPassContext.eInductionType.NewReservation)
            {
                // 1行1列目　ヘッダ
                SchoolCertificateNewImage.Visibility = ViewStates.Visible;

                // In None mode the bus-only section is hidden, and in Bus mode the texts are
                // replaced with their bus variants. Any other mode keeps the layout defaults.
                if (a.CommuterPassMode == AppState.CommuterPassModeState.None)
                {
                    // モード番別に制御
                    OnlyBusLayout1.Visibility = ViewStates.Gone;
                }
                else if (a.CommuterPassMode == AppState.CommuterPassModeState.Bus)
                {

                    // 2行2列目　注記文
                    Label1.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_input_notes_a);

                    // 6行2列目　説明文
                    Label4.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_input_explanation);

                    // 7行1列目　入力欄見出し
                    SectionTitle3.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_input_input_form);

                    // 8行1列目　
                    SchoolAddressEditTitle.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_input_school_add);

                    // 9行1列目　
                    MemberAddressEditTitle.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_input_member_add);

                    // 11行1列目　
                    TokkiZikouEditTitle.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_input_tokki_zikou);

                    // 20行1列目
                    OnlyNewReservationLayout3Label1.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_input_writing_policy);


                    // 55行1列目　
                    Confirmation1Check.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_confirmation_1);

                    // 56行1列目
                    Confirmation3Check.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_confirmation_3);
                }
            }

            // 切替継続
            if (p.InductionType == TicketReservationStudentPassContext.eInductionType.Promotion)
            {
                // 1行1列目　ヘッダ
                SchoolCertificateContinueAndHistoryImage.Visibility = ViewStates.Visible;

                // 8行1列目　
                TokkiZikouLayout1.Visibility = ViewStates.Gone;

                // 41行1列目
                Label1.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_back_input);

                // 42行1列目
                Label2.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_back_input_notes);

                // 43行1列目
                Label3.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_back_input_photo_a);

                // 2行2列目　説明文
                Label4.Visibility = ViewStates.Gone;

                // 9行1列目　
                Link2.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_back_input_links_b);

                // 47行1列目
                SectionTitle3.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_back_input_input_form);

                // 56行1列目
                Confirmation1Check.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_back_confirmation_1);

                // 67行1列目
                Confirmation2Check.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_back_confirmation_2);

                // 新規申込のみのエレメント
                OnlyNewReservationLayout1.Visibility = ViewStates.Gone;
                // Hides the second section that only new applications use.
                OnlyNewReservationLayout2.Visibility = ViewStates.Gone;
                // Hides the third section that only new applications use, together with its label,
                // which Bus mode would otherwise retitle.
                OnlyNewReservationLayout3.Visibility = ViewStates.Gone;

                // 新規申込のみの行が非表示となるため入力項目のマージン設定がおかしくなるのを防ぐために非表示にしておく
                GraduationYearMonthEditTitle.Visibility = ViewStates.Gone;

                // 切替継続（定期）のみの行が非表示となるため入力項目のマージン設定がおかしくなるのを防ぐために非表示にしておく
                Confirmation3Check.Visibility = ViewStates.Gone;

                // Promotion follows the same rule for None mode: the bus-only section is hidden.
                if (a.CommuterPassMode == AppState.CommuterPassModeState.None)
                {
                    // モード番別に制御
                    OnlyBusLayout1.Visibility = ViewStates.Gone;
                }

                else if (a.CommuterPassMode == AppState.CommuterPassModeState.Bus)
                {
                    // 切替継続（定期）
                    Label2.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_back_input_notes_b);
                    // In Bus mode the second confirmation text is swapped again, which replaces
                    // the Promotion text set a few lines above.
                    Confirmation2Check.Text = GetString(Resource.String.backsupports_ticketpurchase_reserved_student_back_confirmation_2b);
                }
            }
        }

        /// <summary>
        /// 撮影イメージの更新
        /// ・撮影済み状態・未撮影状態で表示・非表示を変更する
        /// </summary>
        private void UpdateCameraImageView()
        {
            // Each of the four blocks below has the same form: a non-null byte array in AppState
            // means taken, and null means not taken.
            var a = AppState.GetInstance();

            // 学生証表
            if (a.StudentCardFrontPicture != null)
            {
                // 撮影済み
                AddStudentCardFrontButton.Visibility = ViewStates.Gone;
                // The button is hidden and the image layout shown, so a taken slot can only be
                // retaken through the confirmation screen.
                AddStudentCardFrontImageLayout.Visibility = ViewStates.Visible;
                // Reads the same AppState field that the null check above just tested.
                byte[] img = AppState.GetInstance().StudentCardFrontPicture;
                // If the bytes cannot be decoded, DecodeByteArray returns null and the image is
                // left blank, but the slot still counts as taken.
                Bitmap bmp = BitmapFactory.DecodeByteArray(img, 0, img.Length);
                // The decoded bitmap is shown, or nothing when the decode gives null.
                AddStudentCardFrontImage.SetImageBitmap(bmp);
                // The ViewModel relies on these flags for the photo state, because it does not
                // read AppState here; every redraw sets them again.
                ViewModel.IsTakeStudentCardFrontPicture = true;
            }
            else
            {
                // 未撮影
                AddStudentCardFrontButton.Visibility = ViewStates.Visible;
                // With no photo, only the camera button is visible.
                AddStudentCardFrontImageLayout.Visibility = ViewStates.Gone;
                // Clearing the flag keeps the ViewModel in step once a photo has been discarded.
                ViewModel.IsTakeStudentCardFrontPicture = false;
            }

            // 学生証裏
            if (a.StudentCardBackPicture != null)
            {
                // 撮影済み
                AddStudentCardBackButton.Visibility = ViewStates.Gone;
                AddStudentCardBackImageLayout.Visibility = ViewStates.Visible;
                // The student-card back follows the same pattern as the front.
                byte[] img = AppState.GetInstance().StudentCardBackPicture;
                Bitmap bmp = BitmapFactory.DecodeByteArray(img, 0, img.Length);
                // Shows the decoded back image.
                AddStudentCardBackImage.SetImageBitmap(bmp);
                // Marks the back photo as taken for the ViewModel.
                ViewModel.IsTakeStudentCardBackPicture = true;
            }
            else
            {
                // 未撮影
                AddStudentCardBackButton.Visibility = ViewStates.Visible;
                AddStudentCardBackImageLayout.Visibility = ViewStates.Gone;
                // Marks the back photo as not taken.
                ViewModel.IsTakeStudentCardBackPicture = false;
            }

            // 学割証明表
            if (a.CertificateFrontPicture != null)
            {
                // 撮影済み
                AddCertificateFrontButton.Visibility = ViewStates.Gone;
                AddCertificateFrontImageLayout.Visibility = ViewStates.Visible;
                // The certificate front follows the same pattern.
                byte[] img = AppState.GetInstance().CertificateFrontPicture;
                Bitmap bmp = BitmapFactory.DecodeByteArray(img, 0, img.Length);
                AddCertificateFrontImage.SetImageBitmap(bmp);
                // Marks the certificate front as taken.
                ViewModel.IsTakeCertificateFrontPicture = true;
            }
            else
            {
                // 未撮影
                AddCertificateFrontButton.Visibility = ViewStates.Visible;
                AddCertificateFrontImageLayout.Visibility = ViewStates.Gone;
                // Marks the certificate front as not taken.
                ViewModel.IsTakeCertificateFrontPicture = false;
            }

            // 学割証明裏
            if (a.CertificateBackPicture != null)
            {
                // 撮影済み
                AddCertificateBackButton.Visibility = ViewStates.Gone;
                AddCertificateBackImageLayout.Visibility = ViewStates.Visible;
                // The certificate back follows the same pattern.
                byte[] img = AppState.GetInstance().CertificateBackPicture;
                Bitmap bmp = BitmapFactory.DecodeByteArray(img, 0, img.Length);
                AddCertificateBackImage.SetImageBitmap(bmp);
                // Marks the certificate back as taken.
                ViewModel.IsTakeCertificateBackPicture = true;
            }
            else
            {
                // 未撮影
                AddCertificateBackButton.Visibility = ViewStates.Visible;
                AddCertificateBackImageLayout.Visibility = ViewStates.Gone;
                // Marks the certificate back as not taken.
                ViewModel.IsTakeCertificateBackPicture = false;
            }
        }

        /// <summary>
        /// 撮影した写真をクリアする
        /// </summary>
        private void ClearCameraImage_()
        {
            // Only AppState is cleared here; the image views and IsTake flags keep their state
            // until UpdateCameraImageView runs again, for example on the next OnResume.
            var appState = AppState.GetInstance();
            // Clears the shared camera buffer together with all four slots, so nothing captured
            // stays in the AppState singleton.
            appState.CameraPicture = null;
            appState.StudentCardFrontPicture = null;
            appState.StudentCardBackPicture = null;
            appState.CertificateFrontPicture = null;
            appState.CertificateBackPicture = null;
        }

        /// <summary>
        /// Shows a modal message that cannot be dismissed by tapping outside or pressing back; only
        /// OK closes it, and OK does nothing else.
        /// </summary>
        private void ShowCameraInitializeErrorDialog_()
        {
            // The text comes from the camera start-up error code through its MessageString
            // extension.
            string message = ApplicationErrorCode.CAMERA_INITIALIZE_STARTUP_FAILED.MessageString();
            new AlertDialog.Builder(this)
               .SetMessage(message)
               .SetCancelable(false)
               .SetPositiveButton(Resource.String.ok, (s1, e1) => { })
               .Show();
        }

        /// <summary>
        /// バリデーションチェック用のビューを取得
        /// </summary>
        /// <returns></returns>
        private View[] GetValidationTextControls_()
        {
            // The order of this array must match the declaration order of ValidateItemType,
            // because DispValidateMessage_ pairs them by index.
            return (new View[]
            {
                CameraImageValidationText,
                SchoolNameValidationText,
                SchoolAddressValidationText,
                MemberAddressValidationText,
                GraduationYearMonthValidationText,
                SpecialNoteValidationText,
                CheckboxValidationText
            });
        }

        /// <summary>
        /// 指定した項目のバリデーションテキストを表示
        /// </summary>
        /// <param name="itemType"></param>
        /// <param name="message"></param>
        private void DispValidateMessage_(TicketPurchaseReservedStudentInputViewModel.ValidateItemType itemType, string message)
        {
            // Validation texts are matched to ValidateItemType by position: the n-th enum value
            // pairs with the n-th control returned by GetValidationTextControls_. Zip stops at the
            // shorter sequence, so adding an enum value without adding a control in the same
            // position silently shows nothing, and reordering either side shows the message under
            // the wrong field.
            var itemTypes = Enum.GetValues(typeof(TicketPurchaseReservedStudentInputViewModel.ValidateItemType)).OfType<TicketPurchaseReservedStudentInputViewModel.ValidateItemType>();
            // The controls are in the same order as the enum values they are paired with.
            var controls = GetValidationTextControls_();

            // Worked example: when itemType is the enum value at zero-based position 1, Zip pairs
            // it with SchoolNameValidationText, Where keeps only that pair, and the message is
            // written there and shown. A value with no control at its position matches nothing.
            itemTypes.ToList()
                .Zip(controls, (i, c) => (i, c))
                .Where(pair => pair.c is TextView && pair.i == itemType)
                .Select(pair => pair.c as TextView)
                .ToList()
                .ForEach(control =>
                {
                    // Replaces any earlier message for this field.
                    control.Text = message;
                    // The text starts hidden after ClearValidationText_ and becomes visible only
                    // here.
                    control.Visibility = ViewStates.Visible;
                });
        }

        /// <summary>
        /// 全バリデーションメッセージを非表示
        /// </summary>
        private void ClearValidationText_()
        {
            // Covers all seven validation texts, not only those that currently show a message.
            var controls = GetValidationTextControls_();
            // Every validation text is emptied and collapsed, so leftover messages from a previous
            // apply attempt do not stay visible.
            controls.OfType<TextView>()
                .ToList()
                .ForEach(control =>
                {
                    // Empty text plus Gone, so hidden fields take no layout space.
                    control.Text = "";
                    // Collapses the field, so that no empty gap remains in the form.
                    control.Visibility = ViewStates.Gone;
                });
        }

        /// <summary>
        /// 年月ダイアログフラグメント：選択可能な開始年の取得処理
        /// </summary>
        /// <returns>今年</returns>
        public int GetFromYear()
        {
            // The earliest selectable graduation year is the current year on the device clock, so
            // past years cannot be chosen.
            return DateTime.Now.Year;
        }

        /// <summary>
        /// 年月ダイアログフラグメント：選択可能な終了年の取得処理
        /// </summary>
        /// <returns>今年から6年後</returns>
        public int GetToYear()
        {
            // The dialog offers graduation years from the current year up to six years later; for
            // example, in 2025 the selectable range is 2025 to 2031. Both ends are read from the
            // device clock on every call.
            return DateTime.Now.Year + 6;
        }


        /// <summary>
        /// 年月ダイアログフラグメント：現在の選択年月の取得処理
        /// </summary>
        /// <returns>現在の卒業年月</returns>
        public string GetCurrentYearMonth()
        {
            // This is the raw value the dialog opens with, as opposed to the display text that is
            // bound to the edit field.
            return ViewModel.GraduationYearMonth;
        }

        /// <summary>
        /// Called by the dialog with the selected value; the ViewModel stores it, and the edit
        /// field shows whatever GraduationYearMonthDisplay becomes through the binding.
        /// </summary>
        public void YearMonthSelectDialogFragmentOnDateSet(string selectYearMonth)
        {
            // The raw selection is handed over as is, without any check here.
            ViewModel.SetGraduationYearMonth(selectYearMonth);
        }

        /// <summary>
        /// Other screens should build the intent here, so that the context extra is always present;
        /// OnCreate, SetViewState and Finish all read it.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, TicketReservationStudentPassContext ticketReservationStudentPassContext)
        {
            // An explicit intent for this activity class.
            var intent = new Intent(activity, typeof(TicketPurchaseReservedStudentInputActivity));
            // The context travels as JSON under Intent_ExtraName, and
            // GetFromIntent_ticketReservationStudentPassContext reads it back the same way.
            var extra = Newtonsoft.Json.JsonConvert.SerializeObject(ticketReservationStudentPassContext);
            // Stored as a string, so the whole context must be serializable by Json.NET.
            intent.PutExtra(TicketReservationStudentPassContext.Intent_ExtraName, extra);
            // The caller starts the activity and plays any animation.
            return intent;
        }

        /// <summary>
        /// Each call deserializes anew and returns a separate object, which is why OnCreate and the
        /// handlers each read the intent again.
        /// </summary>
        TicketReservationStudentPassContext GetFromIntent_ticketReservationStudentPassContext(Intent intent)
        {
            // Looks up the same extra name that GetTransitionIntent writes.
            var extra = intent.GetStringExtra(TicketReservationStudentPassContext.Intent_ExtraName);
            // Returns null when the extra is absent. Callers in this class dereference the result
            // without checking for null.
            if (extra == null)
            {
                // An absent extra gives null rather than an exception.
                return null;
            }

            // Malformed JSON makes Json.NET throw here, and the exception is not caught in this
            // method.
            var ticketReservationStudentPassContext = Newtonsoft.Json.JsonConvert.DeserializeObject<TicketReservationStudentPassContext>(extra);
            return ticketReservationStudentPassContext;
        }
    }
}
