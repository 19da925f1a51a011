/*
 * Shows that a reservation was cancelled and leads back to the main screen. Finish is overridden
 * so that the top button does not just close this activity. It starts MainActivity with ClearTop
 * and an isNeedReload extra set to true. base.Finish is never called, so this screen closes only
 * because ClearTop clears the activities above an existing MainActivity in the task.
 */
using Android.App;
using Android.Content.PM;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using NorsaRa.Services;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// 定期券先取り予約キャンセル完了ダイアログ
    /// </summary>
    [Activity(Label = "PurchaseReservedCancelCompleteActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketPurchaseReservedCancelCompleteActivity : ReactiveActivity
    {
        /// <summary>
        /// No navigation icon is set, so the toolbar shows only the title.
        /// </summary>
        public Toolbar Toolbar { get; private set; }
        public View TopButton { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.BRIVAREN3_activity_reserved_cancel_complete);

            // インスタンスを取得
            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            TopButton = FindViewById<View>(Resource.Id.top_button);

            Toolbar.SetTitleTextColor(Color.White);

            TopButton.Click += (s, e) =>
            {
                // Goes through the overridden Finish below, not the platform one.
                Finish();
            };

        }
        public override void Finish()
        {
            Intent intent = new Intent(this, typeof(MainActivity));
            // With ClearTop, an existing MainActivity is brought forward and every activity above
            // it is closed, including the earlier reservation screens.
            intent.AddFlags(ActivityFlags.ClearTop);
            // Passes isNeedReload as true in the extras.
            intent.PutExtra("isNeedReload", true);
            StartActivity(intent);

            // The go-to-top animation runs in place of the default transition.
            ActivityAnimationService.AnimateGoTop(this);
        }
    }
}
