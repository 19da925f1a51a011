/*
 * Shows a document photo already stored in AppState for the type named in the intent, and lets the
 * user retake or delete it. Retake opens the camera screen with the same context and closes this
 * one. Delete clears the stored photo. Both reuse the camera activity's static helpers for the
 * intent and the AppState slots.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using NorsaRa.Models;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;

namespace NorsaRa
{
    /// <summary>
    /// 撮影済みの学生証・学割証の確認。撮り直すとカメラ画面へ進み、削除すると撮影前に戻す。
    /// </summary>
    [Activity(Label = "TicketPurchaseReservedStudentCameraChangeConfirmActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketPurchaseReservedStudentCameraChangeConfirmActivity : BrivarenReactiveActivityBase<EmptyViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public ImageView PictureImage { get; private set; }
        public Button RetakeButton { get; private set; }
        public Button DeleteButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_ticket_purchase_reserved_student_camera_change_confirm);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            PictureImage = FindViewById<ImageView>(Resource.Id.picture_image);
            RetakeButton = FindViewById<Button>(Resource.Id.retake_button);
            DeleteButton = FindViewById<Button>(Resource.Id.delete_button);
            ViewModel = new EmptyViewModel();

            // Uses the camera screen's parser, because this screen receives the same context
            // extra.
            var cameraContext = TicketPurchaseReservedStudentCameraActivity.GetFromIntent_CameraContext(Intent);

            Toolbar.SetNavigationIcon(Resource.Drawable.BRIVAREN3_close_button);
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            var picture = TicketPurchaseReservedStudentCameraActivity.GetPicture(cameraContext.PictureType);
            // When no photo is stored, the image view is left as the layout defines it.
            if (picture != null)
            {
                PictureImage.SetImageBitmap(BitmapFactory.DecodeByteArray(picture, 0, picture.Length));
            }

            RetakeButton.Click += (s, e) => ViewModel.ExecuteTransitTask(() =>
            {
                // The camera screen replaces this one, so it returns straight to the input screen.
                StartActivity(TicketPurchaseReservedStudentCameraActivity.GetTransitionIntent(this, cameraContext));
                // base.Finish skips this class's Finish override, so the modal-back animation does
                // not play when the camera screen takes over.
                base.Finish();
            });
            DeleteButton.Click += (s, e) =>
            {
                // Passing null clears both this type's slot and CameraPicture in AppState.
                TicketPurchaseReservedStudentCameraActivity.SetPicture(cameraContext.PictureType, null);
                Finish();
            };
        }

        /// <summary>
        /// Toolbar close and Delete both end here, and the modal-back animation plays after
        /// base.Finish.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            ActivityAnimationService.AnimateModalBack(this);
        }

        /// <summary>
        /// Writes the context under the extra name that GetFromIntent_CameraContext reads.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, TicketPurchaseReservedStudentCameraContext cameraContext)
        {
            var intent = new Intent(activity, typeof(TicketPurchaseReservedStudentCameraChangeConfirmActivity));
            intent.PutExtra(TicketPurchaseReservedStudentCameraContext.Intent_ExtraName, JsonConvert.SerializeObject(cameraContext));
            return intent;
        }
    }
}
