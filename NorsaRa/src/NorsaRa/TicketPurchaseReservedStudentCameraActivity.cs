/*
 * Captures one photo of a student ID or discount certificate with Camera2 and stores the JPEG
 * bytes in AppState, under the document type given by the intent. The camera is opened on resume
 * and closed on pause. Opening the device starts a preview session that targets both the preview
 * texture and a one-image JPEG reader. The shutter sends a still capture to that reader, whose
 * listener copies the bytes, stores them and finishes the screen. A failure while opening or
 * configuring sets the camera-initialize-error flag in AppState and finishes. The static picture
 * and intent helpers are shared with the change-confirm screen.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Hardware.Camera2;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRIVAREN.Models;
using Newtonsoft.Json;
using NorsaRa.Cameras;
using NorsaRa.Models;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using static NorsaRa.Models.TicketPurchaseReservedStudentCameraContext;

namespace NorsaRa
{
    /// <summary>
    /// 学生定期券の予約申込で、学生証・学割証を撮影する（Camera2）。撮った画像は書類の種別ごとに
    /// AppStateへ置き、入力画面へ戻る。カメラを使えない時はカメラ初期化エラーを立てて戻る。
    /// </summary>
    [Activity(Label = "TicketPurchaseReservedStudentCameraActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketPurchaseReservedStudentCameraActivity : BrivarenReactiveActivityBase<EmptyViewModel>
    {
        /// <summary>
        /// Size of the JPEG ImageReader that receives the still capture: 1920 by 1080.
        /// </summary>
        private const int PictureWidth = 1920;
        private const int PictureHeight = 1080;

        public Toolbar Toolbar { get; private set; }
        public CroppingTextureView PreviewView { get; private set; }
        public View ShutterButton { get; private set; }

        /// <summary>
        /// These camera objects exist only between OpenCamera_ and CloseCamera_. CaptureSession_
        /// stays null until the session is configured, and TakePicture_ checks for that before
        /// capturing.
        /// </summary>
        private CameraDevice CameraDevice_;
        private CameraCaptureSession CaptureSession_;
        private ImageReader ImageReader_;
        /// <summary>
        /// Moves from Preview to WaitingLock when the shutter is tapped and to PictureTaken when
        /// the capture completes. Nothing in this class sets it back to Preview.
        /// </summary>
        private CameraState State_ = CameraState.Preview;
        private ePictureType PictureType_;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_ticket_purchase_reserved_student_camera);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            PreviewView = FindViewById<CroppingTextureView>(Resource.Id.preview_view);
            ShutterButton = FindViewById<View>(Resource.Id.shutter_button);
            ViewModel = new EmptyViewModel();
            // Only the document type is kept from the context. It decides which AppState slot the
            // photo goes into.
            PictureType_ = GetFromIntent_CameraContext(Intent).PictureType;

            Toolbar.SetNavigationIcon(Resource.Drawable.BRIVAREN3_close_button);
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            ShutterButton.Click += (s, e) => TakePicture_();
        }

        /// <summary>
        /// Because the camera opens on every resume and closes on every pause, coming back from the
        /// background builds a new device, session and reader.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            OpenCamera_();
        }

        protected override void OnPause()
        {
            CloseCamera_();
            base.OnPause();
        }

        /// <summary>
        /// Closing by the toolbar, after a stored photo or after a camera error all play the
        /// modal-back animation.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            ActivityAnimationService.AnimateModalBack(this);
        }

        private void OpenCamera_()
        {
            try
            {
                var manager = (CameraManager)GetSystemService(CameraService);
                // The reader holds at most one image, so each acquired image must be closed before
                // the next can be delivered. OnPictureTaken_ closes it right after copying.
                ImageReader_ = ImageReader.NewInstance(PictureWidth, PictureHeight, ImageFormatType.Jpeg, 1);
                var imageListener = new ImageAvailableListener();
                imageListener.OnImageAvailableHandler += (s, e) => OnPictureTaken_(e.ImageReader);
                // With a null handler the listener runs on the calling thread's looper, here the
                // main thread. The same holds for the OpenCamera callback below.
                ImageReader_.SetOnImageAvailableListener(imageListener, null);

                var deviceCallback = new CameraDeviceStateCallback();
                deviceCallback.OnCameraOpen += (s, e) =>
                {
                    CameraDevice_ = e.CameraDevice;
                    StartPreview_();
                };
                deviceCallback.OnCameraDisconnect += (s, e) => CloseCamera_();
                deviceCallback.OnCameraError += (s, e) => OnCameraError_();
                // The first camera the device lists is its main (back) camera.
                manager.OpenCamera(manager.GetCameraIdList()[0], deviceCallback, null);
            }
            catch (Exception)
            {
                // Any exception from the camera service, the reader or the open call takes the
                // same error path as the device error callback. This includes an empty camera
                // list, where indexing [0] throws.
                OnCameraError_();
            }
        }

        private void StartPreview_()
        {
            // The preview draws into the SurfaceTexture of PreviewView.
            var previewSurface = new Surface(PreviewView.SurfaceTexture);
            var previewRequest = CameraDevice_.CreateCaptureRequest(CameraTemplate.Preview);
            previewRequest.AddTarget(previewSurface);

            var sessionCallback = new CameraCaptureSessionStateCallback();
            sessionCallback.OnConfigure += (s, e) =>
            {
                CaptureSession_ = e.CameraCaptureSession;
                // The repeating request keeps the preview running until TakePicture_ stops it.
                CaptureSession_.SetRepeatingRequest(previewRequest.Build(), null, null);
            };
            sessionCallback.OnConfigureFail += (s, e) => OnCameraError_();
            // Both the preview surface and the reader's surface are registered when the session is
            // created. Camera2 lets a request target only surfaces its session was configured
            // with, and the still capture in TakePicture_ depends on this.
            CameraDevice_.CreateCaptureSession(new List<Surface> { previewSurface, ImageReader_.Surface }, sessionCallback, null);
        }

        private void TakePicture_()
        {
            // One picture per opening of the screen; taps while a capture runs are ignored.
            if (CaptureSession_ == null || State_ != CameraState.Preview)
            {
                return;
            }
            // The state changes before the capture is sent, so a second tap returns at the guard
            // above.
            State_ = CameraState.WaitingLock;
            // The still request targets only the reader, so the captured frame goes to
            // OnPictureTaken_ rather than to the preview.
            var captureRequest = CameraDevice_.CreateCaptureRequest(CameraTemplate.StillCapture);
            captureRequest.AddTarget(ImageReader_.Surface);
            var captureCallback = new CameraCaptureStillPictureSessionCallback();
            captureCallback.OnCameraCaptureCompleted += (s, e) => State_ = CameraState.PictureTaken;
            // The repeating preview is stopped before the single still capture is queued.
            CaptureSession_.StopRepeating();
            CaptureSession_.Capture(captureRequest.Build(), captureCallback, null);
        }

        private void OnPictureTaken_(ImageReader reader)
        {
            // Plane 0 of a JPEG image holds the whole compressed file, so its remaining bytes are
            // the complete photo.
            var image = reader.AcquireLatestImage();
            var buffer = image.GetPlanes()[0].Buffer;
            var bytes = new byte[buffer.Remaining()];
            buffer.Get(bytes);
            // Closing the image as soon as the bytes are copied frees the reader's only slot.
            image.Close();
            // Storing and finishing run on the UI thread, so the photo is already in AppState when
            // the screen closes.
            RunOnUiThread(() =>
            {
                SetPicture(PictureType_, bytes);
                Finish();
            });
        }

        private void OnCameraError_()
        {
            // Only the flag is written; no photo is stored for this document type.
            AppState.GetInstance().IsCameraInitializeErrorOccurred = true;
            RunOnUiThread(Finish);
        }

        private void CloseCamera_()
        {
            // Releases the session, then the device, then the reader. Each is set to null, so a
            // second call, such as on pause after a disconnect, does nothing.
            CaptureSession_?.Close();
            CaptureSession_ = null;
            CameraDevice_?.Close();
            CameraDevice_ = null;
            ImageReader_?.Close();
            ImageReader_ = null;
        }

        /// <summary>
        /// 書類の種別に対応するAppStateの撮影画像
        /// </summary>
        internal static byte[] GetPicture(ePictureType pictureType)
        {
            // Returns the slot that matches the type. The default arm returns
            // CertificateBackPicture, both for CertificateBackPicture and for any other value.
            var appState = AppState.GetInstance();
            return pictureType switch
            {
                ePictureType.StudentCardFrontPicture => appState.StudentCardFrontPicture,
                ePictureType.StudentCardBackPicture => appState.StudentCardBackPicture,
                ePictureType.CertificateFrontPicture => appState.CertificateFrontPicture,
                _ => appState.CertificateBackPicture,
            };
        }

        /// <summary>
        /// Writes the photo both to CameraPicture and to the slot for its type. Passing null, as
        /// the change-confirm screen does on delete, clears both. A type outside the four cases
        /// updates only CameraPicture.
        /// </summary>
        internal static void SetPicture(ePictureType pictureType, byte[] picture)
        {
            var appState = AppState.GetInstance();
            appState.CameraPicture = picture;
            switch (pictureType)
            {
                case ePictureType.StudentCardFrontPicture: appState.StudentCardFrontPicture = picture; break;
                case ePictureType.StudentCardBackPicture: appState.StudentCardBackPicture = picture; break;
                case ePictureType.CertificateFrontPicture: appState.CertificateFrontPicture = picture; break;
                case ePictureType.CertificateBackPicture: appState.CertificateBackPicture = picture; break;
            }
        }

        /// <summary>
        /// Serializes the camera context under its extra name. The change-confirm screen writes the
        /// same extra, and both screens read it with GetFromIntent_CameraContext.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, TicketPurchaseReservedStudentCameraContext cameraContext)
        {
            var intent = new Intent(activity, typeof(TicketPurchaseReservedStudentCameraActivity));
            intent.PutExtra(TicketPurchaseReservedStudentCameraContext.Intent_ExtraName, JsonConvert.SerializeObject(cameraContext));
            return intent;
        }

        internal static TicketPurchaseReservedStudentCameraContext GetFromIntent_CameraContext(Intent intent)
        {
            return JsonConvert.DeserializeObject<TicketPurchaseReservedStudentCameraContext>(intent.GetStringExtra(TicketPurchaseReservedStudentCameraContext.Intent_ExtraName));
        }
    }
}
